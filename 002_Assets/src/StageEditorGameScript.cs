/*
 * Builds an editable stage and hooks a GUI proxy and a placement manager into the Unity lifecycle.
 * GUI screen requests are then routed to camera switching, the editor screen, or the placement
 * manager. Awake creates the proxy and the manager before the base Awake runs. Update ticks the
 * manager before the base Update. OnDestroy unregisters the proxy and destroys the manager before
 * the base cleanup. The camera methods pass through to the stage and do nothing while m_stage is
 * null.
 */
using GameCodeShared;
using StageGame;
using FrontEnd;

using XboxLiveWrapper;


using UnityEngine;
using UnityEngine.Serialization;

internal class StageEditorGameScript: StageGameScript
{
    public static IUser LocalUser = null;

    private StageEditorGUIProxy m_proxy;
    private StageObjectPlacementManager m_placementManager;

    public override void CreateStage()
    {
        // Stage.Create returns the existing singleton if there is one, so the editable flag only
        // counts on first creation. InitialiseStage(null) falls back to the active stage
        // description.
        m_stage = Stage.Create( true );
		m_stage.InitialiseStage( null );
        // Sets the Editable property, which is separate from the editable flag passed to Create
        // that controls groove sorting.
        m_stage.Editable = true;
    }

    public override void Awake()
    {
        // Both objects exist before base.Awake runs, so the later Update and GUIRequest calls find
        // them set.
        m_proxy = new StageEditorGUIProxy( this );
        m_placementManager = new StageObjectPlacementManager();
        base.Awake();
    }

    public override void Start()
    {
        StageEditorGUI.ShowMainScreen();
        base.Start();
    }

	public override void OnDestroy()
	{
		// The proxy is unregistered first so the GUI holds no reference to it once the field is
		// cleared.
		StageEditorGUI.UnregisterObserver( m_proxy );
		m_proxy = null;
        m_placementManager.Destroy();
        m_placementManager = null;
		StageEditorGUI.ClearMainEditorScreen();
		base.OnDestroy();
	}

    public override void Update()
    {
        // The placement manager is ticked every frame, whether it is active or not; its Active
        // flag is set only through GUIRequest.
        m_placementManager.Update();

        base.Update();
    }

	public void GUIRequest( StageGUIScreenRequest _req )
	{
        // GUI_StageMainScreen and GUI_NoRequest do nothing, and any value not listed falls out of
        // the switch with no effect.
        switch (_req)
        {
            case StageGUIScreenRequest.GUI_StageMainScreen:
            {

            }
            break;
            case StageGUIScreenRequest.GUI_StageEditorScreen:
            {
                SwitchToEditorMode();
            }
            break;
            case StageGUIScreenRequest.GUI_ChangeCameraToStageCamera:
            {
                SwitchToStageCamera();
            }
            break;
            case StageGUIScreenRequest.GUI_ChangeCameraToEditorCamera:
            {
                SwitchToEditorCamera();
            }
            break;
            case StageGUIScreenRequest.GUI_SwitchCamera:
            {
                SwitchCamera();
            }
            break;
            case StageGUIScreenRequest.GUI_ResetPlacementManager:
            {
                m_placementManager.Reset();
            }
            break;
            case StageGUIScreenRequest.GUI_ActivatePlacementManager:
            {
                // Reset runs before activation, so the manager starts from a cleared state each
                // time it is switched on.
                m_placementManager.Reset();
                m_placementManager.Active = true;
            }
            break;
            case StageGUIScreenRequest.GUI_DeactivatePlacementManager:
            {
                m_placementManager.Active = false;
            }
            break;
            case StageGUIScreenRequest.GUI_NoRequest:
            {
            }
            break;
        }
	}

    public void SwitchToEditorMode()
    {
        // Entering editor mode moves the view to the stage camera before the editor screen is
        // shown.
        SwitchToStageCamera();
        StageEditorGUI.ShowEditorScreen();
    }

    public void SwitchToEditorCamera()
    {
        if (m_stage != null)
        {
			m_stage.SwitchToEditorCamera();
        }
    }

    public void SwitchToStageCamera()
    {
        if (m_stage != null)
        {
			m_stage.SwitchToStageCamera();
        }
    }

    public void SwitchCamera()
    {
        if (m_stage != null)
        {
            m_stage.SwitchCamera();
        }
    }
}
