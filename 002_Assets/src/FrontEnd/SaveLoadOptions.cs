/*
 * Options screen offering save upload and download buttons under a logo, plus a back button. Init
 * builds the layout and attaches a wobbly slide effect to each menu button; OnInboundBegin replays
 * these effects and OnOutboundBegin hides them, so Init must run before either. The upload and
 * download handlers go ahead only when online, signed in and signed in to Xbox Live. Otherwise
 * they show an offline popup or a server maintenance popup. A delete confirmation popup is built
 * through Popup.ShowPopup; confirming runs a loading screen that deletes the save and reloads the
 * start scene.
 */
using UnityEngine;
using Rendering;

namespace FrontEnd
{
	public class SaveLoadOptions : FrontEndScreen
	{
		private GUIEngine.GUIContainer menu;
		/// <summary>
		/// One effect per menu button, same order as menu.Children; sized in Init.
		/// </summary>
		private GUIEngine.GUIWobblySlideEffect[] effects;
		
		/// <summary>
		/// Optional extra effect; replayed and hidden only when not null.
		/// </summary>
		private GUIEngine.GUIWobblySlideEffect sixthButtonEffect;
		
		public SaveLoadOptions(string _name) : base(_name)
		{
			
		}
		
		public override bool IsFullyObscuring()
		{
			return false;
		}
		
		public override void Init()
		{
			sixthButtonEffect = null;
			
			Vector2 offset = Vector2.zero;
			
			menu = new GUIEngine.GUIContainer();
			
			menu.Add(UploadSaveButton("GUI_Upload_Save"));
			menu.Add(DownloadSaveButton("GUI_Download_Save"));
			
			// With the two buttons this gives Count / 2 = 1 row and 2 columns, spaced vertically
			// by a fraction of screen height.
			GUIEngine.GridLayout layout = new GUIEngine.GridLayout(menu.Children.Count / 2,2, new Vector2(0f,GUI.Bounds.Height * GUIDefaultStyle.ButtonSpacing));
			menu.Layout = layout;

			Root.Layout.Add(menu, GUIEngine.GUILocation.Centre, offset);
			
			GUIEngine.GUIImage logo = new GUIEngine.GUIImage(ResTexture2D.Get("KmalsLogo"));
			// Height follows width at a 224/612 ratio; for a width of 1000 the logo is 450 by
			// about 164.7.
			logo.ASize = new Vector2(GUI.Bounds.Width*0.45f, GUI.Bounds.Width*0.45f*224/612);
			Root.Layout.Add(logo, GUIEngine.GUILocation.Top, new Vector2(0, GUI.Bounds.Height * 0.03f));
			
			float[] offsetss = {
				-GUI.Bounds.Width, GUI.Bounds.Width
			};
			
			float[] delays = {
				10f, -10f
			};

			effects = new GUIEngine.GUIWobblySlideEffect[menu.Children.Count];
			for (int i = 0; i < menu.Children.Count; i++)
			{
				// i & 1 alternates: button 0 slides in from the left edge with delay 10, button 1
				// from the right with delay -10.
				effects[i] = new GUIEngine.GUIWobblySlideEffect(new Vector2(offsetss[i & 1], 0f), Vector2.zero, new Vector2(delays[i & 1], 0f));
				menu.Children[i].AddEffect(effects[i]);
				// Each button is staggered by 0.06 more than the last, so 0 and 0.06 for the two
				// buttons.
				effects[i].SetDelays(i * 0.06f);
			}
			
			BackButton = new GUIButtonToUnshowScreen();
			Root.Layout.Add(BackButton, GUIEngine.GUILocation.TopLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0f));
			
			base.Init();
		}

		/// <summary>
		/// Builds the delete confirmation content: a message at the top, tick at bottom right,
		/// cross at bottom left, on a framed background.
		/// </summary>
		private GUIEngine.GUIContainer BuildDeleteSavePopup()
		{
			GUIEngine.GUIContainer cont = new GUIEngine.GUIContainer();

			// Dialog asking if player wants to lose everything
			GUIEngine.GUIDialog dialog = new GUIEngine.GUIDialog();
			dialog.MaxTextWidth = GUI.Bounds.Width * 0.6f;
			dialog.Legend = new GUIEngine.GUIText(GUIFonts.Medium, GUI.Local("GUI_Delete_Save_Confirmation_Message"));
			dialog.Legend.Colour = GUIEngine.GUIColour.YellowGreen;
			
			// OK button

			StandardButton ok = new StandardButton(
				StandardButton.DefaultSize,
				new GUIEngine.GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIEngine.GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
	                                       			
				new GUIEngine.GUIImage(ResTexture2D.Get("GUI_icon_tick")));

			ok.ButtonReleased += this.OKButton_ButtonReleased;

			// Cancel button
			StandardButton cancel = new StandardButton(
				StandardButton.DefaultSize,
				new GUIEngine.GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIEngine.GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
			                          
				new GUIEngine.GUIImage(ResTexture2D.Get("GUI_Cross")));

			// Cancel simply unshows the popup; declaring it as the popup back button lets
			// Popup.BackButtonPressed simulate its release.
			cancel.ButtonReleased += delegate(object _s, GUIEngine.GUIButton.ButtonEventArgs _args) { ScreenManager.UnshowScreen(); };

			GUI.DeclarePopupBackButton(cancel);


			// Set up the layout
			cont.Layout.ABorder = new Vector2(GUI.Bounds.Width * 0.075f, GUI.Bounds.Height * 0.1f);

			cont.Layout.Begin();
			cont.Layout.Add(dialog, GUIEngine.GUILocation.Top);
			
			cont.Layout.Add(ok, GUIEngine.GUILocation.BottomRight);
			cont.Layout.Add(cancel, GUIEngine.GUILocation.BottomLeft);
			
			cont.Layout.End();

			cont.Background = new GUIEngine.GUIImageFramed(ResTexture2D.Get("GUI_PopupBackground"), 12f, 16f);

			return cont;
		}

