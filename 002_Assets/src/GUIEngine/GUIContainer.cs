using UnityEngine;
using System;
using System.Collections.Generic;

namespace GUIEngine
{
	/// <summary>
	/// GUIContainer : An object that can contain other objects. These contained
	/// objects are offset form the parent container.
	/// Background is part of the children collections of the container
	/// and does not receive special treatment.
	/// Containers size:
	///		AutoSize 
	///		Fixed (not auto size)
	///		
	///	AutoSize containers scale to fit their content and so have their scaling factors fixed to 1.
	///	Fixed containers scale their content to match their fixed size relative to the NativeSize the content was designed within.
	/// </summary>
	public class GUIContainer : GUIObject
	{
		public List<GUIObject>	Children 		= new List<GUIObject>();
		public Vector2			TextPadding		= new Vector2(64.0f * FrontEnd.GUI.SuperResolutionMultiplier, 16.0f * FrontEnd.GUI.SuperResolutionMultiplier);

		private GUIImage	m_background;
		private GUIText 	m_legend;
		private GUILayout	m_layout;

		public GUIContainer() 
		{
			CommonConstruct();
		}

		public GUIContainer(System.UIntPtr dummy)
		{
		}

		public GUIContainer(GUIRectangle _bounds)
		{
			ASize 		= new Vector2(_bounds.Width, _bounds.Height);
			AOffset 	= new Vector2(_bounds.Left, _bounds.Top);
			DrawRect 	= _bounds;
			InputRect 	= _bounds;
			
			CommonConstruct();			
		}

		public GUIContainer(GUIImage _background, GUIText _legend)
		{
			CommonConstruct();
			
			if(_background != null)
				Background = _background;
			
			if(_legend != null)
				Legend = _legend;
		}
		
		public GUIContainer(Vector2 _relOffset, Vector2 _absOffset, Vector2 _relSize, Vector2 _absSize, GUIImage _background, GUIText _legend)
		{
			ROffset = _relOffset;
			AOffset = _absOffset;
			RSize = _relSize;
			ASize = _absSize;
			CommonConstruct();
			
			if(_background != null)
				Background = _background;
			
			if(_legend != null)
				Legend = _legend;
		}
		
		private void CommonConstruct()
		{
			Layout = new ExplicitLayout(this);
			CalcSize();
			SortKey = 20;
			Interactive = true;
		}
		
		public GUILayout Layout
		{
			get 
			{ 
				return m_layout; 
			}
			set
			{
				m_layout = value;
				m_layout.AutoSize = AutoSize;
				m_layout.Parent = this;
				m_layout.Arrange();
			}
		}		
		
		public GUIImage Background
		{
			get 
			{
				return m_background;
			}
			set
			{
				if(m_background != null)
					Children.Remove(m_background);

				m_background = value;
				
				SetBackground();
				
				if(m_background != null)
					Add(m_background);
			}
		}
		
		
		public GUIText Legend
		{
			get 
			{ 
				return m_legend; 
			}
			set
			{
				if(m_legend != null)
					Children.Remove(m_legend);
				m_legend = value;
				if(m_legend != null)
					Add(m_legend);

				SetLegend();
			}
		}
		
		/// <summary>
		/// The parent container is set up to fit the background within it. Just set the rectangular size, offset etc.
		/// </summary>
		protected virtual void SetBackground()
		{
			if(m_background != null)
			{
				// the background must be the same size as the container itself
				m_background.RSize	 = Vector2.one;
				m_background.ROffset = Vector2.zero;
				m_background.ASize	 = Vector2.zero;
				m_background.AOffset = Vector2.zero;
				
				m_background.SortKey = -10;
			}

		}
		
		protected virtual void SetLegend()
		{
			if(m_legend != null)
			{
				Vector2 sizeOfText	 = m_legend.NativeSize;
				Vector2 halfMyAvailableSpace = (Size - sizeOfText) * 0.5f;

				m_legend.ROffset		 = new Vector2(halfMyAvailableSpace.x / Size.x, halfMyAvailableSpace.y / Size.y);	
			}
		}

		public override void CalcSize() 
		{
			if(AutoSize)
			{
				Vector2 newSize = NativeSize;
				
				//compute native size from children
				foreach(GUIObject child in Children)
				{
						// ignore Background when calculating size of children
						if(child != Background)
						{
							if(child.GetType() == typeof(GUIText))
							{
								newSize = Vector2.Max(newSize, child.Size + TextPadding);
							}
							else
							{
								newSize = Vector2.Max(newSize, child.Size);
							}
						}
				}
				
				NativeSize = newSize;
				Size = NativeSize;
				
				//since we are auto sizing, the scaling factor is one
				ScalingFactor = Vector2.one;
			}
			else
			{
				base.CalcSize ();
				
				ScalingFactor = new Vector2(m_size.x / NativeSize.x, m_size.y / NativeSize.y);
			}
		}
		
