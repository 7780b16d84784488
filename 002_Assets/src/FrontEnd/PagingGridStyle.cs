/*
 * Holds layout settings for a paging grid. An ID picks one index into parallel static tables of
 * rows, columns, cell sizes, spacings and image and text offsets. Instance properties scale the
 * relative table values by the bottom bounds rectangle to give absolute sizes.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using GUIEngine;

namespace FrontEnd
{
	// Our grid style, contains settings for our grid
	public class PagingGridStyle
	{
		/// <summary>
		/// Each numeric value indexes every table below, so a new layout needs an entry at the same
		/// position in each array. Default aliases Grid3x2, which is index 1.
		/// </summary>
		public enum ID
		{
			[XmlEnum("2x2")] Grid2x2	= 0,
			[XmlEnum("3x2")] Grid3x2	= 1,
			[XmlEnum("2x3")] Grid2x3	= 2,
			[XmlEnum("2x4")]Grid2x4		= 3,
			Default						= Grid3x2,
		}

		private GUIRectangle bottomBounds;
		private int id;

		public PagingGridStyle(ID _id, GUIRectangle _bottomBounds)
		{
			id = (int)_id;
			bottomBounds = _bottomBounds;
		}

		// Static variables that are just results of id
		private static int[]	Rows			= new int[]{ 2,    3,    2,    2    };
		private static int[]	Cols			= new int[]{ 2,    2,    3,    4    };
		/// <summary>
		/// Only index 0 (2x2) uses the Medium font, and every other layout uses Small.
		/// </summary>
		public GUIFonts.Type Font { get { return (id == 0 ? GUIFonts.Medium : GUIFonts.Small); } }
		public int NumRows { get { return Rows[id]; } }
		public static int GetNumRows(ID _id) { return Rows[(int)_id]; }
		public int NumCols { get { return Cols[id]; } }
		public static int GetNumCols(ID _id) { return Cols[(int)_id]; }

		// Positions for the individual items relative to a constructed rectangle for them
		private static Vector2[]	PageRSizes		= new Vector2[]{ new Vector2(0.85f, 0.75f),		new Vector2(0.95f, 0.95f),		new Vector2(0.85f, 0.95f),	  new Vector2(0.85f, 0.95f)		};
		/// <summary>
		/// Spacing is a fraction of the page size for the same index. For index 2 it is 0.85*0.02 =
		/// 0.017 by 0.95*0.05 = 0.0475, so PageACellSpacing over a 1000x800 bottom rectangle gives
		/// 17 by 38.
		/// </summary>
		private static Vector2[]	PageRCellSpacings	= new Vector2[]{ new Vector2(PageRSizes[0].x * 0.05f, PageRSizes[0].y * 0.05f),	new Vector2(PageRSizes[1].x * 0.05f, PageRSizes[1].y * 0.05f),	new Vector2(PageRSizes[2].x * 0.02f, PageRSizes[2].y * 0.05f),   new Vector2(PageRSizes[3].x * 0.01f, PageRSizes[3].y * 0.05f)	};
		public Vector2 PageRSize { get { return PageRSizes[id]; } }
		public Vector2 PageACellSpacing { get { return new Vector2(PageRCellSpacings[id].x * bottomBounds.Width,PageRCellSpacings[id].y * bottomBounds.Height); } }

		// Positions for the image & text in relation to their container
		public static float[] ImageRWidths = new float[]{ 0.35f,  0.25f, 0.25f,  0.25f	};
		private static float[] ImagMaxAWidths	= new float[]{ 160f, 120f, 160f, 160f };
		public static Vector2[] ImageROffsets	= new Vector2[]{ new Vector2(-0.04f, 0), new Vector2(-0.04f, 0), new Vector2(0, 0.03f), new Vector2(0, 0.03f) };
		public static Vector2[] TextROffsets	= new Vector2[]{ new Vector2(-0.04f, 0), new Vector2(-0.04f, -0.04f), new Vector2(0, -0.06f), new Vector2(0, -0.06f) };
		/// <summary>
		/// With a height of 800, index 0 gives min(800*0.35 = 280, 160*SuperResolutionMultiplier),
		/// which is 160 when the multiplier is 1.
		/// </summary>
		public float ImageAWidth { get { return Mathf.Min(bottomBounds.Height*ImageRWidths[id],ImagMaxAWidths[id] * GUI.SuperResolutionMultiplier); } }	// our picture isn't too wide
		public Vector2 ImageAOffset { get { return new Vector2(bottomBounds.Width*ImageROffsets[id].x,bottomBounds.Height*ImageROffsets[id].y); } }
		/// <summary>
		/// The text x offset starts past the image width, so the name sits to the right of the
		/// icon.
		/// </summary>
		public Vector2 TextAOffset { get { return new Vector2(ImageAWidth + (bottomBounds.Width*TextROffsets[id].x), bottomBounds.Height*TextROffsets[id].y); } }
		/// <summary>
		/// A 400-wide cell with a 160-wide image leaves 372 - 176 = 196 for text. This can go
		/// negative for narrow cells.
		/// </summary>
		public float MaxTextWidth(float _cellWidth) { return _cellWidth * 0.93f - ImageAWidth * 1.1f; }
	}
}
