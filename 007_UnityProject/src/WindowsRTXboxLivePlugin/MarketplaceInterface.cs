/*
 * Wraps the Xbox Live marketplace for the game: listing offers, opening the purchase UI, consuming
 * asset balances and checking whether payments are allowed. Each asynchronous service call reports
 * back through a Completed handler that then calls the caller's success or failure delegate, so
 * results arrive after the method has returned, possibly on another thread. Failures while listing
 * offers are turned into localized text by GetXboxError, while asset failures pass a fixed message
 * or the raw error code's text.
 */
using System;
using Microsoft.Xbox;
using Windows.Foundation;
using System.Collections.Generic;
using Microsoft.Phone.Tasks;
using Microsoft.Xbox.Marketplace;
using UnityEngine;

namespace WindowsRTXboxLivePlugin
{
    class MarketplaceInterface
    {
        // Xbox Live title id of the game
        private const uint GAME_TITLE_ID = 0;

        /// <summary>
        /// Set to true when the purchase UI is opened; nothing in this class sets it back to false.
        /// </summary>
        public bool ProcessingPurchase { get; set; }

        /// <summary>
        /// Results arrive only through the two delegates; the method returns as soon as the request
        /// has been started.
        /// </summary>
        public void RequestProductData(Action<InAppPurchase.OfferDetails[]> successCallback, Action<string> failedCallback)
        {
            // This catch covers exceptions thrown while starting the call and attaching the
            // handler, not those raised later inside the handler.
            try
            {
                MarketplaceService.EnumerateOffersAsync(GAME_TITLE_ID, 0, 12, ItemType.Game, 0, OrderingOption.ReleaseDate, true).Completed =
                    new AsyncOperationCompletedHandler<OfferCollection>((asyncAction, asyncStatus) =>
                {
                    // Any status other than Completed, Error or Canceled calls neither delegate.
                    if (asyncStatus == AsyncStatus.Completed)
                    {
                        var result = asyncAction.GetResults();
                        var offers = new InAppPurchase.OfferDetails[result.Items.Count];
                        if (result != null && result.Items != null)
                        {
                            var i = 0;
                            // Offers keep the service's order, one OfferDetails per item built
                            // from its offer id and display price.
                            foreach (var item in result.Items)
                            {
                                offers[i] = new InAppPurchase.OfferDetails(item.OfferId, item.DisplayPrice);
                                i++;
                            }
                        }
                        successCallback(offers);
                    }
                    else if (asyncStatus == AsyncStatus.Error || asyncStatus == AsyncStatus.Canceled)
                    {
                        // GetXboxError returns null for some codes, so failedCallback can receive
                        // null.
                        var serviceError = GetXboxError(asyncAction.ErrorCode.HResult);
                        failedCallback(serviceError);
                    }
                });
            }
            catch (Exception e)
            {
                var serviceError = GetXboxError(e.HResult);
                failedCallback(serviceError);
            }
        }

        public void PurchaseProduct(Guid id, Action successCallback, Action cancelledCallback, Action<int> failedCallback)
        {
            // Opens the purchase UI and returns without waiting for the operation to finish.
            MarketplaceService.ShowPurchaseAsync(id);
            this.ProcessingPurchase = true;
        }

