/*
 * Sends daily gift gems to friends, guarding against having no gems left and against repeat sends,
 * then calling the REST gifting endpoint. SendGift checks CanSendGift and shows a confirmation
 * popup whose handler calls SendGiftHandler. That handler marks the friend as in progress in
 * GameState.DailyGiftRecipients, spends a gem and raises OnGiftSent at once. The request's
 * callbacks then either mark the friend as delivered or remove the entry and refund the gem.
 */
using System;
using System.Collections.Generic;
using FrontEnd;
using GUIEngine;
using Networking.Rest;
using SocialNetworking;
using UnityEngine;

namespace GameCodeShared
{
    public class GiftManager
    {
        public static event Action OnGiftSent;
        public static event Action OnGiftFailed;

        /// <summary>
        /// Returns false with a popup when no gift gems remain, and false with a limit popup when
        /// today's gift to this friend was delivered. Returns false silently while a send to them
        /// is still pending (value false).
        /// </summary>
        public static bool CanSendGift(XboxLiveWrapper.IUser friend)
        {
            UInt64 userID = friend.Identity.Xuid;

            if (GameState.GiftGems <= 0)
            {
                FrontEnd.GUI.ShowNoGiftGemsPopup();
                return false;
            }
            
            if (GameState.DailyGiftRecipients.ContainsKey(userID))
            {
                // gift already sent today
                if (GameState.DailyGiftRecipients[userID])
                {
                    FrontEnd.GUI.ShowGiftGemLimitExceeded(friend.Identity.Gamertag);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears today's recipients and sets the sendable count to 3.
        /// </summary>
        public static void ResetDailyGemAllowances()
        {
            GameState.DailyGiftRecipients.Clear();
            GameState.GiftGems = 3;
        }


        private static void SendGiftHandler(UInt64 _friendID)
        {
            // Recording the friend before the request makes CanSendGift reject further taps until
            // the request resolves.
            GameState.DailyGiftRecipients[_friendID] = false; // added here to prevent multiple tap sends

            RestApi.Instance.GiftGems
            (
                _friendID
				,1
                // SUCCESS

                ,delegate(GiftGemsResponse response)
                 {
                    GameState.TotalGiftGemsSent++;
                    GameState.DailyGiftRecipients[_friendID] = true; // flag that a gift was sent to this friend
                 }

                // ERROR

                ,delegate(Networking.WWWError error)
                 {
                    GameState.DailyGiftRecipients.Remove(_friendID);
                    GameState.GiftGems++;
                    Debug.LogError(error.Code);
                    Debug.LogError(error.Message);

                    if (OnGiftFailed != null)
                    {
                        OnGiftFailed();
                    }
                 }
            );

            // Runs right after the request starts and before either callback, so the gem is spent
            // and OnGiftSent fires even if the request later fails; the error path adds the gem
            // back.
            GameState.GiftGems--;
            if (OnGiftSent != null)
            {
                OnGiftSent();
            }
        }

        public static void SendGift(XboxLiveWrapper.IUser friend)
        {
            if (CanSendGift(friend))
            {
                // Despite its name, this handler performs the send when the popup invokes it.
                GUIButton.ButtonEventHandler cancelButton = delegate(object _sender, GUIButton.ButtonEventArgs _args)
                {
                    SendGiftHandler(friend.Identity.Xuid);
                };

                FrontEnd.GUI.ShowConfirmSendGiftPopup(friend.Identity.Gamertag, cancelButton);
            }
        }
    }
}
