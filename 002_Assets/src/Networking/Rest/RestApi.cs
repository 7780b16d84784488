/*
 * Wraps the game's REST calls in one lazily created shared instance that builds each request,
 * stamps it with server-synchronised time and a login ticket, and passes it to the generic Request
 * Send. Calls must come in order. GetTime stores the server timestamp and the local clock offset,
 * Login stores the ticket, and most other calls check these through CheckServerTime and
 * CheckLogin. Each call except GetTime catches exceptions raised while building or sending, and
 * passes them to the failure handler as a WWWError with a per-call code. The stored offset is
 * reused by ServerDateTime and LocalTime, so client timestamps follow the server's clock.
 */
using System;
using GameCodeShared;

namespace Networking.Rest
{
	#region Class Definition
	public class RestApi
	{
		#region Fields
		/// <summary>
		/// RestApi singleton
		/// </summary>
		private static RestApi sInstance = null;

		/// <summary>
		/// Response of the last successful GetTime, null until then; CheckServerTime throws while
		/// it is null. Its Timestamp is read as seconds since the Unix epoch and is sent as
		/// SyncTime in every later request.
		/// </summary>
		private GetTimeResponse serverTime;
		/// <summary>
		/// Local UTC clock minus the server clock at the moment GetTime succeeded. For example, a
		/// device reading 10 s ahead of the server stores +10 s, and subtracting it from UtcNow
		/// gives server time. It stays zero until GetTime succeeds.
		/// </summary>
		private TimeSpan localTimeSpan;
		/// <summary>
		/// Ticket from the last successful Login. Null means not logged in, which makes IsLoggedIn
		/// false and CheckLogin throw.
		/// </summary>
		private string loginTicket;
		#endregion

		#region Properties
		public static RestApi Instance
		{
			get
			{
				// Created on first access and then reused, so the stored time, offset and ticket
				// are shared by every caller.
				if (sInstance == null)
				{
					sInstance = new RestApi();
				}

				return sInstance;
			}
		}

		public bool IsLoggedIn
		{
			get
			{
				return loginTicket != null;
			}
		}

		public bool HasServerTime
		{
			get
			{
				return serverTime != null;
			}
		}

		public static string ConvertUserID(ulong _userID)
		{
			return _userID.ToString();
		}

		/// <summary>
		/// Parses an ID string back to a number, dropping a leading 'G' only when more characters
		/// follow. "G123" and "123" both give 123, but "G" alone goes to Convert.ToUInt64 whole and
		/// throws FormatException. A null string throws at the Length check.
		/// </summary>
		public static ulong ConvertUserIDString(string _id)
		{
			ulong result;
			if (_id.Length > 1 && _id[0] == 'G')
			{
				result = Convert.ToUInt64(_id.Substring(1));
			}
			else
			{
				result = Convert.ToUInt64(_id);
			}
			return result;
		}

		public DateTime ServerDateTime
		{
			get
			{
				// Before a sync the device clock is returned unchanged. After one, an offset of
				// +10 s and a UtcNow of 12:05:10 give 12:05:00.
				if (HasServerTime)
				{
					return DateTime.UtcNow - localTimeSpan;
				}
				else
				{
					return DateTime.UtcNow;
				}
			}
		}

		#endregion

		#region REST Methods

		/// <summary>
		/// Gets time from server.
		/// </summary>
		public void GetTime(Request<GetTime, GetTimeRequest, GetTimeResponse>.ResponseSuccessHandler success, Request<GetTime, GetTimeRequest, GetTimeResponse>.ResponseFailureHandler failure)
		{
			UnityEngine.Debug.Log("RestApi.GetTime");
			IConfig config = Config.Instance;
			// Only the configured server version is sent. GetTime is the one call that needs
			// neither server time nor a ticket, and it has no try/catch, so exceptions here reach
			// the caller directly.
			GetTimeRequest request = new GetTimeRequest();
			request.Version = config.ServerVersion;

			UnityEngine.Debug.Log("RestApi.GetTime Send");
			// The caller's success handler is wrapped so that GetTimeSuccess stores the time and
			// offset before the caller runs; failure is passed straight through.
			Request<GetTime, GetTimeRequest, GetTimeResponse>.Send(request, (result) => { this.GetTimeSuccess(result, success); }, failure);
		}

