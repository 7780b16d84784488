/*
 * Looks up the caller's country code by fetching a CSV line from the service URL through AsyncWWW,
 * and caches it for later calls. Request answers at once from the cache when it is set. Otherwise
 * OnSuccess parses the reply with a regex, and OnFailure reports the unknown-country value. The
 * cache is written only after a successful parse, so a failed or unmatched reply leads to a fresh
 * request next time.
 */
using System.Text.RegularExpressions;

namespace Networking
{
    public class Geolocation
    {
        public static string sServiceUrl = "http://freegeoip.net/csv/";
        private static string sUnknownCountry = string.Empty;

        public static void Request(GeolocationHandler handler)
        {
            // Null means nothing has been fetched yet, so a second Request made before the first
            // reply arrives starts another fetch.
            if (sCountryCode != null)
            {
                if (handler != null)
                {
                    handler(sCountryCode);
                }
                return;
            }

            AsyncWWW.RequestString(sServiceUrl, null,
                (string result) => { OnSuccess(result, handler); },
                (WWWError error) => { OnFailure(error, handler); }
            );
        }

        private static string sCountryCode;

        private static void OnSuccess(string result, GeolocationHandler handler)
        {
            // With a null handler the reply is neither parsed nor cached.
            if (handler != null)
            {
                // The returned data is in the form:
                //  IP address         : country code : country name : province/state abbrev. : province/state name : city : zip code : GMT offset : latitude : longitude : no idea
                //  "xx.xx.xx.xx"      ,"GB"          ,"UNITED KINGDOM"  ,"UKN"                  ,"Unknown"           ,""    ,""         ,"0"          ,"51.5306","-0.1254"  ,"506"
                // We want the second value.

                string pattern = "\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\",\"(.*)\"";
                Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                Match m = r.Match(result);

                if (m.Success)
                {
                    // Group 2 is the second quoted field, because group 0 is the whole match.
                    sCountryCode = m.Groups[2].Captures[0].Value;
                    handler(sCountryCode);
                    return;
                }
                else
                {
                    handler(sUnknownCountry);
                }
            }
        }

        private static void OnFailure(WWWError error, GeolocationHandler handler)
        {
            if (handler != null)
            {
                handler(sUnknownCountry);
            }
        }

        public delegate void GeolocationHandler(string countryCode);
    }
}
