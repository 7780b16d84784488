/*
 * Pairs one notification payload with a timestamp and an unread flag, sorts newest first, and
 * round-trips through a binary stream by writing IsNew, Date, then the payload in that fixed
 * order.
 */
#define USE_NOTIFICATION_CENTER

using System;
using System.Xml.Serialization;
using System.IO;
using System.IO.IsolatedStorage;
using GameCodeShared;

namespace GameCodeShared
{
    public class NotificationData : IComparable<NotificationData>, Utils.IBinarySerializable
    {
        public NotificationData()
        {
            IsNew = true;
            Data = new NotificationSendData();
        }

        [XmlElementAttribute("NotificationSendData")]

        public NotificationSendData Data = new NotificationSendData();

        public int CompareTo(NotificationData d)
        {
            // Compares the other date against this one, reversing the usual order so a sorted list
            // puts the latest first; a null argument throws.
            return d.Date.CompareTo(Date);
        }

        public DateTime Date = new DateTime(1970, 1, 1);
        public bool IsNew = true;

        public void Read(BinaryReader reader)
        {
            IsNew = reader.ReadBoolean();
            Date = DateTime.FromBinary(reader.ReadInt64());
            // Data is never null here because its field initializer runs for every constructor, so
            // the payload reads into the existing instance.
            Data.Read(reader);
        }
        public void Write(BinaryWriter writer)
        {
            writer.Write(IsNew);
            writer.Write(Date.ToBinary());
            Data.Write(writer);
        }
        public NotificationData(UIntPtr dummy) {}

    }
}
