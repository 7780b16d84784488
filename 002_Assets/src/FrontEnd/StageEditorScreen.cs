/*
 * Builds the stage editor's controls and applies the user's stage edits. The controls are arrow
 * buttons that move the groove selection, a props button that opens a list filtered by the
 * selected groove's size, a remove button, a camera-switch button and a back button.
 * OnInboundBegin rebuilds every control through CreateScreen and then puts the editor camera and
 * placement manager in place; OnOutboundBegin reverses those requests and calls Clear. Button
 * handlers act on the Stage singleton and send requests through StageEditorGUI. Picking a prop
 * applies it, returns to this screen and marks the main stage screen as edited.
 */
using GameCodeShared;
using GUIEngine;
using Rendering;
using UnityEngine;
using Utils;
using StageGame;

namespace FrontEnd
{
	//==============================
	// Primary Class for StageEditorScreen.
	//==============================
	public
	class StageEditorScreen : FrontEndScreen
	{
		// Buttons used for stage editing
		private StandardButton m_upButton;
		/// <summary>
		/// CreateScreen reassigns these fields every time the screen begins inbound, so they refer
		/// to the controls from the latest showing.
		/// </summary>
		private StandardButton m_downButton;
		private StandardButton m_openShopSelection;
		private StandardButton m_removeObject;
		private GUIButtonToUnshowScreen m_backButton;
		private StandardButton m_switchCameraButton;
		
		//--------------------------
		// StageEditorScreen Constructor
		//--------------------------
		public
		StageEditorScreen(string _name)
		:base(_name)
		{
			// Set in the constructor, so it already holds when OnInboundBegin later runs
			// CreateScreen and adds controls to Root.
			AllowGUIAdd = true;
		}		
		
		/// <summary>
		/// Centres a small text label on a coin-backing image. The container is 24 units wider than
		/// the text and 1.15 times its height, so 100 by 20 text gives a 124 by 23 container.
		/// </summary>
		GUIContainer BuildMenuLabel(string _label)
		{
			GUIText label = new GUIText(GUIFonts.Smaller, _label);
			
			GUIContainer container = new GUIContainer();
		    container.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
			container.ASize = new Vector2(label.Size.x + 24, label.Size.y * 1.15f);
			container.Layout.Add(label, GUILocation.Centre);
			
			return container;	
		}
		
		/// <summary>
		/// Stacks a label and a button in one container. A Top label puts the button at Bottom with
		/// a +10% default-height offset on the label; any other location puts the button at Top
		/// with a -10% offset. With an 80-unit default height, that is +8 or -8.
		/// </summary>
		GUIContainer LayoutLabeledButton(StandardButton _button, GUIContainer _label, GUILocation _labelLocation)
		{
			GUILocation buttonLabelLocation = GUILocation.Top;
			Vector2 buttonLabelOffset = new Vector2(0, StandardButton.DefaultSize.y * -0.1f);
			if(_labelLocation == GUILocation.Top) {
				buttonLabelLocation = GUILocation.Bottom;
				buttonLabelOffset = new Vector2(0, StandardButton.DefaultSize.y * 0.1f);				
			}
			
			GUIContainer container = new GUIContainer();
			container.Layout.Begin();
			container.Layout.Add(_label, _labelLocation);
			container.Layout.Add(_button, buttonLabelLocation);
			container.Layout.End();
			
			// The label's offset is set after both children have been added to the layout.
			_label.AOffset = buttonLabelOffset;
			
			
			return container;
		}
		
        /// <summary>
        /// Creates every control, adds each to Root and wires its handler. base.Init runs last,
        /// after all controls exist. OnInboundBegin calls this on every showing.
        /// </summary>
        public void CreateScreen()
        {
			//--------------------------
			//Up Button
			//--------------------------
			GUIImage arrowImage = new GUIImage(ResTexture2D.Get("GUI_icon_arrow_large"));
			
            m_upButton = new StandardButton(
                StandardButton.DefaultSize, 
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                arrowImage);
			// 1.5π radians is a 270 degree turn of the shared arrow icon.
			m_upButton.IconImg.RotationAngle = Mathf.PI * 1.5f; //Rotate the icon to be ^ instead of ->
            m_upButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
            {
				// The up arrow moves to the previous groove index and the down arrow to the next.
				// Each move is followed by a placement-manager reset request.
				Stage.Get().DecrementSelectedGroove();
				
				//So we know that the camera changed.
				//Disable and enable placement manager
				StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_ResetPlacementManager);
            };
            m_upButton.Name = "UpButton";
			// Both arrows are added at Right and shifted sideways by 0.6 button widths, negative
			// here and positive for the down button. They flank the select label, which has no
			// sideways shift.
			Root.Layout.Add(m_upButton, GUILocation.Right, new Vector2(-m_upButton.Size.x * 0.6f,-m_upButton.Size.y * 0.1f));
			
