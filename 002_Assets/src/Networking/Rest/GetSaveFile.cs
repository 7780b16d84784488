/*
 * Downloads the save file: the request carries only sync, client-time and ticket, and the reply is
 * taken as raw bytes.
 */
using System;

namespace Networking.Rest
{
    public class GetSaveFileRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;
    }

    public class GetSaveFileResponse
    {
        public Byte[] SaveFile;
    }

    public class GetSaveFile : Request<GetSaveFile, GetSaveFileRequest, GetSaveFileResponse>
    {
        public override String Path
        {
            get { return "getSaveFile.php"; }
        }

        /// <summary>
        /// Has to be unencrypted otherwise overlapping new-release saves cant be read by old-release software!!
        /// </summary>
        public override Boolean ResponseEncrypted
        {
            get { return false; }
        }

        public override Boolean ResponseBinary
        {
            // Because ResponseBinary is true, the overridden ParseResponse is the byte-array
            // overload, and it stores the received array itself as SaveFile.
            get { return true; }
        }

        public override GetSaveFileResponse ParseResponse(Byte[] data)
        {
            return new GetSaveFileResponse {SaveFile = data};
        }
    }
}
