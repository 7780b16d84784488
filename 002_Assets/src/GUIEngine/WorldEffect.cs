using UnityEngine;

namespace GUIEngine
{
	// Keeps the owner over a point of the 3D world: its translation follows the point's screen position.
	public class WorldEffect : GUIEffect
	{
		public Vector3 WorldPosition;

		public WorldEffect(Vector3 _worldPosition)
		{
			WorldPosition = _worldPosition;
		}

		public override void Update(GUIUpdateContext _context)
		{
			Camera camera = Camera.main;
			if (Owner == null || camera == null)
				return;
			Vector3 screen = camera.WorldToScreenPoint(WorldPosition);
			Owner.Translation = new Vector2(screen.x, Screen.height - screen.y) - Owner.Size * 0.5f;
		}
	}
}
