/*
 * Passes the frame time down the object tree on each update pass.
 */
using UnityEngine;

namespace GUIEngine
{
	public class GUIUpdateContext
	{
		public GUIUpdateContext() 
		{
		}
		
		public float FrameTime 
		{
			get;
			set;
		}
	}
}
