/*
 * GUI object that draws a rectangle of a texture. SrcRect gives the texture area, and CalcSize
 * uses its size as the native size, either adopting it directly (AutoSize) or deriving a
 * ScalingFactor that stretches it to the laid-out size. Draw computes the screen transform, skips
 * images outside the render bounds, and submits the quad with its colour, alpha, scale and blend
 * mode.
 */
using GameCodeShared;
using UnityEngine;

namespace GUIEngine
{
	public class GUIImage : GUIObject
	{
		public GUIImage() : this((Texture2D)null) {}

		public GUIImage(Texture2D _tex)
		{
			m_additive = false;
			SetTexture(_tex);
		}

		public GUIImage(Texture2D _tex, GUIRectangle _src)
		{
			m_additive = false;
			m_texture = _tex;
			SrcRect = _src;
			CommonConstruct();
		}

		/// <summary>
		/// The texture reference is shared, not copied.
		/// </summary>
		public GUIImage(GUIImage _other)
		{
			m_additive = _other.m_additive;
			m_texture = _other.Texture;
			m_srcRect = _other.SrcRect;
			CommonConstruct();
		}

		public Texture2D Texture
		{
			get { return m_texture; }
			set { m_texture = value; }
		}

		public GUIRectangle SrcRect
		{
			get { return m_srcRect; }
			set { m_srcRect = value; Dirty = true; }
		}

		public bool AdditiveBlend
		{
			get { return m_additive; }
			set { m_additive = value; }
		}

		/// <summary>
		/// A null texture gets a 1×1 source rectangle, so the native size is never zero. On
		/// non-low-memory devices, a negative mipMapBias makes Unity sample sharper mip levels of
		/// the shared texture.
		/// </summary>
		public void SetTexture(Texture2D _tex)
		{
			m_texture = _tex;
			if (!GameController.IsLowMemoryDevice() && m_texture != null) {
				m_texture.mipMapBias = -0.5f;
			}

			if (_tex != null)
				SrcRect = new GUIRectangle(0.0f, 0.0f, _tex.GetWidth(), _tex.GetHeight());
			else
				SrcRect = new GUIRectangle(0.0f, 0.0f, 1.0f, 1.0f);

			CommonConstruct();
		}

		void CommonConstruct() {
			CalcSize();
			SortKey = 10;
			Layer = GUILayer.Image;
			if (m_texture != null)
				Name = m_texture.name;
		}

		public override void Update(GUIUpdateContext _context) {
			base.Update(_context);
		}

		public override void CalcSize()
		{
			NativeSize.x = m_srcRect.Width;
			NativeSize.y = m_srcRect.Height;

			if (AutoSize)
			{
				m_size.x = NativeSize.x;
				m_size.y = NativeSize.y;
				ScalingFactor.x = GUIObject.Vector2One.x;
				ScalingFactor.y = GUIObject.Vector2One.y;
			}
			else
			{
				base.CalcSize();

				// fit the image inside our local size
				ScalingFactor.x = m_size.x / NativeSize.x;
				// An image with a 128×64 size and a 256×256 source gets scaling factors of 0.5 and
				// 0.25.
				ScalingFactor.y = m_size.y / NativeSize.y;
			}
		}

		public virtual void AddToRenderer(GUIRenderer _renderer) {
			// The final alpha is the colour's alpha multiplied by the transform's alpha.
			Color col = ScreenTransform.m_colour;
			col.a *= ScreenTransform.m_alpha;

			Vector2 scaleVec = ScreenTransform.m_scale;
			scaleVec.x *= ScalingFactor.x;
			scaleVec.y *= ScalingFactor.y;
			_renderer.Add(Texture, ScreenTransform.m_position, scaleVec, SrcRect, col, ScreenTransform.m_origin, ScreenTransform.m_angle, ScreenTransform.m_depth, ScreenTransform.m_layer, m_additive ? Frontier.BlendState.Additive : Frontier.BlendState.Default);
		}

		public override void Draw(GUIRenderContext _context)
		{
			if (!Visible)
				return;

			CalcScreenTransform(_context);

			// Culling uses DrawRect, which is read after the transform is recalculated.
			if (!_context.Bounds.Intersects(DrawRect))
				return;

			AddToRenderer(_context.Renderer);
		}

		protected Texture2D m_texture;
		protected bool m_additive;
		protected GUIRectangle m_srcRect;
	}

} // namespace GUIEngine
