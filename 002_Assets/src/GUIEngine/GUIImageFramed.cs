/*
 * Draws a texture as a nine-slice frame: the source rectangle is split into an inner area, four
 * corner pieces and four border strips, so the image can be stretched without stretching its
 * corners. Each AddToRenderer call runs Rebuild and then Render. Rebuild works out screen
 * positions and scales from the current ScreenTransform and DrawRect. Render then submits the nine
 * pieces with one shared colour.
 */
using UnityEngine;

namespace GUIEngine
{
    public class GUIImageFramed : GUIImage
    {
        /// <summary>
        /// Corner slots: 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right. Border slots: 0
        /// top, 1 left, 2 right, 3 bottom. CommonConstruct fills them this way.
        /// </summary>
        GUIRectangle[] cornerRect;
        GUIRectangle[] borderRect;
        GUIRectangle innerRect;

        Vector2 sourceSize;          // size of the gui object, in pixels
        Vector2 innerSourceSize;     // size of the inner area, in pixels
        Vector2 innerScale;          // scale of the inner area image
        Vector2 innerScreenSize;     // screen size of the inner area, in pixels

        Vector2 innerPosition;
        /// <summary>
        /// Indexed the same way as borderRect and cornerRect; Rebuild overwrites every entry each
        /// frame.
        /// </summary>
        Vector2[] borderPosition = new Vector2[4];
        Vector2[] borderScale = new Vector2[4];
        Vector2[] cornerPosition = new Vector2[4];

        /// <summary>
        /// Uses the whole texture as source and insets the inner area by the border size on each
        /// side; e.g. a 64x32 texture with borders 8 and 4 gives inner (8, 4, 48, 24).
        /// </summary>
        public GUIImageFramed(Texture2D texture, float borderWidth, float borderHeight)
            : base(texture, new GUIRectangle(0.0f, 0.0f, (float)texture.GetWidth(), (float)texture.GetHeight()))
        {
            innerRect = new GUIRectangle(borderWidth, borderHeight, m_srcRect.Width-(2.0f*borderWidth), m_srcRect.Height-(2.0f*borderHeight));
            CommonConstruct();
        }

        public GUIImageFramed(Texture2D texture, GUIRectangle source, GUIRectangle innerRect)
            : base(texture, source)
        {
            this.innerRect = innerRect;
            CommonConstruct();
        }

        /// <summary>
        /// Takes the other frame's inner, corner and border rectangles instead of deriving them
        /// again through CommonConstruct.
        /// </summary>
        public GUIImageFramed(GUIImageFramed other)
            : base(other.Texture, other.SrcRect)
        {
            innerRect = other.innerRect;
            cornerRect = new GUIRectangle[4];
            borderRect = new GUIRectangle[4];
            for ( int i = 0; i < 4; i++ ) {
                cornerRect[i] = other.cornerRect[i];
                borderRect[i] = other.borderRect[i];
            }
        }

        /// <summary>
        /// Shared by every instance: corners are drawn at scale one.
        /// </summary>
        static Vector2 one = Vector2.one;
        static Vector2 zero = Vector2.zero;

        void CommonConstruct()
        {
            cornerRect = new GUIRectangle[4];
            // Each piece is the gap between the source edge and the inner edge; with source
            // (0,0,64,32) and inner (8,4,48,24), corner 3 is (56, 28, 8, 4).
            cornerRect[0] = new GUIRectangle(m_srcRect.Left, m_srcRect.Top, innerRect.Left-m_srcRect.Left, innerRect.Top-m_srcRect.Top);
            cornerRect[1] = new GUIRectangle(innerRect.Right, m_srcRect.Y, m_srcRect.Right-innerRect.Right, innerRect.Top-m_srcRect.Y);
            cornerRect[2] = new GUIRectangle(m_srcRect.Left, innerRect.Bottom, innerRect.Left-m_srcRect.Left, m_srcRect.Bottom-innerRect.Bottom);
            cornerRect[3] = new GUIRectangle(innerRect.Right, innerRect.Bottom, m_srcRect.Right-innerRect.Right, m_srcRect.Bottom-innerRect.Bottom);

            borderRect = new GUIRectangle[4];
            borderRect[0] = new GUIRectangle(innerRect.Left, m_srcRect.Top, innerRect.Width, innerRect.Top-m_srcRect.Top);
            borderRect[1] = new GUIRectangle(m_srcRect.Left, innerRect.Top, innerRect.Left-m_srcRect.Left, innerRect.Height);
            borderRect[2] = new GUIRectangle(innerRect.Right, innerRect.Top, m_srcRect.Right - innerRect.Right, innerRect.Height);
            borderRect[3] = new GUIRectangle(innerRect.Left, innerRect.Bottom, innerRect.Width, m_srcRect.Bottom - innerRect.Bottom);
        }

