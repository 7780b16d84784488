/*
 * Builds and draws one ribbon mesh from a ring buffer of up to 100 recent transforms. AddTransform
 * records positions and per-slot fade-in, while the manager ages every slot each frame. LateUpdate
 * walks the buffer from the newest slot backwards and emits two vertices per live point. The edge
 * vertices are either precomputed from each transform's up axis or rebuilt every frame to face the
 * camera.
 */
using Rendering;
using System;
using UnityEngine;

public class TrailEffectInstance : MonoBehaviour
{
	private const int MAX_TRANSFORMS = 100;

	/// <summary>
	/// Two vertices per ring slot, so 200 covers all 100 slots.
	/// </summary>
	private Vector3[] m_vertices = new Vector3[200];

	private Vector2[] m_uv = new Vector2[200];

	private MeshFilter m_meshFilter;

	private MeshRenderer m_meshRenderer;

	private Matrix4x4[] m_transforms;

	/// <summary>
	/// Precomputed edge pairs for object-aligned trails, stored at slot*2 and slot*2+1. They are
	/// allocated only when CameraAligned is false.
	/// </summary>
	private Vector3[] m_positions;

	private float[] m_fadeInAlphas;

	/// <summary>
	/// Seconds since each slot was written, advanced externally by TrailEffectManager. Slots older
	/// than FadeOutEnd end the visible trail.
	/// </summary>
	private float[] m_ages = new float[MAX_TRANSFORMS];

	private float m_totalDistance;

	private bool m_new = true;

	public bool isAlive
	{
		get;
		set;
	}

	public float[] ages
	{
		get
		{
			return this.m_ages;
		}
		private set
		{
			this.m_ages = value;
		}
	}

	/// <summary>
	/// Head of the ring buffer, that is, the slot written most recently.
	/// </summary>
	public int latestTransform
	{
		get;
		private set;
	}

	public TrailEffectManager.TrailParameters trailParameters
	{
		get;
		private set;
	}

	internal void Init(TrailEffectManager.TrailParameters _params)
	{
		this.trailParameters = _params;
		this.m_meshFilter = this.gameObject.AddComponent<MeshFilter>();
		this.m_meshRenderer = this.gameObject.AddComponent<MeshRenderer>();
		if (!_params.CameraAligned)
		{
			this.m_positions = new Vector3[200];
		}
		this.m_transforms = new Matrix4x4[MAX_TRANSFORMS];
		this.m_fadeInAlphas = new float[MAX_TRANSFORMS];
		this.latestTransform = 0;
		// Slots 0 and 99 start with a huge age, so a walk backwards from the first real points
		// stops there rather than drawing unwritten slots.
		this.m_ages[0] = 2.14748365E+09f;
		this.m_ages[99] = 2.14748365E+09f;
		string shaderName = null;
		switch (this.trailParameters.Blend)
		{
		case TrailEffectManager.TrailParameters.BlendType.Additive:
			shaderName = "Frontier/TrailEffectAdditive";
			break;
		case TrailEffectManager.TrailParameters.BlendType.AlphaBlend:
		case TrailEffectManager.TrailParameters.BlendType.NonPreMultiplied:
			shaderName = "Frontier/TrailEffectAlpha";
			break;
		case TrailEffectManager.TrailParameters.BlendType.Opaque:
			shaderName = "Frontier/TrailEffectOpaque";
			break;
		}
		Material material = new Material(Shader.Find(shaderName));
		material.mainTexture = ResTexture2D.Get(this.trailParameters.TextureName);
		material.renderQueue = this.trailParameters.DrawOrder;
		this.m_meshRenderer.material = material;
		this.isAlive = true;
	}

