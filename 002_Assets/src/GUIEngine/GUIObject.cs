using UnityEngine;
using System;
using System.Collections.Generic;

namespace GUIEngine
{
    /// <summary>
    /// GUIObject serves as the parent class for all GUIEngine
    /// draw-able objects.
    /// </summary>
    public class GUIObject : IComparable<GUIObject>
    {
        /// <summary>
        /// Cached copy of Vector2.one, used by the transform maths below to test for an identity
        /// scale.
        /// </summary>
        public static readonly Vector2 Vector2One = Vector2.one;

        // Sorting key; objects sort in descending order of this value.
        private int m_sortkey;

        // Base layer of this object, added to the layers of the transforms.
        public GUILayer Layer;

        // Calculated position and size of the object
        protected Vector2 m_position;
        protected Vector2 m_size;

        // The native size of the received texture content.
        public Vector2 NativeSize;

        // Drawn objects of fixed dimension may be scaled here.
        protected Vector2 ScalingFactor;

        /// <summary>
        /// Screen-space rectangle centred on ScreenTransform's position; it is rebuilt by
        /// CalcScreenTransform.
        /// </summary>
        public GUIRectangle DrawRect;
        /// <summary>
        /// Same centre as DrawRect, but its size is multiplied by InputScale.
        /// </summary>
        public GUIRectangle InputRect;

        // Scale of the input rectangle relative to the draw rectangle
        private Vector2 m_inputScale = Vector2.one;

        // Aspect ratio based content-dependent sizing
        public bool AutoSize;

        // Active control
        public bool Visible;
        public bool Active;
        public bool Interactive;

        // Dirty Flag
        public bool sizeDirty = true;
        public bool positionDirty = true;

        /// <summary>
        /// Effects owned by this object. AddEffect and RemoveEffect keep each effect's Owner in
        /// step with this list.
        /// </summary>
        public List<GUIEffect> Effects= new List<GUIEffect>();

        /// <summary>
        /// Constructor
        /// </summary>
        public GUIObject()
        {
            // By default we have no parent.
            this.Parent = null;

            // Create our local transform block
            this.LocalTransform = new GUITransform();
            this.ScreenTransform = new GUITransform();
            // Marking the screen transform dirty makes the first CalcScreenTransform compute every
            // field.
            this.ScreenTransform.Dirtify();

            // Set our size to be calculated from the texture asset or native size.
            this.AutoSize = true;

            // Mark as dirty (content has not been calculated!)
            this.Dirty = true;

            this.Visible = true;
            this.Active = true;
            this.Interactive = false;
        }

        // Private parent container
        protected GUIContainer m_parent;

        // To save on calculation, we permit the creation of a local transformation cache
        public GUITransform LocalTransform;

        // Calculated by CalcScreenTransform
        public GUITransform ScreenTransform;

        // Scratch values used when calculating the screen transform.
        private static Vector2 origin= new Vector2();
        /// <summary>
        /// Scratch vectors shared by every instance, so CalcScreenTransform calls must never
        /// overlap, whether across threads or by re-entry.
        /// </summary>
        private static Vector2 centre= new Vector2();

        static private Vector2 screenSize= new Vector2();
        static private Vector2 screenSizeInput= new Vector2();
        static private Color color = Color.white;

