// Stand-in for the game's server (not rebuilt): started on its own, it serves http://127.0.0.1:<port>/ until Enter.
//   dotnet run --project stubs/GameServer -- 8080
using System;
using System.Globalization;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] _args)
        {
            int port = _args.Length > 0 ? int.Parse(_args[0], CultureInfo.InvariantCulture) : 8080;
            using (Server server = new Server())
            {
                server.Start(port);
                Console.WriteLine("game server on " + server.Url + " (Enter stops it)");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
