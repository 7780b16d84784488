/*
 * Hosts a single shared popup screen whose content comes from a caller-supplied builder function.
 * ShowPopup clears the popup root, runs the builder, keeps it, centres the result and shows the
 * screen over the current one. The stored builder lets a resize rebuild the content for the new
 * bounds. While the popup is on screen, the map camera is locked and button-press input on the
 * "Script" object is blocked; both are released when the popup finishes closing. The screen behind
 * is dimmed in step with the transition.
 */
using UnityEngine;
using System;

namespace FrontEnd
{
public class Popup : FrontEndScreen 
{
	/// <summary>
	/// Last builder passed to ShowPopup; HandleScreenResize reruns it to rebuild content after a
	/// resize.
	/// </summary>
	public Func<GUIEngine.GUIObject> currentBuildAction;
	
	public Popup(string _name) : base(_name)
	{

	}

	public static void ShowPopup(Func<GUIEngine.GUIObject> buildPopupAction)
	{
		// Clearing before building keeps only one popup's content in the root at a time.
		GUI.PopupScreen.Root.Clear();
		
		GUIEngine.GUIObject buildObj = buildPopupAction();
		GUI.PopupScreen.currentBuildAction = buildPopupAction;
		GUI.PopupScreen.Root.Layout.Add(buildObj, GUIEngine.GUILocation.Centre);
		
		GUI.ScreenManager.ShowScreenAsPopup(GUI.PopupScreen);
	}
	
	public override void BackButtonPressed()
	{
		if (BackButton != null)
		{
			BackButton.SimulateRelease();
		}
	}
	
	/// <summary>
	/// Replaces Root with a container sized to the new GUI bounds, then rebuilds content only if
	/// this popup is the active screen.
	/// </summary>
	override protected void HandleScreenResize(GUIEngine.GUIRectangle newBounds)
	{
		Clear();
		Root = new GUIEngine.GUIContainer(GUI.Bounds);
				
		if (this == GUI.ScreenManager.ActiveScreen)
		{
			// Rebuild the popup so it fits the new screen bounds
			ShowPopup(currentBuildAction);
		}
	}
	
	public override bool IsFullyObscuring() { return false; }
	
	public override void Init()
	{
		InboundDuration = 0.25f;
		OutboundDuration = 0.25f;

		base.Init();
	}
	
	/// <summary>
	/// When a tutorial index is valid, the current camera state is saved before the lock so
	/// OnOutboundEnd can restore it.
	/// </summary>
	public override void OnInboundBegin()
	{
		GameObject script = GameObject.Find("Script");

		if(script!= null)
		{
			MapLogic mapLogic = script.GetComponent<MapLogic>();
			if(mapLogic!= null)
			{
				if (GameCodeShared.Tutorial.IsIndexValid())
				{
					GameCodeShared.Tutorial.savedMapCameraState = mapLogic.state;
				}
				mapLogic.state = CameraState.Locked;
			}

			MainInteractionScript mainInteractionScript = script.GetComponent<MainInteractionScript>();
			if(mainInteractionScript != null)
			{
				mainInteractionScript.lockButtonPressInput = true;
			}
		}

		GUI.PlayOneShot(GUISounds.Confirm);
		base.OnInboundBegin();
	}
	
	public override void OnOutboundEnd()
	{
		GameObject script = GameObject.Find("Script");
		
		if(script != null)
		{
			MapLogic mapLogic = script.GetComponent<MapLogic>();
			if(mapLogic!= null)
			{
				// Idle is the default; when the tutorial index is valid it is replaced by the
				// state saved in OnInboundBegin.
				mapLogic.state=CameraState.Idle;
				if (GameCodeShared.Tutorial.IsIndexValid())
				{
					mapLogic.state = GameCodeShared.Tutorial.savedMapCameraState;
				}
			}
			
			MainInteractionScript mainInteractionScript = script.GetComponent<MainInteractionScript>();
			if(mainInteractionScript != null)
			{
				mainInteractionScript.lockButtonPressInput = false;
			}
		}
		
		// Content and back button are dropped so the next ShowPopup starts empty.
		Clear();
		BackButton = null;
		base.OnOutboundEnd();
	}
	
	public override void Draw(GUIEngine.GUIRenderContext _context)
	{
		// Dim alpha grows with TransitionPhase up to 0.7, e.g. phase 0.5 gives 0.35.
		GUI.Renderer.DrawScreenQuad(GUIEngine.GUIColour.Black * TransitionPhase * 0.7f, GUIEngine.GUILayer.Bottom);
		
		base.Draw(_context);
	}
}

} // namespace FrontEnd
