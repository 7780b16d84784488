/*
 * Static delegate slots that platform code fills in and XboxLiveManager calls. Each slot stays
 * null until assigned. The manager checks most of them for null and then falls back to the failure
 * callback or does nothing.
 */
using System;
using System.Collections.Generic;


namespace SocialNetworking
{
	public class XboxLivePlugin
	{
		/// <summary>
		/// The failure callback receives an error code and a message.
		/// </summary>
		public static Action<Action, Action<int, string>> SignIn = null;
		public static Action<Action, Action> SignOut = null;
		public static Func<bool> IsSignedIn = null;
		
		public static Action<Action<List<XboxLiveWrapper.ILeaderboard>>, Action> GetLeaderboards = null;
		
		public static Func<XboxLiveWrapper.IUser> GetUser = null;
					
		public static Action<GameCodeShared.LeaderboardManager.ID, long> UpdateLeaderboardScore = null;
		public static Action<Action, Action> ActivateOem = null;
		public static Action ShowXboxGamesApp = null;
		public static Action ShowAppInStore = null;
		public static Action CancelLeaderboardRequest;
	}	
}
