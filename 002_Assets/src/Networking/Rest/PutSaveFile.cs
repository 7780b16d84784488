/*
 * Describes the save upload call. The request carries sync and client times, a ticket and the save
 * bytes in Body.
 */
using System;

namespace Networking.Rest
{
    public class PutSaveFileRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public Byte[] Body;
    }

    public class PutSaveFileResponse
    {
        public string Data { get; set; }
    }

    public class PutSaveFile : Request<PutSaveFile, PutSaveFileRequest, PutSaveFileResponse>
    {
        public override String Path
        {
            get { return "putSaveFile.php"; }
        }

        public override Boolean ResponseEncrypted
        {
            get { return false; }
        }

        public override PutSaveFileResponse ParseResponse(String data)
        {
            // Keeps the reply text unchanged, unlike the stage and challenge uploads, which
            // discard theirs.
            return new PutSaveFileResponse { Data = data };
        }
    }
}
