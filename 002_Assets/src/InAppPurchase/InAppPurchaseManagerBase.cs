/*
 * Holds what each platform's purchase manager shares, while subclasses make the store calls: a
 * lazily made single instance, a list of purchasables read once from an XML file, and a pending
 * request saying whether gems or coins should be listed. ShowInAppPurchaseList consumes the
 * request in m_requestType and shows the matching items, sorted, on the purchase list screen.
 * Errors are shown as a popup with an optional icon in its centre.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using FrontEnd;
using GUIEngine;
using GUI = FrontEnd.GUI;

namespace InAppPurchase
{
    // The platform's store front: which list to show, the purchasables read from data, the error popups.
    public abstract class InAppPurchaseManagerBase
    {
        private const string c_purchasablesFilename = "GameLogic/Purchasables.xml";

        protected enum RequestType
        {
            NONE,
            SHOW_GEM_PURCHASE,
            SHOW_COIN_PURCHASE
        }

        private static InAppPurchaseManagerBase s_instance;

        protected RequestType m_requestType = RequestType.NONE;
        protected bool m_isLoading;
        protected List<Purchasable> m_purchasables = new List<Purchasable>();

        public static InAppPurchaseManagerBase Instance
        {
            get
            {
                if (s_instance == null)
                {
                    // The instance is always the concrete InAppPurchaseManager, whichever caller
                    // asks first.
                    s_instance = new InAppPurchaseManager();
                }
                return s_instance;
            }
        }

        public abstract void AttachListeners();
        public abstract void ShowGemPurchasingScreen(bool _notEnoughCurrency);
        public abstract void ShowCoinPurchasingScreen(bool _notEnoughCurrency);
        public abstract void PurchaseItem(Purchasable _item);
        public abstract void CheckForPendingTransactions();

        protected void LoadInitialPurchasables()
        {
            // Loads once: a list that already holds items is kept, but an empty result from the
            // file leads to another read on the next call.
            if (m_purchasables.Count > 0)
            {
                return;
            }

            using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(c_purchasablesFilename, true))
            {
                // A missing file leaves the list as it was.
                if (reader != null)
                {
                    m_purchasables = (List<Purchasable>)new XmlSerializer(typeof(List<Purchasable>)).Deserialize(reader);
                }
            }
        }

        protected void ShowInAppPurchaseList()
        {
            if (m_requestType == RequestType.NONE)
            {
                return;
            }

            PurchasableType type = (m_requestType == RequestType.SHOW_GEM_PURCHASE) ? PurchasableType.Gems : PurchasableType.Coins;
            // Cleared before showing, so one request opens the list once and a repeated call does
            // nothing.
            m_requestType = RequestType.NONE;

            List<Purchasable> items = m_purchasables.FindAll(p => p.Type == type);
            items.Sort(Purchasable.Compare);

            GUI.InAppPurchaseList.PurchaseType = type;
            GUI.InAppPurchaseList.SetContents(GUI.Local(type == PurchasableType.Gems ? "Gems" : "CoinsBox"), items);
            GUI.ScreenManager.ShowScreen(GUI.InAppPurchaseList);
        }

        protected void ShowErrorPopup(string _message, GUIImage _icon)
        {
            Popup.ShowPopup(delegate
            {
                GUIContainer popup = GUI.BuildPopup(_message, null, false);
                if (_icon != null)
                {
                    popup.Layout.Add(_icon, GUILocation.Centre);
                }
                return popup;
            });
        }
    }
}
