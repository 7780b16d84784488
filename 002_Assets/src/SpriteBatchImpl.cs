/*
 * Draws a list of Sprite records by grouping consecutive sprites that share a texture and blend
 * state into runs. Each run becomes one procedural quad mesh, submitted with Graphics.DrawMesh on
 * a single layer that a dedicated orthographic camera renders. Sprites carrying text also get a
 * pooled TextMesh, whose own material receives transform, colour and origin values. UpdateMesh is
 * the per-call entry: it calls UpdateSpriteMesh per run and UpdateTextMesh per text sprite, then
 * the two clean-up passes decide which cached meshes to keep, dispose or return to the static
 * stores. Render queues of s_materialQueue plus a sprite index keep draw order, and EnsureCamera
 * must run first because it sets the view scale and screen offsets that every vertex uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = System.Diagnostics.Debug;

using Frontier;
using FrontEnd;
using GUIEngine;

[ExecuteInEditMode]
public class SpriteBatchImpl : MonoBehaviour, UnityEngine.IUnitySerializable
{
	/// <summary>
	/// UV flip factors for each sprite effect.
	/// </summary>
	static Vector2[] s_uvEffects = 
	{
		new Vector2(1.0f, 1.0f),
		new Vector2(-1.0f, 1.0f),
		new Vector2(1.0f, -1.0f),
		new Vector2(-1.0f, -1.0f),
	};

	/// <summary>
	/// Pool of material copies made from one prototype. GetInstance hands back released materials
	/// in FIFO order before it instantiates new ones; Reset, Dispose and ClearCache have empty
	/// bodies.
	/// </summary>
	class MaterialSource {
		public readonly Material Prototype;
		
		/// <summary>
		/// Materials returned through Release, waiting to be handed out again by GetInstance.
		/// </summary>
		Queue<Material> m_free = new Queue<Material>();
		
		public MaterialSource(Material _m) : base()
		{
			Prototype = _m;
		}
		public void Reset() {
		}
		public void Release(Material material)
		{
			m_free.Enqueue(material);
		}
		public Material GetInstance()
		{
			Material material;
			
			if (m_free.Count == 0)
			{
				material = Instantiate(Prototype) as Material;
				// DontSave keeps the copy out of saved scenes, and also out of
				// Resources.UnloadUnusedAssets, which ClearCache calls.
				material.hideFlags = HideFlags.DontSave;
			}
			else
			{
				material = m_free.Dequeue();
			}
			
			return material;
		}
		public void Dispose()
		{
			
		}
		public void ClearCache() {
		}
		public MaterialSource(System.UIntPtr dummy) { }
	}
	
	/// <summary>
	/// Draws one text string through a TextMesh on a pooled GameObject. It owns one material
	/// instance from its font's MaterialSource, and SetSprite drives that instance's shader
	/// properties.
	/// </summary>
	class TextMeshImpl {

		/// <summary>
		/// One MaterialSource per font type, shared by every batch; the list mirrors the dictionary
		/// so ResetMaterials can index it without enumerating.
		/// </summary>
		static Dictionary< GUIFonts.Type, MaterialSource > s_materials = new Dictionary<GUIFonts.Type, MaterialSource>();
		static List<MaterialSource> s_materialsList = new List<MaterialSource>();
		/// <summary>
		/// GameObjects handed back by Dispose with their renderers disabled, taken again by Reuse.
		/// </summary>
		static Queue<GameObject> unusedGameObjects = new Queue<GameObject>();
		/// <summary>
		/// Scratch vector shared by all instances and rewritten before each upload of Origin.
		/// </summary>
		static Vector4 originVector = new Vector4(0.0f, 0.0f, 0.0f, 0.0f);
		static readonly Matrix4x4 zeroMatrix = Matrix4x4.zero;
			
		GameObject gameObject = null;
		MeshRenderer meshRenderer = null;
		TextMesh textMesh = null;
			
		string text;
		GUIFonts.Type font;
		/// <summary>
		/// Key under which the owning batch files this mesh; UpdateTextMesh passes
		/// GetHashCode(text, font), and the override returns it so the clean-up passes find the
		/// right list.
		/// </summary>
		int hashCode;
		float characterSize;
		/// <summary>
		/// These last-sent values let SetSprite skip material calls when nothing changed since the
		/// previous frame.
		/// </summary>
		Matrix4x4 lastTransform;
		Color lastColour;
		Color lastShadowColour = new Color();
		float boundsWidth;
		/// <summary>
		/// Zero after Dispose, so the first SetSprite after Reuse always sets the render queue.
		/// </summary>
		int lastRenderQueue;
		Material material;
		MaterialSource materialSource;
		public SpriteBatchImpl spriteBatch = null;
		
		public TextMeshImpl(SpriteBatchImpl spriteBatch, int layer, GameObject destination, string text, GUIFonts.Type font, int hashCode)
		{
			Reuse(spriteBatch,layer, destination, text, font, hashCode);
		}
		
		public static void ResetMaterials() {
			for (int i = 0, iLimit = s_materialsList.Count; i < iLimit; ++i) {
				s_materialsList[i].Reset();
			}
		}
		
		public void Reuse (SpriteBatchImpl spriteBatch, int layer, GameObject destination, string text, GUIFonts.Type font, int hashCode)
		{
			// 2.0 lies outside the usual 0–1 channel range, so the first SetSprite after Reuse
			// sees a change and uploads both Colour and ShadowColour.
			lastColour.a = lastColour.r = lastColour.g = lastColour.b = lastShadowColour.a = lastShadowColour.r = lastShadowColour.g = lastShadowColour.b = 2.0f;
			
			this.spriteBatch = spriteBatch;
			
			materialSource = GetMaterialSource(font);
			material = materialSource.GetInstance();
			
			if (unusedGameObjects.Count == 0) {
				gameObject = new GameObject("TextMeshImpl");
				
				meshRenderer = gameObject.AddComponent<MeshRenderer>();
				textMesh = gameObject.AddComponent<TextMesh>();
			}
			else {
				// Dequeues at most as many entries as the queue held, stopping at the first that
				// is not null; a destroyed Unity object compares equal to null, so such entries
				// are skipped.
				for (int i = unusedGameObjects.Count; gameObject == null && i > 0; --i) {
					gameObject = unusedGameObjects.Dequeue();
				}
				
				if (gameObject == null) {
					gameObject = new GameObject("TextMeshImpl");
					GameObject.DontDestroyOnLoad(gameObject);
					
					meshRenderer = gameObject.AddComponent<MeshRenderer>();
					textMesh = gameObject.AddComponent<TextMesh>();
				}
				else {
					meshRenderer = gameObject.GetComponent<MeshRenderer>();
					textMesh = gameObject.GetComponent<TextMesh>();
				}
			}
			
			// Dispose disables the renderer when the object is pooled, so a reused object has to
			// be switched back on.
			if (meshRenderer.enabled == false) {
				meshRenderer.enabled = true;
			}
			
			Transform gameObjectTransform = gameObject.transform;
			Transform destinationTransform = destination.transform;
			
			// Reparents only when the destination differs, and then copies the destination's world
			// position into the local position.
			if (gameObjectTransform.parent != destinationTransform) {
				gameObjectTransform.parent = destinationTransform;
				
				gameObjectTransform.localPosition = destinationTransform.position;
			}
			
			textMesh.anchor = TextAnchor.UpperLeft;
			
			gameObject.layer = layer;
			
			this.text = text;
			textMesh.text = this.text;
			
			this.font = font;
			// Kept in a field so SetSprite can restore the TextMesh size if something else changes
			// it.
			characterSize = 10.0f * FrontEnd.GUIFontTypeExtensions.GetScale(this.font);
			textMesh.characterSize = characterSize;
			textMesh.font = this.font.GetFont();
			
			this.hashCode = hashCode;
			
			// Zero forces the next SetSprite that reaches the bounds check to upload Origin,
			// unless the measured width is exactly zero.
			boundsWidth = 0.0f;
			
			// sharedMaterial assigns the pooled instance without cloning it, so SetSprite changes
			// reach this renderer; each TextMeshImpl holds its own instance, so the changes affect
			// only this text.
			meshRenderer.sharedMaterial = material;
		}
		
		
		/// <summary>
		/// Returns the GameObject and material to their pools and disables the renderer; the object
		/// itself is kept for Reuse through the batch's textMeshesStore.
		/// </summary>
		public void Dispose()
		{
			unusedGameObjects.Enqueue(gameObject);
			
			materialSource.Release(material);
			material = null;
			materialSource = null;
			
			meshRenderer.enabled = false;
			
			textMesh = null;
			meshRenderer = null;
			gameObject = null;
			
			lastRenderQueue = 0;
			// Every matrix SetSprite builds has m22 = 1, so a zeroed lastTransform guarantees TRS
			// is uploaded after the next Reuse.
			lastTransform = zeroMatrix;
		}

		/// <summary>
		/// Each call yields a separate instance that the caller owns until it is passed back to
		/// Release on the same source.
		/// </summary>
		public static Material GetMaterial(GUIFonts.Type font)
		{
			return GetMaterialSource(font).GetInstance();
		}

		
		/// <summary>
		/// Builds the prototype lazily on first use of a font: it copies the font material, swaps
		/// in a shader found by name, and carries the font texture over as _MainTex.
		/// </summary>
		public static MaterialSource GetMaterialSource(GUIFonts.Type fontType)
		{
			if (!s_materials.ContainsKey(fontType))
			{
				Font font = fontType.GetFont();
				
				Material material = new Material(font.material);
				material.hideFlags = HideFlags.DontSave;
				material.shader = Shader.Find("SpriteBatchTextWP8");
				material.name = "SpriteBatchText_" + font.name;
				material.SetTexture("_MainTex", font.material.mainTexture);

				MaterialSource materialSource = new MaterialSource(material);
				
				s_materials.Add(fontType, materialSource);
				s_materialsList.Add(materialSource);
			}
				
			return s_materials[fontType];
		}
		
		/// <summary>
		/// Static scratch value shared by every TextMeshImpl; it is overwritten at the start of
		/// each SetSprite.
		/// </summary>
		static Vector3 spritePosition = Vector3.zero;
		/// <summary>
		/// Builds a 2D affine matrix from the sprite's scale, rotation and position mapped through
		/// viewScale and viewTranslation, then uploads only the material values that differ from
		/// the last ones sent; index sets the render queue.
		/// </summary>
		public void SetSprite(Sprite sprite, int index, ref Matrix4x4 _viewMatrix, ref Vector2 viewScale, ref Vector2 viewTranslation)
		{
			if (textMesh.characterSize != characterSize) {
				textMesh.characterSize = characterSize;
			}
			
			// Combine the transform
			Vector2 scale = sprite.m_scale;

			// Start with the viewTransform.
			spritePosition.x = sprite.m_pos.x;
			spritePosition.y = sprite.m_pos.y;
			
			// Now add sprite scale and rotation
			float rotation = -sprite.m_rot;
			Vector2 origin = sprite.m_origin;
			
			// Create the transform by combining three matrices
			Matrix4x4 transform;
			// Worked case with W=800, H=480 and viewScale (0.0025, -0.004167): a sprite at (400,
			// 240) with scale 1 gives m03 = 400*0.0025 - 1 = 0 and m13 = 240*(-0.004167) + 1 = 0,
			// placing the screen centre at clip origin.
			if (rotation == 0.0f)
			{
				transform = zeroMatrix;
				
				transform.m00 = scale.x * viewScale.x;
				transform.m11 = -scale.y * viewScale.y;
				transform.m22 = transform.m33 = 1.0f;
                
                transform.m03 = spritePosition.x * viewScale.x + viewTranslation.x - 1.0f;
				transform.m13 = spritePosition.y * viewScale.y + viewTranslation.y + 1.0f;
			}
			else
			{
				float sin = Mathf.Sin(rotation);
				// Sine shifted by π/2 gives cos(rotation).
				float cos = Mathf.Sin(rotation + (float)Math.PI * 0.5f);
				
				transform = zeroMatrix;
				// Rotation is folded into the upper-left 2x2, with the y row negated like the
				// unrotated m11.
				transform.m00 = scale.x * viewScale.x * cos;
				transform.m01 = scale.x * viewScale.x * -sin;
				transform.m10 = -scale.y * viewScale.y * sin;
				transform.m11 = -scale.y * viewScale.y * cos;
				
				transform.m22 = transform.m33 = 1.0f;
				
				transform.m03 = spritePosition.x * viewScale.x + viewTranslation.x - 1.0f;
				transform.m13 = spritePosition.y * viewScale.y + viewTranslation.y + 1.0f;
			}
			
			// Just in case we updated things since this mesh was last rendered.
			int newRenderQueue = s_materialQueue + index;
			if (lastRenderQueue != newRenderQueue) {
				material.renderQueue = newRenderQueue;
				lastRenderQueue = newRenderQueue;
			}
			
			Color newColour = sprite.m_c;
			Color newShadowColour = sprite.m_shadowColour;
			
			// These are exact float comparisons, so any change in a channel, however small,
			// triggers an upload.
			bool sameColourAndAlpha = lastColour.a == newColour.a &&
								 	  lastColour.r == newColour.r &&
								 	  lastColour.g == newColour.g &&
								 	  lastColour.b == newColour.b;
			
			bool sameShadowColourAndAlpha = lastShadowColour.a == newShadowColour.a &&
								 			lastShadowColour.r == newShadowColour.r &&
								 			lastShadowColour.g == newShadowColour.g &&
								 			lastShadowColour.b == newShadowColour.b;
		
			bool sameTransform = lastTransform.m00 == transform.m00 &&
				                 lastTransform.m11 == transform.m11 &&
				                 lastTransform.m22 == transform.m22 &&
								 lastTransform.m03 == transform.m03 &&
								 lastTransform.m13 == transform.m13 &&
								 lastTransform.m23 == transform.m23 &&
								 lastTransform.m01 == transform.m01 &&
								 lastTransform.m10 == transform.m10;
			
			
			// Returning here also skips the bounds check, so Origin is only refreshed on frames
			// where colour or transform changed.
			if (sameShadowColourAndAlpha && sameColourAndAlpha && sameTransform) {
				return;
			}
			
			// Origin's x is shifted left by the rendered width; for example, origin (5, 0) and
			// width 120 give Origin (-115, 0).
			float boundsWidth = textMesh.renderer.bounds.size.x;
			if (this.boundsWidth != boundsWidth) {
				this.boundsWidth = boundsWidth;
				
				originVector.x = origin.x - boundsWidth;
				originVector.y = origin.y;
				
				material.SetVector("Origin", originVector);
			}
			
			if (!sameTransform) {
				lastTransform = transform;
				material.SetMatrix("TRS", transform);
			}
			
			if (!sameColourAndAlpha) {
				lastColour = sprite.m_c;
				material.SetColor("Colour", lastColour);
			}
			
			if (!sameShadowColourAndAlpha) {
				lastShadowColour = sprite.m_shadowColour;
				material.SetColor("ShadowColour", lastShadowColour);
			}
		}
		
		/// <summary>
		/// Multiplication binds tighter than XOR, so this is text hash ^ (font hash * 1337);
		/// UpdateTextMesh calls it only when m_text is not null.
		/// </summary>
		public static int GetHashCode(string text, GUIFonts.Type font)
		{
			return text.GetHashCode()^font.GetHashCode()*1337;
		}
		
		public override int GetHashCode()
		{
			return hashCode;
		}

		public TextMeshImpl(System.UIntPtr dummy) { }
	}

	/// <summary>
	/// One run of consecutive sprites sharing texture and blend state, held as a Mesh of count
	/// quads with 4 vertices and 6 indices each. CPU copies of the arrays let BuildMesh upload only
	/// the arrays that changed.
	/// </summary>
	class SpriteMeshImpl {
		UnityEngine.Mesh mesh;
		int count;
		/// <summary>
		/// start is the run's first index in the sprite list and sets the render queue; count is
		/// the number of quads.
		/// </summary>
		int start;
		Material material;
		
		Vector3[] vertices;
		Vector2[] uvs;
		Color[] colors;
		int[] triangles;
		int hashCode;
		int lastRenderQueue;
		int layer;
			
		/// <summary>
		/// Shaders are looked up once per blend state. Pooled materials are shared across blend
		/// states, so GetMaterial reassigns the shader on every reuse.
		/// </summary>
		static Dictionary<BlendState, Shader> spriteBatchShaders = new Dictionary<BlendState, Shader>();
		static Queue<Material> unusedMaterials = new Queue<Material>();
		static Vector3 rotateVector = new Vector3(0.0f, 0.0f, 1.0f);
		static Matrix4x4 identity = Matrix4x4.identity;
		/// <summary>
		/// 1/width and -1/height turn texel coordinates into UVs; the negative y together with the
		/// 1.0 offset in BuildMesh makes texel row 0 map to v = 1.
		/// </summary>
		float textureScaleX;
		float textureScaleY;
		bool textureInvalid;
		
		public SpriteMeshImpl(int layer, GameObject destination, Texture texture, int start, int count, BlendState blendState)
		{
			Reuse(layer, destination, texture, start, count, blendState);
		}
		
		static Vector3 halfSize = new Vector3();
		/// <summary>
		/// Set by EnsureCamera to -W/2 and -H/2 and added to every vertex position in BuildMesh.
		/// </summary>
		public static float screenLeft;
		public static float screenTop;
		/// <summary>
		/// When true, BuildMesh treats every array as changed and re-uploads them all once.
		/// </summary>
		bool forceMeshRebuild = false;
		
		/// <summary>
		/// The flag latches to true once the material exists with a main texture, and stays true
		/// until Reuse clears it; UpdateSpriteMesh draws only when this returns true.
		/// </summary>
		public bool HasValidTexture()
		{
			bool textureInvalid = this.textureInvalid || (material != null && material.mainTexture != null);
			this.textureInvalid = textureInvalid;
			
			return textureInvalid;
		}
		
		/// <summary>
		/// A null texture yields no material at all. Blend states outside the three cases keep the
		/// alpha-blend shader name.
		/// </summary>
		private static Material GetMaterial(Texture texture, int renderQueue, BlendState blendState)
		{
			if (texture == null) {
				return null;
			}
			
			if (!spriteBatchShaders.ContainsKey(blendState)) {
				string shaderName = "SpriteBatchWP8";
				
				switch (blendState) {
				case BlendState.Additive: {
					shaderName = "SpriteBatch_AdditiveWP8";
					break;
				}
				case BlendState.AlphaBlend: {
					shaderName = "SpriteBatchWP8";
					break;
				}
				case BlendState.Opaque: {
					shaderName = "SpriteBatch_OpaqueWP8";
					break;
				}
				}
				
				Shader shader = Shader.Find(shaderName);
				shader.hideFlags = HideFlags.DontSave;
				
				spriteBatchShaders.Add(blendState, shader);
			}
			
			Material material;
			
			if (unusedMaterials.Count == 0) {
				material = new Material(spriteBatchShaders[blendState]);
				material.hideFlags = HideFlags.DontSave;
			}
			else {
				material = unusedMaterials.Dequeue();
				material.shader = spriteBatchShaders[blendState];
			}
			
			material.mainTexture = texture;
			material.renderQueue = renderQueue;
			
			return material;
		}
		
		/// <summary>
		/// Creates a fresh Mesh on each call because Dispose destroys the previous one. The hash
		/// uses the same formula as UpdateSpriteMesh; for example, instance ID 1200 and a blend
		/// state of value 1 give 37201.
		/// </summary>
		public void Reuse (int layer, GameObject destination, Texture texture, int start, int count, BlendState blendState)
		{
			hashCode = GetHashCode(texture) * 31 + (int)blendState;

			this.mesh = new UnityEngine.Mesh();
			mesh.hideFlags = HideFlags.DontSave;
			
			this.layer = layer;
			lastRenderQueue = s_materialQueue+start;
			material = GetMaterial(texture, lastRenderQueue, blendState);
			textureInvalid = false;

			this.start = start;
			
			if (texture == null) {
				textureScaleX = 1.0f;
				textureScaleY = 1.0f;
			}
			else {
				textureScaleX = 1.0f/texture.width;
				textureScaleY = -1.0f/texture.height;
			}
			
			// Arrays are reallocated only when the quad count changes; otherwise the new Mesh is
			// still empty, so a full upload is forced.
			if (this.count != count) {
				this.count = count;
				InitializeStructures();
			}
			else {
				forceMeshRebuild = true;
			}
		}
		
		/// <summary>
		/// Vertex order per quad is b = top-left, b+1 = top-right, b+2 = bottom-left, b+3 =
		/// bottom-right. The triangles are (b, b+1, b+3) and (b, b+3, b+2); for i = 2 that gives 8,
		/// 9, 11, 8, 11, 10.
		/// </summary>
		private void InitializeStructures()
		{
			vertices = new Vector3[count * 4];
			uvs = new Vector2[count * 4];
			colors = new Color[count * 4];
			triangles = new int[count * 6];
			
			for (int i = 0; i < count; ++i) {
				int b = i<<2;
				int t = i*6;
				triangles[t] = b;
				triangles[t+1] = b+1;
				triangles[t+2] = b+3;
				triangles[t+3] = b;
				triangles[t+4] = b+3;
				triangles[t+5] = b+2;
			}
			
			// Clearing first lets vertex arrays of a new length be assigned without the old
			// triangle indices pointing past them.
			mesh.Clear();
			forceMeshRebuild = true;
		}
		
		/// <summary>
		/// The material goes to the shared pool and the Mesh is destroyed, so only Reuse can make
		/// this object drawable again.
		/// </summary>
		public void Dispose()
		{
			unusedMaterials.Enqueue(material);
			material = null;
			UnityEngine.Object.Destroy(mesh);
		}
		
		/// <summary>
		/// For each sprite it computes the four clip-space corners, the UVs and the colour,
		/// comparing them with the cached arrays. It uploads only the arrays that changed, then
		/// queues the mesh for this frame with DrawMesh, so it must run every frame the run is
		/// visible.
		/// </summary>
		private void BuildMesh(List<Sprite> sprites, int runStart, ref Vector2 viewScale, ref Vector2 viewTranslation)
		{
			int newRenderQueue = s_materialQueue + runStart;
			if (lastRenderQueue != newRenderQueue) {
				this.material.renderQueue = newRenderQueue;
				lastRenderQueue = newRenderQueue;
			}
			
			// Each flag starts true unless a rebuild is forced, and drops to false at the first
			// quad that differs.
			bool sameColourAndAlpha = true && (forceMeshRebuild == false);
			
			bool sameUvs = true && (forceMeshRebuild == false);
			
			bool sameVertices = true && (forceMeshRebuild == false);
			
			for (int i = 0; i < count; ++i) {
				Sprite sprite = sprites[i+runStart];
				int b = i<<2;
				int i1 = b+1;
				int i2 = b+2;
				int i3 = b+3;
				
				Vector2 scale = sprite.m_scale;
				GUIRectangle source = sprite.m_source;
				
				float sourceWidth = source.Width;
				float sourceHeight = source.Height;
				
				// Half extents in screen pixels, so m_pos is the quad's centre.
				float hw = sourceWidth*scale.x * 0.5f;
				float hh = sourceHeight*scale.y * 0.5f;

                float VxTL, VyTL, VxBR, VyBR;

                // Start with the viewTransform.
				Vector2 position = sprite.m_pos;
				float x = position.x;
				float y = position.y;
				
				float translationX = viewTranslation.x;
				float translationY = viewTranslation.y;
				
				float scaleX = viewScale.x;
				float scaleY = viewScale.y;
				
				if (sprite.m_rot != 0.0f) {
					halfSize.x = hw;
					halfSize.y = hh;
					halfSize.z = 0.0f;
					
					// Angles are in radians and converted to degrees; the z axis rotates within
					// the screen plane.
					Quaternion rotation = Quaternion.AngleAxis(-sprite.m_rot * Mathf.Rad2Deg, rotateVector);
					Vector3 v0 = rotation * halfSize;
					halfSize.x = - halfSize.x;
					Vector3 v1 = rotation * halfSize;
					halfSize.y = - halfSize.y;
					Vector3 v2 = rotation * halfSize;
					halfSize.x = - halfSize.x;
					// The sign flips produce v0 = (hw, hh), v1 = (-hw, hh), v2 = (-hw, -hh) and v3
					// = (hw, -hh), each rotated.
					Vector3 v3 = rotation * halfSize;
					
					// Adding screenLeft/screenTop before scaling maps pixel (0, 0) to the top-left
					// corner: with W = 800, (0 - 400) * 0.0025 = -1; with H = 480, (0 - 240) *
					// (-2/480) = 1.
					float valueX = screenLeft + x + translationX;
					float valueY = screenTop + y + translationY;
					float vertexLeft = (v1.x + valueX) * scaleX;
					float vertexTop = (v3.y + valueY) * scaleY;
					float vertrexRight = (v0.x + valueX) * scaleX;
					float vertexBottom = (v2.y + valueY) * scaleY;
					float quad2_x = (v2.x + valueX) * scaleX;
					float quad2_y = (v0.y + valueY) * scaleY;
					float quad3_x = (v3.x + valueX) * scaleX;
					float quad3_y = (v1.y + valueY) * scaleY;

					if (!sameVertices || vertices[b].x != vertexLeft || vertices[b].y != vertexTop ||
						vertices[i1].x != vertrexRight || vertices[i1].y != vertexBottom ||
						vertices[i2].x != quad2_x || vertices[i2].y != quad2_y ||
						vertices[i3].x != quad3_x || vertices[i3].y != quad3_y) {
						
						vertices[b].x = vertexLeft;
						vertices[b].y = vertexTop;
						vertices[i1].x = vertrexRight;
						vertices[i1].y = vertexBottom;
						vertices[i2].x = quad2_x;
						vertices[i2].y = quad2_y;
						vertices[i3].x = quad3_x;
						vertices[i3].y = quad3_y;
						
						sameVertices = false;
					}
				}
				else {
					// For example, with x = 100, source width 64 and scale 1, hw = 32, so left =
					// (68 - 400) * 0.0025 = -0.83 and right = (132 - 400) * 0.0025 = -0.67.
					float valuex = screenLeft + translationX;
					float valuey = screenTop + translationY;
					
					VxTL = (x 	 - hw + valuex) * scaleX;
					VxBR = (x 	 + hw + valuex) * scaleX;
					VyTL = (y    - hh + valuey) *  scaleY;
					VyBR = (y    + hh + valuey) * 	scaleY;
						
					if (!sameVertices || vertices[b].x != VxTL || vertices[i2].x != VxTL || vertices[b].y != VyTL || vertices[i1].y != VyTL || vertices[i1].x != VxBR || vertices[i3].x != VxBR || vertices[i2].y != VyBR || vertices[i3].y != VyBR) {
						vertices[b].x = vertices[i2].x = VxTL;
						vertices[b].y = vertices[i1].y = VyTL;	
						vertices[i1].x = vertices[i3].x = VxBR;				
						vertices[i2].y = vertices[i3].y = VyBR;	
						sameVertices = false;
					}
				}
				
				
				// Effect values index s_uvEffects directly, so m_effects must stay within its four
				// entries.
				Vector2 uvEffects = s_uvEffects[(int)sprite.m_effects];
				
				float x_scale = textureScaleX;
				float y_scale = textureScaleY;
				x_scale *= uvEffects[0];
				y_scale *= uvEffects[1];
				
				float sx = source.X;
				float sy = source.Y;
				
				// For example, in a 256x256 texture a source at (64, 0) sized 32x32 gives u from
				// 0.25 to 0.375 and v from 1 to 0.875.
				VxTL = sx*x_scale;
				VxBR = (sx+sourceWidth)*x_scale;
				VyTL = 1.0f+sy*y_scale;
				VyBR = 1.0f+(sy+sourceHeight)*y_scale;

				if (!sameUvs || uvs[b].x != VxTL || uvs[i2].x != VxTL || uvs[b].y != VyTL || uvs[i1].y != VyTL || uvs[i1].x != VxBR || uvs[i3].x != VxBR || uvs[i3].y != VyBR || uvs[i2].y != VyBR) {
					uvs[b].x = uvs[i2].x = VxTL;
					uvs[b].y = uvs[i1].y = VyTL;	
					uvs[i1].x = uvs[i3].x = VxBR;				
					uvs[i2].y = uvs[i3].y = VyBR;	
					sameUvs = false;
				}

				Color c = sprite.m_c;
				float r = c.r;
				float g = c.g;
				float b2 = c.b;
				float a = c.a;
					
				if (!sameColourAndAlpha || a != colors[b].a ||
					a != colors[i1].a ||
					a != colors[i2].a ||
					a != colors[i3].a ||
					r != colors[b].r || g != colors[b].g || b2 != colors[b].b ||
					r != colors[i1].r || g != colors[i1].g || b2 != colors[i1].b ||
					r != colors[i2].r || g != colors[i2].g || b2 != colors[i2].b ||
					r != colors[i3].r || g != colors[i3].g || b2 != colors[i3].b) {
					// Every corner gets the same colour, so each quad is tinted uniformly.
					colors[b] = colors[i1] = colors[i2] = colors[i3] = c;
					sameColourAndAlpha = false;
				}
			}
			
			if (!sameVertices) {
				mesh.vertices = vertices;
			}
			if (!sameColourAndAlpha) {
				mesh.colors = colors;
			}
			
			if (!sameUvs) {
				mesh.uv = uvs;
			}
			
			// Triangles are set again after any array upload so the index buffer matches the newly
			// assigned vertex data.
			if (!sameVertices || !sameColourAndAlpha || !sameUvs) {
				mesh.SetTriangles(triangles, 0);
			}
			
			// The vertices already carry the view mapping, so the matrix is identity; the layer
			// limits rendering to this batch's camera.
			Graphics.DrawMesh(mesh, identity, material, layer);
			
			forceMeshRebuild = false;
		}
		
		/// <summary>
		/// A run whose length changed since the last frame reallocates its arrays before the
		/// rebuild.
		/// </summary>
		public void SetSprite(List<Sprite> sprites, int count, int runStart, ref Vector2 viewScale, ref Vector2 viewTranslation)
		{
			if (this.count != count) {
				this.count = count;
				InitializeStructures();
			}
			
			BuildMesh(sprites, runStart, ref viewScale, ref viewTranslation);
		}
		
		/// <summary>
		/// Caches each texture's instance ID in the static textureNameMap; ClearCache empties it.
		/// </summary>
		public static int GetHashCode(Texture texture)
		{
			if (SpriteBatchImpl.textureNameMap.ContainsKey(texture)) {
				return SpriteBatchImpl.textureNameMap[texture];
			}
			
			int hash = texture.GetInstanceID();
			
			SpriteBatchImpl.textureNameMap.Add(texture, hash);
			
			return hash;
		}
		
		public override int GetHashCode()
		{
			return hashCode;
		}
		
		/// <summary>
		/// Equality uses layer, start, count and material reference, while the hash uses texture
		/// and blend state; the HashSets of the batch rely on both.
		/// </summary>
		public override bool Equals(object other) {
			if (this == other) {
				return true;
			}
			
			if (!(other is SpriteMeshImpl)) {
				return false;
			}
			
			SpriteMeshImpl otherMesh = other as SpriteMeshImpl;
			
			return otherMesh.layer == this.layer &&
					otherMesh.start == this.start &&
					otherMesh.count == this.count &&
					otherMesh.material == this.material;
		}

		public SpriteMeshImpl(System.UIntPtr dummy) { }
	}
	
	/// <summary>
	/// Filled by EnsureCamera and passed by reference into every mesh update.
	/// </summary>
	Matrix4x4 viewMatrix;
	Vector2 viewTranslation;
	Vector2 viewScale;
	
	/// <summary>
	/// Static, so the texture IDs are shared by all batches.
	/// </summary>
	static Dictionary<object, int> textureNameMap = new Dictionary<object, int>();
	
	/// <summary>
	/// Get places the batch for key k on layer 31 - k, so key 2 uses layer 29. s_materialQueue is
	/// the base for every render queue.
	/// </summary>
	public static int s_spriteBatchLayer = 31;
	public static int s_materialQueue = 3500;
	
	/// <summary>
	/// Our camera and layer index.
	/// </summary>
	public Camera m_camera;
	float m_depth = 8;
	int m_layer = SpriteBatchImpl.s_spriteBatchLayer;
	
	/// <summary>
	/// Text mesh cache.
	/// </summary>
	Queue<TextMeshImpl> m_usedTextMeshes = new Queue<TextMeshImpl>();
	HashSet<TextMeshImpl> m_unusedTextMeshes = new HashSet<TextMeshImpl>();
	/// <summary>
	/// Maps a key to its meshes in order of use. The use-count dictionary counts how many meshes of
	/// that key were taken so far in this call, so the nth sprite group with the same key gets
	/// list[n-1].
	/// </summary>
	Dictionary<int, List<TextMeshImpl>> m_textMeshDict = new Dictionary<int, List<TextMeshImpl>>();
	Dictionary<int, int> m_textMeshUseCount = new Dictionary<int, int>();
	
	/// <summary>
	/// Sprite mesh cache.
	/// </summary>
	List<SpriteMeshImpl> m_usedSpriteMeshes = new List<SpriteMeshImpl>();
	HashSet<SpriteMeshImpl> m_unusedSpriteMeshes = new HashSet<SpriteMeshImpl>();
	Dictionary<int, List<SpriteMeshImpl>> m_spriteMeshDict = new Dictionary<int, List<SpriteMeshImpl>>();
	Dictionary<int, int> m_spriteMeshUseCount = new Dictionary<int, int>();
	
	/// <summary>
	/// Static stores of disposed meshes, shared by all batches and drained by UpdateSpriteMesh and
	/// UpdateTextMesh before they construct new ones.
	/// </summary>
	static Queue<SpriteMeshImpl> spriteMeshesStore = new Queue<SpriteMeshImpl>();
	static Queue<TextMeshImpl> textMeshesStore = new Queue<TextMeshImpl>();
	
	public SpriteBatchImpl()
	{
	}
	
	public void Awake()
	{
		EnsureCamera(m_layer, m_depth);
	}
	
	/// <summary>
	/// Adds the camera on first call, then points it at the one layer and sets up the pixel-to-clip
	/// mapping that the meshes use.
	/// </summary>
	public void EnsureCamera(int _layer, float _depth)
	{
		if (m_camera == null) {
			m_camera = gameObject.AddComponent<Camera>();
		}
		
		m_layer = _layer;
		m_depth = _depth;
		// Culling only this batch's layer keeps each batch's meshes visible to its own camera
		// alone.
		m_camera.cullingMask = 1 << m_layer;
		
		// Within the depth range...
		m_camera.depth = m_depth;
		
		// Fill the whole screen...
		m_camera.rect = new Rect(0f, 0f, 1f, 1f);
		
		// Never clear...
		m_camera.clearFlags = CameraClearFlags.Nothing;
		
		// Use the whole screen...
		m_camera.orthographic = true;
		m_camera.orthographicSize = Screen.width;
		m_camera.aspect = (float)(Screen.width / Screen.height);
		
		m_camera.nearClipPlane = -1.0f;
		
		gameObject.transform.position =  new Vector3(0f, 0f, m_camera.nearClipPlane + 0.1f);
		
		// Setup the viewMatrix
		viewMatrix = Matrix4x4.TRS((Vector4)new Vector4(-1, 1, 0, 0), Quaternion.identity, (Vector4)new Vector4(2.0f / Screen.width, -2.0f / Screen.height, 1.0f, 1.0f));
		
		viewTranslation = new Vector2(0.0f, 0.0f);
		viewScale = new Vector2(2.0f / Screen.width, -2.0f / Screen.height);
		
		SpriteMeshImpl.screenLeft = Screen.width * -0.5f;
		SpriteMeshImpl.screenTop = Screen.height * -0.5f;
	}
	
	/// <summary>
	/// Finds or creates the batch object by name. AddComponent runs Awake at once with the default
	/// layer, and EnsureCamera then resets the layer and depth; an existing component keeps its
	/// settings.
	/// </summary>
	public static SpriteBatchImpl Get(int _key, float _depth)
	{
		string name = "SpriteBatchImplObject_" + _key;
		GameObject gameObject = GameObject.Find(name);
		
		// Create a new game object.
		if (gameObject == null) {
			gameObject = new GameObject(name);
		}
		
		// Add a script if we don't have one.
		if (gameObject.GetComponent<SpriteBatchImpl>() == null) {
			gameObject.AddComponent<SpriteBatchImpl>();
			gameObject.GetComponent<SpriteBatchImpl>().EnsureCamera(s_spriteBatchLayer - _key, _depth);
		}
		
		return gameObject.GetComponent<SpriteBatchImpl>();
	}

	/// <summary>
	/// Only the texture-ID cache is cleared here; pooled DontSave materials are not touched by
	/// UnloadUnusedAssets.
	/// </summary>
	public static void ClearCache() {
		SpriteBatchImpl.textureNameMap.Clear();
		UnityEngine.Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Disposes every cached mesh and empties all per-batch tracking. The disposed meshes are not
	/// put into the static stores, so they cannot be reused afterwards.
	/// </summary>
	public void ClearCachedSprites() {
		foreach (List<SpriteMeshImpl> meshList in m_spriteMeshDict.Values) {
			for (int i = 0, iLimit = meshList.Count; i < iLimit; ++i) {
				meshList[i].Dispose();
			}
		}
		
		foreach (List<TextMeshImpl> meshList in m_textMeshDict.Values) {
			for (int i = 0, iLimit = meshList.Count; i < iLimit; ++i) {
				meshList[i].Dispose();
			}
		}
		
		m_usedTextMeshes.Clear();
		m_unusedTextMeshes.Clear();
		m_textMeshDict.Clear();
		m_textMeshUseCount.Clear();
		
		m_usedSpriteMeshes.Clear();
		m_unusedSpriteMeshes.Clear();
		m_spriteMeshDict.Clear();
		m_spriteMeshUseCount.Clear();
	}
	
	/// <summary>
	/// First, for each mesh left unused since the previous call, the last mesh in that key's list
	/// is disposed and stored, and the key is removed once its list empties. Then each mesh drawn
	/// this call either becomes a candidate for the next pass, or, if HasValidTexture is false, has
	/// its whole key list disposed.
	/// </summary>
	private void CleanUpSpriteMeshes()
	{
		foreach (SpriteMeshImpl mesh in m_unusedSpriteMeshes) {
			int hashCode = mesh.GetHashCode();
			List<SpriteMeshImpl> meshList = m_spriteMeshDict[hashCode];
			
			if (meshList.Count == 1) {
				meshList[0].Dispose();
				spriteMeshesStore.Enqueue(meshList[0]);
				m_spriteMeshDict.Remove(hashCode);
			}
			else {
				meshList[meshList.Count - 1].Dispose();
				spriteMeshesStore.Enqueue(meshList[meshList.Count - 1]);
				meshList.RemoveAt(meshList.Count - 1);
			}
		}
		
		m_unusedSpriteMeshes.Clear();
		
		for (int i = 0, iLimit = m_usedSpriteMeshes.Count; i < iLimit; ++i) {
			if (!m_usedSpriteMeshes[i].HasValidTexture()) {
				int hashCode = m_usedSpriteMeshes[i].GetHashCode();
				if (m_spriteMeshDict.ContainsKey(hashCode)) {
					List<SpriteMeshImpl> meshList = m_spriteMeshDict[hashCode];
					
					for (int j = 0, jLimit = meshList.Count; j < jLimit; ++j) {
						meshList[j].Dispose();
					}
					
					m_spriteMeshDict.Remove(hashCode);
				}
			}
			else {
				m_unusedSpriteMeshes.Add(m_usedSpriteMeshes[i]);
			}
		}
		
		m_usedSpriteMeshes.Clear();
		m_spriteMeshUseCount.Clear();
	}
	
	/// <summary>
	/// Same two-step scheme as the sprite pass, except that every text mesh used this call becomes
	/// a candidate without any texture check.
	/// </summary>
	private void CleanUpTextMeshes()
	{
		foreach (TextMeshImpl mesh in m_unusedTextMeshes) {
			int hashCode = mesh.GetHashCode();
			List<TextMeshImpl> meshList = m_textMeshDict[hashCode];
			
			if (meshList.Count == 1) {
				meshList[0].Dispose();
				textMeshesStore.Enqueue(meshList[0]);
				m_textMeshDict.Remove(hashCode);
			}
			else {
				meshList[meshList.Count - 1].Dispose();
				textMeshesStore.Enqueue(meshList[meshList.Count - 1]);
				meshList.RemoveAt(meshList.Count - 1);
			}
		}
		
		m_unusedTextMeshes.Clear();
		
		while (m_usedTextMeshes.Count > 0) {
			m_unusedTextMeshes.Add(m_usedTextMeshes.Dequeue());
		}
		
		m_textMeshUseCount.Clear();
	}
	
	/// <summary>
	/// index is the exclusive end of the run, so the quad count is index - runStart; a run from 3
	/// to 7 passed with index 8 has 5 quads.
	/// </summary>
	private SpriteMeshImpl UpdateSpriteMesh(Texture lastTexture, List<Sprite> sprites, int index, int runStart, ref Vector2 viewScale, ref Vector2 viewTranslation, BlendState blendState)
	{
		int hashCode = SpriteMeshImpl.GetHashCode(lastTexture) * 31 + (int)blendState;
		int useIndex;
	
		if (m_spriteMeshUseCount.ContainsKey(hashCode) == false) {
			m_spriteMeshUseCount.Add(hashCode, 0);
			useIndex = 0;
		}
		else {
			useIndex = m_spriteMeshUseCount[hashCode];
		}
		
		++m_spriteMeshUseCount[hashCode];
		
		List<SpriteMeshImpl> meshList;
		
		// A key seen for the first time this call gets a new list unless earlier calls left one
		// behind.
		if (useIndex == 0 && m_spriteMeshDict.ContainsKey(hashCode) == false) {			
			meshList = new List<SpriteMeshImpl>();
			m_spriteMeshDict.Add(hashCode, meshList);
		}
		else {
			meshList = m_spriteMeshDict[hashCode];
		}
		
		SpriteMeshImpl mesh;
		
		// The list grows only when this call uses more meshes of a key than it holds; otherwise
		// the mesh at useIndex is taken again, keeping its cached arrays.
		if (useIndex >= meshList.Count) {
			if (spriteMeshesStore.Count == 0) {
				mesh = new SpriteMeshImpl(m_layer, gameObject, lastTexture, runStart, index - runStart, blendState);
			}
			else {
				mesh = spriteMeshesStore.Dequeue();
				mesh.Reuse(m_layer, gameObject, lastTexture, runStart, index - runStart, blendState);
			}
			
			meshList.Add(mesh);
		}
		else {
			mesh = meshList[useIndex];
		}

		
		m_usedSpriteMeshes.Add(mesh);
		// Removing the mesh from the unused set spares it from disposal in the next clean-up.
		m_unusedSpriteMeshes.Remove(mesh);
		
		if (mesh.HasValidTexture()) {
			mesh.SetSprite(sprites, index - runStart, runStart, ref viewScale, ref viewTranslation);
		}
		
		return mesh;
	}

	/// <summary>
	/// Same lookup scheme as UpdateSpriteMesh, keyed by text and font; identical text drawn twice
	/// in one call uses two meshes.
	/// </summary>
	private TextMeshImpl UpdateTextMesh(Sprite sprite, int index,
		ref Matrix4x4 viewMatrix, ref Vector2 viewScale, ref Vector2 viewTranslation)
	{
		int hashCode = TextMeshImpl.GetHashCode(sprite.m_text, sprite.m_font);
		
		int useIndex;
		if (m_textMeshUseCount.ContainsKey(hashCode) == false) {
			m_textMeshUseCount.Add(hashCode, 0);
			useIndex = 0;
		}
		else {
			useIndex = m_textMeshUseCount[hashCode];
		}
		
		++m_textMeshUseCount[hashCode];
		
		List<TextMeshImpl> meshList;
		
		if (useIndex == 0 && m_textMeshDict.ContainsKey(hashCode) == false) {			
			meshList = new List<TextMeshImpl>();
			m_textMeshDict.Add(hashCode, meshList);
		}
		else {
			meshList = m_textMeshDict[hashCode];
		}
		
		TextMeshImpl mesh;
		
		if (useIndex >= meshList.Count) {
			if (textMeshesStore.Count == 0) {
				mesh = new TextMeshImpl(this, m_layer, gameObject, sprite.m_text, sprite.m_font, hashCode);
			}
			else {
				mesh = textMeshesStore.Dequeue();
				mesh.Reuse(this, m_layer, gameObject, sprite.m_text, sprite.m_font, hashCode);
			}
			
			meshList.Add(mesh);
		}
		else {
			mesh = meshList[useIndex];
		}

		m_usedTextMeshes.Enqueue(mesh);
		m_unusedTextMeshes.Remove(mesh);
		
		mesh.SetSprite(sprite, index, ref viewMatrix, ref viewScale, ref viewTranslation);
		
		return mesh;
	}
	
	/// <summary>
	/// Example: textures A, A, B, A give runs [0,2), [2,3) and [3,4); A's second run takes use
	/// index 1 and so gets a second mesh.
	/// </summary>
	internal void UpdateMesh(List<Sprite> sprites)
	{
		if (sprites.Count == 0) {
			return;
		}
		
		Texture lastTexture = null;
		// lastTexture starts null, so sprites with a null texture never form a run and the first
		// real texture always starts one.
		BlendState lastBlendState = BlendState.Opaque;
		int runStart = 0;
		
		for (int i = 0, iLimit = sprites.Count; i < iLimit; ++i) {
			Sprite sprite = sprites[i];
			
			if (lastTexture != sprite.m_texture || lastBlendState != sprite.m_blendState) {
				if (lastTexture != null) {
					// Put lastTexture's sprites into a mesh for it.
					UpdateSpriteMesh(lastTexture, sprites, i, runStart, ref viewScale, ref viewTranslation, lastBlendState);
				}
				
				runStart = i;
				lastTexture = sprite.m_texture;
				lastBlendState = sprite.m_blendState;
			}
			
			// Text sprites still take part in run grouping; their text is drawn separately at
			// their own index.
			if (sprite.m_text != null) {
				UpdateTextMesh(sprite, i, ref viewMatrix, ref viewScale, ref viewTranslation);
			}
		}
		
		if (lastTexture != null) {
			// Add the last lot of sprites to a mesh for the lastTexture.
			UpdateSpriteMesh(lastTexture, sprites, sprites.Count, runStart, ref viewScale, ref viewTranslation, lastBlendState);
		}
		
		// The clean-up runs only after every run and text has been handled, so meshes reused this
		// call are already out of the unused sets.
		CleanUpSpriteMeshes();
		CleanUpTextMeshes();
		TextMeshImpl.ResetMaterials();
	}
	
	/// <summary>
	/// Auto-generated UnityFastInvoke code. Please do not change!
	/// </summary>
#pragma warning disable 109
	public SpriteBatchImpl(System.UIntPtr dummy) : base(dummy) { }
	/// <summary>
	/// Any exception thrown by Awake is passed to HandleFastCallException instead of propagating.
	/// </summary>
	public override void UnityFastInvoke_Awake() {
		try {
			Awake();
		} catch (global::System.Exception __exception) {
			HandleFastCallException(__exception);
		}
	}
#pragma warning restore 109

	/// <summary>
	/// Auto-generated UnityEngine.IUnitySerializable code. Please do not change!
	/// </summary>
#pragma warning disable 109
	public override void Unity_Serialize() {
		// Only the camera reference is serialized; the view values and caches are rebuilt by
		// EnsureCamera and UpdateMesh.
		UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(m_camera);
	}
	public override void Unity_Deserialize() {
		m_camera = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as UnityEngine.Camera;
	}
	/// <summary>
	/// Swaps the stored camera for its replacement instance when references are remapped.
	/// </summary>
	public override void Unity_RemapPPtrs() {
		if (m_camera != null) {
			m_camera = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(m_camera) as UnityEngine.Camera;
		}
	}
#pragma warning restore 109
}
