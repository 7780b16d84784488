using UnityEngine;
using FrontEnd;
using MediaUtils;

// The photo screen's scene script (on "Script"): whether the touch controls move the camera or the cub, and the
// PhotoGrab that PhotoCat asks for on the camera while it takes a picture.
public class PhotoCatScript : MonoBehaviour
{
	private bool m_controllingCamera = true;
	private PhotoGrab m_photoGrab = null;

	public bool IsControllingCamera()
	{
		return m_controllingCamera;
	}

	void Update()
	{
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
