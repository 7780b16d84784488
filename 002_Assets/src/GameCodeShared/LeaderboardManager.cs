using UnityEngine;
using System.Collections.Generic;
using System;

namespace GameCodeShared 
{
public class LeaderboardManager
{
		public enum ID
		{
			// Note:  the XP leaderboard MUST have the same ID as the corresponding stat ID
		    XP                          = 1,									
			Challenge                   = 2,
			ChallengeToday              = 3,
			// Skills
			Skipping                    = 14,
			Disc                        = 15,
			LargeBall                   = 16,
			Agility						= 17,
	    	SmallBall                   = 18,
		}

		private static LeaderboardManager instance;
		
		List<XboxLiveWrapper.ILeaderboard> leaderboards; 
		List<XboxLiveWrapper.ILeaderboard> challengeLeaderboard;
		
		// These members are for fetching friend challenge data, which if being synchronized may take multiple passes
		System.Action<List<XboxLiveWrapper.ILeaderboard>> OnChallengeFetchSuccess;
		System.Action OnChallengeFetchFailure;
		ulong[] friendPlusPersonalIds;
		int requestChallengeDay;
		
		LeaderboardManager()
		{
			leaderboards = new List<XboxLiveWrapper.ILeaderboard>();
		}
		
		public static LeaderboardManager Get()
		{
			if(instance == null)
			{
				instance = new LeaderboardManager();
			}
			
			return instance;
		}
		
		public void InitializeLeaderboards(List<XboxLiveWrapper.ILeaderboard> leaderboards)
		{
			this.leaderboards = leaderboards;
		}
		
		public List<XboxLiveWrapper.ILeaderboard> GetLeaderboards()
		{
			return leaderboards;
		}
		
		public List<XboxLiveWrapper.ILeaderboard> GetChallengeLeaderboards()
		{
			return challengeLeaderboard;
		}
		
		public void FetchChallengeLeaderboards(System.Action<List<XboxLiveWrapper.ILeaderboard>> successAction, System.Action failureAction)
		{
			OnChallengeFetchSuccess = successAction;
			OnChallengeFetchFailure = failureAction;
			// First, try to fetch yesterday's challenge results. From there, we'll possibly try today's, based on results.
			DateTime dateTomorrow = Networking.Online.ServerDateTime;
			dateTomorrow = dateTomorrow.Subtract(new TimeSpan(1, 0, 0, 0, 0));
			requestChallengeDay = dateTomorrow.Day;
			
			ulong[] friends = FriendManager.Get().GetFriendIds();
			friendPlusPersonalIds = new ulong[friends.Length+1];
			friends.CopyTo(friendPlusPersonalIds,0);
			try
			{
				friendPlusPersonalIds[friendPlusPersonalIds.Length-1] = SocialNetworking.XboxLiveManager.Get().GetUser().Identity.Xuid;
			}
			catch (Exception)
			{
				// Give a fake ID if none is provided.
				friendPlusPersonalIds[friendPlusPersonalIds.Length-1] = 1;
			}
			
			challengeLeaderboard = new List<XboxLiveWrapper.ILeaderboard>();
			
			Networking.Online.GetDailyChallengeResults(requestChallengeDay, friendPlusPersonalIds);
		}
		
		public void OnGetDailyChallengeResultsSuccess(Networking.Rest.GetChallengeResultsResponse response)
		{
			// Get today's results if today = "requestChallengeDay"
			// Get yesterday's results if today > "requestChallengeDay" (leaderboards page fetched at midnight, before change)
			// Get yesterday's results if today < "requestChallengeDay"
			if(requestChallengeDay == Networking.Online.ServerDateTime.Day)
			{
				// It's the day we expected, regardless of whether we asked for today or yesterday
				// This means we don't have to get yesterday's or today's data
				SetChallengeLeaderboard(response.Friends, true);
				OnChallengeFetchSuccess(challengeLeaderboard);
			}
			else
			{
				// It's not the day we expected
				// This means we have yesterday's, but we need today's
				SetChallengeLeaderboard(response.Friends, false);
				requestChallengeDay = Networking.Online.ServerDateTime.Day;
				Networking.Online.GetDailyChallengeResults(requestChallengeDay, friendPlusPersonalIds);
			}
		}
		
		public void OnGetDailyChallengeResultsFailed(Networking.WWWError error)
		{
			SetChallengeLeaderboard(null, (requestChallengeDay == Networking.Online.ServerDateTime.Day));
			OnChallengeFetchFailure();
		}
		
