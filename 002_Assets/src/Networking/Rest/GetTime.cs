/*
 * Asks the server for its time and tuning version, sending only a client Version number, and
 * splits the comma-separated reply into three numeric fields.
 */
using System;
using System.IO;

namespace Networking.Rest
{
    public class GetTimeRequest
    {
        public int Version;
    }

    public class GetTimeResponse
    {
        public Int64 Crc32;
        public Int64 Timestamp;
        public UInt32 TuningVersion;
    }

    public class GetTime : Request<GetTime, GetTimeRequest, GetTimeResponse>
    {
        public override String Path
        {
            get { return "getTime.php"; }
        }

        public override Boolean Post
        {
            get { return false; }
        }

        public override GetTimeResponse ParseResponse(String data)
        {
            var timeResponse = new GetTimeResponse();
            char[] splitChars = new char[] {','};
            // Expects at least three fields: "12,34,5" gives Crc32 12, Timestamp 34 and
            // TuningVersion 5. Fewer fields throw IndexOutOfRangeException, non-numeric text
            // throws FormatException, and extra fields are ignored.
            var split = data.Split(splitChars);
            timeResponse.Crc32 = Int64.Parse(split[0]);
            timeResponse.Timestamp = Int64.Parse(split[1]);
            timeResponse.TuningVersion = UInt32.Parse(split[2]);
            return timeResponse;
        }
    }
}
