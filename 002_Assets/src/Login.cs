/*
 * Runs the sign-in attempt made at boot and reacts to its outcome. AuthenticateUser either ends
 * boot with an offline popup or hands OnSigninSuccess and OnSigninFailure to
 * XboxLiveManager.SignIn. Success starts the achievement, friend and leaderboard fetches, reloads
 * tuning and signs in to the online service. Failure ends boot and picks a popup by error code. A
 * receipt error offers OEM activation, whose success retries sign-in with the same callbacks.
 * authenticationAttempted is shared state that each path raises once its attempt reaches an end,
 * some only after a later button press or callback.
 */
using UnityEngine;
using GUIEngine;
using XboxLiveWrapper;
using System.Collections.Generic;
using SocialNetworking;
using GameCodeShared;

class Login
{
	/// <summary>
	/// Set true when an attempt has finished, whether it succeeded or not; nothing in this class
	/// sets it back to false.
	/// </summary>
	public static bool authenticationAttempted = false;
	
	public static void AuthenticateUser()
	{
		// Offline means sign-in is never tried, so boot is finished here instead of in a failure
		// callback.
		if(Networking.Online.IsOnline == false)
		{		
			FrontEnd.BootScreen.FireBootCompleted();
			FrontEnd.Popup.ShowPopup(delegate() 
				{ 
					return FrontEnd.GUI.BuildPopupConfirmationDialog(FrontEnd.GUI.Local(XboxLiveManager.UseIOSGameCenter ? "GUI_GC_OFFLINE" : "GUI_XBOX_OFFLINE"), 
					delegate (object _sender, GUIButton.ButtonEventArgs _args)
					{	
					});				
				} );	
			authenticationAttempted = true;
		}
		else
		{
			// XboxLiveManager calls the failure callback itself, with code 0 and an empty message,
			// when no plugin is assigned or a user is already signed in.
			XboxLiveManager.Get().SignIn(OnSigninSuccess, OnSigninFailure);
		}
	}

	private static void OnSigninSuccess()
	{
		IUser user = XboxLiveManager.Get().GetUser();
		
		// Start fetching leaderboard data - it can take a while so we do it at the earliest sensible moment.
		user.GetAchievements( delegate(List<IAchievement> achievements)
		{
            // On success, set the achievement manager
			AchievementManager.Get().InitializeAchievements(achievements);
		},
		delegate()
		{						
		}
		);
		
		user.GetFriends( delegate(List<IUser> friendList)
		{
			new FriendManager(friendList);
		},
		delegate() 
		{ 
			Debug.Log("Failed to retrieve user friends.");
		}
		);
		
		// If no plugin is assigned or nobody is signed in, neither callback runs and the
		// leaderboard manager is left uninitialised.
		XboxLiveManager.Get().GetLeaderboards(delegate(List<ILeaderboard> leaderboards)
		{
			// On success, retrieve the high scores
			LeaderboardManager.Get().InitializeLeaderboards(leaderboards);
		},
		delegate()
		{
			Debug.Log ("Failed to retrieve leaderboards.");
		}
		);

		// save the player filename and load the new encrypted data
		string prev_pfn = XboxLiveManager.GetPlayerFilename ();
		XboxLiveManager.Get().SavePlayerFilename(true);
		GameState.LoadEncryptedTuning();
		if (prev_pfn != XboxLiveManager.GetPlayerFilename ()) {
			Dbg.Log("Change signed-in player");
			// if player filename has changed then update the game state accordingly
			GameState.OnSignInOut();
		}

		Debug.Log("AUTHENTICATING USER!");
		authenticationAttempted = true;
		
		string gtag = user.Identity.Gamertag;
		// The online sign-in comes last, after tuning has been reloaded and the flag has been
		// raised.
		Networking.Online.SignIn(user.Identity.Xuid, gtag, false, null, null);
	}
	