	public void AddTransform(Matrix4x4 _transform)
	{
		Matrix4x4 newTransform = _transform;
		if (this.trailParameters.CameraSpace)
		{
			newTransform = Camera.main.worldToCameraMatrix * newTransform;
		}
		// The head advances only when the new point is more than sqrt(0.001), about 0.032 units,
		// from the last one. Otherwise the head slot is overwritten, which keeps a stationary
		// emitter from filling the ring.
		if (((Vector3)newTransform.GetColumn(3) - (Vector3)this.m_transforms[this.latestTransform].GetColumn(3)).sqrMagnitude > 0.001f)
		{
			this.latestTransform = (this.latestTransform + 1) % MAX_TRANSFORMS;
		}
		this.m_transforms[this.latestTransform] = newTransform;
		if (!this.trailParameters.CameraAligned)
		{
			this.CalcObjectAlignedPoints(this.latestTransform);
		}
		this.m_ages[this.latestTransform] = 0f;
		// The first time the head reaches slot 2, the points for slot 1 are computed again.
		if (this.m_new && this.latestTransform == 2)
		{
			this.m_new = false;
			if (!this.trailParameters.CameraAligned)
			{
				this.CalcObjectAlignedPoints(this.latestTransform - 1);
			}
		}
		if (this.trailParameters.EndFadeDist > 0f)
		{
			float distance;
			// The very first stored point adds no distance, because its preceding slot holds no
			// recorded position.
			if (this.m_new && this.latestTransform == 1)
			{
				distance = 0f;
			}
			else
			{
				int previousIndex = (this.latestTransform != 0) ? (this.latestTransform - 1) : 99;
				distance = Vector3.Distance(newTransform.GetColumn(3), this.m_transforms[previousIndex].GetColumn(3));
			}
			this.m_totalDistance += distance;
			// Fade-in grows with distance travelled since creation. With EndFadeDist 2 and 0.5
			// travelled, the slot's alpha factor is 0.25, reaching 1 from 2 onward.
			this.m_fadeInAlphas[this.latestTransform] = Mathf.Min(1f, this.m_totalDistance / this.trailParameters.EndFadeDist);
		}
		else
		{
			this.m_fadeInAlphas[this.latestTransform] = 1f;
		}
	}

	/// <summary>
	/// Offsets the point by ±Thickness along the cross product of its travel direction and its own
	/// up axis, fixing the ribbon's orientation to the emitter.
	/// </summary>
	private void CalcObjectAlignedPoints(int _transformIndex)
	{
		Matrix4x4 pointTransform = this.m_transforms[_transformIndex];
		int previousIndex = _transformIndex - 1;
		previousIndex = ((previousIndex < 0) ? 99 : previousIndex);
		Vector3 position = pointTransform.GetColumn(3);
		Vector3 previousPosition = this.m_transforms[previousIndex].GetColumn(3);
		Vector3 direction = (position - previousPosition).normalized;
		Vector3 upAxis = pointTransform.GetColumn(1);
		Vector3 side = Vector3.Cross(direction, upAxis);
		this.m_positions[_transformIndex * 2] = (Vector3)pointTransform.GetColumn(3) + side * this.trailParameters.Thickness;
		this.m_positions[_transformIndex * 2 + 1] = (Vector3)pointTransform.GetColumn(3) - side * this.trailParameters.Thickness;
	}

	/// <summary>
	/// Age-based alpha times the slot's distance fade-in.
	/// </summary>
	internal float GetAlpha(int _transformIdx)
	{
		float alpha = 0f;
		float age = this.m_ages[_transformIdx];
		if (age < this.trailParameters.FadeInEnd)
		{
			alpha = Mathf.SmoothStep(0f, this.trailParameters.FadeInEnd, age);
		}
		else
		{
			// Between FadeOutStart and FadeOutEnd the alpha falls linearly. With a start of 1 and
			// an end of 2, age 1.5 gives (1.5-2)/(1-2) = 0.5; ages at or below 1 clamp to 1 and
			// ages at 2 or above clamp to 0.
			alpha = Mathf.Clamp((age - this.trailParameters.FadeOutEnd) / (this.trailParameters.FadeOutStart - this.trailParameters.FadeOutEnd), 0f, 1f);
		}
		return alpha * this.m_fadeInAlphas[_transformIdx];
	}

