using FrontEnd;
using System;
using UnityEngine;

namespace SocialNetworking
{
	/// <summary>
	/// Handles one tweet sheet at a time. ProcessingRequest is cleared either by the completion
	/// callback or by network loss, whichever comes first. The one that comes second then does
	/// nothing.
	/// </summary>
	public static class TwitterManager
	{
		#region Properties
		public static bool ProcessingRequest { get; set; }
		#endregion

		// Class definition to hold result data
		public class TwitterEventArgs
		{
			public TwitterResult result;
			public TwitterEventArgs(TwitterResult _result)
			{
				this.result = _result;
			}
		}

		// Enum for result types
		public enum TwitterResult
		{
			NoConnection,
			Cancelled,
			NoPrompt,
			PostSuccessful,
		}

		// Handler type for result actions
		public delegate void TwitterEventHandler(System.Object _sender, TwitterEventArgs _args);

		// Event to handle the result of a tweet sheet event
		public static event TwitterEventHandler TweetSheetCompleted;

		/// <summary>
		/// Dislpays the tweetsheet.
		/// 
		/// <para>
		/// This is an asynch call. Consider OnTweetSheetCompleted for the result
		/// </para>
		/// 	
		/// </summary>
		/// <param name='initialText'>
		/// Initial text of the tweet.
		/// </param>
		/// <param name='imgTexture'>
		/// Image to attach, or null.
		/// </param>
		public static void ShowTweetSheet(string initialText, Texture2D imgTexture)
		{
			// A call made while a request is pending is silently ignored.
			if (!ProcessingRequest)
			{
				ProcessingRequest = true;

				FrontEnd.GUI.ShowLoadingPopup();

				byte[] imgData = null;
				if (imgTexture != null)
				{
					imgData = imgTexture.EncodeToPNG();
				}
				// The message is "PostTwitterMessage--", the text, a space, then the localized
				// tag. The image is passed as PNG bytes, or null when there is none.
				SceneCommonScript.SendXAMLMessage("PostTwitterMessage--" + initialText + " " + FrontEnd.GUI.Local("Twitter_Tag"), imgData);

				CoroutineWrapper.StartWrappedCoroutine(() =>
				{
					// The watch ends once ProcessingRequest becomes false.
					return Networking.Online.TestForNetworkLost(
						() => !ProcessingRequest,
						OnNetworkLost
					);
				});
			}
		}

		/// <summary>
		/// Listens for the end of a tweet sheet event
		/// </summary>
		/// <param name='result'>
		/// Result.
		/// </param>
		public static void OnTweetSheetCompleted(string result)
		{
			if (ProcessingRequest)
			{
				ProcessingRequest = false;

				FrontEnd.GUI.UnshowLoadingPopup();

				FrontEnd.GUI.ScreenManager.InhibitInput = false;

				// Cast it to an enum value
				if (Enum.IsDefined(typeof(TwitterResult), result))
				{
					TwitterResult twitterResult = (TwitterResult)Enum.Parse(typeof(TwitterResult), result, true);

					// Somwhere to process the result
					switch (twitterResult)
					{
					// NoPrompt has no case, so it shows no popup but still raises the event.
					case TwitterResult.NoConnection:
						FrontEnd.Popup.ShowPopup(() => FrontEnd.GUI.BuildPopup(FrontEnd.GUI.Local("Social_Post_Failed"), null));
						break;

					case TwitterResult.Cancelled:
						// Do nothing
						break;

					case TwitterResult.PostSuccessful:
						FrontEnd.Popup.ShowPopup(() => FrontEnd.GUI.BuildPopup(FrontEnd.GUI.Local("Social_Post_OK"), null));
						break;
					}

					// Trigger and event to signal if a subscriber is available
					if (TweetSheetCompleted != null)
					{
						// The class is static, so the sender is its Type object.
						TweetSheetCompleted(typeof(TwitterManager), new TwitterEventArgs(twitterResult));
					}
				}
				else
				{
					Debug.Log("Could not parse the TweetSheet result.");
				}
			}
		}

		private static void OnNetworkLost()
		{
			if (ProcessingRequest)
			{
				ProcessingRequest = false;

				FrontEnd.GUI.UnshowLoadingPopup();

				FrontEnd.GUI.ScreenManager.InhibitInput = false;

				Debug.Log("Network lost while waiting for twitter response");
			}
		}
	}
}
