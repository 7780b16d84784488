using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Serialization;

public class ThrowingGameObstructionBox : MonoBehaviour, IUnitySerializable
{
    private static List<ThrowingGameObstructionBox> s_allObstructions = new List<ThrowingGameObstructionBox>();

    public void Awake()
    {
        s_allObstructions.Add(this);
    }

    public void OnDestroy()
    {
        s_allObstructions.Remove(this);
    }

    static public bool FindIntersection(Vector3 _start, Vector3 _end, ref Vector3 _point)
    {
        foreach (ThrowingGameObstructionBox obstructionBox in s_allObstructions)
        {
            if (obstructionBox.Intersects( _start, obstructionBox.transform.position,
                                           obstructionBox.transform.localEulerAngles,
                                           obstructionBox.transform.localScale))
            {
                return true;
            }
        }

        return false;
    }

    private bool Intersects(Vector3 _start, Vector3 centre, Vector3 rotation, Vector3 scale)
    {
        Vector3 redo = Quaternion.Euler(-1.0f * rotation.x, -1.0f * rotation.y, -1.0f * rotation.z) * (_start - centre);

        if(redo.x < scale.x / 2.0f && redo.x > -(scale.x / 2.0f) && redo.y < scale.y / 2.0f && redo.y > -(scale.y / 2.0f) && redo.z < scale.z / 2.0f && redo.z > -(scale.z / 2.0f))
        {
            return true;
        }
        return false;

    }

    #region IUnitySerializable implementation
    public override void Unity_Serialize() {}
    public override void Unity_Deserialize() {}
    public override void Unity_RemapPPtrs() {}
    #endregion
}
