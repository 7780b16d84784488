/*
 * Describes the challenge-pack call: the request carries the shared sync, client-time and ticket
 * fields plus a challenge id, and the reply body is kept unparsed.
 */
using System;
using GameCodeShared;

namespace Networking.Rest
{
    public class GetChallengePackRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public string challengeId;
    }

    public class GetChallengePackResponse
    {
        public string Xml;   // Temporary measure.
    }

    public class GetChallengePack : Request<GetChallengePack, GetChallengePackRequest, GetChallengePackResponse>
    {
        public override String Path
        {
            get { return "getChallengePack.php"; }
        }

        public override GetChallengePackResponse ParseResponse(String data)
        {
            // The whole response text goes into Xml untouched, so callers parse it themselves.
            return new GetChallengePackResponse {Xml = data};
        }
    }
}
