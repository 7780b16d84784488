using UnityEngine;



namespace GestureLib 
{
	/// <summary>
	/// An implementation of an IGestureDebugRenderer which uses pure Unity layer (and so 
	/// is relatively slow) to draw the debug info (See namespace GestureExamples)
	/// </summary>
	public class GestureDebugRenderer_Unity : IGestureDebugRenderer {

		/// <summary>
		/// Default constructor
		/// </summary>
		public GestureDebugRenderer_Unity() {
		}



		/// <summary>
		/// Draws the specified gesture point collection, with the edges of the point set to be
		/// rendered in the colour _edgeColour, and the points to be rendered in the colour _pointColour
		/// </summary>
		/// <param name="_pointCollection">The point collecion to draw</param>
		/// <param name="_edgeColour">The colour of the edges of the shape</param>
		/// <param name="_pointColour">The colour of the points in the point set</param>
		public void DrawPointCollection (GesturePointCollection _pointCollection, GestureDebugColour _edgeColour, GestureDebugColour _pointColour) {}

	}
}
