/*
 * Holds a notification's content (a type tag with string parameters, a title, an image name and a
 * text message) and serializes it to a binary stream. Write and Read share one fixed order: three
 * strings, a count-prefixed parameter list, then the message, which writes itself. Changing either
 * side alone misreads every later field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace GameCodeShared
{
    public class NotificationSendData : Utils.IBinarySerializable
    {
        public NotificationSendData()
        {
            Message = new TextElement();
            TypeParamList = new List<string>();
        }

        public string Type = string.Empty;

        /// <summary>
        /// Each list entry serializes as its own repeated TypeParam element rather than inside a
        /// wrapping array element.
        /// </summary>
        [XmlElementAttribute("TypeParam")]
        public List<string> TypeParamList = new List<string>();

        public string TitleString = string.Empty;
        
        public TextElement Message = new TextElement();
      
        public string ImageName = string.Empty;
        
        public void Read(BinaryReader reader)
        {
            Type = reader.ReadString();
            TitleString = reader.ReadString();
            ImageName = reader.ReadString();
            // Zero yields an empty list; a negative count makes the List constructor throw.
            int count = reader.ReadInt32();
            TypeParamList = new List<string>(count);
            for (int i = 0; i < count; i++)
            {
                TypeParamList.Add(reader.ReadString());
            }

            // A fresh message replaces the old one before reading, so nothing from earlier state
            // survives.
            Message = new TextElement();
            Message.Read(reader);
        }
        public void Write(BinaryWriter writer)
        {
            writer.Write(Type);
            writer.Write(TitleString);
            writer.Write(ImageName);
            int count = TypeParamList.Count;
            writer.Write(count);
            for (int i = 0; i < count; i++)
            {
                writer.Write(TypeParamList[i]);
            }
            Message.Write(writer);
        }
        public NotificationSendData(UIntPtr dummy) {}

    }
}
