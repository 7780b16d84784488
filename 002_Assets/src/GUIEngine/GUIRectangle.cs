/*
 * A rectangle of floats, given by its top-left corner and its size.
 */
using UnityEngine;

namespace GUIEngine
{
	public struct GUIRectangle
	{
		public float X;
		public float Y;
		public float Width;
		public float Height;

		public GUIRectangle(float _x, float _y, float _width, float _height)
		{
			X = _x;
			Y = _y;
			Width = _width;
			Height = _height;
		}

		public float Left { get { return X; } }
		public float Right { get { return X + Width; } }
		public float Top { get { return Y; } }
		public float Bottom { get { return Y + Height; } }

		public bool Contains(Vector2 _point)
		{
			return Contains(_point.x, _point.y);
		}

		public bool Contains(float _x, float _y)
		{
			// The rectangle is half-open: the left and top edges are inside, the right and bottom
			// are not. So (0, 0, 10, 10) holds (0, 0) but not (10, 5).
			return _x >= X && _x < X + Width && _y >= Y && _y < Y + Height;
		}

		public bool Intersects(GUIRectangle _other)
		{
			// Two rectangles that only share an edge do not intersect.
			return _other.X < X + Width && X < _other.X + _other.Width && _other.Y < Y + Height && Y < _other.Y + _other.Height;
		}

		public override string ToString()
		{
			return "(" + X + ", " + Y + ", " + Width + " x " + Height + ")";
		}
	}
}