        public void ConsumeAssets(Action<Dictionary<uint, uint>, Dictionary<uint, string>> successCallback, Action<string> failedCallback)
        {
            // Fetches the asset balances, records each one, consumes them as a batch, and reports
            // success only after the consume call completes.
            var op = MarketplaceService.GetAssetsAsync(GAME_TITLE_ID, 0, 12, null);
            op.Completed = new AsyncOperationCompletedHandler<AssetBalanceCollection>((asyncAction, asyncStatus) => {
                if (asyncStatus == AsyncStatus.Completed)
                {
                    var assetsConsumed = new Dictionary<uint, uint>();
                    var assetsConsumedJson = new Dictionary<uint, string>();
                    var result = asyncAction.GetResults();
                    if (result != null && result.Items != null)
                    {
                        // An empty balance list reports success with two empty dictionaries and
                        // makes no consume call.
                        if (result.Items.Count == 0)
                        {
                            // Nothing to consume
                            successCallback(assetsConsumed, assetsConsumedJson);
                            return;
                        }
                        // Both dictionaries are keyed by asset id; Dictionary.Add throws
                        // ArgumentException inside this handler if an id appears twice.
                        foreach (var item in result.Items)
                        {
                            assetsConsumed.Add(item.Id, item.Quantity);
                            assetsConsumedJson.Add(item.Id, item.Json);
                        }
                        // The same item collection is passed on, so exactly the balances recorded
                        // above are the ones consumed.
                        var consumeOp = MarketplaceService.ConsumeAssetsAsync(GAME_TITLE_ID, result.Items);
                        var handler = new AsyncActionCompletedHandler((innerAsyncAction, innerAsyncStatus) => {
                            if (innerAsyncStatus == AsyncStatus.Completed)
                            {
                                successCallback(assetsConsumed, assetsConsumedJson);
                            }
                            // A canceled consume calls neither delegate; an error passes the error
                            // code's text rather than a GetXboxError message.
                            if (innerAsyncStatus == AsyncStatus.Error)
                            {
                                failedCallback(innerAsyncAction.ErrorCode.ToString());
                            }
                        } );
                        consumeOp.Completed = handler;
                    }
                }
                // A Completed fetch whose result or item list is null calls neither delegate.
                if (asyncStatus == AsyncStatus.Error || asyncStatus == AsyncStatus.Canceled)
                {
                        failedCallback("Error fetching assets.");
                }
            } );
        }
        
        public bool CanMakePayments()
        {
              // Payments are reported as unavailable whenever the KidsCorner flag is set.
              return !SocialNetworking.FacebookManager.KidsCorner;
        }

        /// <summary>
        /// Maps an HRESULT to a localized message, with several codes sharing one string.
        /// </summary>
        private string GetXboxError(int hresult)
        {
            string debugError = string.Empty;
            switch (hresult)
            {
                // The unchecked casts let HRESULT constants above int.MaxValue be compared with
                // the signed value; these two codes map to null, meaning no message.
                case unchecked((int)0x800704C7):
                case unchecked((int)0x82BC0001):
                    debugError = null;
                    break;
                case unchecked((int)0x80860003):
                case unchecked((int)0x82BC0002):
                case unchecked((int)0x82BC0004):
                case unchecked((int)0x82BC0005):
                case unchecked((int)0x82BC0008):
                case unchecked((int)0x82BC0009):
                    debugError = ResourceLoader.GetStringById(StringId.ERROR_SERVICE_CALL);
                    break;
                case unchecked((int)0x82BC0006):
                    debugError = ResourceLoader.GetStringById(StringId.HR_MISC_1);
                    break;
                case unchecked((int)0x82BC0003):
                case unchecked((int)0x82BC0007):
                    debugError = ResourceLoader.GetStringById(StringId.HR_MARKETPLACE_1);
                    break;
                case unchecked((int)0x82BC000A):
                case unchecked((int)0x82BC000C):
                    debugError = ResourceLoader.GetStringById(StringId.HR_MARKETPLACE_2);
                    break;
                case unchecked((int)0x82BC000B):
                case unchecked((int)0x82BC000D):
                    debugError = ResourceLoader.GetStringById(StringId.HR_MARKETPLACE_3);
                    break;
                default:
                    // Unmatched codes get the value appended in upper-case hex without a prefix,
                    // so -1 becomes FFFFFFFF.
                    debugError = ResourceLoader.GetStringById(StringId.ERROR_UNKNOWN) + " for HRESULT; " + hresult.ToString("X");
                    break;
            }
            return debugError;
        }
    }
}
