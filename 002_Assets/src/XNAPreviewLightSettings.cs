/*
 * Publishes the attached light's colour and direction as global shader vectors for one of three
 * preview light slots. It writes once at Start and, since it runs in edit mode, again every frame
 * in the editor so that light edits show immediately.
 */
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
		// The colour is pre-multiplied by intensity. For example, white at intensity 0.5 gives
		// (0.5, 0.5, 0.5).
		Vector3 colour = new Vector3(this.light.color.r, this.light.color.g, this.light.color.b) * this.light.intensity;
		// The direction points from the scene towards the light, opposite to where the light
		// faces.
		Vector3 direction = -this.transform.forward;
		if (this.Light == XNAPreviewLightSettings.LightIndex.One)
		{
			Shader.SetGlobalVector("gXNAPreview1Colour", colour);
			Shader.SetGlobalVector("gXNAPreview1Direction", direction);
		}
		else if (this.Light == XNAPreviewLightSettings.LightIndex.Two)
		{
			Shader.SetGlobalVector("gXNAPreview2Colour", colour);
			Shader.SetGlobalVector("gXNAPreview2Direction", direction);
		}
		else
		{
			Shader.SetGlobalVector("gXNAPreview3Colour", colour);
			Shader.SetGlobalVector("gXNAPreview3Direction", direction);
		}
	}

	private void Update()
	{
		// Outside the editor the values set at Start are not refreshed.
		if (Application.isEditor)
		{
			Vector3 colour = new Vector3(this.light.color.r, this.light.color.g, this.light.color.b) * this.light.intensity;
			Vector3 direction = -this.transform.forward;
			if (this.Light == XNAPreviewLightSettings.LightIndex.One)
			{
				Shader.SetGlobalVector("gXNAPreview1Colour", colour);
				Shader.SetGlobalVector("gXNAPreview1Direction", direction);
			}
			else if (this.Light == XNAPreviewLightSettings.LightIndex.Two)
			{
				Shader.SetGlobalVector("gXNAPreview2Colour", colour);
				Shader.SetGlobalVector("gXNAPreview2Direction", direction);
			}
			else
			{
				Shader.SetGlobalVector("gXNAPreview3Colour", colour);
				Shader.SetGlobalVector("gXNAPreview3Direction", direction);
			}
		}
	}
}
