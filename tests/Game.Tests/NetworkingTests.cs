/*
 * Checks that a REST time request to an address with no listener fails through its error handler,
 * with an empty code and a message, on the thread that steps the player loop. The test points the
 * config at a just-freed loopback port, sends the request, then steps the loop until the error
 * arrives or ten seconds pass.
 */
using System.Diagnostics;
using System.Threading;
using Networking;
using Networking.Rest;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The REST client with no server at its address (a free loopback port): requests fail like an offline phone's.
    public class NetworkingTests
    {
        [Fact]
        public void ServerTimeRequest_WithNoServer_FailsThroughItsHandlerOnTheLoop()
        {
            PlayerLoop.Reset();
            // Port 0 lets the system pick a free port; stopping the listener leaves nothing
            // listening there.
            using (var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0)) { probe.Start(); Config.ServerUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/"; probe.Stop(); }
            GetTimeResponse time = null;
            WWWError error = null;
            int callerThread = Thread.CurrentThread.ManagedThreadId, handlerThread = -1;

            Request<GetTime, GetTimeRequest, GetTimeResponse>.Send(new GetTimeRequest { Version = Config.Instance.ServerVersion },
                _r => { time = _r; },
                _e => { error = _e; handlerThread = Thread.CurrentThread.ManagedThreadId; });
            // The handler has not run inside Send: it waits for the loop.
            Assert.Null(error);

            Stopwatch clock = Stopwatch.StartNew();
            while (error == null && clock.ElapsedMilliseconds < 10000)
            {
                PlayerLoop.Step();
                Thread.Sleep(1);
            }
            // Cleared so later tests do not send to this port.
            Config.ServerUrl = null;

            Assert.NotNull(error);
            Assert.Null(time);
            Assert.Equal(string.Empty, error.Code);
            Assert.False(string.IsNullOrEmpty(error.Message));
            // The handler ran during Step, which is called on this thread.
            Assert.Equal(callerThread, handlerThread);
            Assert.Empty(PlayerLoop.Exceptions);
        }
    }
}
