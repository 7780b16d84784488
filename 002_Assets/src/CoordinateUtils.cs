/*
 * Converts positions between touch pixels, a normalised screen space and world space, using the
 * main camera or, in one overload, a given camera. Normalised space is centred on the screen with
 * y up, and both of its axes are measured in fractions of the screen height. Failures return
 * vectors built from c_badScreenPos instead of throwing.
 */
using UnityEngine;

public class CoordinateUtils
{
	public CoordinateUtils()
	{
	}

    /// <summary>
    /// Sentinel coordinate: world results use it directly, and screen results use it minus one,
    /// which is -11.
    /// </summary>
    public const float c_badScreenPos = -10.0f;

    public static Vector3 TouchSpaceToWorldSpace( Vector2 _posTS, float _distFromCamera )
    {
		return NormalisedScreenSpaceToWorldSpace(TouchSpaceToNormalisedScreenSpace(_posTS), _distFromCamera);
    }

    public static Vector2 WorldSpaceToTouchSpace(Vector3 _posWS, out float o_lengthMultiplier)
    {
		Vector2 posNSS = WorldSpaceToNormalisedScreenSpace(_posWS, out o_lengthMultiplier);
        // Turns normalised units per world unit into pixels per world unit, so 0.0866 with a
        // 1080-pixel height gives about 93.5.
        o_lengthMultiplier *= Screen.height;
		return NormalisedScreenSpaceToTouchSpace( posNSS );
    }

    public static Vector3 NormalisedScreenSpaceToWorldSpace(Vector2 _posNSS, float _distFromCamera)
    {
		float halfFOVTan = GetHalfFOVTan();
		// Visible height at this depth: with a 60 degree field of view and distance 10,
		// 2*10*tan(30°) is about 11.55, so normalised (0.25, 0) lands about 2.9 units right of
		// centre.
		float height = 2.0f * _distFromCamera * halfFOVTan;

		if(height < 0.001f)
			return new Vector3(c_badScreenPos, c_badScreenPos, c_badScreenPos);

		return Camera.main.transform.position
			+ Camera.main.transform.forward * _distFromCamera
			+ Camera.main.transform.up		* (_posNSS.y * height)
			+ Camera.main.transform.right	* (_posNSS.x * height);
    }

    public static Vector2 WorldSpaceToNormalisedScreenSpace(Vector3 _posWS, out float o_lengthMultiplier)
    {		
		Vector3 posVS = Camera.main.transform.InverseTransformPoint(_posWS);
		
		// Points on or behind the camera plane cannot project, so they get multiplier 0.
		if(posVS.z > 0.001f)
		{
			// This is the inverse of the visible height 2*z*tan(fov/2); z=10 with a 60 degree
			// field of view gives about 0.0866.
			o_lengthMultiplier = 0.5f / (posVS.z * GetHalfFOVTan());
			
			return new Vector2( posVS.x * o_lengthMultiplier, posVS.y * o_lengthMultiplier);
		}
		
		o_lengthMultiplier = 0.0f;
		return new Vector2(c_badScreenPos - 1.0f, c_badScreenPos - 1.0f);

    }

	public static Vector2 WorldSpaceToNormalisedScreenSpace(Vector3 _posWS, out float o_lengthMultiplier, Camera camera)
    {		
		Vector3 posVS = camera.transform.InverseTransformPoint(_posWS);
		
		if(posVS.z > 0.001f)
		{
			o_lengthMultiplier = 0.5f / (posVS.z * GetHalfFOVTan(camera));
			
			return new Vector2( posVS.x * o_lengthMultiplier, posVS.y * o_lengthMultiplier);
		}
		
		o_lengthMultiplier = 0.0f;
		return new Vector2(c_badScreenPos - 1.0f, c_badScreenPos - 1.0f);

	}

    public static Vector2 TouchSpaceToNormalisedScreenSpace(Vector2 _posTS)
    {
		// For example, touch (1440, 270) on a 1920x1080 screen with aspect 1.778 gives (0.444,
		// 0.25), because touch y grows downward.
		float x = (_posTS.x / (float)Screen.width) - 0.5f;
		x *= Camera.main.aspect;
		float y = 0.5f - (_posTS.y / (float)Screen.height);
		return new Vector2(x, y);
    }

    public static Vector2 NormalisedScreenSpaceToTouchSpace(Vector2 _posNSS)
    {
		float x = (_posNSS.x / Camera.main.aspect + 0.5f) * Screen.width;
		float y = (0.5f - _posNSS.y) * Screen.height;
		return new Vector2(x, y);
    }

	private static float GetHalfFOVTan()
	{
		return Mathf.Tan(Camera.main.fieldOfView * 0.5f * Mathf.PI / 180.0f);
	}

	private static float GetHalfFOVTan(Camera camera)
	{
		return Mathf.Tan(camera.fieldOfView * 0.5f * Mathf.PI / 180.0f);
	}
}
