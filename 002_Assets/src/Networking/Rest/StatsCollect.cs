/*
 * Describes the stats upload call. StatsCollectRequest carries device, locale and player economy
 * figures with no ticket or synced time, and is sent to stats/collect.php.
 */
namespace Networking.Rest
{
	public class StatsCollectRequest
	{
		#region Fields
		public string UserId;
		public string Os;
		public string OsVersion;
		public string Device;
		public string Country;
		public string Language;
		public uint Friends;
		public uint Xp;
		public uint AnimalTotal;
		public uint GemsBought;
		public uint MoneyBought;
		public uint GemsSpent;
		public uint MoneySpent;
		public uint tune;
		public int rev;
		#endregion
	};

	public class StatsCollectResponse
	{

	};

	public class StatsCollect : Request<StatsCollect, StatsCollectRequest, StatsCollectResponse>
	{

		#region Properties
		/// <summary>
		/// Gets the path.
		/// </summary>
		public override string Path
		{
			get
			{
				return "stats/collect.php";
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The response body is not read; callers always get a new, empty StatsCollectResponse.
		/// </summary>
		public override StatsCollectResponse ParseResponse(string data)
		{
			StatsCollectResponse response = new StatsCollectResponse();

			return response;
		}
		#endregion
	}
}
