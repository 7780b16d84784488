using UnityEngine;
using GameCodeShared;

// In a scene that holds a cat for each breed (its children, named after their CatID): shows the player's cat in the
// place of the scene's "Cub" and hides the others. GetCat answers null when the scene has no cat of that breed.
public class CatReplacer : MonoBehaviour
{
	private static CatReplacer s_instance;

	public static CatReplacer Get()
	{
		if (s_instance == null) s_instance = (CatReplacer)FindObjectOfType(typeof(CatReplacer));
		return s_instance;
	}

	public void Awake()
	{
		s_instance = this;
	}

	public GameObject GetCat(CatID _breed)
	{
		Transform cat = transform.Find(_breed.ToString());
		if (cat == null)
		{
			return null;
		}
		GameObject cub = GameObject.Find("Cub");
		if (cub != null && cub != cat.gameObject)
		{
			cat.position = cub.transform.position;
			cat.rotation = cub.transform.rotation;
			cub.SetActive(false);
		}
		foreach (Transform other in transform)
		{
			other.gameObject.SetActive(other == cat);
		}
		return cat.gameObject;
	}
}
