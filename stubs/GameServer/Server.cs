// Stand-in for the game's server (not rebuilt), answering the requests of 002's Networking.Rest.RestApi in the wire format
// of Request.cs: fields as lowerFirst(name)=value, POST fields as data=<RC4 hex> with the key (in the URL when a body
// goes with them), encrypted answers as RC4 hex, a refusal as its status code (401 unknown ticket, 404 nothing there,
// 423 user not registered, 424 no save file). It keeps what it is sent in memory; the notices, the tuning file and the
// challenge pack it serves are the files in Data/ beside it. It also answers the country lookup (csv/) of Geolocation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed class Server : IDisposable
    {
        public const string Key = "YOUR_API_KEY";

        public sealed class User
        {
            public string ScreenName;
            public int GemsIn;
            public byte[] Save;
            public Dictionary<string, string> Profile;
            public byte[] ProfileData;
        }

        // What the server was sent, by user id.
        public readonly Dictionary<string, User> Users = new Dictionary<string, User>();
        public readonly Dictionary<string, string> Tickets = new Dictionary<string, string>();
        // Challenge id -> user id -> score.
        public readonly Dictionary<int, Dictionary<string, uint>> ChallengeResults = new Dictionary<int, Dictionary<string, uint>>();
        public readonly List<Dictionary<string, string>> Stats = new List<Dictionary<string, string>>();
        // Each request answered: "path status".
        public readonly List<string> Requests = new List<string>();

        HttpListener m_listener;
        readonly string m_data = Path.Combine(AppContext.BaseDirectory, "Data");

        public string Url { get; private set; }

        // Listens on 127.0.0.1:_port (0: a free port).
        public void Start(int _port)
        {
            if (_port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                _port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + _port.ToString(CultureInfo.InvariantCulture) + "/";
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            Task.Run(Listen);
        }

        public void Dispose()
        {
            if (m_listener != null)
                m_listener.Close();
            m_listener = null;
        }

        async Task Listen()
        {
            HttpListener listener = m_listener;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception e) { Console.Error.WriteLine("game server: " + e); context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        void Answer(HttpListenerContext _context)
        {
            HttpListenerRequest request = _context.Request;
            string path = request.Url.AbsolutePath.TrimStart('/');
            byte[] body;
            using (MemoryStream read = new MemoryStream())
            {
                request.InputStream.CopyTo(read);
                body = read.ToArray();
            }
            string query = request.Url.Query.TrimStart('?');
            Dictionary<string, string> fields;
            if (query.StartsWith("data=", StringComparison.Ordinal))
                fields = Fields(Encryption.RC4.Decrypt(query.Substring(5), Key));
            else if (request.HttpMethod == "POST" && Encoding.UTF8.GetString(body).StartsWith("data=", StringComparison.Ordinal))
            {
                fields = Fields(Encryption.RC4.Decrypt(Encoding.UTF8.GetString(body).Substring(5), Key));
                body = null;
            }
            else
                fields = Fields(query);

            int status = 200;
            byte[] answer;
            lock (this)
            {
                answer = Answer(path, fields, body, ref status);
                Requests.Add(path + " " + status.ToString(CultureInfo.InvariantCulture));
            }
            Console.WriteLine("game server: " + path + " " + status.ToString(CultureInfo.InvariantCulture));
            _context.Response.StatusCode = status;
            if (answer != null && status == 200)
                _context.Response.OutputStream.Write(answer, 0, answer.Length);
        }

        byte[] Answer(string _path, Dictionary<string, string> _fields, byte[] _body, ref int _status)
        {
            string user = null;
            string ticket;
            if (_fields.TryGetValue("ticket", out ticket) && ticket.Length > 0 && !Tickets.TryGetValue(ticket, out user))
            {
                _status = 401;
                return null;
            }
            User me = user != null ? Users[user] : null;
            switch (_path)
            {
                case "csv/":
                    return Text("\"127.0.0.1\",\"GB\",\"UNITED KINGDOM\",\"\",\"\",\"\",\"\",\"0\",\"0\",\"0\",\"0\"");
                case "getTime.php":
                    uint tuning = uint.Parse(File.ReadAllText(Path.Combine(m_data, "tuning.txt")).Split(',')[0], CultureInfo.InvariantCulture);
                    return Encrypted("0," + DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(CultureInfo.InvariantCulture) + "," + (tuning / 100).ToString(CultureInfo.InvariantCulture));
                case "registerUser.php":
                    if (!Users.ContainsKey(_fields["userId"]))
                        Users[_fields["userId"]] = new User { ScreenName = Encoding.UTF8.GetString(Hex(_fields["screenName"])) };
                    return Encrypted("1");
                case "login.php":
                    User login;
                    if (!Users.TryGetValue(_fields["userId"], out login))
                    {
                        _status = 423;
                        return null;
                    }
                    ticket = Guid.NewGuid().ToString("N");
                    Tickets[ticket] = _fields["userId"];
                    return Encrypted("<LoggedIn><User serverMode=\"0\" ticket=\"" + ticket + "\" gemsIn=\"" + login.GemsIn.ToString(CultureInfo.InvariantCulture) + "\" moneyIn=\"0\" doLogging=\"0\" /></LoggedIn>");
                case "getTuningFile.php":
                    return Text(File.ReadAllText(Path.Combine(m_data, "tuning.txt")).Trim());
                case "stats/collect.php":
                    Stats.Add(_fields);
                    return Encrypted(string.Empty);
                case "logEvent.php":
                    return Text(string.Empty);
            }
            if (me == null)
            {
                _status = 401;
                return null;
            }
            switch (_path)
            {
                case "getNotice.php":
                    return Encrypted(File.ReadAllText(Path.Combine(m_data, "notices.xml")));
                case "putSaveFile.php":
                    me.Save = _body;
                    return Text("OK");
                case "getSaveFile.php":
                    if (me.Save == null)
                        _status = 424;
                    return me.Save;
                case "setProfile.php":
                    me.Profile = _fields;
                    me.ProfileData = _body;
                    return Text(string.Empty);
                case "getProfiles.php":
                    StringBuilder profiles = new StringBuilder("<Profiles>");
                    foreach (string id in Ids(_fields["friendIds"]))
                    {
                        User friend;
                        if (Users.TryGetValue(id, out friend) && friend.Profile != null)
                            profiles.AppendFormat("<Profile userId=\"{0}\" animal=\"{1}\" animalCount=\"{2}\" trophyCount=\"{3}\" level=\"{4}\" />",
                                id, friend.Profile["animal"], friend.Profile["animalCount"], friend.Profile["trophyCount"], friend.Profile["level"]);
                    }
                    return Encrypted(profiles.Append("</Profiles>").ToString());
                case "getProfileData.php":
                    User other;
                    if (!Users.TryGetValue(_fields["friendId"], out other) || other.ProfileData == null)
                        _status = 404;
                    return other != null ? other.ProfileData : null;
                case "giftGems.php":
                    User to;
                    if (!Users.TryGetValue(_fields["toUserId"], out to))
                    {
                        _status = 404;
                        return null;
                    }
                    to.GemsIn += int.Parse(_fields["gemNo"], CultureInfo.InvariantCulture);
                    return Text(string.Empty);
                case "getChallengePack.php":
                    return Encrypted(File.ReadAllText(Path.Combine(m_data, "challengepack.xml")));
                case "putChallengeResults.php":
                    int challenge = int.Parse(_fields["challengeId"], CultureInfo.InvariantCulture);
                    if (!ChallengeResults.ContainsKey(challenge))
                        ChallengeResults[challenge] = new Dictionary<string, uint>();
                    ChallengeResults[challenge][user] = uint.Parse(_fields["score"], CultureInfo.InvariantCulture);
                    return Text(string.Empty);
                case "getChallengeResults.php":
                    StringBuilder results = new StringBuilder("<ChallengeResults>");
                    Dictionary<string, uint> scores;
                    if (ChallengeResults.TryGetValue(int.Parse(_fields["challengeId"], CultureInfo.InvariantCulture), out scores))
                        foreach (string id in Ids(_fields["friendIds"]))
                            if (scores.ContainsKey(id))
                                results.AppendFormat("<Friend userId=\"{0}\" score=\"{1}\" />", id, scores[id]);
                    return Encrypted(results.Append("</ChallengeResults>").ToString());
            }
            _status = 404;
            return null;
        }

        static IEnumerable<string> Ids(string _list)
        {
            return _list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static byte[] Text(string _text) { return Encoding.UTF8.GetBytes(_text); }

        // An encrypted answer: the RC4 of the text's UTF-8 bytes, in upper-case hex.
        static byte[] Encrypted(string _text)
        {
            return Text(Encryption.RC4.Encrypt(_text, Key));
        }

        static Dictionary<string, string> Fields(string _form)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in _form.Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    fields[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1));
            }
            return fields;
        }

        static byte[] Hex(string _hex) { return Convert.FromHexString(_hex.Trim()); }
    }
}
