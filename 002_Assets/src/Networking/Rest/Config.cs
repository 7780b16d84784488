/*
 * Config forwards each IConfig member to the ConfigProd held in mConfig, except Url, which returns
 * the static ServerUrl whenever it is non-null. One shared object is exposed through the static
 * Instance field. ConfigDev and ConfigProd return fixed values. ConfigProd throws on FakeUserId
 * and FakeUserName, so reading those through Config throws as well.
 */
using System;

namespace Networking.Rest
{
    public class Config : IConfig
    {
        /// <summary>
        /// Swapping this to a ConfigDev would make FakeUserId and FakeUserName return values
        /// instead of throwing.
        /// </summary>
        private IConfig mConfig = new ConfigProd();

        public static Config Instance = new Config();

        // The game server's address when a setting names one (the start sets it); else the chosen config's.
        public static string ServerUrl = null;

        public string Key
        {
            get { return mConfig.Key; }
        }

        public string Url
        {
            // ServerUrl is read on every access, so setting it after Instance exists still
            // redirects each later call.
            get { return ServerUrl ?? mConfig.Url; }
        }

        public int ServerVersion
        {
            get { return mConfig.ServerVersion; }
        }

        public UInt64 FakeUserId
        {
            get { return mConfig.FakeUserId; }
        }

        public string FakeUserName
        {
            get { return mConfig.FakeUserName; }
        }
    }

    /// <summary>
    /// Endpoints for development
    /// </summary>
    public class ConfigDev : IConfig
    {


        public string Key
        {
            get { return "YOUR_API_KEY"; }
        }

        public string Url
        {
            get { return "http://game-dev.example/"; }
        }

        public int ServerVersion
        {
            get { return 1; }
        }

        public UInt64 FakeUserId
        {
            get { return 1000003; }
        }

        public string FakeUserName
        {
            get { return "Tester"; }
        }


    }

    /// <summary>
    /// Endpoints for production
    /// </summary>
    public class ConfigProd : IConfig
    {

        public string Key
        {
            get { return "YOUR_API_KEY"; }
        }

        public string Url
        {
            get { return "https://game.example/"; }
        }

        public int ServerVersion
        {
            get { return 1; }
        }

        public UInt64 FakeUserId
        {
            get
            {
                // Any read of the fake user fields through Config.Instance ends here while mConfig
                // is a ConfigProd.
                throw new Exception("This must not be called in production");
            }
        }

        public string FakeUserName
        {
            get
            {
                throw new Exception("This must not be called in production");
            }
        }
    }
}
