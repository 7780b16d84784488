/*
 * Stores a prop's left and right extents; grooves subtract them from their length to place the
 * prop.
 */
using StageGame;
using GameCodeShared;
using UnityEngine;

public class StagePropScript : MonoBehaviour
{
	public Vector3	m_leftBounds;
	public Vector3 	m_rightBounds;

	/// <summary>
	/// Vector3 becomes a Vector4 with w zero, so only rotation and scale apply, not position.
	/// </summary>
	public Vector3 LeftBounds { get { return transform.localToWorldMatrix * m_leftBounds; } }
	public Vector3 RightBounds { get { return transform.localToWorldMatrix * m_rightBounds; } }
}
