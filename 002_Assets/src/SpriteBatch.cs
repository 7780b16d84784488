/*
 * Queues textured quads and text as sprites between Begin and End, then hands the whole list to a
 * SpriteBatchImpl that builds the mesh. Every Draw and DrawString overload ends in Sprite.Get,
 * which stamps the sprite with the current alpha-blend flag and blend state. The blend state comes
 * from Begin unless an override is given. End sorts the list by the sort mode chosen in Begin and
 * lazily creates the implementation object for this batch's id and depth. It then submits the
 * sprites and calls Release on each one, so calls must run as Begin, any number of Draws, then
 * End.
 */
using System;
using System.Collections.Generic;

using Frontier;

using GUIEngine;

using UnityEngine;

using FrontEnd;

[ExecuteInEditMode]
public class SpriteBatch
{
	/// <summary>
	/// Comparison over two sprites, wrapped by SpriteComparer so that a lambda can be passed to
	/// List.Sort, which takes an IComparer.
	/// </summary>
	internal delegate int SpriteComparison(Sprite _a, Sprite _b);

	internal struct SpriteComparer : IComparer<Sprite>
	{
		public SpriteComparison CompareFn;

		public SpriteComparer(SpriteComparison _fn)
		{
			CompareFn = _fn;
		}

		public int Compare(Sprite _a, Sprite _b)
		{
			return CompareFn(_a, _b);
		}
	}

	protected MeshFilter m_meshFilter;
	protected MeshRenderer m_meshRenderer;
	protected Mesh m_mesh;

	private SpriteSortMode m_spriteSortMode;
	private BlendState m_sbBlendState;
	/// <summary>
	/// Depth handed to SpriteBatchImpl when its camera is created or rebuilt; the parameterless
	/// constructor uses 8.
	/// </summary>
	private float m_depth;

	private static int s_id = 0;
	/// <summary>
	/// Unique per instance because every constructor pre-increments the shared counter, so the
	/// first batch gets 1. It selects this batch's implementation object and is subtracted from the
	/// base sprite layer to give each batch its own layer.
	/// </summary>
	private int m_id;
	private bool m_alphaBlendEnable = true;

	private SpriteBatchImpl m_object;
	private Matrix4x4 m_oldMatrix;
	private Color m_oldColor;
	private Font m_oldFont;

	/// <summary>
	/// Indexed by the integer value of the sort mode in End: entry 0 sorts by ascending layer,
	/// entry 1 by descending layer, and entry 2 by texture.
	/// </summary>
	internal SpriteComparer[] m_comparers = new SpriteComparer[]
		{
			new SpriteComparer((_a, _b) => _a.m_layer.CompareTo(_b.m_layer)),
			new SpriteComparer((_a, _b) => _b.m_layer.CompareTo(_a.m_layer)),
			new SpriteComparer((_a, _b) => _a.OrderByTexture(_b))
		};

	protected Vector3[] m_effectScales = new Vector3[] 
		{ 
			Vector3.one, 
			new Vector3( -1, 1, 1 ), 
			new Vector3( 1, -1, 1 ), 
			new Vector3( -1, -1, 1) 
		};
	
	protected Vector3[] m_effectOffsets = new Vector3[] 
		{ 
			Vector3.zero, 
			new Vector3( 1, 0, 0 ), 
			new Vector3( 0, 1, 0 ), 
			new Vector3( 1, 1, 0 )
		};

	internal List<Sprite> m_sprites = new List<Sprite>();

	public SpriteBatch()
	{
		m_id = ++s_id;
		m_depth = 8.0f;
		FrontEnd.GUI.OnScreenSizeChanged += HandleScreenResize;
	}

	public SpriteBatch(float _cameraDepth)
	{
		m_id = ++s_id;
		m_depth = _cameraDepth;
		FrontEnd.GUI.OnScreenSizeChanged += HandleScreenResize;
	}

	/// <summary>
	/// Rebuilds the camera for the new screen size, but only once End has created the
	/// implementation object.
	/// </summary>
	private void HandleScreenResize(GUIRectangle newBounds)
	{
		if(m_object != null)
		{
			m_object.EnsureCamera(SpriteBatchImpl.s_spriteBatchLayer - m_id, m_depth);
		}
	}

