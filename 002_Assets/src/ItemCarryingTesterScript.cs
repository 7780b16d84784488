/*
 * A touch-driven test harness that shows a cub carrying each toy in turn and lets the camera be
 * rotated or panned around it. Awake finds the cub, its ItemAttacher and AnimationQueue, and the
 * camera. Start registers a gesture handler and launches four coroutines that never end.
 * HandleButtonPresses turns finished taps in three screen corners into one-frame flags and tracks
 * drag deltas. The other coroutines poll those flags: bottom-left advances to the next item,
 * top-right toggles pause, and bottom-right switches between the rotate and pan camera modes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ItemCarryingTesterScript : MonoBehaviour
{
    /// <summary>
    /// Side length, in screen pixels, of each square corner hit area that HandleButtonPresses
    /// compares tap positions against.
    /// </summary>
    private const int buttonSize = 40;

    /// <summary>
    /// The point the camera aims at. It starts at the cub's position lifted to the camera's height,
    /// and panning moves it together with the camera.
    /// </summary>
    private Vector3 m_cameraLook;

    private GameObject m_cub;
    private AnimationQueue m_cubAnims;
    private GameObject m_camera;
    private ItemAttacher m_itemAttacher;

    /// <summary>
    /// Pairs a scene object name and item ID with optional in, loop and out animation names; a null
    /// name skips that stage.
    /// </summary>
    private class ItemAnimSet
    {
        public string m_itemName;
        public GameCodeShared.UnlockableItemID m_itemID;
        public string m_inAnim;
        public string m_loopAnim;
        public string m_outAnim;

        public ItemAnimSet(string _itemName, GameCodeShared.UnlockableItemID _itemID, string _inAnim, string _loopAnim, string _outAnim)
        {
            m_itemName = _itemName;
            m_itemID = _itemID;
            m_inAnim = _inAnim;
            m_loopAnim = _loopAnim;
            m_outAnim = _outAnim;
        }
    }
    /// <summary>
    /// Every entry here has only a loop animation, so CycleAnimSets plays the loop straight away
    /// and never waits on an out animation.
    /// </summary>
    List<ItemAnimSet> m_animSets = new List<ItemAnimSet>
    {
        new ItemAnimSet("FlyingDisc_Pizza", GameCodeShared.UnlockableItemID.FlyingDisc_Pizza, null, "Cat_GetToy_FlyingDisc_MouthLoop", null),
        new ItemAnimSet("FlyingDisc_Retro_UFO", GameCodeShared.UnlockableItemID.FlyingDisc_UFORetro, null, "Cat_GetToy_FlyingDisc_MouthLoop", null),
        new ItemAnimSet("FlyingDisc_SportsDisc_Blue", GameCodeShared.UnlockableItemID.FlyingDisc_SportsDiscBlue, null, "Cat_GetToy_FlyingDisc_MouthLoop", null),
        new ItemAnimSet("FlyingDisc_SportsRing_Blue", GameCodeShared.UnlockableItemID.FlyingDisc_SportsRingBlue, null, "Cat_GetToy_FlyingDisc_MouthLoop", null),
        new ItemAnimSet("FlyingDisc_StandardDisc_Original", GameCodeShared.UnlockableItemID.FlyingDisc_StandardDiscOriginal, null, "Cat_GetToy_FlyingDisc_MouthLoop", null),
        new ItemAnimSet("FlyingDisc_StandardRing", GameCodeShared.UnlockableItemID.FlyingDisc_StandardRing, null, "Cat_GetToy_FlyingDisc_MouthLoop", null),
        new ItemAnimSet("FlyingDisc_Wheel", GameCodeShared.UnlockableItemID.FlyingDisc_Wheel, null, "Cat_GetToy_FlyingDisc_MouthLoop", null),
        new ItemAnimSet("Drink_Bowl_Silver", GameCodeShared.UnlockableItemID.Bowl_Water, null, "Cat_GetToy_FoodWaterBowl_MouthLoop", null),
    };
    /// <summary>
    /// Handle to the queued out animation, which CycleAnimSets polls before moving to the next set.
    /// </summary>
    private QueuedAnimation m_currentOutAnim;

    private GestureLib.GestureSystem.NewGestureHandler m_gestureHandler;
    private GestureLib.GestureState m_currentTouch;

    bool m_trButtonPressed;
    bool m_blButtonPressed;
    bool m_brButtonPressed;
    bool m_touchMoved;
    Vector2 m_touchPos;
    Vector2 m_touchDelta;

    string m_currentStatusAlert;

    /// <summary>
    /// Detached items are parked 100 units below the origin, out of view, rather than destroyed.
    /// </summary>
    static Vector3 c_garbagePos = new Vector3(0.0f, -100.0f, 0.0f);

    public void Awake()
    {
        // Runs first so that GameState.Cat.Breed can be read; the object named "Cub" is the
        // fallback when there is no CatReplacer or it returns no cat.
        GameCodeShared.GameController.EnsureGameState();
        CatReplacer catReplacer = CatReplacer.Get();
        if (catReplacer)
        {
            m_cub = catReplacer.GetCat(GameCodeShared.GameState.Cat.Breed);
        }
        if (m_cub == null)
        {
            m_cub = GameObject.Find("Cub");
        }
        m_itemAttacher = m_cub.GetComponent<ItemAttacher>();
        m_cubAnims = m_cub.GetComponent<AnimationQueue>();

        m_camera = GameObject.Find("Camera");
        m_cameraLook = m_cub.transform.position;
        m_cameraLook.y = m_camera.transform.position.y;
        UpdateCameraLookAt();
    }

    /// <summary>
    /// Removes the handler registered in Start so the global gesture system stops calling into this
    /// object, and clears whatever mode alert is shown.
    /// </summary>
    public void OnDestroy()
    {
        if (m_gestureHandler != null)
        {
            GameCodeShared.GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);
            m_gestureHandler = null;
        }
        UnsetAlert();
    }

    public void Start()
    {
        m_gestureHandler = HandleNewGesture;
        GameCodeShared.GlobalGestureSystem.Instance.AddNewGestureHandler(m_gestureHandler);

        StartCoroutine(HandleButtonPresses());
        StartCoroutine(CycleAnimSets());
        StartCoroutine(CycleModes());
        StartCoroutine(TogglePause());
    }

    /// <summary>
    /// Runs one item set per bottom-left tap and loops over the list forever. A set whose in and
    /// loop animations are both missing from the queue is skipped after one frame, with no item
    /// attached.
    /// </summary>
    private IEnumerator CycleAnimSets()
    {
        while (true)
        {
            foreach (ItemAnimSet animSet in m_animSets)
            {
                // Remove the currently attached toy, if any
                GameObject oldItem = m_itemAttacher.DetachItem();
                if (oldItem != null)
                {
                    oldItem.transform.position = c_garbagePos;
                }
                // Queue up our combined anims.
                if (animSet.m_inAnim != null && m_cubAnims.ContainsAnim(animSet.m_inAnim))
                {
                    m_cubAnims.PlayAnimNow(animSet.m_inAnim);
                    if (animSet.m_loopAnim != null && m_cubAnims.ContainsAnim(animSet.m_loopAnim))
                    {
                        m_cubAnims.QueueAnim(animSet.m_loopAnim, 0, true);
                    }
                }
                else if (animSet.m_loopAnim != null && m_cubAnims.ContainsAnim(animSet.m_loopAnim))
                {
                    m_cubAnims.PlayAnimNow(animSet.m_loopAnim, 0, true);
                }
                else
                {
                    yield return null;
                    continue;
                }
                // Simple enough, just find the toy and attach it! Spawning a real toy in the
                // scene would be a lot more level-specific.
                GameObject item = GameObject.Find(animSet.m_itemName);
                if (item != null && m_itemAttacher != null)
                {
                    m_itemAttacher.AttachItem(item, animSet.m_itemID);
                }
                // And wait for the next trigger
                while (!m_blButtonPressed)
                {
                    yield return null;
                }
                // Waits one frame so that HandleButtonPresses can clear the press flag before the
                // next set starts polling it again.
                yield return null;
                // Stop that anim! Stoooooop thaaaaat animation!
                if (animSet.m_outAnim != null && m_cubAnims.ContainsAnim(animSet.m_outAnim))
                {
                    m_currentOutAnim = m_cubAnims.QueueAnim(animSet.m_outAnim);
                }
                else
                {
                    m_currentOutAnim = null;
                }
                // Keeps waiting only while an out animation exists, its state is before Playing,
                // and its normalized time is under 0.999. With no out animation it does not wait.
                while (m_currentOutAnim != null && (m_currentOutAnim.state < QueuedAnimation.State.Playing && m_currentOutAnim.normalizedTime < 0.999f))
                {
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// Each camera mode returns on a bottom-right tap. The frame yielded between modes lets that
    /// flag reset, so one tap does not also end the next mode.
    /// </summary>
    private IEnumerator CycleModes()
    {
        while (true)
        {
            yield return StartCoroutine(CameraScript());
            yield return null;
            yield return StartCoroutine(CameraPanScript());
            yield return null;
        }
    }

    /// <summary>
    /// Disabling the AnimationQueue component freezes the cub. The camera's audio mute follows that
    /// state, but only while the audio is playing.
    /// </summary>
    private IEnumerator TogglePause()
    {
        while (true)
        {
            while (!m_trButtonPressed)
            {
                yield return null;
            }
            m_cubAnims.enabled = !m_cubAnims.enabled;
            // And mute whatever audio is playing!
            if (m_camera.audio != null && m_camera.audio.isPlaying)
            {
                if (m_cubAnims.enabled)
                {
                    m_camera.audio.mute = false;
                }
                else
                {
                    m_camera.audio.mute = true;
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Takes only the first gesture of a batch, and only when no touch is being tracked.
    /// HandleButtonPresses frees the slot once that gesture ends.
    /// </summary>
    private void HandleNewGesture(List<GestureLib.GestureState> _newGestures)
    {
        if (m_currentTouch == null && _newGestures.Count > 0)
        {
            m_currentTouch = _newGestures[0];
        }
    }

    private IEnumerator HandleButtonPresses()
    {
        while (true)
        {
            // The flags are cleared on every pass, so a tap's flag is true for at most one frame.
            m_trButtonPressed = false;
            m_blButtonPressed = false;
            m_brButtonPressed = false;
            if (m_currentTouch != null)
            {
                if (m_currentTouch.IsActive)
                {
                    // Update delta
                    if (m_touchMoved)
                    {
                        m_touchDelta = m_currentTouch.TouchPosition - m_touchPos;
                    }
                    else
                    {
                        m_touchDelta = Vector2.zero;
                    }
                    m_touchPos = m_currentTouch.TouchPosition;
                    m_touchMoved = true;
                }
                else
                {
                    // See if we're in a corner
                    m_touchMoved = false;
                    // Only gestures of type Touch count as taps. For example, on a 1280x720 screen
                    // a tap at (20, 700) sets the bottom-left flag, since 20 <= 40 and 700 >= 680.
                    if (m_currentTouch.Type == GestureLib.GestureState.Types.Touch) // Tis a tap
                    {
                        if (m_currentTouch.TouchPosition.x <= buttonSize)
                        {
                            if (m_currentTouch.TouchPosition.y <= buttonSize)
                            {
                                // Top left UIHandles these alone
                            }
                            else if (m_currentTouch.TouchPosition.y >= Screen.height - buttonSize)
                            {
                                m_blButtonPressed = true;
                            }
                        }
                        else if (m_currentTouch.TouchPosition.x >= Screen.width - buttonSize)
                        {
                            if (m_currentTouch.TouchPosition.y <= buttonSize)
                            {
                                m_trButtonPressed = true;
                            }
                            else if (m_currentTouch.TouchPosition.y >= Screen.height - buttonSize)
                            {
                                m_brButtonPressed = true;
                            }
                        }
                    }
                    // Cleared once the gesture goes inactive, tap or not, so HandleNewGesture can
                    // pick up the next gesture.
                    m_currentTouch = null;
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Divides both axes by the screen height, since x/width times width/height equals x/height.
    /// For example, on 1280x720, a delta of (72, 36) becomes (0.1, 0.05).
    /// </summary>
    Vector2 NormaliseTouchDelta(Vector2 _touchPosition)
    {
        float x = _touchPosition.x / Screen.width;
        x *= ((float)Screen.width / Screen.height);
        float y = _touchPosition.y / Screen.height;
        return new Vector2(x, y);
    }

    /// <summary>
    /// Only one alert is remembered at a time, and UnsetAlert removes exactly the one stored here.
    /// </summary>
    private void SetAlert(string _alert)
    {
        m_currentStatusAlert = _alert;
        DebugUtils.StatusAlert.Add(_alert);
    }
    private void UnsetAlert()
    {
        DebugUtils.StatusAlert.Remove(m_currentStatusAlert);
        m_currentStatusAlert = null;
    }

    private IEnumerator CameraScript()
    {
        SetAlert("Camera Rotate");
        while (!m_brButtonPressed)
        {
            if (m_touchMoved)
            {
                Vector2 touchMove = NormaliseTouchDelta(m_touchDelta) * 200;
                Vector3 lookVec = m_camera.transform.position - m_cameraLook;
                // The vertical drag changes the distance from the look point, clamped at no less
                // than 0.1. The horizontal drag orbits around world up at half a degree per unit:
                // with the (0.1, 0.05) delta scaled by 200 to (20, 10), the camera moves 10 units
                // further out and turns 10 degrees.
                lookVec = lookVec.normalized * System.Math.Max(0.1f, lookVec.magnitude + touchMove.y);
                lookVec = Quaternion.AngleAxis(touchMove.x * 0.5f, Vector3.up) * lookVec;
                m_camera.transform.position = m_cameraLook + lookVec;
                UpdateCameraLookAt();
            }
            yield return null;
        }
        UnsetAlert();
    }

    private IEnumerator CameraPanScript()
    {
        SetAlert("Camera Pan");
        while (!m_brButtonPressed)
        {
            if (m_touchMoved)
            {
                Vector2 touchMove = NormaliseTouchDelta(m_touchDelta) * 200;
                // Crossing the view direction with world up gives a horizontal sideways axis. The
                // look point moves by the same offset as the camera, so the viewing direction is
                // unchanged.
                Vector3 right = Vector3.Cross(m_cameraLook - m_camera.transform.position, Vector3.up).normalized;
                
                Vector3 move = (right * touchMove.x * -0.5f);
                move.y -= touchMove.y;
                m_camera.transform.position += move;
                m_cameraLook += move;
                UpdateCameraLookAt();
            }
            yield return null;
        }
        UnsetAlert();
    }

    private void UpdateCameraLookAt()
    {
        // Called after every camera or look-point change so that the camera keeps facing
        // m_cameraLook.
        m_camera.transform.rotation = Quaternion.LookRotation(m_cameraLook - m_camera.transform.position);
    }
}
