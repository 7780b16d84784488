/*
 * Describes one store product as XML attributes; the runtime price is excluded from serialization,
 * and products sort by Amount.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace InAppPurchase
{
    public sealed class Purchasable
    {
        [XmlAttribute]
        public uint ProductId;
        [XmlAttribute]
        public string ProductIdString = "id";
        [XmlAttribute]
        public Guid Guid ;
        [XmlAttribute]        
        public Guid GuidWP8;
        [XmlAttribute]
        public uint Amount;
        [XmlAttribute]
        public string IconName = "GUI_Empty";
        [XmlAttribute]
        public PurchasableType Type = PurchasableType.Coins;
        /// <summary>
        /// Keeps the placeholder until code sets it.
        /// </summary>
        [XmlIgnore]
        public string FormattedPrice = "$x.00";
        public Texture2D GetIcon()
        {
            return Rendering.ResTexture2D.Get(IconName);
        }
        /// <summary>
        /// Ascending by Amount, e.g. 100 sorts before 500; fits a Comparison for List.Sort.
        /// </summary>
        public static int Compare(Purchasable a, Purchasable b)
        {
            return a.Amount.CompareTo(b.Amount);
        }
    }
}