	public void LateUpdate()
	{
		if (this.trailParameters == null || Camera.main == null)
		{
			return;
		}
		int vertexIndex = 0;
		int pointCount = 0;
		// Seeds the previous position with the slot just behind the head.
		int beforeLatestIndex = (this.latestTransform - 1 < 0) ? 99 : (this.latestTransform - 1);
		Vector3 previousPosition = this.m_transforms[beforeLatestIndex].GetColumn(3);
		if (this.trailParameters.CameraSpace)
		{
			previousPosition = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(previousPosition);
		}
		Vector3 side = Vector3.up;
		float trailDistance = 0f;
		// Steps backwards with wrap from 0 to 99, stopping before it returns to head+1. At most 99
		// slots are visited, and the walk ends sooner at the first expired slot.
		for (int i = this.latestTransform; i != (this.latestTransform + 1) % MAX_TRANSFORMS; i = ((i - 1 >= 0) ? (i - 1) : 99))
		{
			if (this.m_ages[i] > this.trailParameters.FadeOutEnd)
			{
				break;
			}
			int olderIndex = (i != 0) ? (i - 1) : 99;
			// Marks the last point drawn: either the oldest slot the walk can reach, or a slot
			// whose older neighbour has already expired.
			bool isTail = i == (this.latestTransform + 2) % MAX_TRANSFORMS || this.m_ages[olderIndex] > this.trailParameters.FadeOutEnd;
			bool isHead = i == this.latestTransform;
			float alpha = this.GetAlpha(i);
			Vector3 pointPosition = this.m_transforms[i].GetColumn(3);
			if (this.trailParameters.CameraSpace)
			{
				pointPosition = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(pointPosition);
			}
			// Applies the distance fade again along the trail from the head, so the head fades in
			// over EndFadeDist.
			if (this.trailParameters.EndFadeDist > 0f)
			{
				trailDistance += Vector3.Distance(pointPosition, previousPosition);
				alpha *= Mathf.Min(1f, trailDistance / this.trailParameters.EndFadeDist);
			}
			Vector3 vertexPlus;
			Vector3 vertexMinus;
			Vector3 position = pointPosition;
			if (this.trailParameters.CameraAligned)
			{
				Matrix4x4 pointTransform = this.m_transforms[i];
				if (this.trailParameters.CameraSpace)
				{
					pointTransform = Camera.main.cameraToWorldMatrix * pointTransform;
				}
				position = pointTransform.GetColumn(3);
				Vector3 toCamera = (Camera.main.transform.position - position).normalized;
				Vector3 trailDirection;
				// End points use the direction to the newer neighbour. Interior points span from
				// the older to the newer neighbour, which smooths the bend.
				if (isTail || isHead)
				{
					trailDirection = (position - previousPosition).normalized;
				}
				else
				{
					Matrix4x4 olderTransform = this.m_transforms[olderIndex];
					if (this.trailParameters.CameraSpace)
					{
						olderTransform = Camera.main.cameraToWorldMatrix * olderTransform;
					}
					Vector3 olderPosition = olderTransform.GetColumn(3);
					trailDirection = (olderPosition - previousPosition).normalized;
				}
				float dot = Vector3.Dot(trailDirection, toCamera);
				// When the trail points almost straight at the camera, the previous side vector is
				// kept, since the cross product becomes unstable there. The sign flip keeps the
				// ribbon from twisting between neighbours.
				if (Math.Abs(dot) < 0.99f)
				{
					Vector3 perpendicular = trailDirection - toCamera * dot;
					Vector3 newSide = Vector3.Cross(perpendicular, toCamera).normalized;
					side = ((Vector3.Dot(newSide, side) < 0f) ? (-newSide) : newSide);
				}
				vertexPlus = position + side * this.trailParameters.Thickness;
				vertexMinus = position - side * this.trailParameters.Thickness;
			}
			else
			{
				vertexPlus = this.m_positions[i * 2];
				vertexMinus = this.m_positions[i * 2 + 1];
				if (this.trailParameters.CameraSpace)
				{
					vertexPlus = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(vertexPlus);
					vertexMinus = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(vertexMinus);
				}
			}
			this.m_vertices[vertexIndex] = vertexPlus;
			// U runs across the ribbon. V is 1 - alpha, so the texture's vertical axis controls
			// fade.
			this.m_uv[vertexIndex] = new Vector2(0f, 1f - alpha);
			vertexIndex++;
			this.m_vertices[vertexIndex] = vertexMinus;
			this.m_uv[vertexIndex] = new Vector2(1f, 1f - alpha);
			vertexIndex++;
			pointCount++;
			if (i != this.latestTransform)
			{
				Debug.DrawLine(previousPosition, position, Color.red);
			}
			previousPosition = position;
		}
		// The full 200-entry arrays are always uploaded. Entries beyond 2*pointCount hold stale
		// data but no triangle references them.
		this.m_meshFilter.mesh.vertices = this.m_vertices;
		this.m_meshFilter.mesh.uv = this.m_uv;
		if (pointCount > 1)
		{
			// Builds a strip in which each triangle reuses the previous two vertices. Three points
			// give 12 indices: 0,1,2, 1,2,3, 2,3,4, 3,4,5.
			int indexCount = (pointCount - 1) * 6;
			int[] triangles = new int[indexCount];
			triangles[0] = 0;
			triangles[1] = 1;
			triangles[2] = 2;
			int nextVertex = 3;
			for (int j = 3; j < indexCount; j += 3)
			{
				triangles[j] = triangles[j - 2];
				triangles[j + 1] = triangles[j - 1];
				triangles[j + 2] = nextVertex++;
			}
			this.m_meshFilter.mesh.SetTriangles(triangles, 0);
		}
		else
		{
			this.m_meshFilter.mesh.SetTriangles(new int[0], 0);
		}
	}
}
