/*
 * Draws blob shadows under registered objects by rebuilding one mesh of floor-level quads in every
 * LateUpdate. Casters register as Components and are cast to ISimpleCaster or IAnimatedCaster when
 * processed, so each one must implement the interface matching its list. Each active caster adds
 * four vertices per shadow. A simple caster gives one square and an animated caster gives one quad
 * per short and long shadow, each oriented along a flattened bone axis. The constructor records
 * the latest instance as the static current manager. StaticInit creates a host GameObject, and
 * StaticDestroy destroys it and clears that reference.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using GUIEngine;
using Frontier;

using UnityEngine;

namespace UnityEngine
{
	public class ShadowManager : MonoBehaviour 
	{   
		public class Shadow
		{
			//IMPORTANT: Please keep the shadow mesh quad's origin at 0, 0, so rotations are always around the body.
			public enum Axis { X, Y, Z };
			/// <summary>
			/// Half-extents of the quad, since corners are placed at plus and minus Scale, shifted
			/// by Offset, across and along the long axis.
			/// </summary>
			public Vector2 Scale;
			public Vector2 Offset;
			/// <summary>
			/// FadeStart is the height above the floor where fading begins, and FadeRangeRcp is
			/// multiplied by the height beyond that point to reduce alpha.
			/// </summary>
			public float FadeStart, FadeRangeRcp;
		}
		public class ShortShadow : Shadow
		{
			/// <summary>
			/// Chooses which bone direction the quad stretches along: X uses -right, Y uses +up and
			/// Z uses -forward.
			/// </summary>
			public Axis LongAxis;
			public Transform Bone;
		}
		public class LongShadow : Shadow
		{
			/// <summary>
			/// The quad is centred midway between the two bones and stretched along the line
			/// joining them.
			/// </summary>
			public Transform Bone0, Bone1;
		}

		public interface IAnimatedCaster
		{
			List<ShortShadow> ShortShadows { get; }
			List<LongShadow> LongShadows { get; }
		}
		public interface ISimpleCaster
		{
			float GetSize();
			float GetHeightFadeScale();
		}

		static ShadowManager s_currentManager;

		private MeshFilter m_meshFilter;
		private MeshRenderer m_meshRenderer;
		private float m_floorHeight = 0.05f;
		/// <summary>
		/// Vertex count the arrays were last sized for, compared each frame to decide whether to
		/// reallocate.
		/// </summary>
		int numVerts = 0;
		Vector3[] positions;
		Color[] colours;
		Vector2[] uvs;
		int[] triangles;

		List<Component> m_simpleCasters = new List<Component>();
		List<Component> m_animatedCasters = new List<Component>();

		// Use this for initialization
		public ShadowManager()
		{
			s_currentManager = this;
		}

		public static ShadowManager Get
		{
			get { return s_currentManager; }
		}

		public static ShadowManager StaticInit()
		{
			GameObject managerObject = new GameObject("ShadowManager");
			return managerObject.AddComponent<ShadowManager>();
		}

		public static void StaticDestroy()
		{
			if(s_currentManager != null)
				UnityEngine.Object.Destroy(s_currentManager.gameObject);
			s_currentManager = null;
		}

		public float FloorHeight
		{
			get { return m_floorHeight; }
			set { m_floorHeight = value; }
		}

		public void Awake () 
		{
			// Creates the mesh components on this object and loads the shadow material from
			// Resources, logging an error if it is absent.
			m_meshFilter = gameObject.AddComponent<MeshFilter>();
			m_meshRenderer = gameObject.AddComponent<MeshRenderer>();
			m_meshRenderer.material = (Material)Resources.Load("Materials/Shadow", typeof(Material));
			if(m_meshRenderer.material == null)
				Debug.LogError("Could not find shadow material!");
		}

		public void RegisterSimpleShadow(Component _caster)
		{
			m_simpleCasters.Add(_caster);
		}

		public void DeregisterSimpleShadow(Component _caster)
		{
			m_simpleCasters.Remove(_caster);
		}

		public void RegisterAnimatedShadow(Component _caster)
		{
			m_animatedCasters.Add(_caster);
		}

		public void DeregisterAnimatedShadow(Component _caster)
		{
			m_animatedCasters.Remove(_caster);
		}

		/// <summary>
		/// Appends four vertices per short shadow and then per long shadow, advancing io_writeIdx.
		/// The caller must size the arrays for all of them.
		/// </summary>
		public void AddAnimatedShadow(List<ShortShadow> _shortShadows, List<LongShadow> _longShadows, Matrix4x4 _transform, Vector3[] io_vertPositions, Color[] io_vertColours, ref int io_writeIdx)
		{
			foreach(ShortShadow shadow in _shortShadows)
			{
				Vector3 longAxis, translation;
				longAxis = shadow.LongAxis == ShortShadow.Axis.X ? -shadow.Bone.right
				         : shadow.LongAxis == ShortShadow.Axis.Y ? +shadow.Bone.up
				         : -shadow.Bone.forward;
				// Flattens the axis onto the ground plane before normalising, so a tilted bone
				// still gives a horizontal shadow direction.
				longAxis.y = 0;
				longAxis.Normalize();
				translation = shadow.Bone.position;
				AddShadowToList(longAxis, translation, shadow, io_vertPositions, io_vertColours, ref io_writeIdx);
			}
			foreach(LongShadow shadow in _longShadows)
			{
				Vector3 b0 = shadow.Bone0.position;
				Vector3 b1 = shadow.Bone1.position;
				Vector3 longAxis = b1 - b0;
				Vector3 translation = b0 + longAxis * 0.5f;
				longAxis.y = 0;
				longAxis.Normalize();
				AddShadowToList(longAxis, translation, shadow, io_vertPositions, io_vertColours, ref io_writeIdx);
			}
		}

		/// <summary>
		/// Writes corners in the order (+x,-y), (-x,-y), (+x,+y), (-x,+y), which is the order the
		/// triangle and UV layouts in LateUpdate assume.
		/// </summary>
		void AddShadowToList(Vector3 _longAxis, Vector3 _translation, Shadow _shadow, Vector3[] io_vertPositions, Color[] io_vertColours, ref int io_writeIdx)
		{
			Vector2[] localCoords = new Vector2[4];
			localCoords[0] = new Vector2(+_shadow.Scale.x, -_shadow.Scale.y) + _shadow.Offset;
			localCoords[1] = new Vector2(-_shadow.Scale.x, -_shadow.Scale.y) + _shadow.Offset;
			localCoords[2] = new Vector2(+_shadow.Scale.x, +_shadow.Scale.y) + _shadow.Offset;
			localCoords[3] = new Vector2(-_shadow.Scale.x, +_shadow.Scale.y) + _shadow.Offset;

			// When the bone is below the floor the axis is zeroed, which also zeroes crossAxis.
			// All four vertices then collapse onto one floor point and the quad covers no area.
			if(_translation.y < m_floorHeight)
				_longAxis = Vector3.zero;
			// Rotates the long axis 90 degrees in the XZ plane: the dot product x*z + z*(-x) is 0,
			// so the two axes are perpendicular.
			Vector3 crossAxis = new Vector3(_longAxis.z, 0, -_longAxis.x);
			Vector3 newTranslation = _translation;
			newTranslation.y = m_floorHeight;
			float shadowHeight = _translation.y - (m_floorHeight + _shadow.FadeStart);
			// Worked example: floor 0.05, FadeStart 0.2, FadeRangeRcp 2 and bone height 0.55 give
			// shadowHeight 0.3 and alpha 0.4. Below the fade start, alpha rises above 1 because it
			// is not clamped.
			float alpha = 1 - shadowHeight * _shadow.FadeRangeRcp;

			for(int iVert = 0; iVert < 4; iVert++)
			{
				Color colour = new Color(0,0,0, alpha);
				Vector3 vertPos = localCoords[iVert].x * crossAxis + localCoords[iVert].y * _longAxis + newTranslation;
				io_vertColours[io_writeIdx] = colour;
				io_vertPositions[io_writeIdx] = vertPos;
				io_writeIdx++;
			}
		}

		/// <summary>
		/// Lays a flat square of side _size centred under the position, with corners in the same
		/// order as AddShadowToList.
		/// </summary>
		public void AddSimpleShadow(float _size, float _heightScale, Vector3 _position, Vector3[] io_vertPositions, Color[] io_vertColours, ref int io_writeIdx)
		{
			float halfSize = 0.5f * _size;
			float shadowHeight = _position.y - m_floorHeight;
			// Worked example: size 2, heightScale 0.5, floor 0.05 and position y 0.55 give height
			// 0.5 over a divisor of 1, so alpha 0.5.
			float alpha = 1 - (shadowHeight / (_size * _heightScale));
			Vector3 floorPos = _position;
			floorPos.y = m_floorHeight;
			Debug.DrawLine(_position, floorPos);

			for(int iVert = 0; iVert < 4; iVert++)
			{
				Vector3 vertPos = new Vector3((iVert%2==0 ? +halfSize : -halfSize), 0, (iVert<2 ? -halfSize : +halfSize)) + floorPos;
				Color colour = new Color(0,0,0, alpha);
				
				io_vertPositions[io_writeIdx] = vertPos;
				io_vertColours[io_writeIdx] = colour;
				io_writeIdx++;
			}
		}

		//simple shadows + animated shadows = all shadows

		public void LateUpdate() 
		{
			// Both the counting pass and the filling pass check activeSelf, so the vertex count
			// matches exactly what gets written.
			int numVertsRequired = 0;

			//Find out how many verts we need for the shadows being cast this frame
			for(int i = 0, imax = m_simpleCasters.Count; i < imax; i++)
			{
				if(m_simpleCasters[i].gameObject.activeSelf)
					numVertsRequired += 4;	//4 verts per shadow
			}
			for(int i = 0, imax = m_animatedCasters.Count; i < imax; i++)
			{
				Component caster = m_animatedCasters[i];
				if(caster.gameObject.activeSelf)
				{
					numVertsRequired += ((IAnimatedCaster)caster).LongShadows.Count * 4;
					numVertsRequired += ((IAnimatedCaster)caster).ShortShadows.Count * 4;
				}
			}

			//If we're casting no shadows we can just clear the mesh and leave.
			if(numVertsRequired == 0)
			{
				// Dropping the arrays and resetting the count means the next non-empty frame
				// always reallocates.
				numVerts = numVertsRequired;
				positions = null;
				colours = null;
				uvs = null;
				triangles = null;
				if(m_meshFilter != null)
					m_meshFilter.mesh.Clear();
				return;
			}

			//If the number of active vertices has changed, we need to create increase the size of our arrays.
			if(numVertsRequired != numVerts)
			{
				numVerts = numVertsRequired;
				positions = new Vector3[numVertsRequired];
				colours = new Color[numVertsRequired];
				uvs = new Vector2[numVertsRequired];
				// Six triangle indices per four-vertex quad.
				triangles = new int[(numVertsRequired/4)*6];
			}

			//Add all shadows to the arrays
			int writeIdx = 0;
			for(int i = 0, imax = m_simpleCasters.Count; i < imax; i++)
			{
				Component caster = m_simpleCasters[i];
				if(caster.gameObject.activeSelf)
				{
					AddSimpleShadow(((ISimpleCaster)caster).GetSize(), ((ISimpleCaster)caster).GetHeightFadeScale(), caster.transform.position, positions, colours, ref writeIdx);
				}
			}
			for(int i = 0, imax = m_animatedCasters.Count; i < imax; i++)
			{
				Component caster = m_animatedCasters[i];
				if(caster.gameObject.activeSelf)
				{
					AddAnimatedShadow(((IAnimatedCaster)caster).ShortShadows, ((IAnimatedCaster)caster).LongShadows, caster.transform.localToWorldMatrix, positions, colours, ref writeIdx);
				}
			}

			//UVs
			for(int i = 0; i < uvs.Length; i++)
			{
				//1,1   3
				//0,1   2
				//0,0   0
				//1,0   1
				uvs[i].x = i%2;
				// Gives vertices 0..3 of each quad the UVs (0,0), (1,0), (0,1), (1,1), matching
				// the corner order in which the quads were written.
				uvs[i].y = (i/2)%2;
			}

			//Triangles
			int triangleIndex = 0;
			// Splits each quad into triangles 0-1-2 and 2-1-3, which share the 1-2 diagonal.
			for(int vertStart = 0; vertStart < positions.Length; vertStart += 4)
			{
				triangles[triangleIndex++] = vertStart+0;
				triangles[triangleIndex++] = vertStart+1;
				triangles[triangleIndex++] = vertStart+2;

				triangles[triangleIndex++] = vertStart+2;
				triangles[triangleIndex++] = vertStart+1;
				triangles[triangleIndex++] = vertStart+3;
			}

			//Pass the completed buffers to the mesh
			Mesh mesh = m_meshFilter.mesh;
			// Clearing first removes the old triangle indices, so new vertex arrays of a different
			// length can be assigned without the old indices going out of range.
			mesh.Clear();
	        mesh.vertices = positions;
			mesh.colors = colours;
	        mesh.uv = uvs;
	        mesh.triangles = triangles;
		}
	}
}