	public void ClearCachedSprites()
	{
		m_object.ClearCachedSprites();
	}

	public void Begin()
	{
		Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
	}
	
	public void Begin(SpriteSortMode _mode)
	{
		Begin(_mode, BlendState.AlphaBlend);
	}
	
	/// <summary>
	/// Discards anything queued since the last End and records the mode and blend state that End
	/// and later Draw calls use.
	/// </summary>
	public void Begin(SpriteSortMode _mode, BlendState _blendState)
	{
		m_sprites.Clear();
		m_spriteSortMode = _mode;
		m_sbBlendState = _blendState;
	}

	/// <summary>
	/// Centres the sprite on the destination rectangle and scales the full texture to fill it. For
	/// example, dest (10,20,100,50) with a 200x100 texture gives position (60,45) and scale
	/// (0.5,0.5).
	/// </summary>
	public void Draw(Texture _tex, GUIRectangle _dest, Color _c)
	{
		Draw(_tex, new Vector2(_dest.X + _dest.Width * 0.5f, _dest.Y + _dest.Height * 0.5f), new GUIRectangle { Width = _tex.width, Height = _tex.height }, _c, 0, Vector2.zero, new Vector2((float)_dest.Width / _tex.width, (float)_dest.Height / _tex.height), SpriteEffects.None, 0);		
	}
	
	public void Draw(Texture _tex, GUIRectangle _dest, GUIRectangle _src, Color _c)
	{   
		Draw(_tex, new Vector2(_dest.X + _dest.Width * 0.5f, _dest.Y + _dest.Height * 0.5f), _src, _c, 0, Vector2.zero, new Vector2(_dest.Width / _src.Width, _dest.Height / _src.Height), SpriteEffects.None, 0);
	}

	public void Draw(Texture _tex, GUIRectangle _dest, GUIRectangle _src, Color _c, float _rotation, Vector2 _origin, SpriteEffects _effects, float _layerDepth)
	{
		Draw(_tex, new Vector2(_dest.X + _dest.Width * 0.5f, _dest.Y + _dest.Height * 0.5f), _src, _c, _rotation, _origin, new Vector2(_dest.Width / _src.Width, _dest.Height / _src.Height), _effects, _layerDepth);
	}

	public void Draw(Texture _tex, Vector2 _pos, Color _c)
	{
		// Uses the whole texture as the source rectangle with unit scale, no rotation and layer 0.
		m_sprites.Add(Sprite.Get(_tex, null, 0, _pos, _c, _c, 0.0f, Vector2.zero, Vector2.one, new GUIRectangle { Width = _tex.width, Height = _tex.height }, SpriteEffects.None, 0, m_alphaBlendEnable, m_sbBlendState));
	}

	public void Draw(Texture _tex, Vector2 _pos, GUIRectangle _source, Color _c)
	{
		m_sprites.Add(Sprite.Get(_tex, null, GUIFonts.Type.Smaller, _pos, _c, _c, 0.0f, Vector2.zero, Vector2.one, _source, SpriteEffects.None, 0, m_alphaBlendEnable, m_sbBlendState));
	}

	public void Draw(Texture _tex, Vector2 _pos, Color _c, float _rot, Vector2 _origin, Vector2 _scale, SpriteEffects _effects, float _layer)
	{
		m_sprites.Add(Sprite.Get(_tex, null, 0, _pos, _c, _c, _rot, _origin, _scale, new GUIRectangle { Width = _tex.width, Height = _tex.height }, _effects, _layer, m_alphaBlendEnable, m_sbBlendState));
	}	

	public void Draw(Texture _tex, Vector2 _pos, GUIRectangle _source, Color _c, float _rot, Vector2 _origin, float _scale, SpriteEffects _effects, float _layer)
	{
		m_sprites.Add(Sprite.Get(_tex, null, GUIFonts.Type.Smaller, _pos, _c, _c, _rot, _origin, new Vector2(_scale, _scale), _source, _effects, _layer, m_alphaBlendEnable, m_sbBlendState));
	}