		/// <summary>
		/// Deletion and the switch to "StartScreen" run inside the loading screen delegate, with
		/// IntroScreen passed to it.
		/// </summary>
		public void OKButton_ButtonReleased(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args)
		{
			if (Networking.Online.IsOnline && Networking.Online.IsSignedIn)
			{
			}
			
			GUI.LoadingScreen.Go(delegate()
			{
				GameCodeShared.GameState.OnDeleteSave();
					LevelLoader.LoadLevel("StartScreen");
			}, GUI.IntroScreen, true);
		}

		public void uploadSaveBtn_ButtonReleased(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args)
		{
			// Three cases: fully signed in uploads; offline or not signed in to Xbox Live shows
			// the offline popup, told whether the network is up; online and on Xbox Live but not
			// signed in to the game service shows the maintenance popup.
			if (Networking.Online.IsOnline && Networking.Online.IsSignedIn && SocialNetworking.XboxLiveManager.Get().IsSignedIn()) 
			{
				GameCodeShared.GameState.UploadSave();
			}else if(!Networking.Online.IsOnline || !SocialNetworking.XboxLiveManager.Get().IsSignedIn())
			{
				GUI.ShowOfflinePopup(Networking.Online.IsOnline);
			}else
			{
				Popup.ShowPopup(delegate ()
				{
					return GUI.BuildPopup(GUI.Local("SYSTEM_SERVER_MAINTENANCE"), null, false);
				});
			}
		}

		public void downloadSaveBtn_ButtonReleased(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args)
		{
			// Same three-way check as upload, but the first case downloads the save.
			if (Networking.Online.IsOnline && Networking.Online.IsSignedIn && SocialNetworking.XboxLiveManager.Get().IsSignedIn())
			{
				GameCodeShared.GameState.DownloadSave();
			}else if(!Networking.Online.IsOnline || !SocialNetworking.XboxLiveManager.Get().IsSignedIn())
			{
				GUI.ShowOfflinePopup(Networking.Online.IsOnline);
			}else
			{
				Popup.ShowPopup(delegate ()
				{
					return GUI.BuildPopup(GUI.Local("SYSTEM_SERVER_MAINTENANCE"), null, false);
				});
			}
		}

		//===============================================
		public void deleteSaveBtn_ButtonReleased(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args)
		{
			// The builder is passed as a method group so Popup can rerun it on resize.
			Popup.ShowPopup(BuildDeleteSavePopup);
		}

		public override void OnInboundBegin()
		{
			// Reshow restarts the entrance slide each time the screen comes in, not only after
			// Init.
			for (int i = 0; i < effects.Length; i++)
			{
				effects[i].Reshow();
			}
			
			if (sixthButtonEffect != null)
			{
				sixthButtonEffect.Reshow();
			}
			
			base.OnInboundBegin();
		}
		
		public override void OnOutboundBegin()
		{
			for (int i = 0; i < effects.Length; i++)
			{
				effects[i].Hide();
			}
			
			if (sixthButtonEffect != null)
			{
				sixthButtonEffect.Rehide();
			}
			
			base.OnOutboundBegin();
		}
		
		/// <summary>
		/// Builds a button that opens the delete confirmation popup when released.
		/// </summary>
		private StandardButton DeleteSaveButton(string _nameID){
			StandardButton sdbtn = new StandardButton();
			
			sdbtn.Legend = new GUIEngine.GUIText(GUIFonts.Medium, GUI.Local(_nameID) );
			
			sdbtn.ButtonReleased += deleteSaveBtn_ButtonReleased;
			
			return sdbtn;
		}
		
		/// <summary>
		/// Builds a localised button wired to the upload handler; its position comes from the grid
		/// in Init.
		/// </summary>
		private StandardButton UploadSaveButton(string _nameID){
			StandardButton sdbtn = new StandardButton();
			
			sdbtn.Legend = new GUIEngine.GUIText(GUIFonts.Medium, GUI.Local(_nameID) );
			
			sdbtn.ButtonReleased += uploadSaveBtn_ButtonReleased;

			return sdbtn;
		}
		
		/// <summary>
		/// Builds a localised button wired to the download handler.
		/// </summary>
		private StandardButton DownloadSaveButton(string _nameID){
			StandardButton sdbtn = new StandardButton();
			
			sdbtn.Legend = new GUIEngine.GUIText(GUIFonts.Medium, GUI.Local(_nameID) );
			
			sdbtn.ButtonReleased += downloadSaveBtn_ButtonReleased;

			
			return sdbtn;
		}
	}

} // namespace FrontEnd
