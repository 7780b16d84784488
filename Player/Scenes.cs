// The stand-in for the Unity scenes, which are not written: for each level, the objects that its scene held
// (the scripts at its root and the named objects that the code finds), built when the level loads.
using UnityEngine;

namespace Player
{
    public static partial class Scenes
    {
        public static void Register()
        {
            PlayerLoop.RegisterLevel("BootScene", () =>
            {
                MainCamera();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
            });
            PlayerLoop.RegisterLevel("StartScreen", () =>
            {
                MainCamera();
                Cub();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                new GameObject("StartScreen").AddComponent<StartScreenScript>();
            });
            RegisterPet();
            RegisterMap();
            RegisterShow();
            RegisterMiniGames();
        }

        static void MainCamera()
        {
            GameObject camera = new GameObject("Camera");
            camera.tag = "MainCamera";
            // The gains that fly to the XP bar fly in this camera and count once within Lerp(1, 5, orthographicSize / 40) of
            // it (FlyToScreenLocation): its size gives them the whole reach.
            camera.AddComponent<Camera>().orthographicSize = 40f;
            camera.transform.position = new Vector3(0f, 1f, -5f);
        }

        // The pet: its model's animation and the scripts that play and place it.
        static void Cub()
        {
            GameObject cub = new GameObject("Cub");
            cub.tag = "TheCat";
            cub.AddComponent<Animation>();
            cub.AddComponent<AnimationQueue>();
            cub.AddComponent<CubUtils>();
        }
    }
}