		private static GUITransform backup = new GUITransform();
		
		public override void Draw(GUIRenderContext _context) 
		{
			if(!Visible)
				return;
			
			//processing that may result in size change
			if(Dirty || LocalTransform.IsDirty() || ScreenTransform.IsDirty())
			{
				for(int i = 0, iMax = Children.Count; i < iMax; i++)
				{
					Children[i].Dirty = true;
				}
				
				SetLegend();
			}
			
			CalcScreenTransform(_context);

			GUITransform saved = GUITransform.Acquire ();
			saved.Copy(_context.Transform);
			GUITransform.Combine(_context.Transform, _context.Transform, LocalTransform);
			
			GUITransform local = GUITransform.Acquire ();
			local.Copy(_context.Transform);
			local.Clean ();

			for(int i = 0, iMax = Children.Count; i < iMax; i++)
			{
				GUIObject child = Children[i];
				if(child.Visible)
				{
					Children[i].Draw(_context);
					_context.Transform.Copy(local);
				}
			}

			GUITransform.Release(local);
			_context.Transform.Copy (saved);
			GUITransform.Release(saved);
		}
		
		public override bool HandleInput(GUIInputContext  _context)
		{
			bool handled = false;
			
			if(Interactive)
			{
				// Make a copy to avoid issues with children changing the list as we go
				List<GUIObject> children = new List<GUIObject>(Children);
				int iMax = children.Count;
				
				for(int i = iMax - 1; i >=0; i--)
				{
					handled |= children[i].HandleInput(_context);
				}
			}
			
			return handled;
		}
		
		public override void Update(GUIUpdateContext _context) 
		{
			int iMax = Children.Count;
			
			// Updates must be in reverse sort order because they can have side 
			// effects, for example removing a connector from its parent.
			for(int i = iMax - 1; i >=0; i--)
				Children[i].Update(_context);
			
			base.Update (_context);
		}
		
		public void Add(GUIObject _child, Vector2 _position)
		{
			_child.AOffset = _position;
			Add(_child);
		}

		public void Add(GUIObject _child) 
		{
			if(_child.Parent != null)
				_child.Parent.Remove(_child);
			
			_child.Parent = this;
			
			int size = 0;
			for(size = 0; size < Children.Count; size++)
			{
				if(_child.CompareTo(Children[size]) > 0)
					break;
			}
			Children.Insert(size, _child);
			_child.positionDirty = _child.sizeDirty = true;
		}
		
		public void Remove (GUIObject _child) 
		{
			Children.Remove(_child);
			_child.Parent = null;
		}
		
		public void Clear()
		{
			for(int i = Children.Count - 1; i >= 0; i--)
			{
				Remove(Children[i]);
			}
		}
		
		// some utility functions for quick partitioning of the whole screen into sections
		// these function expect the container to be sized to the full screen, and then create a partition
		// that can be further divided.
		
		public static void PartitionHorizontally(ref GUIContainer o_container, float _splitFraction, out GUIContainer o_left, out GUIContainer o_right)
		{
			o_left  = new GUIContainer(new GUIRectangle(0.0f, 0.0f, _splitFraction * o_container.Size.x, o_container.Size.y));
			o_container.Layout.Add(o_left, GUILocation.CentreLeft);
			
			o_right = new GUIContainer(new GUIRectangle(0.0f, 0.0f, (1 - _splitFraction) * o_container.Size.x, o_container.Size.y));
			o_container.Layout.Add(o_right, GUILocation.CentreRight);
		}
		
		public static void PartitionVertically(ref GUIContainer o_container, float _splitFraction, out GUIContainer o_top, out GUIContainer o_bottom)
		{
			o_top  = new GUIContainer(new GUIRectangle(0.0f, 0.0f, o_container.Size.x, _splitFraction * o_container.Size.y));
			o_container.Layout.Add(o_top, GUILocation.Top);
			
			o_bottom = new GUIContainer(new GUIRectangle(0.0f, 0.0f, o_container.Size.x, (1 - _splitFraction) * o_container.Size.y));
			o_container.Layout.Add(o_bottom, GUILocation.Bottom);
		}
		
