/*
 * Sends Facebook post requests to the XAML host through SceneCommonScript and handles the result
 * strings it reports back. PostMessageWithPhoto sets the shared ProcessingRequest flag, shows a
 * loading popup and pauses the GUI. Whichever runs first of OnRequestResult, OnUserAuthenticated
 * (on Cancelled or Error) or the network-loss callback clears the flag, hides the popup and
 * unpauses, so later callers find the flag clear and skip that cleanup. Only OnRequestResult shows
 * a result popup and raises FacebookRequestResult.
 */
using System;
using UnityEngine;
using GUIEngine;
using FrontEnd;
using Networking;
using GUI = FrontEnd.GUI;

namespace SocialNetworking
{
    public static class FacebookManager
    {
        public static bool ProcessingRequest { get; set; }
        public static bool KidsCorner { get; set; }

        public delegate void FacebookEventHandler(object _sender, FacebookEventArgs _args);

        public static event FacebookEventHandler FacebookRequestResult;

        private static CoroutineWrapper.Routine ms_networkLostRoutine;
        private static Func<GUIObject> ms_successPopup;
        private static Func<GUIObject> ms_failurePopup;
        private static Func<bool> ms_facebookReturned;

        public enum FacebookResult
        {
            Success,
            Cancelled,
            NoPrompt,
            Error
        };

        public static void PostMessage(string initialText)
        {
            // This sends no image and leaves ProcessingRequest unset, so OnRequestResult ignores a
            // result for this post unless a photo post is also pending.
            SceneCommonScript.SendXAMLMessage("PostFacebookMessage--" + initialText, null);
        }

        public static void PostMessageWithPhoto(string initialText, Texture2D imgTexture)
        {
            // The loading popup is shown before the pending check, so it also appears when a
            // request is already in progress.
            GUI.ShowLoadingPopup();
            if (!ProcessingRequest)
            {
                ProcessingRequest = true;
                
                var imgData = imgTexture.EncodeToPNG();
                GUI.Pause(true);

                SceneCommonScript.SendXAMLMessage("PostFacebookMessage--" + initialText, imgData);
                // The wait condition becomes true once any handler clears ProcessingRequest, and
                // OnNetworkLost is passed as the loss callback.
                CoroutineWrapper.StartWrappedCoroutine(() => Online.TestForNetworkLost(() => !ProcessingRequest, OnNetworkLost));
            }
        }

        public static void OnUserAuthenticated(string result)
        {
            // IsDefined matches enum names case-sensitively, so "cancelled" in lower case is
            // logged as unparseable even though the case-insensitive Parse below would accept it.
            if (Enum.IsDefined(typeof(FacebookResult), result))
            {
                FacebookResult fbResult = (FacebookResult)Enum.Parse(typeof(FacebookResult), result, true);
                // Success and NoPrompt do nothing here, so a photo post stays pending until
                // OnRequestResult or network loss clears it.
                switch (fbResult)
                {
                    case FacebookResult.Cancelled:
                        if (ProcessingRequest)
                        {
                            FacebookManager.ProcessingRequest = false;
                            GUI.UnshowLoadingPopup();
                            GUI.Pause(false);
                        }
                        break;
                    case FacebookResult.Error:
                        if (ProcessingRequest)
                        {
                            FacebookManager.ProcessingRequest = false;
                            GUI.UnshowLoadingPopup();
                            GUI.Pause(false);
                        }
                        break;
                }
            }
            else
            {
                Debug.Log("Could not parse the event result.");
            }
        }

        public static void OnRequestResult(string result)
        {
            // A result that arrives with no pending request, such as one after OnNetworkLost has
            // already cleared the flag, is dropped with no popup and no event.
            if (ProcessingRequest)
            {
                FacebookManager.ProcessingRequest = false;
                GUI.UnshowLoadingPopup();
                Debug.Log("Got a response for facebook; " + result.ToString());
                GUI.Pause(false);

                if (Enum.IsDefined(typeof(FacebookResult), result))
                {
                    FacebookResult fbResult = (FacebookResult)Enum.Parse(typeof(FacebookResult), result, true);
                    // Cancelled and NoPrompt show no popup but still fall through to raise the
                    // event below.
                    switch (fbResult)
                    {
                        case FacebookResult.Error:
                            Popup.ShowPopup(() => GUI.BuildPopup(GUI.Local("Social_Post_Failed"), null, false));
                            break;
                        case FacebookResult.Success:
                            Popup.ShowPopup(() => GUI.BuildPopup(GUI.Local("Social_Post_OK"), null, false));
                            break;
                    }

                    if (FacebookRequestResult != null)
                    {
                        // The sender is the type object because the class is static and has no
                        // instance.
                        FacebookRequestResult(typeof(FacebookManager), new FacebookEventArgs(fbResult));
                    }
                }
                else
                {
                    Debug.Log("Could not parse the event result.");
                }
            }
        }

        private static void OnNetworkLost()
        {
            // The check keeps this from repeating cleanup that a result handler has already done.
            if (ProcessingRequest)
            {
                FacebookManager.ProcessingRequest = false;
                GUI.UnshowLoadingPopup();
                GUI.Pause(false);
                Debug.Log("Network lost while waiting for facebook response");
            }
        }

        /// <summary>
        /// Carries the parsed result to FacebookRequestResult subscribers.
        /// </summary>
        public class FacebookEventArgs
        {
            public FacebookResult result;

            public FacebookEventArgs(FacebookResult _result)
            {
                result = _result;
            }
        }
    }
}