	private static void OnSigninFailure(int _errorCode, string _errorMessage)
	{
		FrontEnd.BootScreen.FireBootCompleted();
		
		if (_errorCode == XboxLiveManager.APP_RECEIPT_ERROR)
		{
			FrontEnd.Popup.ShowPopup( delegate() { return FrontEnd.GUI.BuildPopupConfirmationDialog(FrontEnd.GUI.Local("GUI_XBOX_APP_RECEIPT_ERROR"), ActivateOem); });									
		}
		else if(_errorCode == XboxLiveManager.APP_UPDATE_ERROR)
		{
			ShowUpdateRequiredPopup();			
		}
		else
		{
			// The default text is the cancellation message. Offline and remote-disconnect errors
			// replace it with the offline text, and ToS errors replace it with the plugin's own
			// message. Take error code 0 while online with a tuning version of 1: no branch
			// changes the message, so the cancellation text is shown.
			string message;
			if (XboxLiveManager.UseIOSGameCenter)
			{
				message = string.Format("{0}\n{1}", FrontEnd.GUI.Local("Signin_Cancelled_GC"), FrontEnd.GUI.Local("Signin_Cancelled_NoGameCentre_GC"));
			}
			else
			{
				message = string.Format("{0}\n{1}", FrontEnd.GUI.Local("Signin_Cancelled"), FrontEnd.GUI.Local("Signin_Cancelled_NoGameCentre"));
			}
			
			
			if(Networking.Online.IsOnline == false)
			{
				message = FrontEnd.GUI.Local(XboxLiveManager.UseIOSGameCenter ? "GUI_GC_OFFLINE" : "GUI_XBOX_OFFLINE");
			}
			else if(_errorCode == XboxLiveManager.APP_REMOTE_DISCO)
			{
				message = FrontEnd.GUI.Local(XboxLiveManager.UseIOSGameCenter ? "GUI_GC_OFFLINE" : "GUI_XBOX_OFFLINE");
			}
			else if (_errorCode == XboxLiveManager.APP_TOS_ERROR)
			{
				message = _errorMessage;
			}			
			else if(GameState.Tuning.m_tuningVersion == 0)
			{
				// This fetches anonymous tuning when none has been loaded yet; the cancellation
				// message is still shown.
				Networking.Online.GetAnonTuning();
			}				
			
			// The popup's only handler does nothing, so closing it just dismisses it.
			FrontEnd.Popup.ShowPopup( delegate() 
				{ 
					return FrontEnd.GUI.BuildPopupConfirmationDialog(message, 
					delegate (object _sender, GUIButton.ButtonEventArgs _args)
					{	
					});				
				} );								
			
			authenticationAttempted = true;
		}
	}
	
	/// <summary>
	/// Used as the receipt popup's confirm handler, so activation starts only when the user
	/// confirms.
	/// </summary>
	private static void ActivateOem(object _sender, GUIButton.ButtonEventArgs _args)
	{
		XboxLiveManager.Get().ActivateOem(OnOemSuccess, OnOemFailure);		
	}
	
	public static void ShowUpdateRequiredPopup()
	{
		FrontEnd.Popup.ShowPopup( delegate() 
			{ 
				return FrontEnd.GUI.BuildBackButtonExitPopup(
                    "GUI_XBOX_LIVE_APP_UPDATE_REQUIRED_PHONE", 
                    OpenMarketplaceDetail,
                    delegate (object _s, GUIButton.ButtonEventArgs _args)
                    {
                        // This handler leaves the game offline on the start menu. It raises the
                        // flag only here, so the update path counts as finished once it runs.
                        Networking.Online.ForceOffline();
                        FrontEnd.GUI.ScreenManager.UnshowScreen();
                        FrontEnd.GUI.Pause(false);
                        FrontEnd.GUI.ScreenManager.ShowScreen(FrontEnd.GUI.StartMenuScreen);
                        Login.authenticationAttempted = true;
                    }
                );				
			} );							
	}	
	
	private static void OpenMarketplaceDetail(object _sender, GUIButton.ButtonEventArgs _args)
	{
		XboxLiveManager.Get().ShowAppInStore();
	}	
	
	private static void OnOemSuccess()
	{
		// If the retry fails again with a receipt error, the receipt popup is shown again.
		XboxLiveManager.Get().SignIn(OnSigninSuccess, OnSigninFailure);
	}
	
	private static void OnOemFailure()
	{
		FrontEnd.Popup.ShowPopup( delegate() 
			{ 
				return FrontEnd.GUI.BuildPopupConfirmationDialog(FrontEnd.GUI.Local("GUI_XBOX_OEM_FAILED"), 
				delegate (object _sender, GUIButton.ButtonEventArgs _args)
				{	
				});				
			} );
		
		authenticationAttempted = true;
	}	
}
