/*
 * Banner play button that, on release, plays a bleep and passes LoadingAction to the loading
 * screen, which applies an "Arrive" action and then loads the MainInteraction level.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class GUIButtonToPlay : StandardButton
	{
		public GUIButtonToPlay()
			: base(DefaultSize, new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), new GUIImage(ResTexture2D.Get("GUI_Play")))
		{
			base.Name = "play";
		}

		/// <summary>
		/// base.ReleasedHandler is not called here.
		/// </summary>
		public override void ReleasedHandler(object _sender, ButtonEventArgs _args)
		{
			GUI.PlayOneShot(GUISounds.ButtonBleep);
			GUI.LoadingScreen.Go(LoadingAction, "PetInteraction", true);
		}

		public void LoadingAction()
		{
			MainInteractionScript.ApplyAction("Arrive");
			LevelLoader.LoadLevel("MainInteraction");
		}
	}
}