        void Rebuild()
        {
            Vector2 origin = zero;
            // The pivot offset (scale times ScalingFactor times origin) is removed and half the
            // top-left corner size added back. Origin and angle are then zeroed, so the later
            // pieces are placed from this point without pivot or rotation.
            origin.x = ScreenTransform.m_position.x - ((ScreenTransform.m_scale.x * ScalingFactor.x * ScreenTransform.m_origin.x) - (cornerRect[0].Width * 0.5f));
            origin.y = ScreenTransform.m_position.y - ((ScreenTransform.m_scale.y * ScalingFactor.y * ScreenTransform.m_origin.y) - (cornerRect[0].Height * 0.5f));
            ScreenTransform.Position = origin;
            ScreenTransform.Origin = zero;
            ScreenTransform.Angle = 0.0f;

            Vector2 x0y0 = ScreenTransform.m_position;                          // top-left corner of render rect
            float x0 = x0y0.x;
            float y0 = x0y0.y;
            sourceSize.x = m_srcRect.Width;
            sourceSize.y = m_srcRect.Height;

            innerSourceSize.x = innerRect.Width;
            innerSourceSize.y = innerRect.Height;

            // The inner area absorbs all stretching, because borders keep their source thickness;
            // with DrawRect width 128, source width 64 and inner width 48, the scale is (128 - 16)
            // / 48 ≈ 2.33. An inner width of zero makes the float division give infinity or NaN.
            innerScale.x = (DrawRect.Width - (sourceSize.x - innerSourceSize.x))/innerSourceSize.x;
            innerScale.y = (DrawRect.Height - (sourceSize.y - innerSourceSize.y))/innerSourceSize.y;

            innerScreenSize.x = innerScale.x * innerSourceSize.x;
            innerScreenSize.y = innerScale.y * innerSourceSize.y;

            innerPosition.x = x0y0.x + ((cornerRect[0].Width + innerScreenSize.x) * 0.5f);
            innerPosition.y = x0y0.y + ((cornerRect[0].Height + innerScreenSize.y) * 0.5f);

            // Offset from the left edge to the right column of pieces; in the example above, 8 +
            // 112 = 120.
            float x1 = cornerRect[0].Width + innerScreenSize.x;
            float x0_5x1 = x1 * 0.5f;
            float y1 = cornerRect[0].Height + innerScreenSize.y;
            float y0_5y1 = y1 * 0.5f;

            cornerPosition[0].x = x0;
            cornerPosition[0].y = y0;
            cornerPosition[1].x = x0 + x1;
            cornerPosition[1].y = y0;
            cornerPosition[2].x = x0;
            cornerPosition[2].y = y0 + y1;
            cornerPosition[3].x = x0 + x1;
            cornerPosition[3].y = y0 + y1;

            borderPosition[0].x = x0 + x0_5x1;
            borderPosition[0].y = y0;
            borderPosition[1].x = x0;
            borderPosition[1].y = y0 + y0_5y1;
            borderPosition[2].x = x0 + x1;
            borderPosition[2].y = y0 + y0_5y1;
            borderPosition[3].x = x0 + x0_5x1;
            borderPosition[3].y = y0 + y1;

            // Top and bottom strips stretch only horizontally, and left and right strips only
            // vertically; their other axis stays at 1 so the frame thickness is preserved.
            borderScale[0].x = borderScale[3].x = innerScale.x;
            borderScale[1].y = borderScale[2].y = innerScale.y;
            borderScale[3].y = borderScale[2].x = borderScale[0].y = borderScale[1].x = 1.0f;
        }

        void Render(GUIRenderer renderer)
        {
            GUITransform trans = ScreenTransform;

            Color combinedColour;
            // Each channel, alpha included, is multiplied by the transform's alpha.
            combinedColour.r = trans.m_colour.r * trans.m_alpha;
            combinedColour.g = trans.m_colour.g * trans.m_alpha;
            combinedColour.b = trans.m_colour.b * trans.m_alpha;
            combinedColour.a = trans.m_colour.a * trans.m_alpha;

            // Every piece shares the transform's origin, angle, depth and layer, which Rebuild has
            // just reset; only position, scale and source rectangle differ.
            renderer.Add(m_texture, innerPosition, innerScale, innerRect, combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);

            renderer.Add(m_texture, cornerPosition[0], one, cornerRect[0], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);
            renderer.Add(m_texture, cornerPosition[1], one, cornerRect[1], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);
            renderer.Add(m_texture, cornerPosition[2], one, cornerRect[2], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);
            renderer.Add(m_texture, cornerPosition[3], one, cornerRect[3], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);

            renderer.Add(m_texture, borderPosition[0], borderScale[0], borderRect[0], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);
            renderer.Add(m_texture, borderPosition[1], borderScale[1], borderRect[1], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);
            renderer.Add(m_texture, borderPosition[2], borderScale[2], borderRect[2], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);
            renderer.Add(m_texture, borderPosition[3], borderScale[3], borderRect[3], combinedColour, trans.m_origin, trans.m_angle, trans.m_depth, trans.m_layer);
        }

        /// <summary>
        /// Rebuild runs before every render, so changes to the transform or draw size since the
        /// last frame are picked up.
        /// </summary>
        public override void AddToRenderer(GUIRenderer _renderer)
        {
            Rebuild();
            Render(_renderer);
        }
    }
}
