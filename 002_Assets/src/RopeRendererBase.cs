/*
 * Shared state for rope renderers: material name, texture tiling, rope points and the mesh data
 * built from them.
 */
using UnityEngine;

public class RopeRendererBase : MonoBehaviour
{
	public string RopeMaterialName = string.Empty;
	public float RopeTextureTilingRate;

	protected float m_halfThickness;
	protected Vector3[] m_positions;
	protected Vector3[] m_vertPositions;
	protected Vector2[] m_vertUVs;
	protected MeshFilter m_meshFilter;
	protected MeshRenderer m_meshRenderer;

	public virtual void SetNumPositions(int _num)
	{
		// Earlier positions are dropped; the new points all start at zero.
		m_positions = new Vector3[_num];
	}
}
