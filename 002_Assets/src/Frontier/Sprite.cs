/*
 * Pools GUI draw records so that each frame can reuse objects instead of allocating new ones. Get
 * takes a released Sprite from a shared stack, or creates one if the stack is empty, and then
 * overwrites every field. Release clears the references and pushes the object back, so a caller
 * must stop using a sprite once it has released it. OrderByTexture is a comparison that puts text
 * sprites first, then textured sprites grouped by texture, breaking ties by blend state.
 */
using GUIEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Frontier
{
	internal class Sprite
	{
		public Texture m_texture;
		public string m_text;
		public FrontEnd.GUIFonts.Type m_font;
		public Vector2 m_pos;
		public Color m_c;
		public Color m_shadowColour;
		public float m_rot;
		public Vector2 m_origin;
		public Vector2 m_scale;
		public GUIRectangle m_source;
		public SpriteEffects m_effects;
		public float m_layer;
		public bool m_alpha;
		public BlendState m_blendState;

		/// <summary>
		/// Static and shared by all callers; only Get and Release change it, and it is never
		/// trimmed.
		/// </summary>
		static Stack<Sprite> unusedSprites = new Stack<Sprite>();

		public static Sprite Get(Texture texture, string text, FrontEnd.GUIFonts.Type font, Vector2 position, Color colour, Color shadowColour, float rotation, Vector2 origin, Vector2 scale, GUIRectangle source, SpriteEffects effects, float layer, bool alpha, BlendState blendState)
		{
			Sprite sprite;
			if(unusedSprites.Count == 0)
			{
				sprite = new Sprite();
			}
			else
			{
				sprite = unusedSprites.Pop();
			}
			
			// Every field is assigned, so values left from an earlier use of a pooled object
			// cannot carry over.
			sprite.m_texture = texture;
			sprite.m_text = text;
			sprite.m_font = font;
			sprite.m_pos = position;
			sprite.m_c = colour;
			sprite.m_shadowColour = shadowColour;
			sprite.m_rot = rotation;
			sprite.m_origin = origin;
			sprite.m_scale = scale;
			sprite.m_source = source;
			sprite.m_effects = effects;
			sprite.m_layer = layer;
			sprite.m_alpha = alpha;
			sprite.m_blendState = blendState;
			
			return sprite;
		}
		
		/// <summary>
		/// Call once per Get, because each push makes the object available to a later Get.
		/// </summary>
		public void Release()
		{
			m_texture = null;
			m_text = null;
			m_font = FrontEnd.GUIFonts.Type.Smaller;
			
			unusedSprites.Push(this);
		}
		
		public int OrderByTexture(Sprite _other)
		{
			// A null texture marks a text sprite, so comparing a text sprite with a textured one
			// gives -1.
			if(m_texture == null)
			{
				if(_other.m_texture != null)
				{
					return -1;
				}
				else
				{
					//both texts
					int fontOrder = m_font.CompareTo(_other.m_font);
					if(fontOrder != 0)
						return m_font.CompareTo(_other.m_font);
					else
						return m_blendState.CompareTo(_other.m_blendState);
				}
			}
			else if(_other.m_texture == null)
			{
				return 1;
			}
			
			// Ordering by instance ID places sprites that share a texture next to each other.
			int order = m_texture.GetInstanceID().CompareTo(_other.m_texture.GetInstanceID());
			if(order != 0)
				return order;
			else
				return m_blendState.CompareTo(_other.m_blendState);
		}
		
		public override string ToString()
		{
			return "Position: " + m_pos + "\nRotation: " + m_rot + "\nOrigin: " + m_origin + "\nScale: " + m_scale
				+ "\nSource: " + m_source + "\nTexture: " + (m_texture != null ? m_texture.name : null) + "\nText: " + m_text + "\nLayer: " + m_layer;
		}
	}
}
