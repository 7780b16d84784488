using System;

namespace Networking.Rest
{
    /// <summary>
    /// Carries both the client's tuning version and its build version alongside the usual ticket
    /// fields.
    /// </summary>
    public class GetTuningFileRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public UInt32 TuningVersion;    // The tuning file held by THIS client.
        public UInt32 ClientVersion;
    }

    public class GetTuningFileResponse
    {
        public string data;
    }

    public class GetTuningFile : Request<GetTuningFile, GetTuningFileRequest, GetTuningFileResponse>
    {
        public override String Path
        {
            get { return "getTuningFile.php"; }
        }

        /// <summary>
        /// Has to be unencrypted otherwise overlapping new-release Tuning files can't be read by old-release software!!
        /// </summary>
        public override Boolean ResponseEncrypted
        {
            get { return false; }
        }

        /// <summary>
        /// The tuning text is returned unchanged, and it arrives in plain form because
        /// ResponseEncrypted is false.
        /// </summary>
        public override GetTuningFileResponse ParseResponse(String data)
        {
            return new GetTuningFileResponse() {data = data};
        }
    }
}
