using Networking;
using Networking.Rest;

namespace Telemetry
{
    public class StatsRequest
    {
        /// <summary>
        /// The gametime when the stat event occurs
        /// </summary>
        public string time;
        /// <summary>
        /// The object identifier. Used by Analytics
        /// </summary>
        public string eventid;
        /// <summary>
        /// The operating system
        /// </summary>
        public string os;
        /// <summary>
        /// The User's ID
        /// </summary>
        public string userId;

        public byte[] Body;
    }

    // This must be given to the request below in ParseResponse.
    // Since we're not parsing anything back from this, we can create a dummy object here.
    public class TelemetryResult
    {
    }

    public class SendStats : Request<SendStats, StatsRequest, TelemetryResult>
    {
        public override string Path { get { return "logEvent.php"; } }
        /// <summary>
        /// Post and ResponseEncrypted are both false; changing either alters how the base Request
        /// sends this call and reads its reply.
        /// </summary>
        public override bool Post { get { return false; } }
        public override bool ResponseEncrypted { get { return false; } }

        // The base Request class (which this class inherits from) requires this function to parse the response.
        // Since we don't want to parse the response, we can simply return a dummy object.
        public override TelemetryResult ParseResponse(string data)
        {
            // Any data, including null or empty, yields a fresh empty result, so a blank or
            // unexpected reply never throws here.
            return new TelemetryResult();
        }
    }
}
