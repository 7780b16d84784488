/*
 * Puts animation onto whichever camera is currently Camera.main by making that camera's GameObject
 * the proxy of the base animating component. Start sets the "_Camera" suffix and the proxy, and
 * finds the two dummy objects by name. Update moves the proxy to a new main camera.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class CameraAnimatingComponent : ProxyAnimatingComponent
{
    public Camera m_mainCam;
	
	//======================================================
	//overriden
	public override void Start()
	{
		base.Start();
        m_animSuffix = "_Camera";
        m_mainCam = Camera.main;
        Proxy = m_mainCam ? m_mainCam.gameObject : null;
        GameObject dummy0 = GameObject.Find("CameraAnimationDummy0");
        GameObject dummy1 = GameObject.Find("CameraAnimationDummy1");
        SetAnimationDummies(dummy0, dummy1);
	}
	
    //======================================================
    //protected
    protected void Update()
    {
        // A null Camera.main is ignored, so the last known camera stays the proxy.
        if (Camera.main != m_mainCam && Camera.main != null)
        {
            m_mainCam = Camera.main;
            Proxy = m_mainCam ? m_mainCam.gameObject : null;
        }
    }

	#region Serialization
	public override void Unity_Serialize()
	{
		SerializedStateWriter.Instance.WriteUnityEngineObject(m_mainCam);
	}
	
	public override void Unity_Deserialize()
	{
		m_mainCam = SerializedStateReader.Instance.ReadUnityEngineObject() as Camera;
	}
	
	public override void Unity_RemapPPtrs()
	{
		// A null reference is skipped rather than looked up in the remapper.
		if(m_mainCam != null)
			m_mainCam = PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(m_mainCam) as Camera;
	}
	#endregion
}
