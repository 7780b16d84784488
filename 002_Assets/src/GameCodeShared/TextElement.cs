/*
 * Stores a text value with string parameters and writes them as the text followed by a
 * count-prefixed list; Read expects exactly that layout.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;

namespace GameCodeShared
{
   public class TextElement : Utils.IBinarySerializable
   {
      public string Text = string.Empty;
      public List<string> Param = new List<string>();

      public TextElement()
      {
         Param = new List<string>();
      }

      public void Read(BinaryReader reader)
      {
          Text = reader.ReadString();
          int count = reader.ReadInt32();
          // The list is replaced rather than cleared, so parameters held before the read are
          // dropped; capacity comes from the stored count.
          Param = new List<string>(count);
          for (int i = 0; i < count; i++)
          {
              Param.Add(reader.ReadString());
          }
      }

      public void Write(BinaryWriter writer)
      {
          writer.Write(Text);
          writer.Write(Param.Count);
          for (int i = 0; i < Param.Count; i++)
          {
              writer.Write(Param[i]);
          }
      }
      public TextElement(UIntPtr dummy) { }
   }	
}
