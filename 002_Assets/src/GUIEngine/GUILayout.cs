/*
 * Sizes a GUI container to fit its children and positions those children inside it, writing each
 * child's offsets as a fraction of the parent's size (ROffset) plus a fixed amount (AOffset).
 * GUILayout holds the shared parent, borders and cell spacing, and routes its Add overloads to one
 * four-argument Add. GridLayout places children into rows and columns during Arrange, or one at a
 * time by cell index. ExplicitLayout pins children to nine named locations; between Begin and End
 * it queues them, so End can size the parent from all of them before placing any.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GUIEngine
{
    /// <summary>
    /// Base class for a GUI layout helper. Child classes will implement the formatting logic for a given layout.
    /// </summary>
    public class GUILayout
    {
        public GUIContainer Parent = null;
        /// <summary>
        /// Border amounts are added to the parent's size by the derived layouts and shift children
        /// inward from the near and far edges.
        /// </summary>
        public Vector2 ABorderLeftTop     = Vector2.zero;
        public Vector2 ABorderRightBottom = Vector2.zero;
        public Vector2 ACellSpacing       = Vector2.zero;
        /// <summary>
        /// Create a GUI layout without assigning it a parent object.
        /// </summary>
        public GUILayout() {
            Parent = null;
        }
        /// <summary>
        /// Create a GUI layout using the specified parent object.
        /// </summary>
        public GUILayout(GUIContainer _parent) {
            Parent = _parent;
        }
        /// <summary>
        /// Set a uniform border.
        /// </summary>
        public Vector2 ABorder {
            // Write-only: assigning one value sets both the left-top and right-bottom borders to
            // it.
            set {
                ABorderLeftTop = ABorderRightBottom = value;
            }
        }
        /// <summary>
        /// Gets or sets the flag indicating whether the parent object is automatically sized or not.
        /// </summary>
        public bool AutoSize {
            get;
            set;
        }
        /// <summary>
        /// Begins the layout.
        /// </summary>
        public virtual void Begin() { }
        /// <summary>
        /// Ends the layout.
        /// </summary>
        public virtual void End() { }

        #region Add multiple object methods

        /// <summary>
        /// Adds a child into the parent object at the specified location.
        /// </summary>
        public virtual void Add(GUIObject _child, GUILocation _location) {
            // The location is cached before delegating because a derived four-argument Add may not
            // record it itself.
            _child.m_cachedLocation = _location;
            Add(Parent, _child, _location, Vector2.zero);
        }
        /// <summary>
        /// Adds a child into the parent object at the specified location.
        /// </summary>
        public virtual void Add(GUIObject _child, GUILocation _location, Vector2 _offset) {
            _child.m_cachedLocation = _location;
            _child.m_cachedOffset = _offset;
            Add(Parent, _child, _location, _offset);
        }
        /// <summary>
        /// Adds a child into the parent object at the specified location.
        /// </summary>
        public virtual void Add(GUIContainer _parent, GUIObject _child, GUILocation _location) {
            _child.m_cachedLocation = _location;
            Add(_parent, _child, _location, Vector2.zero);
        }
        /// <summary>
        /// Adds a child into the parent object at the specified location.
        /// </summary>
        public virtual void Add(GUIContainer _parent, GUIObject _child, GUILocation _location, Vector2 _offset) {
            _child.m_cachedLocation = _location;
            _child.m_cachedOffset = _offset;
        }
        /// <summary>
        /// Adds a child into its parent object at the specified cell index.
        /// </summary>
        public virtual void Add(GUIContainer _parent, GUIObject _child, int _cell) { }

        #endregion

        #region Arrange multiple object methods

        /// <summary>
        /// Arranges the child objects within the parent object.
        /// </summary>
        public virtual void Arrange() {
            // Uses the Parent given at construction; the base Arrange(GUIContainer) does nothing,
            // so only derived layouts place children.
            Arrange(Parent);
        }
        /// <summary>
        /// Arranges the child objects within the parent object.
        /// </summary>
        public virtual void Arrange(GUIContainer _parent) { }

        #endregion
    }

    /// <summary>
    /// Derived layout class that arranges objects in a grid of cells.
    /// </summary>
    public class GridLayout : GUILayout
    {
        /// <summary>
        /// Both constructors start with uniform cells and auto-size on, so Arrange resizes the
        /// parent to fit its children.
        /// </summary>
        public GridLayout(int _rows, int _columns)
            : base()
        {
            Rows           = _rows;
            Columns        = _columns;
            UniformCellSize   = true;
            AutoSize       = true;
        }

        public GridLayout(int _rows, int _columns, Vector2 _cellSpacing)
            : base()
        {
            Rows            = _rows;
            Columns         = _columns;
            UniformCellSize = true;
            AutoSize        = true;
            ACellSpacing    = _cellSpacing;
        }

        public int Rows {
            get;
            set;
        }
        public int Columns {
            get;
            set;
        }
        public Vector2 CellSize {
            get;
            set;
        }
        public bool UniformCellSize {
            get;
            set;
        }
        /// <summary>
        /// The largest child extent, or the space a child gets within a cell; Place uses it to size
        /// and centre children.
        /// </summary>
        Vector2 MaxChildSize {
            get;
            set;
        }
        /// <summary>
        /// Auto-size grows the parent to fit its children and then derives the cell size; otherwise
        /// the cell size comes from the parent's current size. Either way, the children other than
        /// Background and Legend then get cells 0, 1, 2… in the order the parent lists them.
        /// </summary>
        public override void Arrange(GUIContainer _parent)
        {
            if (AutoSize) {
                // Starting at 1x1 keeps MaxChildSize above zero even when every child is empty.
                Vector2 all = new Vector2(1.0f, 1.0f);
                float totalx = 0.0f, totaly = 0.0f;
                foreach (GUIObject c in _parent.Children) {
                    // Background and Legend fill the whole parent and are not laid out as cells.
                    if (c == _parent.Background || c == _parent.Legend) continue;
                    Vector2 csize = c.Size;
                    all = Vector2.Max(all, csize);
                    totalx += csize.x;
                    totaly += csize.y;
                }
                MaxChildSize = all;
                Vector2 neededSize = Vector2.zero;
                // Uniform cells all take the largest child's size; otherwise a single row adds up
                // the widths and a single column adds up the heights.
                if ( UniformCellSize ) {
                    neededSize = Vector2.Scale(all, new Vector2((float)Columns, (float)Rows));
                } else {
                    if ( Rows == 1 ) neededSize = new Vector2(totalx, MaxChildSize.y);
                    else if ( Columns == 1 ) neededSize = new Vector2(MaxChildSize.x, totaly);
                    else { /* ERROR, not handled */ }
                }
                // Spacing falls only between cells: for example 2 columns, 3 rows, largest child
                // 40x20, spacing 4x2 and borders of 5 give (80,60)+(4,4)+(10,10) = 94x74.
                neededSize += Vector2.Scale(new Vector2((float)(Columns - 1), (float)(Rows - 1)), ACellSpacing);
                neededSize += ABorderRightBottom + ABorderLeftTop;
                // Clearing RSize and setting ASize gives the parent a fixed size instead of one
                // relative to its own container.
                _parent.RSize = Vector2.zero;
                _parent.ASize = neededSize;
                // Cells share out the space inside the borders, spacing included; if Size then
                // reads 94x74, each cell is 42 by 21.33.
                CellSize = Vector2.Scale(_parent.Size - ABorderLeftTop - ABorderRightBottom, new Vector2(1.0f / Columns, 1.0f / Rows));
            } else {
                CellSize = Vector2.Scale(_parent.Size - ABorderLeftTop - ABorderRightBottom, new Vector2(1.0f / Columns, 1.0f / Rows));
                if (UniformCellSize) {
                    // Taking the spacing away leaves it as a gap around each child inside its
                    // cell.
                    MaxChildSize = CellSize - ACellSpacing;
                }
            }

            int cell = 0;
            // Resets the running cursor that auto-size placement with non-uniform cells moves
            // along as each child is placed.
            placeOffset = ABorderLeftTop;
            foreach (GUIObject child in _parent.Children) {
                if (child == _parent.Background || child == _parent.Legend) continue;
                Place(_parent, child, cell++);
            }
            base.Arrange(_parent);
        }

        /// <summary>
        /// Places the child with the CellSize and MaxChildSize from the last Arrange, so Arrange
        /// must have run on this parent first.
        /// </summary>
        public override void Add(GUIContainer _parent, GUIObject _child, int _cell)
        {
            if (_parent == null) return;
            _parent.Add(_child);
            Place(_parent, _child, _cell);
        }

        /// <summary>
        /// Turns a cell index into a position. Uniform cells size the child to MaxChildSize.
        /// Non-uniform auto-size ignores the index and moves along a single row or column. The
        /// remaining case centres the child at its own size.
        /// </summary>
        void Place(GUIContainer _parent, GUIObject _child, int _cell)
        {
            if (UniformCellSize) {
                // Cells run left to right and then down: with 2 columns, cell 3 is column 1, row
                // 1.
                int col = (_cell % Columns);
                int row = (_cell - col) / Columns;
                Vector2 cellOffset = ABorderLeftTop + Vector2.Scale(CellSize, new Vector2((float)col, (float)row));
                Vector2 parentSize = _parent.Size;
                _child.ASize = Vector2.zero;
                // The size is stored as a fraction of the parent, so the child keeps its share if
                // the parent is resized.
                _child.RSize = new Vector2(MaxChildSize.x / parentSize.x, MaxChildSize.y / parentSize.y);
                // Centres a MaxChildSize box in the cell, then divides by the parent size to get a
                // fraction.
                _child.ROffset = Vector2.Scale(cellOffset + (CellSize * 0.5f) - (MaxChildSize * 0.5f), new Vector2(1.0f / parentSize.x, 1.0f / parentSize.y));
                _child.AOffset = Vector2.zero;
            } else {
                if (AutoSize) {
                    // only used in auto-size mode when we don't know the size of the cells in advance
                    if ( Rows == 1 ) {
                        // The child is centred vertically against the tallest child, then the
                        // cursor moves past its width plus the column spacing.
                        Vector2 placeOffset2 = placeOffset;
                        placeOffset2.y += (MaxChildSize.y - _child.Size.y) * 0.5f;
                        _child.AOffset = Vector2.zero;
                        _child.ROffset = Vector2.Scale(placeOffset2, new Vector2(1.0f / _parent.Size.x, 1.0f / _parent.Size.y)); ;
                        placeOffset.x += _child.Size.x;
                        placeOffset.x += ACellSpacing.x;
                    } else if ( Columns == 1 ) {
                        // Same as the row case, with the axes swapped: centred horizontally, and
                        // the cursor moves down.
                        Vector2 placeOffset2 = placeOffset;
                        placeOffset2.x += (MaxChildSize.x - _child.Size.x) * 0.5f;
                        _child.AOffset = Vector2.zero;
                        _child.ROffset = Vector2.Scale(placeOffset2, new Vector2(1.0f / _parent.Size.x, 1.0f / _parent.Size.y)); ;
                        placeOffset.y += _child.Size.y;
                        placeOffset.y += ACellSpacing.y;
                    }
                } else {
                    int col = (_cell % Columns);
                    int row = (_cell - col) / Columns;
                    Vector2 cellOffset = ABorderLeftTop + Vector2.Scale(CellSize, new Vector2((float)col, (float)row));
                    Vector2 cellCentre = cellOffset + (CellSize * 0.5f);
                    Vector2 parentSize = _parent.Size;
                    // Centres the child at its own size rather than MaxChildSize, and leaves its
                    // own size as it is.
                    Vector2 childOffset = cellCentre - (_child.Size * 0.5f);
                    _child.ROffset = new Vector2(childOffset.x/parentSize.x, childOffset.y/parentSize.y);
                    _child.AOffset = Vector2.zero;
                }
            }
        }

        /// <summary>
        /// Cursor in absolute units; valid only after Arrange resets it to ABorderLeftTop.
        /// </summary>
        Vector2 placeOffset;
    }

    /// <summary>
    /// Derived layout class that can position objects around the sides of the parent using its GUILocation and optional offset parameters.
    /// </summary>
    public class ExplicitLayout : GUILayout
    {
        /// <summary>
        /// A child held back between Begin and End, together with the location and offset it will
        /// be placed with.
        /// </summary>
        struct Cell
        {
            public GUIObject Child;
            public GUILocation Location;
            public Vector2 Offset;
            public Cell(GUIObject _child, GUILocation _loc, Vector2 _offset) { Child = _child; Location = _loc; Offset = _offset; }
        }

        /// <summary>
        /// True only between Begin and End; while it is set, Add queues children for Parent instead
        /// of placing them.
        /// </summary>
        bool m_inAutoSize;
        List<Cell> Cells = null;

        public ExplicitLayout() 
            : base() { }
        public ExplicitLayout(GUIContainer _parent)
            : base(_parent) { }

        #region Begin/End methods 

        /// <summary>
        /// Called at the beginning of a layout call; you can use this to set/override common attributes across your layout, etc.
        /// </summary>
        public override void Begin()
        {
            // A fresh queue each time, so children left from an earlier Begin are dropped; End
            // needs this list, which is null outside Begin/End.
            Cells = new List<Cell>();
            m_inAutoSize = true;
            base.Begin();
        }
        /// <summary>
        /// Ends this layout.
        /// </summary>
        public override void End()
        {
            // Works out a size for Parent from the queued children and fixes Parent at that size.
            // It adds every queued child and places it against the new size, then turns queuing
            // off.
            Vector2 parentPixelSize = Vector2.zero;
            Vector2[] cellSize = new Vector2[9];
            foreach(Cell c in Cells) {
                // Children that share a location have their widths and heights summed into one
                // slot, indexed by the enum's integer value.
                cellSize[(int)c.Location] += c.Child.Size;
            }
            float[] heights = new float[3];
            // The nine slots are read in groups of three (0-2, 3-5, 6-8); each group's height is
            // its tallest slot.
            for ( int row = 0, i = 0; row < 3; row++, i += 3 ) {
                heights[row] = Math.Max(Math.Max(cellSize[0 + i].y, cellSize[1 + i].y), cellSize[2 + i].y);
            }
            // When the middle group has height, the outer groups are doubled around it so it stays
            // centred. For example, heights 20, 50, 0 give 50 + 2*20 = 90. Otherwise the three
            // heights are simply added.
            if ( heights[1] != 0.0f ) parentPixelSize.y = heights[1] + 2.0f * Math.Max(heights[0], heights[2]);
            else parentPixelSize.y = heights[0] + heights[1] + heights[2];
            float[] widths = new float[3];
            for ( int col = 0, i = 0; col < 3; col++, i += 3 ) {
                // Same centring rule per group: a middle width of 60 with sides 30 and 40 needs 60
                // + 2*40 = 140.
                if (cellSize[1+i].x != 0.0f) widths[col] = cellSize[1+i].x + 2.0f * Math.Max(cellSize[0+i].x, cellSize[2+i].x);
                else widths[col] = cellSize[1+i].x + cellSize[0+i].x + cellSize[2+i].x;
            }
            // The widest group sets the parent's width; the borders are added after.
            parentPixelSize.x = Math.Max(Math.Max(widths[0], widths[1]), widths[2]);
            parentPixelSize += ABorderLeftTop + ABorderRightBottom;
            Parent.Dirty = true;
            Parent.NativeSize = parentPixelSize;
            Parent.ASize = parentPixelSize;
            // Turning the parent's own auto-size off keeps the size just set from being
            // recomputed.
            Parent.AutoSize = false;
            // Children are added only now, so Place sees the final parent size.
            foreach (Cell c in Cells) {
                Parent.Add(c.Child);
                Place(Parent, c.Child, c.Location, c.Offset);
            }
            m_inAutoSize = false;
            Cells = null;
            base.End();
        }

        /// <summary>
        /// Anchors the child to a side, corner or centre through ROffset, which is relative to the
        /// parent. AOffset then adds the border, text padding and caller offset; on far sides these
        /// are subtracted.
        /// </summary>
        void Place(GUIContainer _parent, GUIObject _child, GUILocation _location, Vector2 _offset)
        {
            Vector2 childSize = _child.Size;
            Vector2 parentSize = _parent.Size;
            Vector2 offset = _offset;
            // Fraction that centres the child: for a 200x100 parent and 50x20 child, (75/200,
            // 40/100) = (0.375, 0.4).
            Vector2 centreROffset = Vector2.Scale((parentSize - childSize) * 0.5f, new Vector2(1.0f / parentSize.x, 1.0f / parentSize.y));
            // Fraction that puts the child's far edge on the parent's far edge: (0.75, 0.8) in the
            // same example.
            Vector2 farEdgeROffset = Vector2.Scale(parentSize - childSize, new Vector2(1.0f / parentSize.x, 1.0f / parentSize.y));
            Vector2 padding = Vector2.zero;
            // An exact type match, so only GUIText itself gets the parent's TextPadding and
            // subclasses do not.
            if (_child.GetType() == typeof(GUIText)) {
                padding = _parent.TextPadding;
            }
            _child.AOffset = Vector2.zero;
            switch (_location) {
            case GUILocation.TopLeft:
                _child.ROffset = Vector2.zero;
                _child.AOffset = ABorderLeftTop + padding + offset;
                break;
            case GUILocation.Top:
                _child.ROffset = new Vector2(centreROffset.x, 0.0f);
                _child.AOffset = new Vector2(0.0f, ABorderLeftTop.y + padding.y) + offset;
                break;
            case GUILocation.TopRight:
                _child.ROffset = new Vector2(farEdgeROffset.x, 0.0f);
                _child.AOffset = new Vector2(-ABorderRightBottom.x - padding.x, ABorderLeftTop.y + padding.y) + offset;
                break;

            case GUILocation.CentreLeft:
                _child.ROffset = new Vector2(0.0f, centreROffset.y);
                _child.AOffset = new Vector2(ABorderLeftTop.x + padding.x, 0.0f) + offset;
                break;
            case GUILocation.Centre:
                _child.ROffset = centreROffset;
                // The centre location ignores the borders and padding; only the caller's offset
                // moves it.
                _child.AOffset = offset;
                break;
            case GUILocation.CentreRight:
                _child.ROffset = new Vector2(farEdgeROffset.x, centreROffset.y);
                _child.AOffset = new Vector2(-ABorderRightBottom.x - padding.x, 0.0f) + offset;
                break;

            case GUILocation.BottomLeft:
                _child.ROffset = new Vector2(0.0f, farEdgeROffset.y);
                _child.AOffset = new Vector2(ABorderLeftTop.x + padding.x, -ABorderRightBottom.y - padding.y) + offset;
                break;
            case GUILocation.Bottom:
                _child.ROffset = new Vector2(centreROffset.x, farEdgeROffset.y);
                _child.AOffset = new Vector2(0.0f, -ABorderRightBottom.y - padding.y) + offset;
                break;
            case GUILocation.BottomRight:
                _child.ROffset = farEdgeROffset;
                _child.AOffset = (-ABorderRightBottom) - padding + offset;
                break;
            }
        }
        #endregion

        #region Add multiple object methods

        /// <summary>
        /// Adds a child into the parent object at the specified location.
        /// </summary>
        public override void Add(GUIContainer _parent, GUIObject _child, GUILocation _location, Vector2 _offset)
        {
            // A null parent is ignored, and the child is neither queued nor added.
            if (_parent == null)
                return;

            // Only children for this layout's own Parent are queued; any other parent is placed at
            // once at its present size.
            if (m_inAutoSize && _parent == Parent) {
                Cells.Add(new Cell(_child, _location, _offset));
            } else {
                _parent.Add(_child);
                Place(_parent, _child, _location, _offset);
            }
        }
        #endregion
    }
}
