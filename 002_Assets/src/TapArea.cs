using UnityEngine;
using System.Collections;
using FrontEnd;

// A place on the map that can be tapped (tag "Tappable"). CameraPanZoom presses it; a press released on it
// focuses the map on it (MapLogic.FocusOn). A locked place lies under clouds (tapped, the map shows what unlocks
// it); a new place carries a star marker.
public class TapArea : MonoBehaviour
{
    public enum NamePanelOrientation
    {
        None,
        No_Background_TopLeft,
        No_Background_Left,
        No_Background_BottomLeft,
        No_Background_TopRight,
        No_Background_Right,
        No_Background_BottomRight
    }

    const float UnlockTime = 1.5f;                  // How long the clouds take to clear before travelling
    static readonly Vector2 ViewPadding = new Vector2(4f, 4f);

    public string objectName;
    public string[] activities;
    public bool[] activityAvailable;
    public int unlockLevel;
    public bool locked = false;
    public bool canTap = true;
    public bool selected = false;
    public bool ActivitiesAreShowing = false;
    public MapLocation mapLocation;
    public NamePanelOrientation panelOrientation = NamePanelOrientation.None;

    GameObject m_newMarker;
    GameObject m_lockStar;
    GameObject m_clouds;
    MapLogic m_logic;

    public static bool OrientationHasBackground(NamePanelOrientation _orientation)
    {
        return _orientation == NamePanelOrientation.None;
    }

    void Start()
    {
        m_logic = GameObject.Find("Script").GetComponent<MapLogic>();
    }

    public void PressDown()
    {
        selected = canTap;
    }

    public void PressUp()
    {
        if (selected && canTap && m_logic != null)
        {
            m_logic.FocusOn(transform, ViewPadding);
        }
    }

    public void Lock()
    {
        locked = true;
        SetMarker(ref m_clouds, "Clouds", MapLogic.CloudsY, true);
    }

    public void RemoveCloudsNoUnlock()
    {
        SetMarker(ref m_clouds, "Clouds", MapLogic.CloudsY, false);
        canTap = true;
    }

    public void Unlock()
    {
        locked = false;
        RemoveCloudsNoUnlock();
        HideLockStar();
        m_logic.OnUnlockBegin();
        StartCoroutine(PlayUnlock());
    }

    IEnumerator PlayUnlock()
    {
        yield return new WaitForSeconds(UnlockTime);
        m_logic.OnUnlockDone();
    }

    public void AddNewMarker()
    {
        SetMarker(ref m_newMarker, "NewMarker", MapLogic.NewStarY, true);
    }

    public void RemoveNewMarker()
    {
        SetMarker(ref m_newMarker, "NewMarker", MapLogic.NewStarY, false);
    }

    public void ShowLockStar()
    {
        SetMarker(ref m_lockStar, "LockStar", MapLogic.NewStarY, true);
    }

    public void HideLockStar()
    {
        SetMarker(ref m_lockStar, "LockStar", MapLogic.NewStarY, false);
    }

    public void DisplayLocationActivities()
    {
        ActivitiesAreShowing = true;
        GUI.HomeScreen.DisplayLocationActivities(mapLocation, activities, activityAvailable);
    }

    // The marker objects (clouds, stars) hang over the place as children of it.
    void SetMarker(ref GameObject _marker, string _name, float _height, bool _show)
    {
        if (_show && _marker == null)
        {
            _marker = new GameObject(_name);
            _marker.transform.parent = transform;
            _marker.transform.position = new Vector3(transform.position.x, _height, transform.position.z);
        }
        else if (!_show && _marker != null)
        {
            Destroy(_marker);
            _marker = null;
        }
    }
}
