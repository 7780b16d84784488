/*
 * Holds an offer's Guid and display price, plus static delegate slots that platform code assigns
 * so shared code can fetch offers, check whether payments are possible, buy by Guid and consume
 * assets, with results returned through callbacks.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

#region UWP

namespace InAppPurchase
{
    public class OfferDetails
    {
        public Guid ID { get; private set; }
        public string DisplayPrice { get; private set; }

        public OfferDetails(Guid id, string price)
        {
            ID = id;
            DisplayPrice = price;
        }
    }
    public class InAppPurchaseWindowsPlugin
    {
        /// <summary>
        /// Each slot stays null until assigned, so invoking one beforehand throws.
        /// </summary>
        public static Action<Action<OfferDetails[]>, Action<string>> RequestProductData;
        public static Func<bool> CanMakePayments;
        public static Action<Guid, Action, Action, Action<int>> PurchaseProduct;
        public static Action<Action<Dictionary<uint, uint>, Dictionary<uint, string>>, Action<string>> ConsumeAssets;
    }
}
#endregion
