/*
 * Describes the profile upload call. SetProfileRequest carries the synced times, ticket, profile
 * summary and serialised body, and is sent to setProfile.php with its response marked unencrypted.
 */
namespace Networking.Rest
{
	public class SetProfileRequest
	{
		#region Fields
		public long SyncTime;
		public long ClientTime;
		public string Ticket;
		public string Animal;
		public int AnimalCount;
		public int TrophyCount;
		public int Level;
		public byte[] Body;
		#endregion
	};

	public class SetProfileResponse
	{

	};

	public class SetProfile : Request<SetProfile, SetProfileRequest, SetProfileResponse>
	{

		#region Properties
		/// <summary>
		/// Gets the path.
		/// </summary>
		public override string Path
		{
			get
			{
				return "setProfile.php";
			}
		}

		/// <summary>
		/// Gets whether response is encrypted.
		/// </summary>
		public override bool ResponseEncrypted
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Any server reply is ignored; success always receives a new, empty SetProfileResponse.
		/// </summary>
		public override SetProfileResponse ParseResponse(string data)
		{
			SetProfileResponse response = new SetProfileResponse();

			return response;
		}
		#endregion
	}
}
