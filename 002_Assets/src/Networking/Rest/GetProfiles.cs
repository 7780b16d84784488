/*
 * Looks up profile summaries for a list of friend ids. ParseResponse deserializes the XML reply,
 * rooted at Profiles with one Profile element each, into ProfileData records. It then converts
 * each string userId attribute into the numeric UserId, because the serializer skips that field.
 * The request also overrides Cacheable to return true.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using System.Collections.Generic;
using GameCodeShared;
using System.IO;

namespace Networking.Rest
{
    public class GetProfilesRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public string[] FriendIds;
    }

    [XmlRoot(ElementName="Profiles")]
    public class GetProfilesResponse
    {
        [XmlElement("Profile")]
        public List<ProfileData> Profiles;
    }

    public class ProfileData
    {
        [XmlAttribute("userId")]
        public string _UserId;

        [XmlIgnore]
        public UInt64 UserId;

        [XmlAttribute("animal")]
        public string Animal;

        /// <summary>
        /// These are int attributes: a missing attribute leaves the field at zero, and non-numeric
        /// text makes Deserialize throw.
        /// </summary>
        [XmlAttribute("animalCount")]
        public int AnimalCount;

        [XmlAttribute("trophyCount")]
        public int TrophyCount;

        [XmlAttribute("level")]
        public int Level;
    }

    public class GetProfiles : Request<GetProfiles, GetProfilesRequest, GetProfilesResponse>
    {
        public override String Path
        {
            get { return "getProfiles.php"; }
        }

        public override Boolean Cacheable
        {
            get { return true; }
        }

        public override GetProfilesResponse ParseResponse(String data)
        {
            var result = new GetProfilesResponse();
            var deserializer = new XmlSerializer(typeof(GetProfilesResponse));
            using (StringReader sr = new StringReader(data))
            {

                result = (GetProfilesResponse)deserializer.Deserialize(sr);
                //   Lacking nice support for uint64
                foreach (ProfileData profile in result.Profiles)
                {
                    // Fills the XmlIgnore field from the attribute string; if Deserialize fails,
                    // it throws before this loop runs.
                    profile.UserId = RestApi.ConvertUserIDString(profile._UserId);
                }
               
            }
            return result;
        }
    }
}
