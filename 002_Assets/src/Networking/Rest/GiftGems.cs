/*
 * Describes the gem gift call. The request carries sync and client times, a ticket, the recipient
 * id as text and a gem count, and the reply text is ignored.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace Networking.Rest
{
    public class GiftGemsRequest
    {
        ///////    Headers    ///////
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        ///////    Params    ///////
        public String ToUserId;
        public int GemNo;
    }

    public class GiftGemsResponse
    {
    }

    public class GiftGems : Request<GiftGems, GiftGemsRequest, GiftGemsResponse>
    {
        public override String Path
        {
            get { return "giftGems.php"; }
        }

        public override Boolean ResponseEncrypted
        {
            get { return false; }
        }

        /// <summary>
        /// Returns an empty response whatever the body holds, so callers learn nothing from it.
        /// </summary>
        public override GiftGemsResponse ParseResponse(String data)
        {
            return new GiftGemsResponse();
        }
    }
}