		public static void PartitionHorizontallyMultiple(ref GUIContainer o_container, float[] _splitFractions, out GUIContainer[] o_partitions)
		{
			int numPartitions = _splitFractions.Length + 1;
			
			// the total size available after we have accounted for the borders
			float availableWidth = o_container.Size.x - 
								   (o_container.Layout.ABorderLeftTop.x + o_container.Layout.ABorderRightBottom.x) - 
								   ((numPartitions - 1) * o_container.Layout.ACellSpacing.x);	
			float height = o_container.Size.y - (o_container.Layout.ABorderLeftTop.y + o_container.Layout.ABorderRightBottom.y);
			
			float lastPartitionFraction = 0.0f;
			// each partition has location of current cell + width of previous cells + number of previous cells * cell spacing
			float currentCellOffsetX = 0.0f;

			o_partitions = new GUIContainer[numPartitions];
			
			float width;
			for(int i = 0; i < _splitFractions.Length; i++)
			{
				width = (_splitFractions[i] - lastPartitionFraction) * availableWidth;
				lastPartitionFraction = _splitFractions[i];
				
				o_partitions[i] = new GUIContainer(new GUIRectangle(0.0f, 0.0f, width, height));	
				o_container.Layout.Add(o_partitions[i], GUILocation.TopLeft, new Vector2(currentCellOffsetX, 0.0f));
				
				currentCellOffsetX += width + o_container.Layout.ACellSpacing.x;
			}
			
			width = (1 - lastPartitionFraction) * availableWidth;

			o_partitions[o_partitions.Length - 1] = new GUIContainer(new GUIRectangle(0.0f, 0.0f, width, height));		
			o_container.Layout.Add(o_partitions[o_partitions.Length - 1], GUILocation.TopLeft, new Vector2(currentCellOffsetX, 0.0f));
		}		
		
		public static void PartitionVerticallyMultiple(ref GUIContainer o_container, float[] _splitFractions, out GUIContainer[] o_partitions)
		{
			int numPartitions = _splitFractions.Length + 1;
			
			// the total size available after we have accounted for the borders
			float width = o_container.Size.x - (o_container.Layout.ABorderLeftTop.x + o_container.Layout.ABorderRightBottom.x);
			float availableHeight = o_container.Size.y - (o_container.Layout.ABorderLeftTop.y + o_container.Layout.ABorderRightBottom.y) - ((numPartitions - 1) * o_container.Layout.ACellSpacing.y);
			
			float lastPartitionFraction = 0.0f;
			// each partition has location of current cell + height of previous cells + number of previous cells * cell spacing
			float currentCellOffsetY = 0.0f;

			o_partitions = new GUIContainer[_splitFractions.Length + 1];
			
			float height;
			for(int i = 0; i < _splitFractions.Length; i++)
			{
				height = (_splitFractions[i] - lastPartitionFraction) * availableHeight;
				lastPartitionFraction = _splitFractions[i];
				
				o_partitions[i] = new GUIContainer(new GUIRectangle(0.0f, 0.0f, width, height));	
				o_container.Layout.Add(o_partitions[i], GUILocation.TopLeft, new Vector2(0.0f, currentCellOffsetY));
				
				currentCellOffsetY += height + o_container.Layout.ACellSpacing.y;
			}

			height = (1.0f - lastPartitionFraction) * availableHeight;

			o_partitions[o_partitions.Length - 1] = new GUIContainer(new GUIRectangle(0.0f, 0.0f, width, height));	
			o_container.Layout.Add(o_partitions[o_partitions.Length - 1], GUILocation.TopLeft, new Vector2(0.0f, currentCellOffsetY));
			currentCellOffsetY += height;
		}
		
		public static void PartitionHorizontally(ref GUIContainer o_container, out GUIContainer o_left, out GUIContainer o_right)
		{
			GUIContainer.PartitionHorizontally(ref o_container, 0.5f, out o_left, out o_right);
		}
		
		public static void PartitionVertically(ref GUIContainer o_container, out GUIContainer o_top, out GUIContainer o_bottom)
		{
			GUIContainer.PartitionVertically(ref o_container, 0.5f, out o_top, out o_bottom);
		}
		
		public static void PartitionHorizontallyMultiple(ref GUIContainer o_container, int _numPartitions, out GUIContainer[] o_partitions) 
		{
			float[] splitFractions = new float[_numPartitions - 1];
			for(int i = 0; i < splitFractions.Length; i++)
				splitFractions[i] = (i + 1) / (float)_numPartitions;
			GUIContainer.PartitionHorizontallyMultiple(ref o_container, splitFractions, out o_partitions);
		}
		
		public static void PartitionVerticallyMultiple(ref GUIContainer o_container, int _numPartitions, out GUIContainer[] o_partitions)
		{
			float[] splitFractions = new float[_numPartitions - 1];
			for(int i = 0; i < splitFractions.Length; i++)
				splitFractions[i] = (i + 1) / (float)_numPartitions;
			GUIContainer.PartitionVerticallyMultiple(ref o_container, splitFractions, out o_partitions);
		}
	}
}
