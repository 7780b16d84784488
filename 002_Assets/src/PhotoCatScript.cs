using UnityEngine;
using FrontEnd;
using MediaUtils;

// The photo screen's scene script (on "Script"): whether the touch controls move the camera or the cub, and the
// PhotoGrab that PhotoCat asks for on the camera while it takes a picture. It answers the screen's buttons: the next
// of the cub's poses (the scene's list), the control swap, the scene button (the stage shown or hidden) and the
// menu's reset of the view.
public class PhotoCatScript : MonoBehaviour
{
	public string[] m_poses = new string[0];

	private bool m_controllingCamera = true;
	private PhotoGrab m_photoGrab = null;
	private int m_pose = 0;
	private AnimationQueue m_cubAnimQueue = null;
	private Vector3 m_cameraPosition;
	private Quaternion m_cameraRotation;
	private Vector3 m_cubPosition;
	private Quaternion m_cubRotation;

	void Awake()
	{
		GUI.PhotoCatScreen.SetOnSwapControlCallback((_sender, _args) => m_controllingCamera = !m_controllingCamera);
		GUI.PhotoCatScreen.SetToggleVisibilityCallback((_sender, _args) => StageGame.Stage.Get().IsVisible = !StageGame.Stage.Get().IsVisible);
	}

	void Start()
	{
		GameObject cub = GameObject.Find("Cub");
		m_cubAnimQueue = cub.GetComponent<AnimationQueue>();
		m_cubPosition = cub.transform.position;
		m_cubRotation = cub.transform.rotation;
		m_cameraPosition = Camera.main.transform.position;
		m_cameraRotation = Camera.main.transform.rotation;
	}

	public bool IsControllingCamera()
	{
		return m_controllingCamera;
	}

	void Update()
	{
		if (PhotoCat.CycleAnimUp)
		{
			PhotoCat.CycleAnimUp = false;
			if (m_poses.Length > 0)
			{
				m_pose = (m_pose + 1) % m_poses.Length;
				m_cubAnimQueue.PlayAnimNow(m_poses[m_pose], 0.3f, true);
			}
		}

		if (PhotoCat.ResetPosition)
		{
			PhotoCat.ResetPosition = false;
			m_cubAnimQueue.transform.position = m_cubPosition;
			m_cubAnimQueue.transform.rotation = m_cubRotation;
			Camera.main.transform.position = m_cameraPosition;
			Camera.main.transform.rotation = m_cameraRotation;
		}

		if (PhotoCat.CreatePhotoGrabObject)
		{
			PhotoCat.CreatePhotoGrabObject = false;
			if (m_photoGrab == null && Camera.main != null)
				m_photoGrab = Camera.main.gameObject.AddComponent<PhotoGrab>();
		}

		if (PhotoCat.DestroyPhotoGrabObject)
		{
			PhotoCat.DestroyPhotoGrabObject = false;
			if (m_photoGrab != null)
				Destroy(m_photoGrab);
			m_photoGrab = null;
		}
	}
}
