/*
 * Cycles textures on materials found under this object, one animation per entry in Animations.
 * Awake binds each entry to a material and loads its frame textures from Resources. Update then
 * advances frames from accumulated time. SaveData writes the serialized settings back out as C#
 * assignment statements.
 */
using System;
using System.IO;
using UnityEngine;

public class TextureAnimator : MonoBehaviour
{
	/// <summary>
	/// The public fields are edited and serialized. The internal fields are filled in Awake and
	/// driven by Update.
	/// </summary>
	[Serializable]
	public class TexAnimation
	{
		public float FrameLength = 1f;

		public string MaterialName = string.Empty;

		public string UnityTexturePath = string.Empty;

		public string BaseTextureName = string.Empty;

		public int NumTextures = 1;

		public int CurrentIndex;

		[NonSerialized]
		internal Texture[] m_textures;

		[NonSerialized]
		internal Material m_material;

		[NonSerialized]
		internal float m_timeRemainder;
	}

	public TextureAnimator.TexAnimation[] Animations;

	private void Awake()
	{
		TextureAnimator.TexAnimation[] animations = this.Animations;
		for (int i = 0; i < animations.Length; i++)
		{
			TextureAnimator.TexAnimation anim = animations[i];
			// Takes the first child renderer whose material name contains MaterialName. An empty
			// MaterialName matches the first renderer.
			Renderer[] renderers = this.gameObject.GetComponentsInChildren<Renderer>();
			for (int j = 0; j < renderers.Length; j++)
			{
				Renderer renderer = renderers[j];
				if (renderer.material.name.Contains(anim.MaterialName))
				{
					anim.m_material = renderer.material;
					break;
				}
			}
			anim.m_textures = new Texture[anim.NumTextures];
			for (int k = 0; k < anim.NumTextures; k++)
			{
				// Frames are numbered from zero with no padding. For example, path "Fx/Water" and
				// base "wave" load "Fx/Water/wave0" up to "Fx/Water/wave{NumTextures-1}".
				string texturePath = string.Format("{0}/{1}{2}", anim.UnityTexturePath, anim.BaseTextureName, k);
				Texture texture = (Texture)Resources.Load(texturePath, typeof(Texture));
				if (texture == null)
				{
					Debug.LogError("Falied to find texture " + texturePath);
				}
				else
				{
					anim.m_textures[k] = texture;
				}
			}
			if (anim.m_material != null)
			{
				// Frame zero is shown until Update moves on.
				anim.m_material.mainTexture = anim.m_textures[0];
			}
			else
			{
				Debug.LogError("Failed to find material: " + anim.MaterialName);
			}
		}
	}

	private void Update()
	{
		TextureAnimator.TexAnimation[] animations = this.Animations;
		for (int i = 0; i < animations.Length; i++)
		{
			TextureAnimator.TexAnimation texAnimation = animations[i];
			if (texAnimation.m_material == null)
			{
				return;
			}
			// Leftover time carries across frames, so several frames can advance at once. With
			// FrameLength 0.1 and a remainder of 0.25, two frames step and 0.05 remains.
			texAnimation.m_timeRemainder += Time.deltaTime;
			while (texAnimation.m_timeRemainder > texAnimation.FrameLength)
			{
				texAnimation.m_timeRemainder -= texAnimation.FrameLength;
				texAnimation.CurrentIndex = (texAnimation.CurrentIndex + 1) % texAnimation.NumTextures;
				texAnimation.m_material.mainTexture = texAnimation.m_textures[texAnimation.CurrentIndex];
			}
		}
	}

	/// <summary>
	/// Each line is indented three tabs and prefixed with the caller's variable name, producing
	/// statements that rebuild the Animations array.
	/// </summary>
	public void SaveData(StreamWriter _sw, string _varname)
	{
		_sw.WriteLine("\t\t\t{0}.Animations = new TextureAnimator.TexAnimation[{1}];", _varname, this.Animations.Length);
		for (int i = 0; i < this.Animations.Length; i++)
		{
			_sw.WriteLine("\t\t\t{0}.Animations[{1}] = new TextureAnimator.TexAnimation {{ FrameLength = {2}f, MaterialName = \"{3}\", UnityTexturePath = \"{4}\", BaseTextureName = \"{5}\", NumTextures = {6}, CurrentIndex = {7} }};", new object[]
			{
				_varname,
				i,
				this.Animations[i].FrameLength,
				this.Animations[i].MaterialName,
				this.Animations[i].UnityTexturePath,
				this.Animations[i].BaseTextureName,
				this.Animations[i].NumTextures,
				this.Animations[i].CurrentIndex
			});
		}
	}
}
