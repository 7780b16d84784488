using UnityEngine;
using System;
using System.Collections.Generic;
using XboxLiveWrapper;
using GameCodeShared;


namespace SocialNetworking
{
	public class XboxLiveManager : MonoBehaviour
	{
		private XboxLiveManager(){}
		
		#if UNITY_IPHONE
		public static bool UseIOSGameCenter = true;
		#else
		public static bool UseIOSGameCenter = false;
		#endif
		
		private static XboxLiveManager xboxLiveManager = null;
		public static XboxLiveManager Get()
		{
			if(xboxLiveManager == null)
			{
				xboxLiveManager = new GameObject("XboxLiveManager", typeof(XboxLiveManager)).GetComponent<XboxLiveManager>();
                UnityEngine.Object.DontDestroyOnLoad(xboxLiveManager);
			}
			
			return xboxLiveManager;
		}
		
		public const int APP_RECEIPT_ERROR = -2101608436;
		public const int APP_UPDATE_ERROR = -2101608430;
		public const int APP_REMOTE_DISCO = -2101608440;
		public const int APP_TOS_ERROR = -2101608434;
		
		private static int m_leaderboardsPending;
		private List<ILeaderboard> m_boardList;
		private XboxLiveWrapper.Leaderboard[] m_boardArray;
		
		public static ulong GetHashCodeInt64(string str)
		{
			ulong h = 0x84222325cbf29ce4;
			foreach(char c in str)
			{
				h ^= c;
				h *= 0x100000001b3;
			}
			return h;
		}
		
		public User AdaptGCUserProfile(UnityEngine.SocialPlatforms.IUserProfile _u)
		{
			User u = new User();
			u.InnerIdentity.GameCenterID = _u.id;
			u.InnerIdentity.Xuid = GetHashCodeInt64(_u.id);
			u.InnerIdentity.Gamertag = _u.userName;
			UnityEngine.Debug.Log(String.Format("userid={0} hash={1} name={2}", _u.id, u.InnerIdentity.Xuid, _u.userName));
			return u;
		}
		
		public void SignIn(Action successAction, Action<int, string> failureAction)
		{
			if(XboxLivePlugin.SignIn != null && IsSignedIn() == false)
			{
				GameState.ForceSave();
				
				XboxLivePlugin.SignIn(successAction, failureAction);
			}
			else
			{
				failureAction(0, string.Empty);
			}
		}
		
		public void SignOut(Action successAction, Action failureAction)
		{
		GameState.ForceSave();

            Dbg.Log("Xbox-Signout");
            SavePlayerFilename(false);

            if (XboxLivePlugin.SignOut != null && IsSignedIn() == true)
			{
                XboxLivePlugin.SignOut(successAction, failureAction);
			}
			else
			{
				failureAction();
			}
		}
		
		public bool IsSignedIn()
		{
			if(XboxLivePlugin.IsSignedIn != null)
			{
				return XboxLivePlugin.IsSignedIn();
			}
			
			return false;
		}
		
		public IUser GetUser()
		{
			if (IsSignedIn() == false)
			{
				return null;
			}
			
			if(XboxLivePlugin.GetUser != null)
			{
				return XboxLivePlugin.GetUser();
			}
			return null;
		}		
		
		private void ConstructLeaderboardSet()
		{
			// Construct leaderboard data
			m_boardList = new List<ILeaderboard>();
			m_boardArray = new XboxLiveWrapper.Leaderboard[7];

			ConstructIOSLeaderboard(1u, "Unleashed_XP");
			ConstructIOSLeaderboard(2u, "Unleashed_Skipping");
			ConstructIOSLeaderboard(3u, "Unleashed_Disc");
			ConstructIOSLeaderboard(4u, "Unleashed_LargeBall");
			ConstructIOSLeaderboard(5u, "Unleashed_Agility");
			ConstructIOSLeaderboard(6u, "Unleashed_Ball");
			
			m_leaderboardsPending = 1; // because leaderboards start at ID 1, avoid error in array when first processed...
			
			ProcessLeaderboard();
		}
		
		private XboxLiveWrapper.Leaderboard ConstructIOSLeaderboard(uint _id, string _name)
		{
			LeaderboardMetadata lmd = new LeaderboardMetadata(_id, _name);
			XboxLiveWrapper.Leaderboard ldb = new XboxLiveWrapper.Leaderboard(lmd);			
			ldb.GCBoardName = _name;
			m_boardArray[_id] = ldb;
			m_boardList.Add(ldb);							
			
			return ldb;
		}
		
