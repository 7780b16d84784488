using System.Collections.Generic;
using System.Collections.ObjectModel;
using FrontEnd;
using UnityEngine;

namespace GUIEngine
{
	// Draws through a SpriteBatch, sprites in layer order; and records each frame's texts, images and quads
	// (cleared at RenderBegin) with their rectangles in screen pixels (origin top left, y down), so the start can show them.
	public class GUIRenderer
	{
		public enum DrawKind
		{
			Image,
			Text,
			Quad
		}

		public class DrawItem
		{
			public DrawKind Kind;
			public string Text;			// the text, or the texture's name
			public GUIFonts.Type Font;
			public GUIRectangle Rect;
			public Color Colour;
			public GUILayer Layer;
			public float Depth;
			public float Rotation;		// radians

			public override string ToString()
			{
				return Kind + " \"" + Text + "\" " + Rect + " layer " + (int)Layer;
			}
		}

		List<DrawItem> m_items = new List<DrawItem>();
		SpriteBatch m_batch = new SpriteBatch();

		public GUIRectangle Bounds { get; private set; }
		public Texture2D WhiteTexture { get; private set; }

		// What the last frame drew, in the order it was added.
		public ReadOnlyCollection<DrawItem> DrawItems
		{
			get { return m_items.AsReadOnly(); }
		}

		public GUIRenderer(GUIRectangle _bounds)
		{
			Bounds = _bounds;
			WhiteTexture = new Texture2D(1, 1);
			WhiteTexture.name = "White";
			FrontEnd.GUI.OnScreenSizeChanged += (GUIRectangle newBounds) => { Bounds = newBounds; };
		}

		public void RenderBegin()
		{
			m_items.Clear();
			m_batch.Begin(Frontier.SpriteSortMode.FrontToBack);
		}

		// Draws what was added so far; what is added after goes into a new batch.
		public void Render()
		{
			m_batch.End();
			m_batch.Begin(Frontier.SpriteSortMode.FrontToBack);
		}

		public void RenderEnd()
		{
			m_batch.End();
		}

		public void DrawScreenQuad(Color _colour, GUILayer _layer)
		{
			DrawQuad(Bounds, _colour, _layer);
		}

		public void DrawQuad(GUIRectangle _rect, Color _colour, GUILayer _layer)
		{
			m_batch.Draw(WhiteTexture, new Vector2(_rect.X + _rect.Width * 0.5f, _rect.Y + _rect.Height * 0.5f), new GUIRectangle(0, 0, 1, 1), _colour, 0.0f, Vector2.zero, new Vector2(_rect.Width, _rect.Height), Frontier.SpriteEffects.None, (float)_layer);
			Record(DrawKind.Quad, null, 0, _rect, _colour, 0.0f, _layer, 0.0f);
		}

		public void Add(Texture2D _texture, Vector2 _position, Vector2 _scale, GUIRectangle _source, Color _colour, Vector2 _origin, float _rotation, float _depth, GUILayer _layer)
		{
			Add(_texture, _position, _scale, _source, _colour, _origin, _rotation, _depth, _layer, Frontier.BlendState.Default);
		}

		public void Add(Texture2D _texture, Vector2 _position, Vector2 _scale, GUIRectangle _source, Color _colour, Vector2 _origin, float _rotation, float _depth, GUILayer _layer, Frontier.BlendState _blendState)
		{
			if (_texture == null)
				return;
			m_batch.Draw(_texture, _position, _source, _colour, _rotation, _origin, _scale, Frontier.SpriteEffects.None, (float)_layer + _depth, _blendState);
			// The sprite batch draws an image centred on its position (SpriteBatchImpl), whatever its origin.
			Record(DrawKind.Image, _texture.name, 0, Place(_position, new Vector2(_source.Width * 0.5f, _source.Height * 0.5f), _scale, _source.Width, _source.Height), _colour, _depth, _layer, _rotation);
		}

		public void Add(GUIFonts.Type _font, string _text, Vector2 _position, Color _colour, Color _shadowColour, Vector2 _scale, Vector2 _origin, float _rotation, float _depth, GUILayer _layer)
		{
			if (string.IsNullOrEmpty(_text))
				return;
			m_batch.DrawString(_font, _text, _position, _colour, _shadowColour, _rotation, _origin, _scale, Frontier.SpriteEffects.None, (float)_layer + _depth);
			Vector2 size = _font.MeasureString(_text);
			Record(DrawKind.Text, _text, _font, Place(_position, _origin, _scale, size.x, size.y), _colour, _depth, _layer, _rotation);
		}

		// The origin is the point of the source, in source pixels, that lands on the position.
		static GUIRectangle Place(Vector2 _position, Vector2 _origin, Vector2 _scale, float _width, float _height)
		{
			return new GUIRectangle(_position.x - _origin.x * _scale.x, _position.y - _origin.y * _scale.y, _width * _scale.x, _height * _scale.y);
		}

		void Record(DrawKind _kind, string _text, GUIFonts.Type _font, GUIRectangle _rect, Color _colour, float _depth, GUILayer _layer, float _rotation)
		{
			m_items.Add(new DrawItem { Kind = _kind, Text = _text, Font = _font, Rect = _rect, Colour = _colour, Depth = _depth, Layer = _layer, Rotation = _rotation });
		}
	}
}