	public void Draw(Texture _tex, Vector2 _pos, GUIRectangle _source, Color _c, float _rot, Vector2 _origin, Vector2 _scale, SpriteEffects _effects, float _layer)
	{
		m_sprites.Add(Sprite.Get(_tex, null, GUIFonts.Type.Smaller, _pos, _c, _c, _rot, _origin, _scale, _source, _effects, _layer, m_alphaBlendEnable, m_sbBlendState));
	}

	public void Draw(Texture _tex, Vector2 _pos, GUIRectangle _source, Color _c, float _rot, Vector2 _origin, Vector2 _scale, SpriteEffects _effects, float _layer, BlendState _overrideBlendState)
	{
		// Only this overload replaces the blend state given to Begin, and only for this one
		// sprite.
		m_sprites.Add(Sprite.Get(_tex, null, GUIFonts.Type.Smaller, _pos, _c, _c, _rot, _origin, _scale, _source, _effects, _layer, m_alphaBlendEnable, _overrideBlendState));
	}

	/// <summary>
	/// Text sprites carry no texture; their source size is the measured string size.
	/// </summary>
	public void DrawString(GUIFonts.Type _font, string _string, Vector2 _pos, Color _c)
	{
		m_sprites.Add(Sprite.Get(null, _string, _font, _pos, _c, _c, 0.0f, Vector2.zero, Vector2.one, GetSourceRectangle(_font, _string), SpriteEffects.None, 0, m_alphaBlendEnable, m_sbBlendState));
	}

	public void DrawString(GUIFonts.Type _font, string _string, Vector2 _pos, Color _c, Color _shadowColour, float _rot, Vector2 _origin, Vector2 _scale, SpriteEffects _effects, float _layer)
	{
		m_sprites.Add(Sprite.Get(null, _string, _font, _pos, _c, _shadowColour, _rot, _origin, _scale, GetSourceRectangle(_font, _string), _effects, _layer, m_alphaBlendEnable, m_sbBlendState));
	}

	public void DrawString(GUIFonts.Type _font, string _string, Vector2 _pos, Color _c, Color _shadowColour, float _rot, Vector2 _origin, float _scale, SpriteEffects _effects, float _layer)
	{
		m_sprites.Add(Sprite.Get(null, _string, _font, _pos, _c, _shadowColour, _rot, _origin, new Vector2(_scale, _scale), GetSourceRectangle(_font, _string), _effects, _layer, m_alphaBlendEnable, m_sbBlendState));
	}

	/// <summary>
	/// Read at Draw time, so changing it affects only sprites queued afterwards, not ones already
	/// in the list.
	/// </summary>
	public void SetAlphaBlendEnable(bool _enable)
	{
		m_alphaBlendEnable = _enable;
	}

	/// <summary>
	/// Immediate mode skips sorting and the mesh update, and Deferred keeps the order of the Draw
	/// calls. Either way, every queued sprite is released and the list is emptied.
	/// </summary>
	public void End()
	{
		if(m_spriteSortMode != SpriteSortMode.Immediate)
		{
			if(m_spriteSortMode != SpriteSortMode.Deferred)
			{
				m_sprites.Sort(m_comparers[(int)m_spriteSortMode]);
			}
			
			if(m_object == null)
			{
				m_object = SpriteBatchImpl.Get(m_id, m_depth);
			}
		
			m_object.UpdateMesh(m_sprites);
		}
		
		for (int i=0; i<m_sprites.Count; ++i)
		{
			m_sprites[i].Release();
		}
		m_sprites.Clear();
	}

	/// <summary>
	/// Rounds the measured text size up to whole units, so a 12.3 x 8.0 measurement gives a 13 x 8
	/// rectangle.
	/// </summary>
	protected static GUIRectangle GetSourceRectangle(GUIFonts.Type _font, String _string)
	{
		Vector2 sourceRecSize = _font.MeasureString(_string);
		return new GUIRectangle() { Width = (int)Math.Ceiling(sourceRecSize.x), Height=(int)Math.Ceiling(sourceRecSize.y) };
	}
}
