using Rendering;
using System;
using UnityEngine;

public class TrailEffectInstance : MonoBehaviour
{
	private const int MAX_TRANSFORMS = 100;

	private Vector3[] m_vertices = new Vector3[200];

	private Vector2[] m_uv = new Vector2[200];

	private MeshFilter m_meshFilter;

	private MeshRenderer m_meshRenderer;

	private Matrix4x4[] m_transforms;

	private Vector3[] m_positions;

	private float[] m_fadeInAlphas;

	private float[] m_ages = new float[100];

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
		this.m_transforms = new Matrix4x4[100];
		this.m_fadeInAlphas = new float[100];
		this.latestTransform = 0;
		this.m_ages[0] = 2.14748365E+09f;
		this.m_ages[99] = 2.14748365E+09f;
		string text = null;
		switch (this.trailParameters.Blend)
		{
		case TrailEffectManager.TrailParameters.BlendType.Additive:
			text = "Frontier/TrailEffectAdditive";
			break;
		case TrailEffectManager.TrailParameters.BlendType.AlphaBlend:
		case TrailEffectManager.TrailParameters.BlendType.NonPreMultiplied:
			text = "Frontier/TrailEffectAlpha";
			break;
		case TrailEffectManager.TrailParameters.BlendType.Opaque:
			text = "Frontier/TrailEffectOpaque";
			break;
		}
		Material material = new Material(Shader.Find(text));
		Texture2D mainTexture = ResTexture2D.Get(this.trailParameters.TextureName);
		material.mainTexture = mainTexture;
		material.renderQueue = this.trailParameters.DrawOrder;
		this.m_meshRenderer.material = material;
		this.isAlive = true;
	}

	public void AddTransform(Matrix4x4 _transform)
	{
		Matrix4x4 matrix4x = _transform;
		if (this.trailParameters.CameraSpace)
		{
			matrix4x = Camera.main.worldToCameraMatrix * matrix4x;
		}
		if (((Vector3)matrix4x.GetColumn(3) - (Vector3)this.m_transforms[this.latestTransform].GetColumn(3)).sqrMagnitude > 0.001f)
		{
			this.latestTransform = (this.latestTransform + 1) % 100;
		}
		this.m_transforms[this.latestTransform] = matrix4x;
		if (!this.trailParameters.CameraAligned)
		{
			this.CalcObjectAlignedPoints(this.latestTransform);
		}
		this.m_ages[this.latestTransform] = 0f;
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
			float num;
			if (this.m_new && this.latestTransform == 1)
			{
				num = 0f;
			}
			else
			{
				int num2 = (this.latestTransform != 0) ? (this.latestTransform - 1) : 99;
				num = Vector3.Distance(matrix4x.GetColumn(3), this.m_transforms[num2].GetColumn(3));
			}
			this.m_totalDistance += num;
			this.m_fadeInAlphas[this.latestTransform] = Mathf.Min(1f, this.m_totalDistance / this.trailParameters.EndFadeDist);
		}
		else
		{
			this.m_fadeInAlphas[this.latestTransform] = 1f;
		}
	}

	private void CalcObjectAlignedPoints(int _transformIndex)
	{
		Matrix4x4 matrix4x = this.m_transforms[_transformIndex];
		int num = _transformIndex - 1;
		num = ((num < 0) ? 99 : num);
		Vector3 column = matrix4x.GetColumn(3);
		Vector3 column2 = this.m_transforms[num].GetColumn(3);
		Vector3 normalized = (column - column2).normalized;
		Vector3 column3 = matrix4x.GetColumn(1);
		Vector3 vector = Vector3.Cross(normalized, column3);
		this.m_positions[_transformIndex * 2] = (Vector3)matrix4x.GetColumn(3) + vector * this.trailParameters.Thickness;
		this.m_positions[_transformIndex * 2 + 1] = (Vector3)matrix4x.GetColumn(3) - vector * this.trailParameters.Thickness;
	}

	internal float GetAlpha(int _transformIdx)
	{
		float num = 0f;
		float num2 = this.m_ages[_transformIdx];
		if (num2 < this.trailParameters.FadeInEnd)
		{
			num = Mathf.SmoothStep(0f, this.trailParameters.FadeInEnd, num2);
		}
		else
		{
			num = Mathf.Clamp((num2 - this.trailParameters.FadeOutEnd) / (this.trailParameters.FadeOutStart - this.trailParameters.FadeOutEnd), 0f, 1f);
		}
		return num * this.m_fadeInAlphas[_transformIdx];
	}

	public void LateUpdate()
	{
		if (this.trailParameters == null || Camera.main == null)
		{
			return;
		}
		int num = 0;
		int num2 = 0;
		int num3 = (this.latestTransform - 1 < 0) ? 99 : (this.latestTransform - 1);
		Vector3 vector = this.m_transforms[num3].GetColumn(3);
		if (this.trailParameters.CameraSpace)
		{
			vector = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(vector);
		}
		Vector3 vector2 = Vector3.up;
		float num4 = 0f;
		for (int i = this.latestTransform; i != (this.latestTransform + 1) % 100; i = ((i - 1 >= 0) ? (i - 1) : 99))
		{
			if (this.m_ages[i] > this.trailParameters.FadeOutEnd)
			{
				break;
			}
			int num5 = (i != 0) ? (i - 1) : 99;
			bool flag = i == (this.latestTransform + 2) % 100 || this.m_ages[num5] > this.trailParameters.FadeOutEnd;
			bool flag2 = i == this.latestTransform;
			float num6 = this.GetAlpha(i);
			Vector3 vector8 = this.m_transforms[i].GetColumn(3);
			if (this.trailParameters.CameraSpace)
			{
				vector8 = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(vector8);
			}
			if (this.trailParameters.EndFadeDist > 0f)
			{
				num4 += Vector3.Distance(vector8, vector);
				num6 *= Mathf.Min(1f, num4 / this.trailParameters.EndFadeDist);
			}
			Vector3 vector3;
			Vector3 vector4;
			Vector3 vector5 = vector8;
			if (this.trailParameters.CameraAligned)
			{
				Matrix4x4 matrix4x4 = this.m_transforms[i];
				if (this.trailParameters.CameraSpace)
				{
					matrix4x4 = Camera.main.cameraToWorldMatrix * matrix4x4;
				}
				vector5 = matrix4x4.GetColumn(3);
				Vector3 position = Camera.main.transform.position;
				Vector3 normalized = (position - vector5).normalized;
				Vector3 vector6;
				if (flag || flag2)
				{
					vector6 = (vector5 - vector).normalized;
				}
				else
				{
					Matrix4x4 matrix4x2 = this.m_transforms[num5];
					if (this.trailParameters.CameraSpace)
					{
						matrix4x2 = Camera.main.cameraToWorldMatrix * matrix4x2;
					}
					Vector3 column = matrix4x2.GetColumn(3);
					vector6 = (column - vector).normalized;
				}
				float num7 = Vector3.Dot(vector6, normalized);
				if (Math.Abs(num7) < 0.99f)
				{
					Vector3 vector7 = vector6 - normalized * num7;
					Vector3 normalized2 = Vector3.Cross(vector7, normalized).normalized;
					vector2 = ((Vector3.Dot(normalized2, vector2) < 0f) ? (-normalized2) : normalized2);
				}
				vector3 = vector5 + vector2 * this.trailParameters.Thickness;
				vector4 = vector5 - vector2 * this.trailParameters.Thickness;
			}
			else
			{
				vector3 = this.m_positions[i * 2];
				vector4 = this.m_positions[i * 2 + 1];
				if (this.trailParameters.CameraSpace)
				{
					vector3 = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(vector3);
					vector4 = Camera.main.cameraToWorldMatrix.MultiplyPoint3x4(vector4);
				}
			}
			this.m_vertices[num] = vector3;
			this.m_uv[num] = new Vector2(0f, 1f - num6);
			num++;
			this.m_vertices[num] = vector4;
			this.m_uv[num] = new Vector2(1f, 1f - num6);
			num++;
			num2++;
			if (i != this.latestTransform)
			{
				Debug.DrawLine(vector, vector5, Color.red);
			}
			vector = vector5;
		}
		this.m_meshFilter.mesh.vertices = this.m_vertices;
		this.m_meshFilter.mesh.uv = this.m_uv;
		if (num2 > 1)
		{
			int num8 = (num2 - 1) * 6;
			int[] array = new int[num8];
			array[0] = 0;
			array[1] = 1;
			array[2] = 2;
			int num9 = 3;
			for (int j = 3; j < num8; j += 3)
			{
				array[j] = array[j - 2];
				array[j + 1] = array[j - 1];
				array[j + 2] = num9++;
			}
			this.m_meshFilter.mesh.SetTriangles(array, 0);
		}
		else
		{
			this.m_meshFilter.mesh.SetTriangles(new int[0], 0);
		}
	}
}
