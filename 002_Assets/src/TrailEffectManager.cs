/*
 * Owns all trails through a lazily created, level-persistent singleton. CreateTrail spawns a
 * TrailEffectInstance configured from cached XML parameters and returns a Trail handle for feeding
 * transforms. Every frame Update ages each instance's slots and destroys instances marked dead
 * once their head has fully faded.
 */
using Resource;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class TrailEffectManager : MonoBehaviour
{
	private struct TrailKey
	{
		public int DrawOrder;

		public string TextureName;

		public TrailEffectManager.TrailParameters.BlendType BlendType;

		public TrailKey(int _drawOrder, string _textureName, TrailEffectManager.TrailParameters.BlendType _blendType)
		{
			this.DrawOrder = _drawOrder;
			this.TextureName = _textureName;
			this.BlendType = _blendType;
		}
	}

	/// <summary>
	/// Handle given to callers. It forwards transforms to its instance.
	/// </summary>
	public class Trail
	{
		internal TrailEffectInstance m_instance;

		/// <summary>
		/// Uses the object's world matrix as the trail point.
		/// </summary>
		public void AddTransform(Transform _transform)
		{
			this.AddTransform(_transform.localToWorldMatrix);
		}

		public void AddTransform(Matrix4x4 _transform)
		{
			this.m_instance.AddTransform(_transform);
		}
	}

	public class TrailParameters
	{
		public enum BlendType
		{
			Additive,
			AlphaBlend,
			NonPreMultiplied,
			Opaque
		}

		public bool CameraAligned
		{
			get;
			set;
		}

		public bool CameraSpace
		{
			get;
			set;
		}

		public float FadeInEnd
		{
			get;
			set;
		}

		public float FadeOutStart
		{
			get;
			set;
		}

		public float FadeOutEnd
		{
			get;
			set;
		}

		public float Thickness
		{
			get;
			set;
		}

		public string TextureName
		{
			get;
			set;
		}

		public TrailEffectManager.TrailParameters.BlendType Blend
		{
			get;
			set;
		}

		public int DrawOrder
		{
			get;
			set;
		}

		public float EndFadeDist
		{
			get;
			set;
		}

		/// <summary>
		/// Defaults apply to any property the XML file does not set, because XmlSerializer builds
		/// the object with this constructor.
		/// </summary>
		public TrailParameters()
		{
			this.CameraAligned = false;
			this.CameraSpace = false;
			this.FadeInEnd = 0f;
			this.FadeOutStart = 0f;
			this.FadeOutEnd = 0f;
			this.Thickness = 0f;
			this.TextureName = "BasicTrail";
			this.Blend = TrailEffectManager.TrailParameters.BlendType.NonPreMultiplied;
			this.DrawOrder = 3800;
		}
	}

	private static TrailEffectManager s_currentManager;

	private List<TrailEffectManager.Trail> m_trails = new List<TrailEffectManager.Trail>();

	private XmlSerializer m_trailSerializer;

	private Dictionary<string, TrailEffectManager.TrailParameters> m_trailParams = new Dictionary<string, TrailEffectManager.TrailParameters>();

	/// <summary>
	/// The first access creates the manager object and keeps it across scene loads.
	/// </summary>
	public static TrailEffectManager Get
	{
		get
		{
			if (TrailEffectManager.s_currentManager == null)
			{
				GameObject gameObject = new GameObject("Trail Effect Manager");
				TrailEffectManager.s_currentManager = gameObject.AddComponent<TrailEffectManager>();
				Object.DontDestroyOnLoad(gameObject);
			}
			return TrailEffectManager.s_currentManager;
		}
	}

	public TrailEffectManager()
	{
		this.m_trailSerializer = new XmlSerializer(typeof(TrailEffectManager.TrailParameters));
		// Loads the "Effects" resource group for as long as the manager exists; OnDestroy unloads
		// it.
		ResourceManager.Get().LoadSeparateGroup("Effects");
	}

	public TrailEffectManager.Trail CreateTrail(string _descName)
	{
		GameObject gameObject = new GameObject("TrailInstance");
		TrailEffectManager.Trail trail = new TrailEffectManager.Trail();
		trail.m_instance = gameObject.AddComponent<TrailEffectInstance>();
		trail.m_instance.Init(this.GetTrailParams(_descName));
		this.m_trails.Add(trail);
		return trail;
	}

	/// <summary>
	/// Only marks the trail dead. RemoveExpiredTrails destroys it later, once its newest point has
	/// aged past FadeOutEnd.
	/// </summary>
	public void DestroyTrail(TrailEffectManager.Trail _trail)
	{
		_trail.m_instance.isAlive = false;
	}

	public void DestroyTrailImmediate(TrailEffectManager.Trail _trail)
	{
		this.m_trails.Remove(_trail);
		Object.Destroy(_trail.m_instance.gameObject);
	}

	public void Update()
	{
		this.IncrementTrailAges();
		this.RemoveExpiredTrails();
	}

	private void IncrementTrailAges()
	{
		for (int i = 0; i < this.m_trails.Count; i++)
		{
			TrailEffectInstance instance = this.m_trails[i].m_instance;
			// Ages every ring slot, including unwritten ones, by the frame time.
			for (int j = 0; j < instance.ages.Length; j++)
			{
				instance.ages[j] += Time.deltaTime;
			}
		}
	}

	private void RemoveExpiredTrails()
	{
		int index = 0;
		while (index < this.m_trails.Count)
		{
			TrailEffectInstance instance = this.m_trails[index].m_instance;
			// Both conditions are required: the owner has released the trail, and even its newest
			// point is past FadeOutEnd and so invisible.
			if (instance.ages[instance.latestTransform] > instance.trailParameters.FadeOutEnd && !instance.isAlive)
			{
				Object.Destroy(instance.gameObject);
				// The index is not advanced after a removal, because the next trail moves into
				// this position.
				this.m_trails.RemoveAt(index);
			}
			else
			{
				index++;
			}
		}
	}

	/// <summary>
	/// Drops all handles. Their instances are no longer aged or removed by this manager.
	/// </summary>
	public void OnLevelWasLoaded()
	{
		this.m_trails.Clear();
	}

	public void OnDestroy()
	{
		ResourceManager.Get().UnloadGroup("Effects");
	}

	private TrailEffectManager.TrailParameters GetTrailParams(string _descName)
	{
		TrailEffectManager.TrailParameters trailParameters;
		if (!this.m_trailParams.TryGetValue(_descName, out trailParameters))
		{
			// Reads "Trails/<name>.xml", which TitleContainer maps to the Resources path
			// "Trails/<name>". Each parsed result is cached by name for later calls.
			using (Stream stream = TitleContainer.OpenStream("Trails/" + _descName + ".xml"))
			{
				trailParameters = (this.m_trailSerializer.Deserialize(stream) as TrailEffectManager.TrailParameters);
			}
			this.m_trailParams[_descName] = trailParameters;
		}
		return trailParameters;
	}
}
