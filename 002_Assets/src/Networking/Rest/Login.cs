/*
 * Logs a user in by UserId, with no ticket in the request. The LoggedIn XML reply is deserialized
 * into UserData, which holds a ticket string, the server mode, gem and money counts and a logging
 * flag.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace Networking.Rest
{
    public class LoginRequest
    {
        public long SyncTime;
        public long ClientTime;

        public string UserId;
        public string firstTime;
    }

    [XmlRoot(ElementName="LoggedIn")]
    public class LoginResponse
    {
        [XmlElement("User")]
        public UserData User;
    }

    public class UserData
    {
        [XmlAttribute("serverMode")]
        public string ServerMode;

        [XmlAttribute("ticket")]
        public string Ticket;

        [XmlAttribute("gemsIn")]
        public int GemsIn;

        [XmlAttribute("moneyIn")]
        public int MoneyIn;

        /// <summary>
        /// Read as an int attribute, so the reply must carry a number here; if the attribute is
        /// absent, the field stays 0.
        /// </summary>
        [XmlAttribute("doLogging")]
        public int DoLogging;
    }

    public class Login : Request<Login, LoginRequest, LoginResponse>
    {
        public override String Path
        {
            get { return "login.php"; }
        }

        public override LoginResponse ParseResponse(String data)
        {
            var result = new LoginResponse();
            var deserializer = new XmlSerializer(typeof (LoginResponse));
            Debug.Log( "login response received" );
            using (var sr = new System.IO.StringReader(data))
                result = (LoginResponse)deserializer.Deserialize(sr);
            return result;
        }
    }
}
