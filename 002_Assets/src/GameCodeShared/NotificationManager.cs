using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace GameCodeShared
{
    // Looks after the player's notifications (GameState.Notifications): whether the notifier shows that there are
    // new ones, the "new" marker on the map's Daily News, and the news the server sends (getNotice.php, a list of
    // NotificationData in XML).
    public class NotificationManager
    {
        private static NotificationManager s_instance = null;
        public static NotificationManager Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = new NotificationManager();
                return s_instance;
            }
        }

        public bool ShowNewNotificationInNotifier { get; set; }

        private MapLogic m_mapLogic = null;

        public void SetMapLogicReference()
        {
            GameObject script = GameObject.Find("Script");
            m_mapLogic = (script != null) ? script.GetComponent<MapLogic>() : null;
        }

        // Asks the server for news and marks the Daily News while unread notifications wait.
        public void CheckForNotifications()
        {
            Networking.Online.GetNews();
            CheckForReadNotifications();
        }

        public void CheckForReadNotifications()
        {
            bool anyNew = GameState.Notifications.Exists(n => n.IsNew);
            ShowNewNotificationInNotifier = anyNew;
            if (m_mapLogic != null)
                m_mapLogic.ManageNewMarkerForDailyNews(anyNew);
        }

        public void NewsfeedReceived(string _xml)
        {
            if (string.IsNullOrEmpty(_xml))
                return;

            List<NotificationData> news;
            try
            {
                news = (List<NotificationData>)new XmlSerializer(typeof(List<NotificationData>)).Deserialize(new StringReader(_xml));
            }
            catch (InvalidOperationException e)
            {
                Debug.LogWarning("Newsfeed not read: " + e.Message);
                return;
            }

            bool added = false;
            foreach (NotificationData item in news)
            {
                if (!GameState.Notifications.Exists(n => n.Date == item.Date && n.Data.Type == item.Data.Type && n.Data.Message.Text == item.Data.Message.Text))
                {
                    GameState.Notifications.Add(item);
                    added = true;
                }
            }

            if (added)
            {
                GameState.Notifications.Sort();
                CheckForReadNotifications();
            }
        }
    }
}
