/*
 * Describes the call that reports a challenge score. The request carries sync and client times, a
 * ticket, the challenge id and the score. The reply is parsed to an empty object regardless of its
 * content.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace Networking.Rest
{
    public class PutChallengeResultsRequest
    {
        ///////    Headers    ///////
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        ///////    Params    ///////
        public int ChallengeId;
        /// <summary>
        /// Unsigned, so a score can never be negative, while ChallengeId stays signed.
        /// </summary>
        public uint Score;
    }

    public class PutChallengeResultsResponse
    {
    }

    public class PutChallengeResults : Request<PutChallengeResults, PutChallengeResultsRequest, PutChallengeResultsResponse>
    {
        public override String Path
        {
            get { return "putChallengeResults.php"; }
        }

        public override Boolean ResponseEncrypted
        {
            get { return false; }
        }

        public override PutChallengeResultsResponse ParseResponse(String data)
        {
            return new PutChallengeResultsResponse();
        }
    }
}