		private void FetchLeaderboard(XboxLiveWrapper.Leaderboard _ilb)
		{
			// Actually fetch a specific leaderboard
			string bname = _ilb.GCBoardName;
			UnityEngine.SocialPlatforms.ILeaderboard lb = UnityEngine.Social.CreateLeaderboard();
			lb.id = bname;
			lb.userScope = UnityEngine.SocialPlatforms.UserScope.FriendsOnly;
			lb.range = new UnityEngine.SocialPlatforms.Range(1,5);
			lb.timeScope = UnityEngine.SocialPlatforms.TimeScope.AllTime;
			lb.LoadScores( delegate(bool result)
				{
					if(result == true)
					{
						List<ILeaderboardRow> ldata = new List<ILeaderboardRow>();
						
						string[] uids = new string[lb.scores.Length];
						
						int uidi = 0;
						bool localUserRecordPresent = true;
						foreach(UnityEngine.SocialPlatforms.IScore score in lb.scores)
						{
							LeaderboardRow lr = new LeaderboardRow();
							lr.Rank = (uint)score.rank;
							lr.Rating = score.value.ToString();
							lr.Xuid = GetHashCodeInt64(score.userID);
							if(score.userID == UnityEngine.Social.localUser.id)
							{
								localUserRecordPresent = false;
							}
							ldata.Add(lr);
							uids[uidi++] = score.userID;
						}
						_ilb.userList = ldata;
						_ilb.TotalRecords = (uint)lb.scores.Length;
						
						// Get this user's score if it's not already in the list
						if(localUserRecordPresent && lb.localUserScore.rank > 0)
						{
							LeaderboardRow lr = new LeaderboardRow();
							lr.Rank = (uint)lb.localUserScore.rank;
							lr.Rating = lb.localUserScore.formattedValue;
							lr.Xuid = GetHashCodeInt64(lb.localUserScore.userID);
							lr.Gamertag = UnityEngine.Social.localUser.userName;
							_ilb.userRow = lr;
						}
						
						_ilb.metadata.LeaderboardName = lb.title;
						
						UnityEngine.Social.LoadUsers(uids, delegate(UnityEngine.SocialPlatforms.IUserProfile[] profiles)
						{
							uint pidx = 0;
							foreach(LeaderboardRow r in ldata)
							{
								r.Gamertag = profiles[pidx++].userName;
							}
							ProcessLeaderboard();
						}
						);
						
					}
					else
					{
						ProcessLeaderboard();
					}
				}
			);
		}
		
		private void ProcessLeaderboard()
		{
			if(m_leaderboardsPending < 7)
			{
				FetchLeaderboard(m_boardArray[m_leaderboardsPending++]);
			}
		}
		
		public void GetLeaderboards(Action<List<ILeaderboard>> successAction, Action failureAction)
		{
			if(XboxLivePlugin.GetLeaderboards != null && IsSignedIn() == true)
			{
				XboxLivePlugin.GetLeaderboards(successAction, failureAction);
			}
		}	

	    public void CancelLeaderboardRequest()
	    {
			XboxLivePlugin.CancelLeaderboardRequest();
	    }
		
		public void UpdateLeaderboardScore(GameCodeShared.LeaderboardManager.ID leaderboardId, long score)
		{
			if(IsSignedIn() == false)
			{
				return;
			}
			
			if(XboxLivePlugin.UpdateLeaderboardScore != null)
			{
				XboxLivePlugin.UpdateLeaderboardScore(leaderboardId, score);
				GameState.LeaderboardPostFlags[GameState.LeaderboardFlagIndex(leaderboardId)] = false;
			}
		}
		
		public void ActivateOem(Action successAction, Action failureAction)
		{
			if(XboxLivePlugin.ActivateOem != null)
			{
				XboxLivePlugin.ActivateOem(successAction, failureAction);
			}
			else
			{
				failureAction();
			}
		}
		
		public void ShowXboxGamesApp()
		{
			if(XboxLivePlugin.ShowXboxGamesApp != null)
			{
				XboxLivePlugin.ShowXboxGamesApp();
			}
		}

		public void ShowAppInStore()
		{
			if(XboxLivePlugin.ShowAppInStore != null)
			{
				XboxLivePlugin.ShowAppInStore();
			}
		}		
		
		public void SavePlayerFilename(bool _signin)
		{
            string name = "anon";
            Dbg.Log("new player filename:" + name);
		}

		public static string GetPlayerFilename()
		{
			string filename = "anon";
			
			return filename;
		}		
	}
}
