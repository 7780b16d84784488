/*
 * Fetches the stage file for one friend, identified by a numeric FriendId rather than a string,
 * and returns the reply as raw bytes.
 */
using System;

namespace Networking.Rest
{
    public class GetStageFileRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public UInt64 FriendId;
    }

    public class GetStageFileResponse
    {
        public Byte[] Data;
    }

    public class GetStageFile : Request<GetStageFile, GetStageFileRequest, GetStageFileResponse>
    {
        public override String Path
        {
            get { return "getStageFile.php"; }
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
            get { return true; }
        }

        public override Boolean Cacheable
        {
            // Overridden to true here; GetProfiles is the only other request in this set that does
            // so.
            get { return true; }
        }

        public override GetStageFileResponse ParseResponse(Byte[] data)
        {
            // The received array is stored by reference as Data, not copied.
            return new GetStageFileResponse {Data = data};
        }
    }
}
