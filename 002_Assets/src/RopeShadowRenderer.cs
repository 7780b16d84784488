/*
 * Projects the rope's points onto a flat floor along the global light's direction and builds one
 * mesh with two triangle-strip submeshes: the rope shadow and the shadow of a post.
 * SetNumPositions sizes the vertex, UV and index arrays. EnsureMaterials, polled from Update,
 * loads both materials and spawns the post prefab at the rope's last point. LateUpdate rebuilds
 * the vertices each frame once materials are ready.
 */
using UnityEngine;

public class RopeShadowRenderer : RopeRendererBase 
{
	public float FloorHeight;
	
	private Vector3[] m_projectedPositions;
	public string PostPrefabName = string.Empty;
	public string PostShadowMaterialName = string.Empty;
	public float PostHeight = 100f;
	
	/// <summary>
	/// Only half widths are stored; the properties double and halve them, so setting PostThickness
	/// to 12 stores 6.
	/// </summary>
	protected float m_halfPostThickness = 5;
	protected float m_halfPostShadowThickness = 10;
	public float PostThickness 
	{
		get { return m_halfPostThickness * 2; }
		set { m_halfPostThickness = value * 0.5f; }
	}
	
	public float PostShadowThickness 
	{
		get { return m_halfPostShadowThickness * 2; }
		set { m_halfPostShadowThickness = value * 0.5f; }
	}
	
	private bool m_materialsReady = false;
	private int[] m_ropeTriangles;
	private int[] m_postShadowTriangles = new int[4];
	private GameObject m_postPrefab;
	
	public void	EnsureMaterials()
	{
		// Stays pending while any of the three names is empty, so Update keeps retrying. The flag
		// is set even when a load fails, so a failed load is not retried.
		if (!m_materialsReady && RopeMaterialName.Length > 0 && PostShadowMaterialName.Length > 0 && PostPrefabName.Length > 0)
		{
			Material[] materials = new Material[2];
			
			materials[0] = Resources.Load("Materials/" + RopeMaterialName, typeof (Material)) as Material;
			if (materials[0] == null)
				Debug.LogError("Could not find material Materials/" + RopeMaterialName);
			
			materials[1] = Resources.Load("Materials/" + PostShadowMaterialName, typeof (Material)) as Material;
			if (materials[1] == null)
				Debug.LogError("Could not find material Materials/" + PostShadowMaterialName);
			
			m_meshRenderer.materials = materials;
			
			m_materialsReady = true;
			
			// load prefab from Resources
			m_postPrefab = Resources.Load("SkippingGame/Support_Poles/" + PostPrefabName, typeof(GameObject)) as GameObject;
			
			if (m_postPrefab == null)
				Debug.LogError("Could not find prefab SkippingGame/Support_Poles/" + PostPrefabName);
			
			// The pole stands at the last rope point dropped to FloorHeight, the same foot point
			// DrawPostShadow uses for the shadow's base.
			Vector3 postPos = m_positions[m_positions.Length - 1];
			postPos.y = FloorHeight;
			Instantiate(m_postPrefab, postPos, Quaternion.identity);
		}
	}
	
	public void Update() 
	{
		EnsureMaterials();
	}
	
	public override void SetNumPositions(int _num) {
		base.SetNumPositions(_num);
		
		m_projectedPositions = new Vector3[_num];
		
		// With 10 rope points this gives 24 vertices: 0 to 19 for the rope strip and 20 to 23 for
		// the post quad.
		int numVerts = _num * 2 + 4;		// another double strip for the pole shadow
		
		m_vertPositions = new Vector3[numVerts];
		m_vertUVs = new Vector2[numVerts];
		
		m_meshFilter.mesh.vertices = m_vertPositions;
		m_meshFilter.mesh.uv = m_vertUVs;
		
		m_ropeTriangles = new int[_num*2];
		int counter = 0;
		for (int i=0; i<m_ropeTriangles.Length; ++i)
			m_ropeTriangles[i] = counter++;
		// The counter carries on from the rope indices, so the post strip indexes the last four
		// vertices.
		for (int i=0; i<m_postShadowTriangles.Length; ++i)
			m_postShadowTriangles[i] = counter++;
			
		m_meshFilter.mesh.subMeshCount = 2;		
	}
	
