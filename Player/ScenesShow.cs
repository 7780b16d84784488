// The show levels of the scene table: the tricks game, the stage and its editor, the photo of the cat, and the
// skipping game (its script only: the rope game is in no file of the first commit).
using StageGame;
using UnityEngine;

namespace Player
{
    public static partial class Scenes
    {
        static void RegisterShow()
        {
            PlayerLoop.RegisterLevel("TricksGame", () =>
            {
                MainCamera();
                Cub();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                CoinConfig(); // the coin drop that free play starts once the tricks have earned enough
                for (int i = 0; i < 4; ++i)
                {
                    new GameObject("GestureParticleTrail" + i).AddComponent<ParticleEmitter>();
                }
                StageSet();
                new GameObject("GameScript").AddComponent<TricksGame>();
            });
            PlayerLoop.RegisterLevel("StageGame", () =>
            {
                MainCamera();
                GameObject.Find("Camera").AddComponent<AudioSource>(); // the editor's placing sounds play on it
                Cub();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                new GameObject("StageCamera").transform.position = new Vector3(0f, 1f, -5f);
                GameObject editorCamera = new GameObject("EditorCamera");
                editorCamera.transform.position = new Vector3(0f, 4f, -4f);
                editorCamera.transform.rotation = Quaternion.Euler(40f, 0f, 0f);
                new GameObject("PropMoveAudioSource").AddComponent<AudioSource>();
                StageSet();
                new GameObject("GameScript").AddComponent("StageEditorGameScript"); // internal to the game
            });
            PlayerLoop.RegisterLevel("PhotoCat", () =>
            {
                MainCamera();
                Cub();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                StageSet();
                new GameObject("GameScript").AddComponent("StageGameScript"); // the stage the photo shows
                new GameObject("Script").AddComponent<PhotoCatScript>().m_poses =
                    new[] { "PhotoMode_Sitting_Ready", "PhotoMode_Standing_Ready", "PhotoMode_Lying_Ready" };
            });
            // The rope, cat and challenge logic of the skipping game is in no file of the first commit: its level holds
            // only its (empty) root script.
            PlayerLoop.RegisterLevel("SkippingGame", () =>
            {
                MainCamera();
                Cub();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                new GameObject("Script").AddComponent<SkippingGameScript>();
            });
        }

        // The stage's grooves (the background, the foreground and three prop grooves along the floor), which
        // register themselves in Awake, and the two vendors' wagons beside it.
        static void StageSet()
        {
            Groove("Background", StageItem.StageItemSize.Background, new Vector3(0f, 0f, 6f), new Vector3(0f, 0f, 6f));
            Groove("Groove_Back", StageItem.StageItemSize.Large, new Vector3(-3f, 0f, 3f), new Vector3(3f, 0f, 3f));
            Groove("Groove_Middle", StageItem.StageItemSize.Medium, new Vector3(-3f, 0f, 1.5f), new Vector3(3f, 0f, 1.5f));
            Groove("Groove_Front", StageItem.StageItemSize.Small, new Vector3(-3f, 0f, 0f), new Vector3(3f, 0f, 0f));
            Groove("Foreground", StageItem.StageItemSize.Foreground, new Vector3(0f, 0f, -1f), new Vector3(0f, 0f, -1f));
            new GameObject("Env_Stage_TheatreWagon").AddComponent<MeshRenderer>();
            new GameObject("Env_Stage_Market").AddComponent<MeshRenderer>();
        }

        // A groove as the editor set it: made inactive so that its values are in place before its Awake.
        static void Groove(string _name, StageItem.StageItemSize _size, Vector3 _start, Vector3 _end)
        {
            GameObject groove = new GameObject(_name);
            groove.SetActive(false);
            StageGrooveScript script = groove.AddComponent<StageGrooveScript>();
            script.m_maxItemSize = _size;
            script.m_startPos = _start;
            script.m_endPos = _end;
            groove.SetActive(true);
        }
    }
}
