/*
 * Requests the notice text for a country, sending the usual sync, client-time and ticket fields,
 * and returns the reply body unparsed in Xml for the caller to read.
 */
using System;

namespace Networking.Rest
{
    public class GetNoticeRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public string Country;
    }

    public class GetNoticeResponse
    {
        public string Xml;   // Temporary measure.
    }

    public class GetNotice : Request<GetNotice, GetNoticeRequest, GetNoticeResponse>
    {
        public override String Path
        {
            get { return "getNotice.php"; }
        }

        public override GetNoticeResponse ParseResponse(String data)
        {
            return new GetNoticeResponse {Xml = data};
        }
    }
}
