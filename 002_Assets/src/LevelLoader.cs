using UnityEngine;

// Loads a level on the player's next frame; IsLoading stays true until the level has been built.
public class LevelLoader : MonoBehaviour
{
	private static LevelLoader s_instance;

	public bool IsLoading { get; private set; }

	public static LevelLoader Get()
	{
		if (s_instance == null)
		{
			GameObject loaderObject = new GameObject("LevelLoader");
			DontDestroyOnLoad(loaderObject);
			s_instance = loaderObject.AddComponent<LevelLoader>();
		}
		return s_instance;
	}

	public static void LoadLevel(string _levelName)
	{
		LevelLoader loader = Get();
		loader.IsLoading = true;
		Application.LoadLevel(_levelName);
	}

	private void OnLevelWasLoaded(int _level)
	{
		IsLoading = false;
	}
}