		/// <summary>
		/// Registers a new user and their screen name.
		/// </summary>
		public void RegisterUser(ulong userId, string screenName, Request<RegisterUser, RegisterUserRequest, RegisterUserResponse>.ResponseSuccessHandler success, Request<RegisterUser, RegisterUserRequest, RegisterUserResponse>.ResponseFailureHandler failure)
		{
			try
			{
				// Needs server time but not a login, so it can run before Login.
				this.CheckServerTime();

				RegisterUserRequest request = new RegisterUserRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.UserId = ConvertUserID(userId);
				// The screen name goes as uppercase hex of its UTF-8 bytes, so "Hi" becomes
				// "4869". A null name throws inside ToHex and is reported as ExceptionRU.
				request.ScreenName = ToHex(screenName);

				Request<RegisterUser, RegisterUserRequest, RegisterUserResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionRU";
				// Unlike the other calls, this message also appends the stack trace.
				error.Message = e.ToString() + e.StackTrace;

				// Failure is invoked directly, so a null failure handler turns the caught
				// exception into a NullReferenceException thrown from here.
				failure(error);
			}
		}

		/// <summary>
		/// Performs a login for the specified UDID.
		/// </summary>
		public void Login(ulong userId, bool _first, Request<Login, LoginRequest, LoginResponse>.ResponseSuccessHandler success, Request<Login, LoginRequest, LoginResponse>.ResponseFailureHandler failure)
		{
			UnityEngine.Debug.Log("RestApi.Login");
			try
			{
				this.CheckServerTime();
				LoginRequest request = new LoginRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.UserId = ConvertUserID(userId);
				// The flag is sent as the string "true" or "false", not as a bool.
				request.firstTime = _first ? "true" : "false";
				UnityEngine.Debug.Log("RestApi.Login Send");
				// Success is wrapped so that LoginSuccess saves the ticket before the caller's
				// handler runs. Until that happens, every ticketed call throws in CheckLogin.
				Request<Login, LoginRequest, LoginResponse>.Send(request, (result) => { this.LoginSuccess(result, success); }, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionL";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gets the challenge pack containing all the challenges.
		/// </summary>
		public void GetChallengePack(int _challengeId, Request<GetChallengePack, GetChallengePackRequest, GetChallengePackResponse>.ResponseSuccessHandler success, Request<GetChallengePack, GetChallengePackRequest, GetChallengePackResponse>.ResponseFailureHandler failure)
		{
			try
			{
				// Both checks throw before any request is built. A call made too early therefore
				// ends in failure with code ExceptionCP, and nothing is sent.
				this.CheckServerTime();
				this.CheckLogin();

				GetChallengePackRequest request = new GetChallengePackRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				// "D2" pads to at least two digits: 5 becomes "05", while 12 and 123 are
				// unchanged.
				request.challengeId = _challengeId.ToString("D2");
				Request<GetChallengePack, GetChallengePackRequest, GetChallengePackResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionCP";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gets the player profiles for the specified UDIDs.
		/// </summary>
		public void GetProfiles(ulong[] friendIds, Request<GetProfiles, GetProfilesRequest, GetProfilesResponse>.ResponseSuccessHandler success, Request<GetProfiles, GetProfilesRequest, GetProfilesResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				GetProfilesRequest request = new GetProfilesRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				// Builds one string per ID in the same order. An empty array sends an empty list,
				// and a null array throws here and is reported as ExceptionGP.
				request.FriendIds = new string[friendIds.Length];
				for (int i = 0; i < friendIds.Length; ++i)
				{
					request.FriendIds[i] = ConvertUserID(friendIds[i]);
				}

				Request<GetProfiles, GetProfilesRequest, GetProfilesResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionGP";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gets the profile of UDID friend.
		/// </summary>
		public void GetProfileData(ulong friendId, Request<GetProfileData, GetProfileDataRequest, PlayerProfile>.ResponseSuccessHandler success, Request<GetProfileData, GetProfileDataRequest, PlayerProfile>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				GetProfileDataRequest request = new GetProfileDataRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				request.FriendId = ConvertUserID(friendId);

				Request<GetProfileData, GetProfileDataRequest, PlayerProfile>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionPD";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Sets the player profile to the server.
		/// </summary>
		public void SetProfile(Request<SetProfile, SetProfileRequest, SetProfileResponse>.ResponseSuccessHandler success, Request<SetProfile, SetProfileRequest, SetProfileResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				SetProfileRequest request = new SetProfileRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				// The summary fields are read from the current GameState. Trophies are the sum of
				// the gold, silver and bronze counts, so 2 + 3 + 4 sends 9. Any exception while
				// reading them is reported as ExceptionSP.
				request.Animal = GameState.Cat.Breed.ToString();
				request.AnimalCount = GameState.CubDataStore.NumberOfOwnedCubs();
				request.TrophyCount = GameState.OldGoldMedalCount + GameState.OldSilverMedalCount + GameState.OldBronzeMedalCount;
				request.Level = (int)GameState.PlayerStats.Level;
				// The full serialised profile travels in Body alongside the summary fields.
				request.Body = PlayerProfile.WriteProfileToByteArray();

				Request<SetProfile, SetProfileRequest, SetProfileResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionSP";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gifts gems to another player.
		/// </summary>
		public void GiftGems(ulong toUserId, int gemNo, Request<GiftGems, GiftGemsRequest, GiftGemsResponse>.ResponseSuccessHandler success, Request<GiftGems, GiftGemsRequest, GiftGemsResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				GiftGemsRequest request = new GiftGemsRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				request.ToUserId = ConvertUserID(toUserId);
				// The gem count is passed as given, with no range check here.
				request.GemNo = gemNo;

				Request<GiftGems, GiftGemsRequest, GiftGemsResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionGG";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Puts the save file to the server.
		/// There is no response body so the function invokes the handler passing null as the response body.
		/// </summary>
		public void PutSaveFile(byte[] saveFile, Request<PutSaveFile, PutSaveFileRequest, PutSaveFileResponse>.ResponseSuccessHandler success, Request<PutSaveFile, PutSaveFileRequest, PutSaveFileResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				PutSaveFileRequest request = new PutSaveFileRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				request.Body = saveFile;

				Request<PutSaveFile, PutSaveFileRequest, PutSaveFileResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionPS";
				error.Message = e.ToString();

				failure(error);
			}
		}
		
		/// <summary>
		/// Gets the save file from the server.
		/// </summary>
		public void GetSaveFile(Request<GetSaveFile, GetSaveFileRequest, GetSaveFileResponse>.ResponseSuccessHandler success, Request<GetSaveFile, GetSaveFileRequest, GetSaveFileResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				GetSaveFileRequest request = new GetSaveFileRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;

				Request<GetSaveFile, GetSaveFileRequest, GetSaveFileResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionGS";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Puts the stage file.
		/// </summary>
		public void PutStageFile(byte[] stageFile, Request<PutStageFile, PutStageFileRequest, PutStageFileResponse>.ResponseSuccessHandler success, Request<PutStageFile, PutStageFileRequest, PutStageFileResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				PutStageFileRequest request = new PutStageFileRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				request.Body = stageFile;

				Request<PutStageFile, PutStageFileRequest, PutStageFileResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				// Uses the same code, ExceptionPS, as PutSaveFile.
				error.Code = "ExceptionPS";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gets the stage file.
		/// </summary>
		public void GetStageFile(ulong friendId, Request<GetStageFile, GetStageFileRequest, GetStageFileResponse>.ResponseSuccessHandler success, Request<GetStageFile, GetStageFileRequest, GetStageFileResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				GetStageFileRequest request = new GetStageFileRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				// FriendId is set from the raw number here, not through ConvertUserID as in the
				// other calls.
				request.FriendId = friendId;

				Request<GetStageFile, GetStageFileRequest, GetStageFileResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				// Uses the same code, ExceptionGS, as GetSaveFile.
				error.Code = "ExceptionGS";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Puts the challenge results.
		/// </summary>
		public void PutChallengeResults(int challengeId, uint score, Request<PutChallengeResults, PutChallengeResultsRequest, PutChallengeResultsResponse>.ResponseSuccessHandler success,
										Request<PutChallengeResults, PutChallengeResultsRequest, PutChallengeResultsResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				PutChallengeResultsRequest request = new PutChallengeResultsRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				request.ChallengeId = challengeId;
				request.Score = score;

				Request<PutChallengeResults, PutChallengeResultsRequest, PutChallengeResultsResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionPC";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gets the challenge results.
		/// </summary>
		public void GetChallengeResults(int challengeId, ulong[] friendIds, Request<GetChallengeResults, GetChallengeResultsRequest, GetChallengeResultsResponse>.ResponseSuccessHandler success,
										Request<GetChallengeResults, GetChallengeResultsRequest, GetChallengeResultsResponse>.ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				GetChallengeResultsRequest request = new GetChallengeResultsRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				request.ChallengeId = challengeId;
				// Builds one string per ID in the same order. A null array throws here and is
				// reported as ExceptionGC.
				request.FriendIds = new string[friendIds.Length];
				for (int i = 0; i < friendIds.Length; ++i)
				{
					request.FriendIds[i] = ConvertUserID(friendIds[i]);
				}

				Request<GetChallengeResults, GetChallengeResultsRequest, GetChallengeResultsResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionGC";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gets the server notice based on Language and Device.
		/// </summary>
		public void GetNotice(string country, Request<GetNotice, GetNoticeRequest, GetNoticeResponse> .ResponseSuccessHandler success, Request<GetNotice, GetNoticeRequest, GetNoticeResponse> .ResponseFailureHandler failure)
		{
			try
			{
				this.CheckServerTime();
				this.CheckLogin();

				GetNoticeRequest request = new GetNoticeRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				request.Ticket = this.loginTicket;
				request.Country = country;

				Request<GetNotice, GetNoticeRequest, GetNoticeResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionGN";
				error.Message = e.ToString();

				failure(error);
			}
		}

		/// <summary>
		/// Gets the server tuning file.
		/// </summary>
		public void GetTuningFile(uint clientVersion, uint tuningVersion, Request<GetTuningFile, GetTuningFileRequest, GetTuningFileResponse>.ResponseSuccessHandler success, Request<GetTuningFile, GetTuningFileRequest, GetTuningFileResponse>.ResponseFailureHandler failure)
		{
			try
			{
				// Needs server time only; a login is optional for this call.
				this.CheckServerTime();

				GetTuningFileRequest request = new GetTuningFileRequest();
				request.SyncTime = this.serverTime.Timestamp;
				request.ClientTime = this.LocalTime;
				// When not logged in, an empty ticket is sent instead of failing in CheckLogin.
				request.Ticket = this.IsLoggedIn ? this.loginTicket : string.Empty;
				request.TuningVersion = tuningVersion;
				request.ClientVersion = clientVersion;

				Request<GetTuningFile, GetTuningFileRequest, GetTuningFileResponse>.Send(request, success, failure);
			}
			catch (Exception e)
			{
				WWWError error = new WWWError();
				error.Code = "ExceptionGT";
				error.Message = e.ToString();

				failure(error);
			}
		}
		#endregion

		#region REST Success Handlers

		/// <summary>
		/// Success handler for GetTime method. Parses the response time into the current serverTime.
		/// </summary>
		private void GetTimeSuccess(GetTimeResponse response, Request<GetTime, GetTimeRequest, GetTimeResponse>.ResponseSuccessHandler success)
		{
			// Save server time and time difference
			this.serverTime = response;
			// Timestamp is taken as seconds after the Unix epoch in UTC. A Timestamp of 1000 maps
			// to 1000 s after the epoch; if the device then reads 1010 s, the offset becomes +10
			// s.
			DateTime convertedServerTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(this.serverTime.Timestamp);
			// The offset is measured when the response is handled, so the time the reply spent in
			// transit is folded into it.
			this.localTimeSpan = DateTime.UtcNow - convertedServerTime;

			// The handler runs after the state is saved, so it can call Login or other methods at
			// once. A null handler is allowed.
			if (success != null)
			{
				success(response);
			}
		}

		/// <summary>
		/// Success handler for Login method.
		/// </summary>
		private void LoginSuccess(LoginResponse response, Request<Login, LoginRequest, LoginResponse>.ResponseSuccessHandler success)
		{
			// Save login ticket
			this.loginTicket = response.User.Ticket;

			// The ticket is already stored, so the handler can issue ticketed calls immediately.
			if (success != null)
			{
				success(response);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the client time adjusted for server time.
		/// </summary>
		private int LocalTime
		{
			get 
			{
				// Logs the offset on every read, and every request builder reads this property
				// once.
				UnityEngine.Debug.Log(this.localTimeSpan.ToString());
				// Returns server-aligned Unix time in seconds: UtcNow minus the offset minus the
				// epoch, truncated to int. A device at 1010 s with an offset of +10 s gives 1000.
				// With no sync the offset is zero, so raw device time results.
				return (int)(DateTime.UtcNow - this.localTimeSpan - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
			}
		}

		/// <summary>
		/// Converts the string to its hex equivalent.
		/// </summary>
		private static string ToHex(string str)
		{
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
			byte[] buffer = encoding.GetBytes(str);
			// Two hex characters per UTF-8 byte; empty input yields an empty string.
			char[] hex = new char[buffer.Length * 2];
			int i = 0, j = 0;
			while (i < buffer.Length)
			{
				byte b;

				// The high nibble comes first. For byte 0xC3, 12 maps to 'C' via 12 - 10 + 'A',
				// then the low nibble 3 maps to '3' via 3 + '0', giving "C3".
				b = (byte)(buffer[i] >> 4);
				hex[j] = (char)((b > 9) ? b - 10 + 'A' : b + '0');

				b = (byte)(buffer[i] & 0xF);
				// The pre-increment writes the low nibble right after the high one; the j++ below
				// then moves past the pair.
				hex[++j] = (char)((b > 9) ? b - 10 + 'A' : b + '0');

				i++;
				j++;
			}

			return new string(hex);
		}

		/// <summary>
		/// Checks the server time.
		/// </summary>
		private void CheckServerTime()
		{
			// The exception thrown here is caught by the calling method's catch and turned into a
			// failure callback rather than propagated.
			if (serverTime == null)
			{
				throw new Exception("You need to call Networking.Rest.RestApi.GetTime() first.");
			}
		}

		/// <summary>
		/// Checks the loginTicket field.
		/// </summary>
		private void CheckLogin()
		{
			if (loginTicket == null)
			{
				throw new Exception("You need to call Networking.Rest.RestApi.Login() first.");
			}
		}
		#endregion
	}
	#endregion
}
