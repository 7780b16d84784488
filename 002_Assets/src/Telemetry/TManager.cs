/*
 * One lazily made instance keeps the session clock and the pending events. OnSessionStart resets
 * that clock, and both the session-end log line and each event's time field measure from it.
 * OnSessionEnd logs the session's length and then forces a send of the queue through Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Networking;
using Networking.Rest;
using UnityEngine;
using XboxLiveWrapper;

namespace Telemetry
{
    // Telemetry: a session log kept in a file beside the save, and game events sent to the server (logEvent.php)
    // while online and signed in; events wait in a queue until then.
    public class TManager
    {
        private static TManager sInstance = null;
        public static TManager Instance
        {
            get
            {
                // Made on first access; the constructor takes no arguments.
                if (sInstance == null)
                    sInstance = new TManager();
                return sInstance;
            }
        }

        private List<StatsRequest> mPending = new List<StatsRequest>();
        /// <summary>
        /// Events queued before OnSessionStart are timed from when the instance was made.
        /// </summary>
        private DateTime mSessionStart = DateTime.UtcNow;
        /// <summary>
        /// MinValue makes the first interval check pass, so the first eligible Update sends at
        /// once.
        /// </summary>
        private DateTime mLastSend = DateTime.MinValue;
        private static readonly TimeSpan sSendInterval = TimeSpan.FromMinutes(10);

        public static string LogFilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "telemetry.log"); }
        }

        public void SaveToLogFile(string message)
        {
            try
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                // Each line starts with the UTC time in universal sortable format.
                System.IO.File.AppendAllText(LogFilePath, DateTime.UtcNow.ToString("u") + " " + message + "\n");
            }
            catch (IOException e)
            {
                Debug.LogWarning("Telemetry log: " + e.Message);
            }
        }

        public void OnSessionStart()
        {
            mSessionStart = DateTime.UtcNow;
            SaveToLogFile("Session start");
        }

        public void OnSessionEnd()
        {
            // The length is cut to whole seconds: 125.9 s logs "125s".
            SaveToLogFile("Session end after " + (int)(DateTime.UtcNow - mSessionStart).TotalSeconds + "s");
            Update(true, 0u, null);
        }

        // Queues an event (0 = none) and sends the queue when asked to or when the send interval has passed.
        public void Update(bool sendNow, uint eventId, byte[] data)
        {
            if (eventId != 0u)
            {
                // The time field is whole seconds since session start, as text; userId stays empty
                // until the send fills it in.
                mPending.Add(new StatsRequest
                {
                    time = ((int)(DateTime.UtcNow - mSessionStart).TotalSeconds).ToString(),
                    eventid = eventId.ToString(),
                    os = "WinPhone",
                    userId = string.Empty,
                    Body = data
                });
            }

            // Nothing is sent when the queue is empty, when neither sendNow holds nor more than
            // ten minutes have passed since the last send, or when offline or signed out; the
            // events stay queued for a later call.
            if (mPending.Count == 0 || !(sendNow || DateTime.UtcNow - mLastSend > sSendInterval) || !Online.IsOnline || !Online.IsSignedIn)
                return;

            IUser user = SocialNetworking.XboxLiveManager.Get().GetUser();
            // With no user the queue is also kept.
            if (user == null)
                return;

            mLastSend = DateTime.UtcNow;
            foreach (StatsRequest request in mPending)
            {
                request.userId = RestApi.ConvertUserID(user.Identity.Xuid);
                SendStats.Send(request, null, null);
            }
            // The queue is emptied once each request has been handed to SendStats.Send, so every
            // event is passed on once.
            mPending.Clear();
        }
    }
}
