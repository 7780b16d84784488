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
                Gains(Vector3.zero);   // the tutorial's rewards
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

        // The Cub whose head looks about, and what the pet scene's Cub had more: the scripts that hold items, and its fur's dirt.
        static void PetCub()
        {
            GameObject cub = HeadLookCub();
            cub.AddComponent<ItemAttacher>();
            cub.AddComponent<ItemAnimatingComponent>();
            cub.AddComponent<FurDirtComponent>();
            SceneCommonScript.cub = cub;   // whose fur shows the dirt
        }
    }
}
