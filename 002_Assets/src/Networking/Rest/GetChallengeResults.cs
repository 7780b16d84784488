/*
 * Fetches challenge scores for a set of friends: the request names a challenge id and friend ids,
 * and the XML reply is deserialized into a list of per-friend results. The user id arrives as an
 * attribute string, so ParseResponse fills the numeric UserId from _UserId after deserialization.
 * The IComparable implementation lets the results be sorted by score.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using System.Collections.Generic;
using GameCodeShared;
using System.IO;

namespace Networking.Rest
{
    public class GetChallengeResultsRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public int ChallengeId;
        public string[] FriendIds;
    }

    [XmlRoot(ElementName="ChallengeResults")]
    public class GetChallengeResultsResponse
    {
        [XmlElement("Friend")]
        public List<FriendChallengeResult> Friends;
    }

    public class FriendChallengeResult : IComparable
    {
        [XmlAttribute("userId")]
        public string _UserId;

        [XmlIgnore]
        public UInt64 UserId;

        [XmlAttribute("score")]
        public uint Score;

        /// <summary>
        /// Orders by Score ascending, so 7 against 3 gives 1; an argument that is not a
        /// FriendChallengeResult fails the cast.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            FriendChallengeResult other = (FriendChallengeResult)obj;

            if (Score > other.Score) return 1;

            if (Score < other.Score) return -1;
 
            return 0;
        }
    }

    public class GetChallengeResults : Request<GetChallengeResults, GetChallengeResultsRequest, GetChallengeResultsResponse>
    {
        public override String Path
        {
            get { return "getChallengeResults.php"; }
        }

        public override GetChallengeResultsResponse ParseResponse(String data)
        {
            var result = new GetChallengeResultsResponse();
            var deserializer = new XmlSerializer(typeof(GetChallengeResultsResponse));
            using (StringReader sr = new StringReader(data))
            {

                result = (GetChallengeResultsResponse) deserializer.Deserialize(sr);
                //   Lacking nice support for uint64
                foreach (FriendChallengeResult profile in result.Friends)
                {
                    // UserId is marked XmlIgnore, so it stays zero until it is set here from the
                    // raw attribute text.
                    profile.UserId = RestApi.ConvertUserIDString(profile._UserId);
                }

            }
            return result;
        }
    }
}
