using UnityEngine;

// Sits on the scene's main light; the rope shadows are cast along that light's direction.
public class GlobalLightSettings : MonoBehaviour
{
    public static GlobalLightSettings Instance = null;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
