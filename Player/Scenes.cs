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

        // The Cub whose head looks about: the bones HeadLookController turns, down to its eyes.
        static GameObject HeadLookCub()
        {
            Cub();
            GameObject cub = GameObject.Find("Cub");
            Transform bone = cub.transform;
            foreach (string name in new[] { "Bip01", "Bip01 Pelvis", "Bip01 Spine", "Bip01 Spine1", "Bip01 Spine2", "Bip01 Spine3", "Bip01 Neck", "Bip01 Neck1", "Bip01 Head" })
            {
                Transform child = new GameObject(name).transform;
                child.SetParent(bone, false);
                bone = child;
            }
            new GameObject("Bip01 L Eyeball").transform.SetParent(bone, false);
            new GameObject("Bip01 R Eyeball").transform.SetParent(bone, false);
            cub.AddComponent<HeadLookController>();
            cub.AddComponent<HeadLookBehaviour>();
            return cub;
        }

        // The gains that fly to the XP bar (coins, the XP star, a gem), which the code copies.
        static void Gains(Vector3 _at)
        {
            foreach (string gain in new[] { "Coins_Bronze", "Coins_Silver", "Coins_Gold", "XP_Star", "Gem_Gain" })
                new GameObject(gain).AddComponent<MeshRenderer>().transform.position = _at;
        }
    }
}