			//--------------------------
			//Down Button
			//--------------------------
		
            m_downButton = new StandardButton(
                StandardButton.DefaultSize, 
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                arrowImage);
			m_downButton.IconImg.RotationAngle = Mathf.PI * 0.5f; //Rotate the icon to be v instead of ->
            m_downButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
            {
            	Stage.Get().IncrementSelectedGroove();

			    //So we know that the camera changed.
				//Disable and enable placement manager
				StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_ResetPlacementManager);
            };
			Root.Layout.Add(m_downButton, GUILocation.Right, new Vector2(m_downButton.Size.x * 0.6f,-m_downButton.Size.y * 0.1f));
			
			// Builds the same backing-plus-text layout as BuildMenuLabel, but with a larger font
			// and yellow text.
			GUIText selectButtonLabel = new GUIText(GUIFonts.Small, GUI.Local("GUI_SELECT_BUTTON"));
			selectButtonLabel.Colour = GUIColour.Yellow;
			
			GUIContainer selectButtonContainer = new GUIContainer();
		    selectButtonContainer.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
			selectButtonContainer.ASize = new Vector2(selectButtonLabel.Size.x + 24, selectButtonLabel.Size.y * 1.15f);
			selectButtonContainer.Layout.Add(selectButtonLabel, GUILocation.Centre);		
			Root.Layout.Add(selectButtonContainer, GUILocation.Right, new Vector2(0,-m_downButton.Size.y * 0.1f));
			
			// Reselecting the current index makes the selection indicator show as soon as the
			// screen opens.
			Stage.Get().SelectIndex(Stage.Get().SelectedGrooveIndex); // Sets Selected Indicater
			
			//--------------------------
			//ShopSelection Button
			//--------------------------
			m_openShopSelection = new StandardButton(
                StandardButton.DefaultSize, 
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(ResTexture2D.Get("GUI_icon_change")));
			m_openShopSelection.ReleasedSound = GUISounds.SelectChallenge;
			
            m_openShopSelection.ButtonReleased += delegate(object o, GUIButton.ButtonEventArgs a)
            {
				//set the selection list to slightly different colours than the shop.
				GUI.ListSelectionScreen.Background = "GUI_bg_backing_green";
                GUI.ItemDescriptionScreen.Background = "GUI_bg_backing_green";
                
				// The selected groove's size picks the roster. Background uses the StageBackground
				// subcategory, Foreground uses StageForeground, and any other size uses the
				// general prop roster.
				StageItem.StageItemSize objType = Stage.Get().GetSelectedGrooveSize();
				
				if (objType == StageItem.StageItemSize.Background)
				{
					ListSelectionFiller.CreateStageSceneryRoster(Shop.SubCategory.StageBackground, delegate(UnlockableItemID _itemId)
					 {
						    
						// A None id, or an id outside the background range, does nothing and
						// leaves the list open. A valid id is applied, the screens unwind back to
						// the editor, the stage is marked edited and the placement sound plays.
						if(_itemId != UnlockableItemID.Unlockable_None && _itemId >= IDs.FirstStageBackground && _itemId <= IDs.LastStageBackground)
						{
							Stage.Get().SetProp(_itemId);
							
							// Unshows every screen above the editor, including the list selection
							// screen opened below.
							GUI.ScreenManager.UnshowScreenTo(GUI.s_stageEditorScreen);
							
							// Mark that we've edited the stage 
							GUI.s_stageMainScreen.m_HasEdittedStage = true;
							
							Camera.main.audio.PlayOneShot(AudioLibrary.GetClip("Stage_Prop_Place"), AudioConfig.GetEffectVolume());
						}
					});

				}
				else if (objType == StageItem.StageItemSize.Foreground)
				{
					ListSelectionFiller.CreateStageSceneryRoster(Shop.SubCategory.StageForeground, delegate(UnlockableItemID _itemId)
				     {
						    
						// Same handling as the background branch, checked against the foreground
						// id range.
						if(_itemId != UnlockableItemID.Unlockable_None && _itemId >= IDs.FirstStageForeground && _itemId <= IDs.LastStageForeground)
						{
							Stage.Get().SetProp(_itemId);
							
							GUI.ScreenManager.UnshowScreenTo(GUI.s_stageEditorScreen);
							GUI.s_stageMainScreen.m_HasEdittedStage = true;
							
							Camera.main.audio.PlayOneShot(AudioLibrary.GetClip("Stage_Prop_Place"), AudioConfig.GetEffectVolume());
						}
					});

				}
				else
				{
					ListSelectionFiller.CreateStageRoster(
						delegate(UnlockableItemID _itemId)
						{
						    
							// Same handling again, checked against the prop id range.
							if(_itemId != UnlockableItemID.Unlockable_None && _itemId >= IDs.FirstStageProp && _itemId <= IDs.LastStageProp)
							{
								Stage.Get().SetProp(_itemId);
								
								GUI.ScreenManager.UnshowScreenTo(GUI.s_stageEditorScreen);
								GUI.s_stageMainScreen.m_HasEdittedStage = true;
								
								Camera.main.audio.PlayOneShot(AudioLibrary.GetClip("Stage_Prop_Place"), AudioConfig.GetEffectVolume());
							}
						});


				}

				// Shown after whichever branch filled it, so the list always opens with the roster
				// matching the selected groove size.
				GUI.ScreenManager.ShowScreen(GUI.ListSelectionScreen);
            };
			m_openShopSelection.Name = "ShopSelectionButton";
			
