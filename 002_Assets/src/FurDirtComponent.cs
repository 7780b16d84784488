using UnityEngine;

// On the cat: shows how dirty its fur is through the fur shader's dirt values.
public class FurDirtComponent : MonoBehaviour
{
	private float m_dirtBrightness = 1f;
	private float m_overallDirtiness;

	public float DirtBrightness
	{
		get { return m_dirtBrightness; }
		set { m_dirtBrightness = value; Apply("_DirtBrightness", value); }
	}

	public float OverallDirtiness
	{
		get { return m_overallDirtiness; }
		set { m_overallDirtiness = value; Apply("_OverallDirtiness", value); }
	}

	private void Apply(string _property, float _value)
	{
		foreach (Renderer r in GetComponentsInChildren<Renderer>())
		{
			r.material.SetFloat(_property, _value);
		}
	}
}
