/*
 * Draws a small green icon at this object's position in the Scene view, only while its parent
 * stroke exists and is enabled.
 */
using UnityEngine;

public class StrokingCircleGizmo : MonoBehaviour
{
	public StrokingComponent parentStroke;

	public int indexInStroke;

	public void OnDrawGizmos()
	{
		if (parentStroke != null && parentStroke.enabled)
		{
			Gizmos.DrawIcon(this.transform.position, "SmallGreenSquare.png");
		}
	}
}
