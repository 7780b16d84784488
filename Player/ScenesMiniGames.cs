// The scenes of the mini-games (agility, ball and flying disc, batting): the objects each held and the code finds.
using System.Collections.Generic;
using UnityEngine;

namespace Player
{
    public static partial class Scenes
    {
        static void RegisterMiniGames()
        {
            PlayerLoop.RegisterLevel("AgilityGame", () =>
            {
                MainCamera();
                GameObject cub = HeadLookCub();
                CourseClips(cub);
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                // The course's coins: the three that AgilityGameScript lays out on the next obstacle, living until the
                // cat gets there (three plain strides and the obstacle on).
                foreach (CoinConfigInfo info in CoinConfig().coinConfigs)
                {
                    info.m_minCoinCount = info.m_maxCoinCount = 3;
                    info.m_coinLife = 8f;
                }
                new GameObject("SplashParticles").AddComponent<ParticleEmitter>();
                new GameObject("BonusCoinObjParticles").AddComponent<ParticleEmitter>();
                new GameObject("Bonus_CoinDrop");
                new GameObject("Script").AddComponent<AgilityGameScript>();
            });
            PlayerLoop.RegisterLevel("ThrowingGame", () =>
            {
                MainCamera();
                GameObject cub = HeadLookCub();
                cub.AddComponent<ItemAttacher>();
                foreach (string clip in new string[] { "Throwing_Ready", "Throwing_Run", "Throwing_IdleYawn", "Throwing_Celebration", "Throwing_Failure", "Throwing_JumpCatchLow", "Throwing_JumpCatchMid", "Throwing_JumpCatchHigh" })
                    cub.GetComponent<Animation>().AddClip(new AnimationClip(), clip);
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                CoinConfig();
                new GameObject("ThrownObjParticles").AddComponent<ParticleEmitter>();
                foreach (string name in new string[] { "Bonus_CoinDrop_FlyingDisc", "Bonus_CoinDrop_Ball" })
                {
                    GameObject bubble = new GameObject("CoinDrop_Bubble");
                    bubble.transform.SetParent(new GameObject(name).transform, false);
                    GameObject mesh = new GameObject("CoinDrop_Bubble");
                    mesh.transform.SetParent(bubble.transform, false);
                    mesh.AddComponent<MeshRenderer>();
                }
                new GameObject("ScriptObject").AddComponent<BallGameScript>();
            });
            PlayerLoop.RegisterLevel("BattingGame", () =>
            {
                MainCamera();
                Transform camera = GameObject.Find("Camera").transform;   // behind the player, facing the pet and the launchers
                camera.position = new Vector3(0f, 50f, 0f);
                camera.rotation = Quaternion.Euler(0f, 180f, 0f);
                HeadLookCub();
                new GameObject("SceneCommon").AddComponent<SceneCommonScript>();
                CoinConfig();
                foreach (string name in new string[] { "LargeBall_Melon", "LargeBall_Snowball", "Bonus_Time", "Bonus_CoinDrop" })
                {
                    GameObject ball = new GameObject(name);
                    ball.tag = "BattingBall";
                    GameObject mesh = new GameObject("Mesh");
                    mesh.transform.SetParent(ball.transform, false);
                    mesh.AddComponent<MeshRenderer>();
                    // The ball's model: a round of the radius that BattingBall reckons its screen size from, its points on the
                    // axes and the diagonals.
                    List<Vector3> round = new List<Vector3>();
                    for (int i = 0; i < 27; ++i)
                        if (i != 13)
                            round.Add(new Vector3(i % 3 - 1, i / 3 % 3 - 1, i / 9 - 1).normalized * BattingBall.BallProperties.c_ballRadius);
                    mesh.AddComponent<MeshFilter>().mesh.vertices = round.ToArray();
                }
                new GameObject("Bonus_Particles").AddComponent<ParticleEmitter>();
                new GameObject("ScriptObject").AddComponent<BattingGame>();
            });
        }

        // The cat's course clips move its hip bone ("Bip01") as the rig's animations did: forward over the clip by the
        // stride of 100 a move that AgileCat's speed is reckoned from, up to the Cub, which AgileCat sets where the motion
        // ends (the segment after the one it is played on); the hip at a run's height, arcing up in a jump, low in a
        // crawl: the heights at which AgilityGameScript puts the bonus coin drop for each obstacle (45 on the flat, 70
        // over the low fence, 90 over the high one, 30 through the tunnel).
        static void CourseClips(GameObject _cub)
        {
            AgilityGame.MotionDef.EnsureDefns();
            for (int i = 0; i < AgilityGame.MotionDef.GetNumDefs(); ++i)
            {
                AgilityGame.MotionDef def = AgilityGame.MotionDef.GetDef(i);
                if (def == null)
                    continue;
                float height = def.m_type == AgilityGame.MotionType.Crawl ? 30f : 45f;
                float peak = def.m_type == AgilityGame.MotionType.HighJump ? 90f : def.m_type <= AgilityGame.MotionType.Jump3 ? 70f : height;
                foreach (AgilityGame.PairedAnimInfo anims in def.m_pairedAnims)
                {
                    AnimationClip clip = new AnimationClip();
                    clip.SetCurve("Bip01", typeof(Transform), "localPosition.z", AnimationCurve.Linear(0f, -100f * def.m_moves, clip.length, 0f));
                    clip.SetCurve("Bip01", typeof(Transform), "localPosition.y", new AnimationCurve(new Keyframe(0f, height), new Keyframe(clip.length * 0.5f, peak), new Keyframe(clip.length, height)));
                    _cub.GetComponent<Animation>().AddClip(clip, anims.m_startAnim);
                }
            }
        }

        // The coin drops' settings that the editor set, from the lowest level up (a sprayed coin follows the one before
        // it after min..max SpraySpeed seconds), the coins they copy (out of the camera's view, under the ground), and the
        // gains that fly to the XP bar.
        static GameCoinConfig CoinConfig()
        {
            foreach (string coin in new string[] { "Coin_Bronze", "Coin_Silver", "Coin_Gold" })
            {
                GameObject prototype = new GameObject(coin);
                prototype.transform.position = new Vector3(0f, -1000f, 0f);
                prototype.AddComponent<MeshRenderer>();
                prototype.AddComponent<GameCodeShared.CoinEffectComponent>();
            }
            Gains(Vector3.zero);
            GameCoinConfig config = new GameObject("CoinConfig").AddComponent<GameCoinConfig>();
            config.coinConfigs = new List<CoinConfigInfo>
            {
                new CoinConfigInfo { m_level = 5, m_minCoinCount = 3, m_maxCoinCount = 6, m_minSequence = 3, m_maxSequence = 6, m_coinLife = 4f, m_minSpraySpeed = 0.1f, m_maxSpraySpeed = 0.2f },
                new CoinConfigInfo { m_level = 50, m_minCoinCount = 5, m_maxCoinCount = 10, m_minSequence = 4, m_maxSequence = 8, m_coinLife = 4f, m_minSpraySpeed = 0.1f, m_maxSpraySpeed = 0.2f },
            };
            return config;
        }
    }
}