	public void LateUpdate() 
	{
		// Nothing is built until SetNumPositions has sized the arrays and the materials are
		// assigned.
		if (m_vertPositions == null || !m_materialsReady) 
		{
			return;
		}
		
		DrawRopeShadow();
		DrawPostShadow();
		
		m_meshFilter.mesh.vertices = m_vertPositions;
		m_meshFilter.mesh.uv = m_vertUVs;
		
		m_meshFilter.mesh.SetTriangleStrip(m_ropeTriangles, 0);
		m_meshFilter.mesh.SetTriangleStrip(m_postShadowTriangles, 1);
	}
	
	private void DrawRopeShadow()
	{
		// this is wrong if there are multiple lights
		if (GlobalLightSettings.Instance == null) return;
		
        Vector3 shadowOffset = GlobalLightSettings.Instance.light.transform.forward;
        // Scaling by -y makes the offset's y equal to -1, so adding it times the height above the
        // floor lands a point exactly on the floor. A forward of (0.5, -0.5, 0) becomes (1, -1,
        // 0), and a point 3 above the floor shifts by (3, -3, 0).
        shadowOffset /= -shadowOffset.y;
		
		for (int i = 0; i < m_positions.Length; ++i)
		{
			m_projectedPositions[i] = m_positions[i] + shadowOffset * (m_positions[i].y - FloorHeight);
		}
		
		int vert = 0;
		float tex_u = 0.0f;
		// The previous point is extrapolated backwards so the first tangent matches the first
		// segment. This needs at least two points.
		Vector3 lastPos = m_projectedPositions[0] + (m_projectedPositions[0] - m_projectedPositions[1]);
		foreach (Vector3 curPoint in m_projectedPositions)
		{
			Vector3 t = Vector3.Normalize(curPoint - lastPos);
			// Rotates the tangent a quarter turn in the XZ plane to get the sideways direction for
			// the strip's width.
			Vector3 normal = new Vector3(t.z, 0, -t.x);
			
			Vector3 v1 = curPoint + m_halfThickness * normal;
			Vector3 v2 = curPoint - m_halfThickness * normal;
			
			m_vertPositions[vert] = v1 - gameObject.transform.position;
			m_vertUVs[vert] = new Vector2(tex_u, 0.0f);
			++vert;
						
			m_vertPositions[vert] = v2 - gameObject.transform.position;
			m_vertUVs[vert] = new Vector2(tex_u, 1.0f);
			++vert;
						
			// U advances by the tiling rate per point, while V is 0 on one edge and 1 on the
			// other.
			tex_u += RopeTextureTilingRate;
			lastPos = curPoint;
		}
	}
	
	private void DrawPostShadow()
	{
        if (GlobalLightSettings.Instance == null) 
			return;
        
        Vector3 shadowOffset = GlobalLightSettings.Instance.light.transform.forward;
        shadowOffset /= -shadowOffset.y;
		
		Vector3 p1 = m_positions[m_positions.Length - 1];
		p1.y = FloorHeight;
		
		// p2 is where the top of a post of PostHeight falls on the floor.
		Vector3 p2 = p1 + PostHeight * shadowOffset;
		p2.y = FloorHeight;
		{
			Vector3 t = Vector3.Normalize(p2 - p1);
			Vector3 normal = new Vector3(t.z, 0.0f, -t.x);

			// The quad starts right after the rope's 2*N vertices.
			int vert = m_positions.Length * 2;

			m_vertPositions[vert] = p1 + normal * m_halfPostShadowThickness - gameObject.transform.position;
			m_vertUVs[vert] = new Vector2(1.0f, 0.0f);
			++vert;

			m_vertPositions[vert] = p1 - normal * m_halfPostShadowThickness - gameObject.transform.position;
			m_vertUVs[vert] = new Vector2(0.0f, 0.0f);
			++vert;
			
			m_vertPositions[vert] = p2 + normal * m_halfPostShadowThickness - gameObject.transform.position;
			m_vertUVs[vert] = new Vector2(1.0f, 1.0f);
			++vert;

			m_vertPositions[vert] = p2 - normal * m_halfPostShadowThickness - gameObject.transform.position;
			m_vertUVs[vert] = new Vector2(0.0f, 1.0f);
			++vert;
		}
	}
}
