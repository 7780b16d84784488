using UnityEngine;

internal class CatLimits
{
    //  This is in percentage of position along segment
    public float m_min;
    public float m_ideal;
    public float m_max;

    /// <summary>
    /// Shifts all three by the same amount, keeping their spacing: 10/50/90 plus 5 gives 15/55/95.
    /// </summary>
    public void AddOffset(float _offset)
    {
        m_min += _offset;
        m_ideal += _offset;
        m_max += _offset;
    }
}
