/*
 * Describes the stage upload call, shaped like the save upload, with sync and client times, a
 * ticket and the file bytes in Body.
 */
using System;

namespace Networking.Rest
{
    public class PutStageFileRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public Byte[] Body;
    }

    public class PutStageFileResponse
    {
    }

    public class PutStageFile : Request<PutStageFile, PutStageFileRequest, PutStageFileResponse>
    {
        public override String Path
        {
            get { return "putStageFile.php"; }
        }

        public override Boolean ResponseEncrypted
        {
            get { return false; }
        }

        public override PutStageFileResponse ParseResponse(String data)
        {
            // The reply body is dropped, and only an empty response object reaches the caller.
            return new PutStageFileResponse();
        }
    }
}
