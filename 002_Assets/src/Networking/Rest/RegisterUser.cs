/*
 * Registers a user id with a screen name and reads the reply body as a single integer result.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace Networking.Rest
{
    public class RegisterUserRequest
    {
        public long SyncTime;
        public long ClientTime;

        public string UserId;
        public string ScreenName;
    }

    public class RegisterUserResponse
    {
        public int result;
    }

    public class RegisterUser : Request<RegisterUser, RegisterUserRequest, RegisterUserResponse>
    {
        public override String Path
        {
            get { return "registerUser.php"; }
        }

        public override RegisterUserResponse ParseResponse(String data)
        {
            // int.Parse accepts surrounding whitespace, such as a trailing newline, but throws
            // FormatException on empty or non-numeric bodies.
            return new RegisterUserResponse { result = int.Parse(data) };
        }
    }
}
