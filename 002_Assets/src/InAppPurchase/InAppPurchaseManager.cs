/*
 * Runs the Windows store purchase flow for coins and gems through InAppPurchaseWindowsPlugin
 * callbacks. Opening a purchase screen checks connectivity and payment capability, then requests
 * product data. Display prices are copied onto purchasables by matching GuidWP8 to offer IDs, and
 * any owned assets are consumed before the list is shown. Buying an item calls the plugin; on
 * success, assets are consumed again under a network-loss watchdog and a 20-second timeout.
 * Consumed coin and gem amounts are credited to GameState with Base64-encoded receipts and saved,
 * while the shared m_isLoading flag pairs each loading popup with one dismissal and decides which
 * late callbacks still show messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FrontEnd;
using InAppPurchase;
using Networking;
using SocialNetworking;
using UnityEngine;
using GameCodeShared;
using GUIEngine;
using GUI = FrontEnd.GUI;

namespace InAppPurchase
{
    /// <summary>
    /// This InAppPurchaseManager is for Windows platform.
    /// </summary>
    public class InAppPurchaseManager : InAppPurchaseManagerBase
    {
        public uint RequestProductData;

        public override void AttachListeners()
        {
            // Does not require any listeners
        }

        public override void ShowGemPurchasingScreen(bool _notEnoughCurrency)
        {
            // The request type picks which offline message RequestProducts shows; it goes back to
            // NONE on the offline, no-payment and failed-request paths.
            m_requestType = RequestType.SHOW_GEM_PURCHASE;
            RequestProducts(_notEnoughCurrency);
        }

        public override void ShowCoinPurchasingScreen(bool _notEnoughCurrency)
        {
            m_requestType = RequestType.SHOW_COIN_PURCHASE;
            RequestProducts(_notEnoughCurrency);
        }

        /// <summary>
        /// _notEnoughCurrency chooses between a currency-specific offline message and the generic
        /// offline popup; online, the flow continues asynchronously in the product-list callbacks.
        /// </summary>
        private void RequestProducts(bool _notEnoughCurrency)
        {
            //check if online
            if (!Networking.Online.IsOnline)
            {
                if (_notEnoughCurrency)
                {
                    if (m_requestType == RequestType.SHOW_GEM_PURCHASE)
                    {
                        ShowErrorPopup(GUI.Local("GUI_OFFLINE_MORE_PURCHASE_GEMS"), null);
                    }
                    else
                    {
                        ShowErrorPopup(GUI.Local("GUI_OFFLINE_MORE_PURCHASE_COINS"), null);
                    }
                }
                else
                {
                    GUI.ShowOfflinePopup(false);
                }

                // Reset after showing offline popup
                m_requestType = RequestType.NONE;
            }
            else
            {
                if (InAppPurchaseWindowsPlugin.CanMakePayments())
                {
                    // Purchasables are loaded before the product request so the received-list
                    // callback has entries to attach prices to.
                    LoadInitialPurchasables();

                    // Only one loading popup is shown at a time; whichever callback ends the flow
                    // clears the flag and dismisses it.
                    if (!m_isLoading)
                    {
                        m_isLoading = true;
                        GUI.ShowLoadingPopup();
                    }

                    InAppPurchaseWindowsPlugin.RequestProductData(ProductListRecievedCallback, ProductListRequestFailedCallback);
                }
                else
                {
                    ShowErrorPopup(GUI.Local("GUI_CANNOT_MAKE_PAYMENTS"), null);

                    // Reset after showing error popup
                    m_requestType = RequestType.NONE;
                }
            }
        }

        /// <summary>
        /// Runs when the plugin returns offers. A null or empty list ends the flow here with the
        /// loading popup dismissed, so nothing is consumed and no list opens. Otherwise prices are
        /// copied and the flow moves on to ConsumeRemainingAssetsAfterLoad with the loading popup
        /// still up, so previously unconsumed assets are credited before the list appears.
        /// </summary>
        private void ProductListRecievedCallback(OfferDetails[] _productDataList)
        {
            if (_productDataList == null || _productDataList.Length == 0)
            {
                if (m_isLoading)
                {
                    m_isLoading = false;
                    GUI.UnshowLoadingPopup();
                }

                ShowErrorPopup(GUI.Local("GUI_PRODUCT_LIST_EMPTY"), null);
                return;
            }

            // For each purchasable, the first offer with the same ID supplies its price;
            // purchasables with no matching offer keep their previous FormattedPrice. For example,
            // 5 purchasables against 8 offers take at most 40 comparisons.
            for (int i = 0; i < m_purchasables.Count; i++)
            {
                for (int j = 0; j < _productDataList.Length; j++)
                {
                    if (m_purchasables[i].GuidWP8 == _productDataList[j].ID)
                    {
                        m_purchasables[i].FormattedPrice = _productDataList[j].DisplayPrice;
                        break;
                    }
                }
            }

            // Now consume any remaining assets after loading
            ConsumeRemainingAssetsAfterLoad();
        }

        /// <summary>
        /// Sign-in state picks the message: SYSTEM_OFFLINE when not signed in to Xbox Live,
        /// otherwise a generic request failure.
        /// </summary>
        private void ProductListRequestFailedCallback(string _error)
        {
            if (m_isLoading)
            {
                m_isLoading = false;
                GUI.UnshowLoadingPopup();
            }

            // Reset after getting callback
            m_requestType = RequestType.NONE;

            // If not signed in, display a different error
            if (SocialNetworking.XboxLiveManager.Get().IsSignedIn() == false)
            {
                ShowErrorPopup(GUI.Local("SYSTEM_OFFLINE"), null);
            }
            else
            {
                ShowErrorPopup(GUI.Local("GUI_PRODUCT_REQUEST_FAILED"), null);
            }
        }

        /// <summary>
        /// An offline attempt only shows the offline popup. Otherwise the loading popup stays up
        /// until one of the three plugin callbacks ends the flow; if the flag is already set, the
        /// existing popup is reused.
        /// </summary>
        public override void PurchaseItem(Purchasable _item)
        {
            //check if online
            if (!Networking.Online.IsOnline)
            {
                GUI.ShowOfflinePopup(false);
            }
            else
            {
                if (!m_isLoading)
                {
                    m_isLoading = true;
                    GUI.ShowLoadingPopup();
                }

                InAppPurchaseWindowsPlugin.PurchaseProduct(_item.GuidWP8,
                    PurchaseItemSuccessfulCallback,
                    PurchaseItemCancelledCallback,
                    PurchaseItemFailedCallback);
            }
        }

        /// <summary>
        /// Maps an integer result onto the same callbacks: 1 and 3 both take the success path, 2
        /// the cancel path, and any other value the failure path with error 0. The failure handler
        /// treats 0 as a generic failure unless the game is offline.
        /// </summary>
        public void HandlePurchaseCallback(int purchaseResult)
        {
            switch (purchaseResult)
            {
                case 1:
                    PurchaseItemSuccessfulCallback();
                    break;
                case 2:
                    PurchaseItemCancelledCallback();
                    break;
                case 3:
                    PurchaseItemSuccessfulCallback();
                    break;
                default:
                    PurchaseItemFailedCallback(0);
                    break;
            }
        }

        /// <summary>
        /// Success credits nothing directly; currency is granted only once the plugin consumes the
        /// assets.
        /// </summary>
        private void PurchaseItemSuccessfulCallback()
        {
            ConsumeRemainingAssets();
        }

        /// <summary>
        /// The message appears only while loading is set, so a cancel arriving after the flow has
        /// already ended shows nothing.
        /// </summary>
        private void PurchaseItemCancelledCallback()
        {
            if (m_isLoading)
            {
                m_isLoading = false;
                GUI.UnshowLoadingPopup();

                ShowErrorPopup(GUI.Local("GUI_PURCHASE_CANCELED"), new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_cross_red")));
            }
        }

        private void PurchaseItemFailedCallback(int _error)
        {
            if (m_isLoading)
            {
                m_isLoading = false;
                GUI.UnshowLoadingPopup();

                // Being offline, or an error whose hexadecimal form equals the fixed code compared
                // here, gives the Xbox offline message; any other error gives the generic purchase
                // failure with a red cross.
                if (Networking.Online.IsOnline == false || _error.ToString("X").CompareTo("82BC0008") == 0)
                {
                    ShowErrorPopup(GUI.Local("GUI_XBOX_OFFLINE"), null);
                }
                else
                {
                    ShowErrorPopup(GUI.Local("GUI_PURCHASE_FAILED"), new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_cross_red")));
                }
            }
        }

        //Check for any transactions that didn't complete for some reason last time the game was played
        public override void CheckForPendingTransactions()
        {
            // Does nothing in Windows8. See ConsumeRemainingAssetsAfterLoad().
        }

        /// <summary>
        /// Used only after the product list loads. Its success handler opens the purchase list,
        /// while the offline branch ends the flow without showing it.
        /// </summary>
        private void ConsumeRemainingAssetsAfterLoad()
        {
            // Check online first
            if (Networking.Online.IsOnline)
            {
                InAppPurchaseWindowsPlugin.ConsumeAssets(AssetConsumptionAfterLoadSuccess, AssetConsumptionFailed);
            }
            else
            {
                if (m_isLoading)
                {
                    m_isLoading = false;
                    GUI.UnshowLoadingPopup();
                }

                ShowErrorPopup(GUI.Local("GUI_XBOX_OFFLINE"), null);
            }
        }

        /// <summary>
        /// Used after a completed purchase. Two watchdog coroutines start alongside the consume
        /// call, and both stop once m_isLoading is false, which every consumption callback sets.
        /// </summary>
        private void ConsumeRemainingAssets()
        {
            // Check online first
            if (Networking.Online.IsOnline)
            {
                InAppPurchaseWindowsPlugin.ConsumeAssets(AssetConsumptionSuccess, AssetConsumptionFailed);

                // The consumption callback may not come back. As a workaround we have a timeout
                // Also keep checking for network lost.
                CoroutineWrapper.StartWrappedCoroutine(delegate
                {
                    // If the network drops while still loading, the flow ends as a consumption
                    // failure.
                    return Networking.Online.TestForNetworkLost(() => m_isLoading == false, () =>
                    {
                        // Restore after cancel
                        AssetConsumptionFailed("Now offline");
                    });
                });

                CoroutineWrapper.StartWrappedCoroutine(delegate
                {
                    // TimeoutCoroutine counts one tick per second. With 20, the callback fires at
                    // the check where 20 ticks have passed, roughly 20 seconds in;
                    // AssetConsumptionFailed then clears m_isLoading, so the loop ends after the
                    // next wait.
                    return TimeoutCoroutine(20, () => m_isLoading == false, () =>
                    {
                        // Restore after cancel
                        AssetConsumptionFailed("Now offline");
                    });
                });
            }
            else
            {
                if (m_isLoading)
                {
                    m_isLoading = false;
                    GUI.UnshowLoadingPopup();
                }

                ShowErrorPopup(GUI.Local("GUI_XBOX_OFFLINE"), null);
            }
        }

        /// <summary>
        /// An empty result only dismisses the loading popup, with no message. assetJsonReceipts
        /// must hold an entry for every key present in assetsGained, because it is indexed
        /// directly.
        /// </summary>
        public void AssetConsumptionSuccess(Dictionary<uint, uint> assetsGained, Dictionary<uint, string> assetJsonReceipts)
        {
            if (assetsGained.Count == 0)
            {
                if (m_isLoading)
                {
                    m_isLoading = false;
                    GUI.UnshowLoadingPopup();
                }

                return;
            }

            string notification = string.Empty;

            // Key 2002 is credited as coins and 1001 as gems. Each receipt's UTF-8 bytes are
            // Base64-encoded before being handed to GameState.
            if (assetsGained.ContainsKey(2002))
            {
                notification += assetsGained[2002] + " " + GUI.Local("CoinsBox");

                string base64receipt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(assetJsonReceipts[2002]));
                GameState.PurchaseCoins(assetsGained[2002], base64receipt);
                GUI.InAppPurchaseList.AddCoins(assetsGained[2002]);
            }

            if (assetsGained.ContainsKey(1001))
            {
                // The separator is added only when coins were already listed. For example, 500
                // coins and 10 gems give "500 " + coins text + " & 10 " + gems text, which then
                // replaces {0} in the completion message.
                if (!string.IsNullOrEmpty(notification))
                {
                    notification += " & ";
                }

                notification += assetsGained[1001] + " " + GUI.Local("Gems");

                string base64receipt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(assetJsonReceipts[1001]));
                GameState.PurchaseGems(assetsGained[1001], base64receipt);
                GUI.InAppPurchaseList.AddGems(assetsGained[1001]);
            }

            // Saved once after both currencies are credited and before the loading popup closes.
            GameState.Save();

            if (m_isLoading)
            {
                m_isLoading = false;
                GUI.UnshowLoadingPopup();
            }

            string completionText = GUI.Local("GUI_PURCHASE_COMPLETE");
            ShowErrorPopup(completionText.Replace("{0}", notification), null);
        }

        /// <summary>
        /// Loading is cleared first because this ends the screen-opening flow. With nothing
        /// consumed, the list opens straight away; otherwise credits are applied as in
        /// AssetConsumptionSuccess, and the list opens only when the completion popup's button is
        /// pressed.
        /// </summary>
        public void AssetConsumptionAfterLoadSuccess(Dictionary<uint, uint> assetsGained, Dictionary<uint, string> assetJsonReceipts)
        {
            // Must have loaded
            if (m_isLoading)
            {
                m_isLoading = false;
                GUI.UnshowLoadingPopup();
            }

            if (assetsGained.Count == 0)
            {
                ShowInAppPurchaseList();
                return;
            }

            string notification = string.Empty;

            if (assetsGained.ContainsKey(2002))
            {
                notification += assetsGained[2002] + " " + GUI.Local("CoinsBox");

                string base64receipt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(assetJsonReceipts[2002]));
                GameState.PurchaseCoins(assetsGained[2002], base64receipt);
                GUI.InAppPurchaseList.AddCoins(assetsGained[2002]);
            }

            if (assetsGained.ContainsKey(1001))
            {
                if (!string.IsNullOrEmpty(notification))
                {
                    notification += " & ";
                }

                notification += assetsGained[1001] + " " + GUI.Local("Gems");

                string base64receipt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(assetJsonReceipts[1001]));
                GameState.PurchaseGems(assetsGained[1001], base64receipt);
                GUI.InAppPurchaseList.AddGems(assetsGained[1001]);
            }

            GameState.Save();

            string completionText = GUI.Local("GUI_PURCHASE_COMPLETE");
            FrontEnd.Popup.ShowPopup(() =>
                GUI.BuildPopup(completionText.Replace("{0}", notification),
                    delegate(object _s, GUIButton.ButtonEventArgs _args)
                    {
                        ShowInAppPurchaseList();
                    }, false)
            );
        }

        /// <summary>
        /// Also the target of both watchdogs in ConsumeRemainingAssets. The message depends only on
        /// connectivity at call time, not on the error text.
        /// </summary>
        public void AssetConsumptionFailed(string error)
        {
            if (m_isLoading)
            {
                m_isLoading = false;
                GUI.UnshowLoadingPopup();
            }

            if (Networking.Online.IsOnline == false)
            {
                ShowErrorPopup(GUI.Local("GUI_XBOX_OFFLINE"), null);
            }
            else
            {
                ShowErrorPopup(GUI.Local("GUI_PURCHASE_FAILED"), null);
            }
        }

        /// <summary>
        /// Checks _shouldExit before each one-second wait. Once timeElapsed reaches _time, the
        /// callback runs on every pass until _shouldExit returns true, so the callback must make
        /// _shouldExit true to stop repeats.
        /// </summary>
        private IEnumerator TimeoutCoroutine(uint _time, Func<bool> _shouldExit, Action _timeoutCallback)
        {
            uint timeElapsed = 0;

            while (_shouldExit() == false)
            {
                if (timeElapsed >= _time)
                {
                    _timeoutCallback();
                }

                yield return new WaitForSeconds(1);

                ++timeElapsed;
            }
        }
    }
}
