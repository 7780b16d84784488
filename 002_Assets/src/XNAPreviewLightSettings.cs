using UnityEngine;

[ExecuteInEditMode]
public class XNAPreviewLightSettings : MonoBehaviour
{
	public enum LightIndex
	{
		One,
		Two,
		Three
	}

	public XNAPreviewLightSettings.LightIndex Light;

	private void Start()
	{
		Vector3 vector = new Vector3(this.light.color.r, this.light.color.g, this.light.color.b) * this.light.intensity;
		Vector3 vector2 = -this.transform.forward;
		if (this.Light == XNAPreviewLightSettings.LightIndex.One)
		{
			Shader.SetGlobalVector("gXNAPreview1Colour", vector);
			Shader.SetGlobalVector("gXNAPreview1Direction", vector2);
		}
		else if (this.Light == XNAPreviewLightSettings.LightIndex.Two)
		{
			Shader.SetGlobalVector("gXNAPreview2Colour", vector);
			Shader.SetGlobalVector("gXNAPreview2Direction", vector2);
		}
		else
		{
			Shader.SetGlobalVector("gXNAPreview3Colour", vector);
			Shader.SetGlobalVector("gXNAPreview3Direction", vector2);
		}
	}

	private void Update()
	{
		if (Application.isEditor)
		{
			Vector3 vector = new Vector3(this.light.color.r, this.light.color.g, this.light.color.b) * this.light.intensity;
			Vector3 vector2 = -this.transform.forward;
			if (this.Light == XNAPreviewLightSettings.LightIndex.One)
			{
				Shader.SetGlobalVector("gXNAPreview1Colour", vector);
				Shader.SetGlobalVector("gXNAPreview1Direction", vector2);
			}
			else if (this.Light == XNAPreviewLightSettings.LightIndex.Two)
			{
				Shader.SetGlobalVector("gXNAPreview2Colour", vector);
				Shader.SetGlobalVector("gXNAPreview2Direction", vector2);
			}
			else
			{
				Shader.SetGlobalVector("gXNAPreview3Colour", vector);
				Shader.SetGlobalVector("gXNAPreview3Direction", vector2);
			}
		}
	}
}