        /// <summary>
        /// Accesses the parent container
        /// </summary>
        public GUIContainer Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                m_parent = value;
                // A new parent changes both the relative size and the offset, so both are
                // recomputed.
                this.Dirty = true;
            }
        }
        /// <summary>
        /// Size of GUIObject relative to the size of the parent
        /// Setting this causes AutoSize = false
        /// </summary>
        private Vector2 m_RSize;
        /// <summary>
        /// Size of GUIObject in absolute units
        /// Setting this causes AutoSize = false
        /// </summary>
        private Vector2 m_ASize;
        /// <summary>
        /// Position offset relative to size of parent
        /// </summary>
        private Vector2 m_ROffset;
        /// <summary>
        /// Position offset in absolute units
        /// </summary>
        private Vector2 m_AOffset;

        // Cached layout location; cleared when the translation changes
        public Nullable<GUILocation> m_cachedLocation;

        // Cached layout offset; cleared when the translation changes
        public Nullable<Vector2> m_cachedOffset;

        #region Relative size methods
        public Vector2 ROffset
        {
            get
            {
                return m_ROffset;
            }
            set
            {
                m_ROffset = value;
                this.positionDirty = true;
            }
        }
        public Vector2 AOffset
        {
            get
            {
                return m_AOffset;
            }
            set
            {
                m_AOffset = value;
                this.positionDirty = true;
            }
        }
        public Vector2 RSize
        {
            get
            {
                return m_RSize;
            }
            set
            {
                m_RSize = value;
                // Once a size is set explicitly, AutoSize is switched off.
                this.AutoSize = false;
                this.sizeDirty = true;
            }
        }
        public Vector2 ASize
        {
            get
            {
                return m_ASize;
            }
            set
            {
                m_ASize = value;
                this.AutoSize = false;
                this.sizeDirty = true;
            }
        }
        public float AWidth
        {
            get
            {
                return ASize.x;
            }
            set
            {
                float w = value;
                // Keeps the native aspect ratio, so NativeSize.x must be non-zero; e.g. native
                // (200,100) with width 50 gives ASize (50,25).
                float h = w / NativeSize.x * NativeSize.y;
                ASize = new Vector2(w, h);
            }
        }
        public float AHeight
        {
            get
            {
                return ASize.y;
            }
            set
            {
                float h = value;
                // Keeps the native aspect ratio, so NativeSize.y must be non-zero; e.g. native
                // (200,100) with height 50 gives ASize (100,50).
                float w = h / NativeSize.y * NativeSize.x;
                ASize = new Vector2(w, h);
            }
        }
        public void AFit(float _width, float _height)
        {
            // Does nothing until NativeSize is positive on both axes.
            if ((NativeSize.x > 0) && (NativeSize.y > 0))
            {
                AFit(_width, _height, NativeSize.x / NativeSize.y);
            }
        }
        public void AFit(Vector2 _size)
        {
            if ((NativeSize.x > 0) && (NativeSize.y > 0))
            {
                AFit(_size.x, _size.y, NativeSize.x / NativeSize.y);
            }
        }
        /// <summary>
        /// Fits the largest box of the given aspect ratio inside width by height. Non-positive
        /// arguments leave ASize unchanged.
        /// </summary>
        public void AFit(float _width, float _height, float _desiredAspectRatio)
        {
            if (_width>0 && _height>0 && _desiredAspectRatio>0)
            {
                float currentRatio = _width / _height;
                // The box is wider than the ratio, so height limits the fit; e.g. 300x100 at ratio
                // 2 gives (200,100), while 100x100 at ratio 2 gives (100,50).
                if (currentRatio >= _desiredAspectRatio)
                {
                    ASize = new Vector2(_desiredAspectRatio * _height, _height);
                }
                else
                {
                    ASize = new Vector2(_width, _width / _desiredAspectRatio);
                }
            }
        }
        #endregion

        // Colour access methods
        public Color Colour
        {
            get
            {
                return LocalTransform.Colour;
            }
            set
            {
                // Comparing first means the transform is written only when the value actually
                // changes.
                if (LocalTransform.Colour != value)
                {
                    LocalTransform.Colour = value;
                }
            }
        }

        // Sort key
        public int SortKey
        {
            get
            {
                return m_sortkey;
            }
            set
            {
                m_sortkey = value;
            }
        }

        // Implement the IComparable interface to support List sorting
        public int CompareTo(GUIObject _other)
        {
            // Important, in order to sort *up* the list we *must* compare the *SECOND* object to *the FIRST*
            return (_other.SortKey - this.SortKey);
        }

        // Determine the standard translation
       public Vector2 Translation
        {
            get
            {
                return LocalTransform.Position;
            }
            set
            {
                if (LocalTransform.Position != value)
                {
                    LocalTransform.Position = value;
                    // Cached layout results depend on the translation, so they are discarded
                    // whenever it changes.
                    this.m_cachedLocation = null;
                    this.m_cachedOffset = null;
                }
            }
        }
        public float Alpha
        {
            get
            {
                return LocalTransform.Alpha;
            }
            set
            {
                if (LocalTransform.Alpha != value)
                {
                    LocalTransform.Alpha = value;
                }
            }
        }
        public float RotationAngle
        {
            get
            {
                return LocalTransform.Angle;
            }
            set
            {
                if (LocalTransform.Angle != value)
                {
                    LocalTransform.Angle = value;
                }
            }
        }
        public Vector2 RotationOrigin
        {
            get
            {
                return LocalTransform.Origin;
            }
            set
            {
                if (LocalTransform.Origin != value)
                {
                    LocalTransform.Origin = value;
                }
            }
        }
        public Vector2 Scale
        {
            get
            {
                return LocalTransform.Scale;
            }
            set
            {
                if (LocalTransform.Scale != value)
                {
                    LocalTransform.Scale = value;
                }
            }
        }
        public float Depth
        {
            get
            {
                return LocalTransform.Depth;
            }
            set
            {
                if (LocalTransform.Depth != value)
                {
                    LocalTransform.Depth = value;
                }
            }
        }
        public GUILayer LayerBias
        {
            get
            {
                return LocalTransform.Layer;
            }
            set
            {
                if (LocalTransform.Layer != value)
                {
                    LocalTransform.Layer = value;
                }
            }
        }

        // Class processing state; we have two modes:  stale - which means input or content parameters
        // have changed since last draw call, and not stale - which means that we still draw, but do
        // not recalculate our sizing/positioning information (to save computation or recomputation).
        public virtual bool Dirty
        {
            get
            {
                return ((sizeDirty == true) || (positionDirty == true));
            }
            set
            {
                // Setting this sets both flags; reading it reports true if either flag is set.
                sizeDirty = positionDirty = value;
            }
        }

        public Vector2 Position
        {
            get
            {
                if (positionDirty)
                {
                    // The flag is cleared before recalculating. Dirtifying the screen transform
                    // makes the next CalcScreenTransform rebuild the rectangles.
                    positionDirty = false;
                    CalcPosition();
                    ScreenTransform.Dirtify();
                }

                return m_position;
            }
            protected set
            {
                m_position = value;
            }
        }
        public Vector2 Size
        {
            get
            {
                if (sizeDirty)
                {
                    sizeDirty = false;
                    CalcSize();
                    ScreenTransform.Dirtify();
                }

                return m_size;
            }
            protected set
            {
                m_size = value;
            }
        }
        public Vector2 InputScale
        {
            get
            {
                return m_inputScale;
            }
            set
            {
                m_inputScale = value;
            }
        }
        public int ID
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Combines the local transform with the parent transform of the render context
        /// into the screen transform, and updates the draw and input rectangles.
        /// </summary>
        /// <param name="_context">GUI rendering context</param>
        public virtual void CalcScreenTransform(GUIRenderContext _context)
        {
            // With no parent transform in the context, nothing is updated and every dirty flag
            // stays set.
            GUITransform parentTransform = _context.Transform;
            if (parentTransform == null)
            {
                return;
            }

            // Alpha is multiplied down the hierarchy
            if (ScreenTransform.alphaDirty || LocalTransform.alphaDirty || parentTransform.alphaDirty)
            {
                // e.g. parent alpha 0.5 and local alpha 0.8 give a screen alpha of 0.4. The
                // parent's flag is not cleared here, so every child of that parent recomputes.
                ScreenTransform.m_alpha = parentTransform.m_alpha * LocalTransform.m_alpha;
                ScreenTransform.alphaDirty = LocalTransform.alphaDirty = false;
            }

            // Colour is multiplied component-wise
            if (ScreenTransform.colourDirty || LocalTransform.colourDirty || parentTransform.colourDirty)
            {
                Color parentColour = parentTransform.m_colour;
                Color localColour = LocalTransform.m_colour;
                color.r = parentColour.r * localColour.r;
                color.g = parentColour.g * localColour.g;
                color.b = parentColour.b * localColour.b;
                color.a = parentColour.a * localColour.a;
                ScreenTransform.m_colour = color;
                ScreenTransform.colourDirty = LocalTransform.colourDirty = false;
            }

            // Layers, depth and angle are accumulated
            if (ScreenTransform.layerDirty || LocalTransform.layerDirty || parentTransform.layerDirty)
            {
                // Adds the base Layer, the parent's layer and the local bias as integers before
                // casting back to GUILayer.
                ScreenTransform.m_layer = (GUILayer)((int)Layer + (int)parentTransform.m_layer + (int)LocalTransform.m_layer);
                ScreenTransform.layerDirty = LocalTransform.layerDirty = false;
            }

            if (ScreenTransform.depthDirty || LocalTransform.depthDirty || parentTransform.depthDirty)
            {
                ScreenTransform.m_depth = parentTransform.m_depth + LocalTransform.m_depth;
                ScreenTransform.depthDirty = LocalTransform.depthDirty = false;
            }

            if (ScreenTransform.angleDirty || LocalTransform.angleDirty || parentTransform.angleDirty)
            {
                ScreenTransform.m_angle = parentTransform.m_angle + LocalTransform.m_angle;
                ScreenTransform.angleDirty = LocalTransform.angleDirty = false;
            }

            if (sizeDirty || positionDirty
                || ScreenTransform.originDirty || LocalTransform.originDirty || parentTransform.originDirty
                || ScreenTransform.positionDirty || LocalTransform.positionDirty || parentTransform.positionDirty
                || ScreenTransform.scaleDirty || LocalTransform.scaleDirty || parentTransform.scaleDirty)
            {
                if (positionDirty || sizeDirty)
                {
                    if (positionDirty)
                    {
                        positionDirty = false;
                        CalcPosition();
                    }
                    if (sizeDirty)
                    {
                        sizeDirty = false;
                        CalcSize();
                    }
                    ScreenTransform.Dirtify();
                }

                // Centre of the object in parent space
                origin.x = m_position.x + m_size.x * 0.5f;
                origin.y = m_position.y + m_size.y * 0.5f;

                ScreenTransform.m_position.x = origin.x;
                ScreenTransform.m_position.y = origin.y;
                // The rotation origin is half the native texture size, not half the laid-out size.
                ScreenTransform.m_origin.x = NativeSize.x * 0.5f;
                ScreenTransform.m_origin.y = NativeSize.y * 0.5f;
                ScreenTransform.m_scale.x = Vector2One.x;
                ScreenTransform.m_scale.y = Vector2One.y;

                // Scale the centre about the parent's origin
                if (parentTransform.m_scale.x != Vector2One.x || parentTransform.m_scale.y != Vector2One.y)
                {
                    Vector2 parentOrigin = parentTransform.m_origin;
                    // Moves the centre about the parent's origin; e.g. centre (150,100), parent
                    // origin (100,100) and scale 2 give (200,100).
                    centre.x = (origin.x - parentOrigin.x) * parentTransform.m_scale.x;
                    centre.y = (origin.y - parentOrigin.y) * parentTransform.m_scale.y;
                    ScreenTransform.m_position.x = parentOrigin.x + centre.x;
                    ScreenTransform.m_position.y = parentOrigin.y + centre.y;
                }

                // Apply parent and local translation
                ScreenTransform.m_position.x += parentTransform.m_position.x + LocalTransform.m_position.x;
                ScreenTransform.m_position.y += parentTransform.m_position.y + LocalTransform.m_position.y;

                ScreenTransform.m_scale.x *= parentTransform.m_scale.x;
                ScreenTransform.m_scale.y *= parentTransform.m_scale.y;

                // Local scaling happens about the object's own centre
                if (LocalTransform.m_scale.x != Vector2One.x || LocalTransform.m_scale.y != Vector2One.y)
                {
                    // Local scale is applied about the object's own centre, so the local origin is
                    // moved there.
                    LocalTransform.m_origin.x = origin.x;
                    LocalTransform.m_origin.y = origin.y;
                }

                ScreenTransform.m_scale.x *= LocalTransform.m_scale.x;
                ScreenTransform.m_scale.y *= LocalTransform.m_scale.y;

                // Draw rectangle, centred on the screen position
                screenSize.x = m_size.x * ScreenTransform.m_scale.x;
                screenSize.y = m_size.y * ScreenTransform.m_scale.y;

                // e.g. a screen position of (200,100) and a scaled size of (40,20) give X 180, Y
                // 90.
                DrawRect.X = ScreenTransform.m_position.x - screenSize.x * 0.5f;
                DrawRect.Y = ScreenTransform.m_position.y - screenSize.y * 0.5f;
                DrawRect.Width = screenSize.x;
                DrawRect.Height = screenSize.y;

                // Input rectangle, scaled by the input scale
                screenSizeInput.x = screenSize.x * m_inputScale.x;
                screenSizeInput.y = screenSize.y * m_inputScale.y;

                InputRect.X = ScreenTransform.m_position.x - screenSizeInput.x * 0.5f;
                InputRect.Y = ScreenTransform.m_position.y - screenSizeInput.y * 0.5f;
                InputRect.Width = screenSizeInput.x;
                InputRect.Height = screenSizeInput.y;

                // The parent's origin, position and scale flags are cleared here as well.
                ScreenTransform.originDirty = LocalTransform.originDirty = parentTransform.originDirty =
                    ScreenTransform.positionDirty = LocalTransform.positionDirty = parentTransform.positionDirty =
                    ScreenTransform.scaleDirty = LocalTransform.scaleDirty = parentTransform.scaleDirty = false;
            }
        }

        /// <summary>
        /// Calculates the size of the GUIObject on the screen.
        /// </summary>
        public virtual void CalcSize()
        {
            // Size is ASize plus the parent's size times RSize; e.g. ASize (10,0), RSize (0.5,1)
            // and parent (200,100) give (110,100).
            m_size.x = m_ASize.x;
            m_size.y = m_ASize.y;
            if (Parent != null)
            {
                // Reading Parent.Size may itself recalculate the parent first, and so on up the
                // chain.
                Vector2 parentSize = Parent.Size;
                m_size.x += parentSize.x * m_RSize.x;
                m_size.y += parentSize.y * m_RSize.y;
            }
        }

        /// <summary>
        /// Calculates the position of the GUIObject on the screen.
        /// </summary>
        public void CalcPosition()
        {
            // Position is AOffset plus the parent's position plus the parent's size times ROffset;
            // e.g. AOffset (5,0), parent at (10,10), size (200,100), ROffset (0.5,0) give
            // (115,10).
            m_position.x = m_AOffset.x;
            m_position.y = m_AOffset.y;
            if (m_parent != null)
            {
                Vector2 parentPosition = Parent.Position;
                Vector2 parentSize = Parent.Size;

                m_position.x += parentPosition.x + parentSize.x * m_ROffset.x;
                m_position.y += parentPosition.y + parentSize.y * m_ROffset.y;
            }
        }

        /// <summary>
        /// Attach a GUI effect.
        /// </summary>
        public void AddEffect(GUIEffect _effect)
        {
            // If we already own the effect, then don't bother changing owners
            if (_effect.Owner != this)
            {
                // If we don't own the effect, but somebody
                // else does, then they must release ownership
                if (_effect.Owner != null)
                {
                    // The previous owner drops the effect first, so it never sits in two lists at
                    // once. Adding an effect this object already owns does nothing, so there are
                    // no duplicates.
                    _effect.Owner.RemoveEffect(_effect);
                }

                // Now become the effect owner
                if (_effect.Owner != this)
                {
                    _effect.Owner = this;
                    Effects.Add(_effect);
                }
            }
        }

        /// <summary>
        /// Detach a GUI effect.
        /// </summary>
        public void RemoveEffect(GUIEffect _effect)
        {
            // Remove from the effect chain
            Effects.Remove(_effect);

            // Disown the effect
            _effect.Owner = null;
        }

        /// <summary>
        /// Update and/or apply effects etc
        /// </summary>
        public virtual void Update(GUIUpdateContext _context)
        {
            // Apply effects etc
            int total = Effects.Count - 1;
            // Iterating from the end lets an effect remove itself during its update without
            // skipping the next one. The last-added effect runs first.
            for (int i = total; i >= 0; i--)
            {
                Effects[i].UpdateEffect(_context);
            }
        }

        /// <summary>
        ///  Method definition for rendering the element.  Does not recalculate size or position
        /// unless the dirty flags are set.
        /// </summary>
        /// <param name="_context">GUI rendering context</param>
        public virtual void Draw(GUIRenderContext _context)
        {
        }

        /// <summary>
        /// Method definition for performing input handling for element.
        /// By default GUIObjects do not respond.
        /// </summary>
        /// <param name="_context">GUI input context</param>
        public virtual bool HandleInput(GUIInputContext _context)
        {
            // Returning false reports the input as not handled.
            return false;
        }

        /// <summary>
        /// Detach object from its parent
        /// </summary>
        public virtual void Detach()
        {
            if (this.Parent != null)
            {
                this.Parent.Remove(this);
            }

            // Cached layout is cleared whether or not the object had a parent.
            if (m_cachedLocation != null)
            {
                m_cachedLocation = null;
            }

            if (m_cachedOffset != null)
            {
                m_cachedOffset = null;
            }
        }
    }
}
