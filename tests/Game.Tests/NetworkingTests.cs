using System.Diagnostics;
using System.Threading;
using Networking;
using Networking.Rest;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The REST client with no server on this machine (Config points at 127.0.0.1): requests fail like an offline phone's.
    public class NetworkingTests
    {
        [Fact]
        public void ServerTimeRequest_WithNoServer_FailsThroughItsHandlerOnTheLoop()
        {
            PlayerLoop.Reset();
            GetTimeResponse time = null;
            WWWError error = null;
            int callerThread = Thread.CurrentThread.ManagedThreadId, handlerThread = -1;

            Request<GetTime, GetTimeRequest, GetTimeResponse>.Send(new GetTimeRequest { Version = Config.Instance.ServerVersion },
                _r => { time = _r; },
                _e => { error = _e; handlerThread = Thread.CurrentThread.ManagedThreadId; });
            Assert.Null(error);

            Stopwatch clock = Stopwatch.StartNew();
            while (error == null && clock.ElapsedMilliseconds < 10000)
            {
                PlayerLoop.Step();
                Thread.Sleep(1);
            }

            Assert.NotNull(error);
            Assert.Null(time);
            Assert.Equal(string.Empty, error.Code);
            Assert.False(string.IsNullOrEmpty(error.Message));
            Assert.Equal(callerThread, handlerThread);
            Assert.Empty(PlayerLoop.Exceptions);
        }

        // A server's refusal (424: no save file uploaded) reaches the handler as its status code, which Online's
        // branches compare; the posted form body reaches the server.
        [Fact]
        public void ServerErrorStatus_BecomesTheErrorCode()
        {
            PlayerLoop.Reset();
            int port;
            using (var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0)) { probe.Start(); port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port; probe.Stop(); }
            var server = new System.Net.HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            string posted = null;
            server.GetContextAsync().ContinueWith(_t =>
            {
                posted = new System.IO.StreamReader(_t.Result.Request.InputStream).ReadToEnd();
                _t.Result.Response.StatusCode = 424;
                _t.Result.Response.Close();
            });

            WWWError error = null;
            AsyncWWW.RequestString("http://127.0.0.1:" + port + "/getSaveFile.php", System.Text.Encoding.UTF8.GetBytes("data=AB12"), null, _e => { error = _e; });
            Stopwatch clock = Stopwatch.StartNew();
            while (error == null && clock.ElapsedMilliseconds < 10000)
            {
                PlayerLoop.Step();
                Thread.Sleep(1);
            }
            server.Stop();

            Assert.NotNull(error);
            Assert.Equal("424", error.Code);
            Assert.Equal("data=AB12", posted);
        }

        // The published RC4 test vector, written as the hex that goes in the request's data= field.
        [Fact]
        public void RequestData_IsRc4WithTheKey_AndDecryptsBack()
        {
            Assert.Equal("BBF316E8D940AF0AD3", Encryption.RC4.Encrypt("Plaintext", "Key"));
            Assert.Equal("version=1&ticket=a b", Encryption.RC4.Decrypt(Encryption.RC4.Encrypt("version=1&ticket=a b", Config.Instance.Key), Config.Instance.Key));
        }
    }
}