		public void SetChallengeLeaderboard(List<Networking.Rest.FriendChallengeResult> data, bool _today)
		{
			if(data != null)
			{
				data.Sort();
				data.Reverse();
				
				Networking.Rest.FriendChallengeResult localPlayerResult = null;
				uint localPlayerRank = 1;
				ulong localPlayerId;
				try
				{
					localPlayerId = SocialNetworking.XboxLiveManager.Get().GetUser().Identity.Xuid;
				}
				catch (Exception)
				{
					// Use the same fake ID as the fetch if no user is signed in.
					localPlayerId = 1;
				}
				foreach(Networking.Rest.FriendChallengeResult result in data)
				{
					if(result.UserId == localPlayerId)
					{
						localPlayerResult = result;
						break;
					}
					localPlayerRank++;
				}
				

				XboxLiveWrapper.Leaderboard leaderboard = new XboxLiveWrapper.Leaderboard();
				leaderboard.metadata = new XboxLiveWrapper.LeaderboardMetadata();
				leaderboard.metadata.LeaderboardId = _today ? (uint)ID.ChallengeToday : (uint)ID.Challenge;
				leaderboard.metadata.LeaderboardName =  FrontEnd.GUI.Local(_today ? "GUI_Challenge_Today" : "GUI_Challenge_Yesterday");
				leaderboard.metadata.RatingColumnName = "RatingColumn";
				leaderboard.TotalRecords = (uint)Math.Min(data.Count, 5);
				leaderboard.userList = new List<XboxLiveWrapper.ILeaderboardRow>();
				for(int i=0; i<leaderboard.TotalRecords; ++i)
				{
					XboxLiveWrapper.LeaderboardRow row = new XboxLiveWrapper.LeaderboardRow();

					row.attributes = new List<XboxLiveWrapper.ILeaderboardAttribute>();
					row.attributes.Add(new XboxLiveWrapper.LeaderboardAttribute());
					row.attributes[0].AttributeId = 1;
					row.attributes[0].Type = XboxLiveWrapper.LeaderboardValueType.Int64;
					row.attributes[0].Value = i.ToString();
					row.attributes[0].Verb = XboxLiveWrapper.LeaderboardAggregation.Max;

					if(i < data.Count && data[i] != null)
					{
						XboxLiveWrapper.IUser user = FriendManager.Get().GetFriend(data[i].UserId);
						if(user == null && data[i].UserId == localPlayerId)
						{
							row.Gamertag = SocialNetworking.XboxLiveManager.Get().GetUser().Identity.Gamertag;
						}
						else
						{
							try
							{
				        		row.Gamertag = user.Identity.Gamertag;
							}
							catch(Exception)
							{
								row.Gamertag = "No Gamertag"; // could be null right after signing in
							}
						}

						row.Rank = (uint)i+1;
						row.Rating = data[i].Score.ToString();
						row.Xuid = data[i].UserId;
						leaderboard.UserList.Add(row);
					}
				}
				// Add current user result
				if(localPlayerResult != null)
				{
					XboxLiveWrapper.LeaderboardRow row = new XboxLiveWrapper.LeaderboardRow();

					row.attributes = new List<XboxLiveWrapper.ILeaderboardAttribute>();
					row.attributes.Add(new XboxLiveWrapper.LeaderboardAttribute());
					row.attributes[0].AttributeId = 1;
					row.attributes[0].Type = XboxLiveWrapper.LeaderboardValueType.Int64;
					row.attributes[0].Value = 50.ToString();
					row.attributes[0].Verb = XboxLiveWrapper.LeaderboardAggregation.Max;
					
					row.Gamertag = SocialNetworking.XboxLiveManager.Get().GetUser().Identity.Gamertag;
					row.Rank = localPlayerRank;
					row.Rating = localPlayerResult.Score.ToString();
					row.Xuid = localPlayerId;
					leaderboard.userRow = row;
				}
				challengeLeaderboard.Add(leaderboard);
			}
		}

		public void UpdateScore(XboxLiveWrapper.ILeaderboard leaderboard, long score)
		{
			Debug.Log("UPDATE SCORE! " + leaderboard.Metadata.LeaderboardId + " " + score);
			SocialNetworking.XboxLiveManager.Get().UpdateLeaderboardScore((LeaderboardManager.ID)leaderboard.Metadata.LeaderboardId, score); 
		}
		
		public void UpdateScore(LeaderboardManager.ID leaderboardId, long score)
		{
			Debug.Log("UPDATE SCORE! " + leaderboardId + " " + score);
			SocialNetworking.XboxLiveManager.Get().UpdateLeaderboardScore(leaderboardId, score); 
		}
}
}
