// The stand-in for the MainInteraction scene (the pet's home): the objects it held and the values the editor set on them.
using UnityEngine;

namespace Player
{
    public static partial class Scenes
    {
        static void RegisterPet()
        {
            PlayerLoop.RegisterLevel("MainInteraction", () =>
            {
                MainCamera();
                GameObject.Find("Camera").AddComponent<CameraAngleSwitcher>();
                new GameObject("CameraDefault").AddComponent<Camera>().enabled = false;
                GameObject petCare = new GameObject("CameraPetCare");
                petCare.AddComponent<Camera>().enabled = false;
                petCare.transform.position = new Vector3(0f, 1.5f, -3f);
                PetCub();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                new GameObject("Sleep_Z");
                new GameObject("Sleep_Zs").AddComponent<MeshRenderer>();
                foreach (string particles in new[] { "ParticlesEat", "ParticlesDrink", "ParticlesStrokeSuccessFirework", "ParticlesStrokeSuccessRings", "ParticlesFingerSparkle" })
                {
                    new GameObject(particles).AddComponent<ParticleEmitter>().emit = false;
                }
                StrokeAndClean(new GameObject("Script_StrokeAndClean").AddComponent<StrokeAndCleanScript>(), petCare.camera);
                new GameObject("Script").AddComponent<MainInteractionScript>();
                new GameObject("FireWorks").AddComponent<FireWorksHelper>();
                foreach (string gain in new[] { "Coins_Bronze", "Coins_Silver", "Coins_Gold", "XP_Star", "Gem_Gain" })
                    new GameObject(gain).AddComponent<MeshRenderer>();   // the gains that fly to the XP bar (the tutorial's rewards)
            });
        }

        // What the editor set on the stroking script: one place on the cat's back to stroke (an area in the middle of the
        // screen, in the touch system's units: screen heights from the centre), the same place for each sponge, and plain effects.
        static void StrokeAndClean(StrokeAndCleanScript _script, Camera _petCare)
        {
            GameObject back = new GameObject("StrokingBack");
            back.transform.parent = GameObject.Find("Cub").transform;
            StrokingArea area = back.AddComponent<StrokingArea>();
            area.minimumTouchTime = 0.1f;
            area.minimumLength = 0.05f;
            area.screenPositions = new System.Collections.Generic.List<Circle> { new Circle(Vector2.zero, 0.4f) };
            StrokingAreaData stroke = new StrokingAreaData { shape = area, reactions = new[] { "Stroke Happy" }, celebrations = new[] { "Stroke Happy" }, scorePerDistance = 1f, scoreCompleteThreshold = 2f };
            _script.strokingPositions = new[] { new StrokingPositionData { name = "Back", mainSequence = "Stroke Idle", strokes = new[] { stroke }, cameraAngle = _petCare } };
            _script.firstPositionStroking = "Back";
            _script.effectsStroking = new StrokingEffectsSpec { soundName = "Stroke" };
            _script.firstPositionSpongeBasic = _script.firstPositionSpongePaw = _script.firstPositionSpongeDucky = "Back";
            _script.firstPositionSpongeStar = _script.firstPositionSpongeAmmonite = _script.firstPositionSpongeNatural = "Back";
            _script.effectsSpongeBasic = _script.effectsSpongePaw = _script.effectsSpongeDucky = new StrokingEffectsSpec { soundName = "Sponge" };
            _script.effectsSpongeStar = _script.effectsSpongeAmmonite = _script.effectsSpongeNatural = _script.effectsSpongeBasic;
        }

        // The shared Cub, and what the pet scene's Cub had more: its head and eyes, the scripts that turn them and hold
        // items, and its fur's dirt.
        static void PetCub()
        {
            Cub();
            GameObject cub = GameObject.Find("Cub");
            Transform bone = cub.transform;
            foreach (string name in new[] { "Bip01", "Bip01 Pelvis", "Bip01 Spine", "Bip01 Spine1", "Bip01 Spine2", "Bip01 Spine3", "Bip01 Neck", "Bip01 Neck1", "Bip01 Head" })
            {
                GameObject child = new GameObject(name);
                child.transform.parent = bone;
                bone = child.transform;
            }
            new GameObject("Bip01 L Eyeball").transform.parent = bone;
            new GameObject("Bip01 R Eyeball").transform.parent = bone;
            cub.AddComponent<HeadLookController>();
            cub.AddComponent<HeadLookBehaviour>();
            cub.AddComponent<ItemAttacher>();
            cub.AddComponent<ItemAnimatingComponent>();
            cub.AddComponent<FurDirtComponent>();
            SceneCommonScript.cub = cub;   // whose fur shows the dirt
        }
    }
}