			GUIContainer shopSelectionLabel = BuildMenuLabel(GUI.Local("GUI_PROPS_BUTTON"));
			GUIContainer m_openShopSelectionWLabel = LayoutLabeledButton(
					m_openShopSelection, 
					shopSelectionLabel,
					GUILocation.Top);
			
			// Both axes use BorderXOffset times the GUI width, so the margin from the bottom-left
			// corner is the same on each axis. For example, 0.02 of a 1000-wide GUI gives 20
			// units.
			Root.Layout.Add(m_openShopSelectionWLabel, GUILocation.BottomLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width,-GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width));
			m_openShopSelection.Visible = m_openShopSelection.Interactive = true;
			
			//--------------------------
			// REMOVE Button
			//--------------------------	
			m_removeObject = new StandardButton(
                StandardButton.DefaultSize, 
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(ResTexture2D.Get("GUI_icon_remove")));
			// Uses an audio clip from AudioLibrary, where the props button uses a GUISounds entry.
			m_removeObject.ReleasedSound = AudioLibrary.GetClip("Stage_Prop_Delete");
			
			m_removeObject.ButtonReleased += delegate(object o, GUIButton.ButtonEventArgs a)
            {
				// Empties whatever occupies the selected groove.
				Stage.Get().ClearSelectedGroove();
            };
			
			GUIContainer removeLabel = BuildMenuLabel(GUI.Local("GUI_REMOVE_BUTTON"));
			GUIContainer m_removeObjectWLabel = this.LayoutLabeledButton(
					m_removeObject, 
					removeLabel,
					GUILocation.Top);
			
			Root.Layout.Add(m_removeObjectWLabel, GUILocation.BottomRight, new Vector2(-GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width,-GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width));
			m_removeObject.Visible = m_removeObject.Interactive = true;
			
			//--------------------------
			// SWITCH Camera Button
			//--------------------------	
			m_switchCameraButton = new StandardButton(
                StandardButton.DefaultSize, 
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(ResTexture2D.Get("GUI_StageSwitchCamera")));
			
			m_switchCameraButton.ButtonReleased += delegate(object o, GUIButton.ButtonEventArgs a)
            {
				// The camera switch itself is left to StageEditorGUI; this screen only sends the
				// request.
				StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_SwitchCamera);
			};
			m_switchCameraButton.Name = "SwitchCameraButton";
			
			GUIContainer cameraLabel = BuildMenuLabel(GUI.Local("GUI_SWITCH_CAMERA_BUTTON"));
			GUIContainer m_switchCameraButtonWLabel = this.LayoutLabeledButton(
					m_switchCameraButton, 
					cameraLabel,
					GUILocation.Bottom);
			
			Root.Layout.Add(m_switchCameraButtonWLabel, GUILocation.TopRight, new Vector2(-GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width));
			
			//--------------------------
			// BACK Button
			//--------------------------	
			
			
			m_backButton = new GUIButtonToUnshowScreen();
			
			// Only a horizontal margin is applied, so the back button sits flush with the top
			// edge.
			Root.Layout.Add(m_backButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width,0));
			m_backButton.Visible = m_backButton.Interactive = true;

			base.Init();
		}
		
		
		//--------------------------
		// INHERITED FROM GUIROOT
		//-------------------------
		public override void OnInboundBegin()
		{
			// Controls are rebuilt first, before the camera change and before grooves become
			// visible and the placement manager is activated.
			CreateScreen();
			
			//Tell the camera to change to the EditorCamera
			StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_ChangeCameraToEditorCamera);
			
			// Make sure the stage pieces can be selected
			Stage.SetGroovesVisible(true);
			
			StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_ActivatePlacementManager);
			
			base.OnInboundBegin();
		}
	
		
		/// <summary>
		/// Undoes OnInboundBegin's camera and placement-manager requests before the screen leaves.
		/// </summary>
		public override void OnOutboundBegin()
		{
			//Tell the camera to change to the StageCamera
			StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_ChangeCameraToStageCamera);
			
			StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_DeactivatePlacementManager);

			// Pairs with the CreateScreen call in OnInboundBegin, which builds a fresh set of
			// controls on the next showing.
			Clear();
			base.OnOutboundBegin();
		}
	}


}
