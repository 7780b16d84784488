/*
 * Runs a step-by-step tutorial whose entries are read from an XML file into a static array and
 * selected by GameState.TutorialIndex. Each entry has a slide-in message panel and a notifier
 * button on the current screen. A MessageState machine is stepped by UpdateState, which is called
 * from button presses, slide-effect callbacks and CheckForTutorialCompletion. Inside each entry,
 * breadcrumbs tracked by BreadCrumbIndex mark buttons, pan the map camera, wait, or trigger a
 * completion check. A met objective sets showCompletion, which shows a success message and awards
 * rewards. Once that message slides out, the index advances and a save is forced; SaveComplete
 * then shows the next entry. ButtonEnabled limits input to the buttons the current step allows.
 */
using FrontEnd;
using GUIEngine;
using Rendering;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace GameCodeShared
{
	public class Tutorial
	{
		/// <summary>
		/// Instances carry no state: every field, property and method below is static, so both
		/// constructors do nothing.
		/// </summary>
		public Tutorial() { }
		public Tutorial(UIntPtr dummy) { }

		// State
		public static int BreadCrumbIndex { get; private set; }
		/// <summary>
		/// Visibility state of the message panel, stepped by UpdateState and set directly by
		/// ShowTutorial, ShowCompletedObjective, HideTutorial and SetHideMessageState.
		/// </summary>
		public static MessageState State { get; private set; }
		/// <summary>
		/// True from the ForceSave made after a completed entry until SaveComplete runs; while it
		/// is set, ButtonEnabled refuses pause-related buttons.
		/// </summary>
		public static bool IsSaving { get; private set; }
		/// <summary>
		/// Set while a Wait breadcrumb's coroutine is pending, so a repeated refresh does not start
		/// a second timer.
		/// </summary>
		public static bool IsWaiting { get; private set; }

		// Static Properties
		public static TutorialType Type
		{
			get
			{
				// Falls back to None when the index is out of range, so callers comparing Type
				// never index the array.
				return IsIndexValid() ? tutorials[GameState.TutorialIndex].type : TutorialType.None;
			}
		}

		public static string Extra
		{
			get
			{
				return IsIndexValid() ? tutorials[GameState.TutorialIndex].extra : string.Empty;
			}
		}

		/// <summary>
		/// An index is valid only if it lies inside the loaded array and below the tuning cap
		/// m_lastTutorial. For example, with 10 loaded entries and m_lastTutorial 6, indices 0 to 5
		/// are valid; reaching 6 counts as having finished the tutorial.
		/// </summary>
		public static bool IsIndexValid()
		{
			int index = GameState.TutorialIndex;
			// A null array (nothing loaded, or a failed load) makes every index invalid, which
			// turns most public entry points into no-ops.
			return (tutorials != null) && (index < tutorials.Length) && (index >= 0) && (index < GameState.Tuning.m_lastTutorial);
		}

		/// <summary>
		/// Applies the same cap as IsIndexValid. The count feeds the "n/total" counter and decides
		/// whether the last entry gets a star.
		/// </summary>
		private static int TutorialCount
		{
			get
			{
				return Math.Min(GameState.Tuning.m_lastTutorial, tutorials.Length);
			}
		}

		/// <summary>
		/// Null when no step is active (-1), when the index has run past the array, or when the
		/// entry has no breadcrumbs.
		/// </summary>
		public static BreadCrumb CurrentBreadCrumb
		{
			get
			{
				return GetBreadCrumbByIndex(BreadCrumbIndex);
			}
		}

		// BreadCrumbs
		public static BreadCrumb GetBreadCrumbByIndex(int index)
		{
			// If not valid should return null.
			return (IsIndexValid() &&
				(tutorials[GameState.TutorialIndex].breadCrumb != null) &&
				(index > -1) &&
				(index < tutorials[GameState.TutorialIndex].breadCrumb.Length)) ? tutorials[GameState.TutorialIndex].breadCrumb[index] : null;
		}

		/// <summary>
		/// Joined with the file name to give the resource path handed to XmlFileUtils in
		/// StaticInit.
		/// </summary>
		private const string c_filePathPrefix = "GameLogic/";
		private const string c_defaultFilename = "Tutorial.xml";

		/// <summary>
		/// Width of the indicator box is the text height times this value; for example,
		/// 32-unit-high text gives a box 375 wide.
		/// </summary>
		private const float INDICATOR_ASPECT_RATIO = 11.71875f;

		/// <summary>
		/// One tutorial step, read from a BreadCrumb element's attributes. RefreshBreadCrumb acts
		/// on it only while the active screen's name equals screen. element names the GUI object to
		/// mark, label is a localisation key for the indicator text, PanLocation is used by
		/// CameraMove, and Duration gives the seconds for Wait.
		/// </summary>
		public class BreadCrumb
		{
			public BreadCrumb() { }
			public BreadCrumb(UIntPtr dummy) { }

			[XmlAttribute("Type")]
			public BreadCrumbType type;

			[XmlAttribute("Label")]
			public string label;

			[XmlAttribute("Element")]
			public string element;

			[XmlAttribute("Screen")]
			public string screen;

			[XmlAttribute]
			public GUILocation Location;

			[XmlAttribute]
			public string PanLocation;

			[XmlAttribute]
			public float Duration;

			/// <summary>
			/// Multiplied by the default star's width (height for the next field) to give its
			/// layout offset; for example, a 40-wide star with -0.25 gets an x offset of -10.
			/// </summary>
			[XmlAttribute]
			public float WidthOffsetPercentage = -0.25f;

			[XmlAttribute]
			public float HeightOffsetPercentage = -0.25f;

			/// <summary>
			/// Default star height is the smaller of StandardButton.DefaultSize.y times this and 64
			/// times GUI.SuperResolutionMultiplier.
			/// </summary>
			[XmlAttribute]
			public float SizePercentage = 0.4f;

		}

		/// <summary>
		/// RefreshBreadCrumb has branches for Button, CameraMove, Wait and Completion. Steps of
		/// type None or Indicator get only their label indicator, if they have a label.
		/// </summary>
		public enum BreadCrumbType
		{
			None = 0,
			Button,
			Wait,
			CameraMove,
			Completion,
			Indicator,
		}

		/// <summary>
		/// After Reset the state is Initialized. ShowTutorial picks MessageHidden or MessageShown,
		/// and UpdateState then swaps between these two, sliding the panel in or out.
		/// ShowCompletedObjective sets CompletedMessageShown, HideTutorial sets AllHidden, and
		/// running past the last entry sets Finished.
		/// </summary>
		public enum MessageState
		{
			Initialized = 0,
			MessageHidden,
			MessageShown,
			CompletedMessageShown,
			AllHidden,
			Finished,
		}

		/// <summary>
		/// Screen that hosts the panel and notifier. ShowTutorial detaches both from the old screen
		/// when this changes.
		/// </summary>
		static FrontEndScreen currentScreen;
		/// <summary>
		/// Message panel built by GenerateMessage; null means the next GenerateMessage call
		/// rebuilds it.
		/// </summary>
		static StandardButton messageArea;
		static StandardButton tutorialButton;
		/// <summary>
		/// Slide effect on messageArea. ShowMessage, HideMessage and MessageIsAnimating read its
		/// state, and its callbacks run OnMessageAreaShown and OnMessageAreaHidden.
		/// </summary>
		static GUIEffect messageSlideOutInEffect;
		static GUIEffect notifierSlideInEffect;
		/// <summary>
		/// "n/total" text inside the notifier, refreshed whenever the panel is rebuilt.
		/// </summary>
		static GUIText counter;
		/// <summary>
		/// Set once the current objective is met. It makes UpdateState show the success message and
		/// GenerateMessage use the "_Success" text. OnMessageAreaHidden clears it when it advances
		/// the index.
		/// </summary>
		public static bool showCompletion;
		/// <summary>
		/// Read by ShowTutorial to choose the starting state when the first breadcrumb's screen is
		/// the current one.
		/// </summary>
		private static bool hasCompletedObjective = false;
		/// <summary>
		/// Reset on every GenerateMessage call and set for one success key only; OnMessageAreaShown
		/// reads it to add a finger gesture.
		/// </summary>
		static bool addFingerGesture = false;

		/// <summary>
		/// Burst and star drawn on the current Button breadcrumb's target; RemoveBreadcrumb
		/// detaches both and clears them.
		/// </summary>
		static LoadButton breadCrumbBurst;
		static GUIImage breadCrumbStar;
		/// <summary>
		/// Label text for the current breadcrumb, placed near the top or bottom of the screen by
		/// ShowIndicator.
		/// </summary>
		public static GUIScrollingTextBox indicator;
		private static GUIEffect m_starFadeInEffect;
		private static GUIBasicEffect textPulseEffect;

		/// <summary>
		/// Finger gesture shown alongside the indicator for the TapMe and FussMe labels.
		/// </summary>
		private static GUIContainer m_instructionPointer;
		/// <summary>
		/// Area in the notifier's top-left corner where ShowCompletedObjective places the
		/// completion star and burst.
		/// </summary>
		private static GUIContainer m_starContainer;
		private static LoadButton m_burst;

		/// <summary>
		/// One tutorial entry; the XML root deserialises into an array of these.
		/// ShowCompletedObjective awards every non-zero reward, but the panel displays only the
		/// first non-zero one in the order gold, xp, gem.
		/// </summary>
		public class TutorialData
		{
			public TutorialData() { }
			public TutorialData(UIntPtr dummy) { }

			[XmlAttribute("DescriptionString")]
			public string descriptionString;

			[XmlAttribute("ImageName")]
			public string imageName;

			[XmlAttribute("ImageBg")]
			public string imageBg;

			[XmlAttribute("Type")]
			public TutorialType type;

			[XmlAttribute("Extra")]
			public string extra;

			[XmlAttribute("Gold")]
			public uint gold;

			[XmlAttribute("Gem")]
			public uint gem;

			[XmlAttribute("Xp")]
			public uint xp;

			[XmlElement("BreadCrumb")]
			public BreadCrumb[] breadCrumb;
		}

		/// <summary>
		/// Null until StaticInit succeeds, and null again if the XML cannot be deserialised.
		/// </summary>
		static TutorialData[] tutorials;

		/// <summary>
		/// While true, the screen-change handler leaves breadcrumbs as they are.
		/// </summary>
		public static bool disableRefreshOnChangeScreen;
		public static CameraState savedMapCameraState = CameraState.Locked;

		/// <summary>
		/// Loads the tutorial XML, resets the shared state, and subscribes a handler that re-places
		/// breadcrumbs whenever the active screen changes.
		/// </summary>
		public static void StaticInit()
		{
			XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(c_filePathPrefix + c_defaultFilename, true);
			XmlSerializer serialiser = new XmlSerializer(typeof(TutorialData[]));

			// Cleared before loading, so a failed load leaves no entries from an earlier call.
			tutorials = null;
			Reset();

			try
			{
				tutorials = (TutorialData[])serialiser.Deserialize(reader);
			}
			catch (System.InvalidOperationException e)
			{
				UnityEngine.Debug.LogError(e.Message);
				tutorials = null;
			}

			// The handler does nothing when there is no valid entry, before the first ShowTutorial
			// (state still Initialized), on the listed front screens, on a Popup while no step is
			// active, or when refreshing is disabled. Otherwise it redraws the current step for
			// the new screen.
			GUI.ScreenManager.OnScreenChanged += new Action(() =>
			{
				FrontEndScreen currentScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;
				if (!IsIndexValid()
					|| (State == MessageState.Initialized)
					|| (currentScreen.Name == "Home")
					|| (currentScreen.Name == "BootScreen")
					|| (currentScreen.Name == "Intro")
					|| (currentScreen.Name == "StartMenu")
				    || ((currentScreen.Name == "Popup") && (BreadCrumbIndex == -1))
					|| disableRefreshOnChangeScreen
				)
					return;
				RefreshBreadCrumb();
			});
		}

		/// <summary>
		/// Detaches the indicator and finger, then drops the panel reference so that the next
		/// GenerateMessage builds a fresh panel. The notifier button and any breadcrumb star are
		/// left in place.
		/// </summary>
		public static void Reset()
		{
			if (indicator != null)
			{
				indicator.Detach();
			}
			if (m_instructionPointer != null)
			{
				m_instructionPointer.Detach();
			}
			indicator = null;
			m_instructionPointer = null;

			currentScreen = null;
			textPulseEffect = null;
			messageArea = null;

			showCompletion = false;
			hasCompletedObjective = false;
			BreadCrumbIndex = -1;

			State = MessageState.Initialized;
		}

		/// <summary>
		/// Only acts from AllHidden or Initialized. Once the panel is on a screen, later calls are
		/// ignored until HideTutorial runs.
		/// </summary>
		public static void ShowTutorial(FrontEndScreen screen)
		{
			if (!IsIndexValid() || (State != MessageState.AllHidden && State != MessageState.Initialized))
				return;

			// Moving to a different screen: the shared panel and notifier are removed from the old
			// screen's root before being added to the new one.
			if ((currentScreen != null) && (currentScreen != screen))
			{
				if (messageArea != null)
					currentScreen.Root.Remove(messageArea);

				if (tutorialButton != null)
					currentScreen.Root.Remove(tutorialButton);
			}
			currentScreen = screen;

			// The chosen state is the one UpdateState switches away from: MessageHidden makes it
			// slide the message in, MessageShown makes it slide it out. For example, with no step
			// active and the first breadcrumb on "Shop", being on "Home" gives MessageHidden, and
			// so does being on "Shop" before completion. Being on "Shop" after completion gives
			// MessageShown.
			if (GameState.TutorialIndex >= 0)
			{
				BreadCrumb[] crumbs = tutorials[GameState.TutorialIndex].breadCrumb;

				if ((BreadCrumbIndex == -1) && // Tutorial steps
				     (crumbs != null) && (crumbs[0].screen != null) && (screen != null) && // Popup notification step
				     ((crumbs[0].screen != screen.Name) ||
                     (!hasCompletedObjective && crumbs[0].screen == screen.Name)))
					State = MessageState.MessageHidden;
				else
					State = MessageState.MessageShown;
			}

			if (GameState.TutorialIndex < 0 && messageArea != null)
			{
				messageArea = null;
			}

			// The notifier must be built and attached before UpdateState, because ShowMessage and
			// HideMessage change its Interactive flag.
			ShowNotifier();
			UpdateState();
		}

		/// <summary>
		/// Forces MessageShown so that the following UpdateState takes the hide path and slides the
		/// panel out.
		/// </summary>
		public static void SetHideMessageState()
		{
			if (GameState.TutorialIndex >= 0 && State != MessageState.Initialized)
			{
				State = MessageState.MessageShown;
				UpdateState();
			}
		}

		/// <summary>
		/// True only while the slide is moving in either direction, not while it is at rest shown
		/// or hidden.
		/// </summary>
		public static bool MessageIsAnimating()
		{
			return (messageArea != null) && (messageSlideOutInEffect != null) &&
				(messageSlideOutInEffect.State == GUIEffectState.Inbound || messageSlideOutInEffect.State == GUIEffectState.Outbound);
		}
		/// <summary>
		/// Steps the panel state machine once per call. It exits early when everything is hidden,
		/// while the slide is moving, or when still Initialized with an index above 0. With
		/// Initialized and index 0, the switch has no matching case, so nothing happens. With a
		/// negative index, the validity check hides the tutorial and sets Finished.
		/// </summary>
		public static void UpdateState()
		{
			if ((State == MessageState.AllHidden) || (MessageIsAnimating()) || (State == MessageState.Initialized && GameState.TutorialIndex > 0))
				return;

			// Running past the last valid entry lands here, so the tutorial is put away for good.
			if (!IsIndexValid())
			{
				HideTutorial();
				State = MessageState.Finished;
				return;
			}

			switch (State)
			{
				// Slides the message in, or shows the success message if the objective has been
				// met. If no step is active yet and the first breadcrumb belongs to this screen,
				// the breadcrumbs start from step 0.
				case MessageState.MessageHidden:
					{
						if (showCompletion)
						{
							ShowCompletedObjective();
						}
						else
						{
							GenerateMessage(false);

							BreadCrumb[] crumbs = tutorials[GameState.TutorialIndex].breadCrumb;
							if ((BreadCrumbIndex == -1) && // Tutorial steps
								(crumbs != null) && (crumbs[0].screen != null) && (crumbs[0].screen == currentScreen.Name)) // Popup notification step
							{
								RefreshBreadCrumb();
							}

							ShowMessage();
							State = MessageState.MessageShown;
						}
					}
					break;

				// Slides the message out. With no step active, the panel is activated so that a
				// tap brings it back.
				case MessageState.MessageShown:
					{
						if (showCompletion)
						{
							ShowCompletedObjective();
						}
						else
						{
							GenerateMessage(false);

							BreadCrumb[] crumbs = tutorials[GameState.TutorialIndex].breadCrumb;
							// Resets only when the index is greater than the length; for example,
							// 4 with 3 breadcrumbs resets, while 3 stays.
							if ((crumbs != null) && (BreadCrumbIndex > crumbs.Length))
							{
								ResetBreadCrumb();
							}

							HideMessage();
							if (BreadCrumbIndex == -1)
							{
								messageArea.Activate();
							}

							State = MessageState.MessageHidden;
						}
					}
					break;

				// Slides the success message out and sets showCompletion, so that
				// OnMessageAreaHidden advances to the next entry once the slide finishes.
				case MessageState.CompletedMessageShown:
					{
						GenerateMessage(false);

						messageArea.Activate();

						showCompletion = true;
						HideMessage();
						if (m_starFadeInEffect != null)
							m_starFadeInEffect.Rehide();

						State = MessageState.MessageHidden;
					}
					break;
			}
		}

		/// <summary>
		/// Slides the message out only if it is shown or arriving, then hides the notifier.
		/// AllHidden blocks UpdateState until ShowTutorial runs again.
		/// </summary>
		public static void HideTutorial()
		{
			if (State == MessageState.AllHidden)
				return;

			if ((messageSlideOutInEffect != null) &&
				(State != MessageState.MessageHidden))
			{
				if ((messageSlideOutInEffect.State == GUIEffectState.Shown) || (messageSlideOutInEffect.State == GUIEffectState.Inbound))
					messageSlideOutInEffect.Rehide();
			}

			State = MessageState.AllHidden;

			if (notifierSlideInEffect != null)
				notifierSlideInEffect.Rehide();
		}

		/// <summary>
		/// Starts the slide-in only from fully hidden. The notifier stays disabled until
		/// OnMessageAreaShown turns it back on.
		/// </summary>
		public static void ShowMessage()
		{
			if (messageSlideOutInEffect != null)
			{
				if (messageSlideOutInEffect.State == GUIEffectState.Hidden)
				{
					tutorialButton.Interactive = false;

					messageSlideOutInEffect.Reshow();
				}
			}
		}

		/// <summary>
		/// Starts the slide-out only from fully shown, and disables both buttons until
		/// OnMessageAreaHidden re-enables them.
		/// </summary>
		public static void HideMessage()
		{
			if (messageSlideOutInEffect != null)
			{
				if (messageSlideOutInEffect.State == GUIEffectState.Shown)
				{
					messageSlideOutInEffect.Rehide();
					tutorialButton.Interactive = false;
					messageArea.Interactive = false;
				}
			}
		}

		/// <summary>
		/// Called when the save forced by OnMessageAreaHidden finishes. On ordinary screens it
		/// attaches the tutorial and rebuilds the panel for the new index.
		/// </summary>
		public static void SaveComplete(FrontEndScreen screen)
		{
			IsSaving = false;

			if (IsIndexValid())
			{
				if (screen != GUI.IntroScreen && screen != GUI.SplashScreen && screen != GUI.StartMenuScreen)
				{
					ShowTutorial(screen);
					GenerateMessage(true);
				}
			}

			UpdateState();
		}

		/// <summary>
		/// Height is 10% of the GUI height and width keeps the texture's aspect; for example, a
		/// 200×100 texture with a GUI height of 720 becomes 144×72.
		/// </summary>
		public static GUIImage CreateRewardImage(string name)
		{
			GUIImage img = new GUIImage(ResTexture2D.Get(name));

			var aspect = img.NativeSize.x / img.NativeSize.y;
			var h = GUI.Bounds.Height * 0.1f;

			img.ASize = new Vector2(aspect * h, h);

			return img;
		}

		/// <summary>
		/// Builds the panel when none exists or when newMessage is set; otherwise it only makes
		/// sure the existing panel is attached to currentScreen. currentScreen must be set before
		/// this is called.
		/// </summary>
		public static void GenerateMessage(bool newMessage = false)
		{
			addFingerGesture = false;

			if (!IsIndexValid())
				return;

			if ((messageArea == null) || newMessage)
			{
				TutorialData tutDat = tutorials[GameState.TutorialIndex];

				Texture2D backingTex = ResTexture2D.Get("GUI_Tutorial_Large_Backing");
				GUIImage backing = new GUIImage(backingTex);

				// Height is the smaller of twelve text lines and half the screen, and width
				// follows the backing's aspect. For example, 30-unit lines give 360, half of a 640
				// screen is 320, so the height is 320, and a 2:1 backing makes the panel 640 wide.
				Vector2 fontSize = GUIFonts.Smaller.MeasureString("U");
				float w = (float)backingTex.GetWidth() / (float)backingTex.GetHeight();
				float h = Mathf.Min(fontSize.y * 12f, GUI.Bounds.Height * 0.5f);

				// The old panel is detached before being replaced, so only one panel sits on the
				// screen.
				if (messageArea != null)
				{
					currentScreen.Root.Remove(messageArea);
				}

				messageArea = new StandardButton(new Vector2(w * h, h), backing);
				messageArea.LayerBias = GUILayer.ImageSort;
				messageArea.Name = "TutorialMessage";

				// Tapping the panel steps the state machine, which toggles the message or moves on
				// from the success message.
				messageArea.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
				{
					UpdateState();
				};

				// Only the first non-zero reward in the order gold, xp, gem is displayed;
				// goldReward holds whichever amount was picked.
				GUIImage rewardImage = null;
				uint goldReward = 0;
				if (tutDat.gold > 0)
				{
					rewardImage = CreateRewardImage("Bonus_Gold");
					goldReward = tutDat.gold;
				}
				else if (tutDat.xp > 0)
				{
					rewardImage = CreateRewardImage("GUI_XP");
					goldReward = tutDat.xp;
				}
				else if (tutDat.gem > 0)
				{
					rewardImage = CreateRewardImage("GUI_Gem");
					goldReward = tutDat.gem;
				}

				// TOP CONTAINER TO CONTAIN THE REWARDS BIT AND THE MESSAGE.
				GUIContainer tutorialContainer = new GUIContainer(new GUIRectangle(0f, 0f, messageArea.ASize.x, messageArea.ASize.y * 0.85f));

				GUIContainer rewardContainer;
				GUIContainer messageContainer;
				// The top 30% of the container goes to the reward row when a reward exists;
				// otherwise the message takes all of it.
				GUIContainer.PartitionVertically(ref tutorialContainer, rewardImage != null ? 0.3f : 0f, out rewardContainer, out messageContainer);

				// The success text uses the "_Success" key, while the title is always built from
				// the base key plus "_Title".
				string descriptionKey = tutDat.descriptionString;
				if (showCompletion)
				{
					descriptionKey += "_Success";
					if (descriptionKey.CompareTo("Tutorial_MainInteraction1_Success") == 0)
					{
						addFingerGesture = true;
					}
				}

				GUIText titleText = new GUIText(GUIFonts.Smaller, GUI.Local(tutDat.descriptionString + "_Title"));
				titleText.Colour = GUIColour.Yellow;

				// The localised text is a format string whose {0} receives the current cat name.
				string txt = string.Format(GUI.Local(descriptionKey), GUI.CurrentCatName);
				GUIText text = new GUIText(GUIFonts.Smaller, txt);

				// The text box is 10% of the backing's size smaller than the message area in each
				// dimension, leaving a margin.
				GUIContainer textContainer = new GUIContainer(new GUIRectangle(0f, 0f, messageContainer.Size.x - backing.Size.x * 0.1f, messageContainer.Size.y - backing.Size.y * 0.1f));
				GUIScrollingTextBox scrollBox = new GUIScrollingTextBox(textContainer, text, GUIScrollingTextBox.Alignment.Centred);
				scrollBox.HideBackground();
				scrollBox.ShouldAutoScroll = true;

				messageContainer.TextPadding = Vector2.zero;
				messageContainer.Layout.Add(titleText, GUILocation.Top, new Vector2(0f, messageArea.Size.y * 0.15f));
				messageContainer.Layout.Add(scrollBox, GUILocation.Bottom, new Vector2(0f, messageArea.Size.y * 0.15f));

				messageArea.Layout.Add(messageContainer, GUILocation.Top);

				if (rewardImage != null)
				{
					GUIText rewardText = new GUIText(GUIFonts.Medium, goldReward.ToString());
					rewardText.Colour = GUIColour.Yellow;
					rewardText.DropShadow = true;

					GUIImage rewardCoinBg = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
					// Coin backing width is the number's width plus a quarter of it plus half the
					// reward icon's width; height is 1.25 times the text height.
					rewardCoinBg.ASize = new Vector2(rewardText.Size.x + rewardText.Size.x * 0.25f + rewardImage.Size.x * 0.5f, rewardText.Size.y + (rewardText.Size.y * 0.25f));

					rewardContainer.TextPadding = Vector2.zero;
					rewardContainer.Layout.Add(rewardCoinBg, GUILocation.Centre, new Vector2(rewardCoinBg.Size.x * 0.5f, (-rewardCoinBg.Size.y * 0.1f) + (rewardText.Size.y * 0.125f)));
					rewardContainer.Layout.Add(rewardText, GUILocation.Centre, new Vector2(rewardCoinBg.Size.x * 0.5f + rewardText.Size.x * 0.125f, 0));
					rewardContainer.Layout.Add(rewardImage, GUILocation.Centre);
				}

				// The entry's picture is shown only before completion. It is 8% of the screen
				// height; an optional background is 12%. Both are shifted by an x offset of minus
				// (0.8 times the reward icon width plus a gap of 10% of the background height).
				if ((tutDat.imageName != string.Empty) && (!showCompletion))
				{
					GUIImage img = new GUIImage(ResTexture2D.Get(tutDat.imageName));

					var aspect = img.NativeSize.x / img.NativeSize.y;
					var height = GUI.Bounds.Height * 0.08f;

					img.ASize = new Vector2(aspect * height, height);

					float rewardWidth = (rewardImage != null) ? rewardImage.Size.x : 0f;
					float gap = 0;
					if (tutDat.imageBg != null && tutDat.imageBg != string.Empty)
					{
						GUIImage imBg = new GUIImage(ResTexture2D.Get(tutDat.imageBg));
						aspect = imBg.NativeSize.x / imBg.NativeSize.y;
						height = GUI.Bounds.Height * 0.12f;
						imBg.ASize = new Vector2(aspect * height, height);
						gap = imBg.Size.y * 0.1f;
						rewardContainer.Layout.Add(imBg, GUILocation.Centre, new Vector2(-rewardWidth * 0.8f - gap, 0));
					}

					rewardContainer.Layout.Add(img, GUILocation.Centre, new Vector2(-rewardWidth * 0.8f - gap, 0));
					messageArea.Layout.Add(rewardContainer, GUILocation.Bottom);
				}
				else if (rewardImage != null)
				{
					messageArea.Layout.Add(rewardContainer, GUILocation.Bottom);
				}

				// Slide distance equals the panel width. ShowDuration Forever keeps the panel out
				// until Rehide is called.
				messageSlideOutInEffect = new GUISlideInOutEffect(messageArea.Size.x, 0f);
				messageSlideOutInEffect.ShowDuration = GUIEffect.Forever;
				messageSlideOutInEffect.OnEffectShown += new GUIEffect.OnEffectShownHandler(OnMessageAreaShown);
				messageSlideOutInEffect.OnEffectCompleted += new GUIEffect.OnEffectCompletedHandler(OnMessageAreaHidden);

				messageArea.AddEffect(messageSlideOutInEffect);

				// Translation is set to the same distance given to the slide effect before the
				// effect is ever shown.
				messageArea.Translation = new Vector2(messageArea.Size.x, 0);
				messageArea.LayerBias = GUILayer.Text;

				// Index 2 with a capped total of 6 displays "3/6".
				if (counter != null)
				{
					counter.Text = (GameState.TutorialIndex + 1) + "/" + TutorialCount;
				}
			}

			if (!currentScreen.Root.Children.Contains(messageArea))
			{
				currentScreen.Root.Layout.Add(messageArea, GUILocation.CentreRight);
			}
		}

		public static bool IsShowingMessage()
		{
			return (currentScreen != null && currentScreen.Root.Children.Contains(messageArea));
		}

		/// <summary>
		/// Re-enables the notifier, which ShowMessage disabled during the slide-in.
		/// </summary>
		public static void OnMessageAreaShown(GUIEffect effect)
		{
			tutorialButton.Interactive = true;

			if (addFingerGesture)
			{
				FingerGestures.ShowInstructionFinger(messageArea);
			}
		}

		/// <summary>
		/// Runs when a slide finishes. After a success message has slid out, it clears the
		/// completion flag and breadcrumbs and advances the index. Moving from -1 to 0 builds the
		/// first message at once; any other advance forces a save, and SaveComplete later shows the
		/// next entry. For an entry of type None, hiding its message counts as completing it, so
		/// the success message follows straight away.
		/// </summary>
		public static void OnMessageAreaHidden(GUIEffect effect)
		{
			if (messageArea != null && tutorialButton != null)
			{
				messageArea.Interactive = true;
				tutorialButton.Interactive = true;

				if (showCompletion)
				{
					showCompletion = false;
					ResetBreadCrumb();

					GameState.TutorialIndex++;

					if (GameState.TutorialIndex == 0)
					{
						GenerateMessage(true);
						UpdateState();
					}
					else
					{
						// Past the last valid entry: the tutorial GUI resources are unloaded and
						// the pet's dirtiness need is set to 0.5.
						if (!IsIndexValid())
						{
							// Finished.
							GameController.ResManager.UnloadGroup("GUITutorial");
							GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Needs.SetNeed_Debug(NeedsAndStats.Dirtiness, 0.5f);
						}

						// Type now refers to the new index, so the thirst need is set to 0.5 just
						// before a PurchaseStackable entry begins.
						if (Type == TutorialType.PurchaseStackable)
						{
							GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Needs.SetNeed_Debug(NeedsAndStats.Thirst, 0.5f);
						}

						IsSaving = true;
						GameState.ForceSave();
					}
				}
				else if (IsIndexValid() && (Type == TutorialType.None))
				{
					messageSlideOutInEffect.Set();
					showCompletion = true;
					UpdateState();
				}
			}
		}

		/// <summary>
		/// Rebuilds the panel with the success text, slides it in and awards every non-zero reward.
		/// It also fades in a tick over 3 seconds, plays a sound and, off the home screen, shows XP
		/// gains.
		/// </summary>
		public static void ShowCompletedObjective()
		{
			GenerateMessage(true);

			messageArea.Activate();
			ShowMessage();

			if (tutorials[GameState.TutorialIndex].gold > 0)
			{
				MoneyManager.Award(tutorials[GameState.TutorialIndex].gold, true);
			}

			if (tutorials[GameState.TutorialIndex].gem > 0)
			{
				MoneyManager.AwardGems(tutorials[GameState.TutorialIndex].gem, true);
			}

			if (tutorials[GameState.TutorialIndex].xp > 0)
			{
				LevelProgressManager.Award(tutorials[GameState.TutorialIndex].xp);
			}

			GUIImage tick = new GUIImage(ResTexture2D.Get("GUI_icon_tick_green"));
			tick.AHeight = messageArea.AHeight * 0.25f;
			tick.Alpha = 0.0f;

			messageArea.Layout.Add(tick, GUILocation.BottomLeft, new Vector2(messageArea.Size.x * 0.1f, 0f));

			tick.AddEffect(new GUIFadeInOutEffect(0, 1));

			tick.Effects[0].SetTransitionDurations(3f);
			tick.Effects[0].Reshow();

			GUI.PlayOneShot(AudioLibrary.GetClip("GUI_challenge_success"));

			if (currentScreen != GUI.HomeScreen)
			{
				GUI.MiniGameXPBarScreen.ShowGains();
			}

			// Every entry except the last one counted gets a star in the notifier; for example,
			// with TutorialCount 6, indices 0 to 4 get a star and index 5 does not.
			if (GameState.TutorialIndex < TutorialCount - 1)
			{
				m_starContainer.Clear();

				m_burst = new LoadButton(m_starContainer.Size * 1.55f, new GUIImage(ResTexture2D.Get("GUI_CertificateBurst")), 0.8f, true);
				m_starContainer.Layout.Add(m_burst, GUILocation.Centre);

				GUIImage starImg = new GUIImage(ResTexture2D.Get("GUI_icon_star"));

				starImg.ASize = m_starContainer.Size;
				starImg.Layer = GUILayer.ImageSort;

				m_starContainer.Layout.Add(starImg, GUILocation.Centre);

				m_starFadeInEffect = new GUIFadeInOutEffect(0, 1);
				m_starFadeInEffect.SetTransitionDurations(1.8f);
				// The burst behind the star is detached once the star's fade finishes.
				m_starFadeInEffect.OnEffectCompleted += delegate(GUIEffect effect)
				{
					m_burst.Detach();
				};
				starImg.AddEffect(m_starFadeInEffect);

				GUIBasicEffect breadCrumbEffect = CreateBreadcrumbEffect();
				starImg.AddEffect(breadCrumbEffect);

				m_starFadeInEffect.Set();
				breadCrumbEffect.Reshow();
			}

			// Remembered for ShowTutorial. The new state makes the next UpdateState slide the
			// success message out and arm the advance.
			hasCompletedObjective = true;
			State = MessageState.CompletedMessageShown;
		}

		/// <summary>
		/// Builds the notifier once, as a square 20% of the screen height, then reuses it. Each
		/// call re-attaches it to currentScreen if needed and slides it in.
		/// </summary>
		public static void ShowNotifier()
		{
			if (tutorialButton == null)
			{
				float h = GUI.Bounds.Height * 0.2f;

				tutorialButton = new StandardButton(new Vector2(h, h), new GUIImage(ResTexture2D.Get("GUI_Tutorial_Notifier_Backing")));


				GUIImage icon = new GUIImage(ResTexture2D.Get("GUI_Tutorial_Notifier_Icon"));
				icon.RSize = new Vector2(0.6f, 0.6f);
				tutorialButton.Layout.Add(icon, GUILocation.Centre, new Vector2(0f, -15f));

				tutorialButton.Name = "TutorialNotifier";

				notifierSlideInEffect = new GUISlideInOutEffect(h, 0);
				tutorialButton.AddEffect(notifierSlideInEffect);

				tutorialButton.Translation = new Vector2(h, 0);
				tutorialButton.LayerBias = GUILayer.Text;

				// Pressing the notifier toggles the message only while its own slide is at rest.
				// During completion it also clears the instruction finger.
				tutorialButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args)
				{
					if (notifierSlideInEffect.State == GUIEffectState.Shown || notifierSlideInEffect.State == GUIEffectState.Hidden)
					{
						UpdateState();
					}

					if (showCompletion)
					{
						FingerGestures.ClearInstructionFinger();
					}
				};

				counter = new GUIText(GUIFonts.Medium, (GameState.TutorialIndex + 1) + "/" + TutorialCount);
				counter.Colour = GUIColour.Yellow;
				counter.DropShadow = true;

				GUIImage rewardCoinBg = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
				// Backing width is the counter text's width plus half its height, so the number
				// keeps a margin at each end.
				rewardCoinBg.ASize = new Vector2(counter.Size.x + counter.Size.y * 0.5f, counter.Size.y + (counter.Size.y * 0.25f));

				tutorialButton.TextPadding = Vector2.zero;
				tutorialButton.Layout.Add(rewardCoinBg, GUILocation.Bottom, new Vector2(0, (-tutorialButton.Size.y * 0.125f) + (counter.Size.y * 0.125f)));
				tutorialButton.Layout.Add(counter, GUILocation.Bottom, new Vector2(0, -tutorialButton.Size.y * 0.125f));

				// 40% of the notifier's size; it stays empty until ShowCompletedObjective fills
				// it.
				m_starContainer = new GUIContainer();
				m_starContainer.ASize = tutorialButton.Size * 0.4f;
				tutorialButton.Layout.Add(m_starContainer, GUILocation.TopLeft);
			}

			if (!currentScreen.Root.Children.Contains(tutorialButton))
			{
				currentScreen.Root.Layout.Add(tutorialButton, GUILocation.BottomRight);
			}

			notifierSlideInEffect.Reshow();
		}

		public static bool IsShowingNotifier()
		{
			return (currentScreen != null && currentScreen.Root.Children.Contains(tutorialButton));
		}

		/// <summary>
		/// Gameplay code reports an event of some type here. The report is ignored unless the type
		/// matches the current entry; a match sets showCompletion according to the type's own rule,
		/// then steps the state machine unless everything is hidden.
		/// </summary>
		public static void CheckForTutorialCompletion(TutorialType type)
		{
			if (!IsIndexValid() || Type != type)
				return;

			switch (type)
			{
				case TutorialType.Challenge:
					{
						// Extra holds a ChallengeID name. A daily challenge never gets a setup
						// here, so this branch never completes an entry whose Extra is
						// DailyChallenge.
						ChallengeID cID = (ChallengeID)Enum.Parse(typeof(ChallengeID), Extra);

						ChallengeID id = (ChallengeID)GUI.ChallengesScreen.Result.ID;

						IChallengeSetup challenge = null;

						// we don't actually store challenge definitions for the daily challenges
						if (cID != ChallengeID.DailyChallenge)
						{
							challenge = GameController.GetChallenge(cID);
						}

						if (challenge != null && id == cID)
						{
							showCompletion = true;
						}
					}
					break;

				case TutorialType.Levelup:
					{
						// Extra holds the required level; for example, Extra "5" completes once
						// the player's level is 5 or higher.
						if (GameState.PlayerStats.Level >= Convert.ToUInt32(Extra))
						{
							showCompletion = true;
						}
					}
					break;

				case TutorialType.Stroking:
					{
						// The entry is marked complete and the stroking tutorial's breadcrumb also
						// moves on one step.
						showCompletion = true;
						AdvanceBreadCrumb();
					}
					break;

				case TutorialType.PurchaseStackable:
				case TutorialType.ShowPetStats:
				case TutorialType.LoadMap:
					{
						showCompletion = true;
					}
					break;

				// Types with no completion rule here, including None, only log an error.
				default:
					{
						Debug.LogError("Tutorial.CheckForTutorialCompletion - Invalid tutorial type.");
					}
					break;
			}

			if (State != MessageState.AllHidden)
				UpdateState();
		}

		/// <summary>
		/// Depth-first search in child order. An object's own name is checked before its children,
		/// and the first match wins; null means no match.
		/// </summary>
		public static GUIObject FindGUIObject(List<GUIObject> children, string itemName)
		{
			foreach (GUIObject child in children)
			{
				if (child.Name == itemName)
				{
					return child;
				}

				if (child is GUIContainer)
				{
					GUIObject r = FindGUIObject(((GUIContainer)child).Children, itemName);
					if (r != null)
						return r;
				}
			}
			return null;
		}

		/// <summary>
		/// Besides the listed button names, this returns true for any button while the help/options
		/// or start menu screen is active or on the show stack.
		/// </summary>
		public static bool IsPauseRelated(string name)
		{
			FrontEndScreen currentScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;

			if ((name == "pause") ||
				(name == "show_HelpAndOptions") ||
				(name == "PlayGame") ||
				((name == "unshow") && (currentScreen == GUI.MiniGamePauseScreen)) ||
				(currentScreen == GUI.HelpAndOptionsScreen) ||
				(currentScreen == GUI.StartMenuScreen) ||
				GUI.ScreenManager.showStack.Contains(GUI.HelpAndOptionsScreen) ||
				GUI.ScreenManager.showStack.Contains(GUI.StartMenuScreen)
				)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Decides whether a button press is allowed during the tutorial. The checks run in order
		/// and the first true one wins. Tutorial UI and confirmation buttons always pass;
		/// pause-related buttons are blocked while a completion is pending or a save is in flight;
		/// otherwise only the current breadcrumb's target passes.
		/// </summary>
		public static bool ButtonEnabled(GUIButton button)
		{
			string name = button.Name;

			if (name == "TutorialNotifier" || name == "TutorialMessage" || name == "ConfirmationDialogOKButton")
				return true;

			// While a rename runs, every button on a popup screen is allowed.
			if( MainInteractionScript.IsRenameInProgress() &&
				GUI.ScreenManager.ActiveScreen.IsPopup )
				return true;
						
			FrontEndScreen activeScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;
			if (activeScreen == GUI.StartMenuScreen || name == "popup_BackButtonExitPopup_ok" || name == "popup_BackButtonExitPopup_cancel")
				return true;

			if (IsPauseRelated(name) && !showCompletion && !IsSaving)
				return true;

			// The certificate screen's close button is allowed only while no breadcrumb step is
			// active.
			if ((BreadCrumbIndex == -1) && (name == "unshow") && (activeScreen.Name == "Certificate"))
				return true;

			if (isButtonBreadcrumbed(name))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Matches only Button steps on the active screen. On List Selection, a step whose element
		/// is "icon_star" also matches the currently selected list button's name.
		/// </summary>
		public static bool isButtonBreadcrumbed(string name)
		{
			FrontEndScreen activeScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;
			BreadCrumb crumb = CurrentBreadCrumb;

			if (crumb != null && crumb.type == BreadCrumbType.Button && crumb.screen == activeScreen.Name)
			{
				if (crumb.element == name)
				{
					return true;
				}
				else if (activeScreen.Name == "List Selection" &&
					crumb.element == "icon_star" &&
					GUI.ListSelectionScreen.SelectedButton != null &&
					GUI.ListSelectionScreen.SelectedButton.Name == name)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Does nothing when no step is active; otherwise removes the star, burst and indicator and
		/// returns to -1.
		/// </summary>
		public static void ResetBreadCrumb()
		{
			if (!IsIndexValid() || BreadCrumbIndex == -1)
				return;

			RemoveBreadcrumb();
			RemoveIndicator();
			BreadCrumbIndex = -1;
		}

		/// <summary>
		/// No bounds check here: once the index reaches the array length, RefreshBreadCrumb just
		/// clears the visuals and returns.
		/// </summary>
		public static void AdvanceBreadCrumb()
		{
			BreadCrumbIndex++;
			RefreshBreadCrumb();
		}

		/// <summary>
		/// Always clears the previous step's visuals first, then draws the current step only if the
		/// active screen matches it. The screen-change handler calls this again on later screens.
		/// </summary>
		public static void RefreshBreadCrumb()
		{
			RemoveBreadcrumb();
			RemoveIndicator();

			if (!IsIndexValid() || tutorials[GameState.TutorialIndex].breadCrumb == null || BreadCrumbIndex >= tutorials[GameState.TutorialIndex].breadCrumb.Length)
				return;

			// The first refresh after a reset starts at step 0.
			if (BreadCrumbIndex < 0)
				BreadCrumbIndex = 0;

			FrontEndScreen activeScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;
			BreadCrumb crumb = CurrentBreadCrumb;
			if (crumb == null || (activeScreen != null && activeScreen.Name != crumb.screen))
				return;

			// For the free-play overlay, whether the pet can be tapped decides if a TapMe
			// indicator stays visible.
			if( crumb.label != null && crumb.label != string.Empty )
			{
				ShowIndicator(activeScreen, crumb.label);
				if( activeScreen == GUI.FreePlayOverlayScreen )
				{
					MainInteractionScript script = GameObject.Find("Script").GetComponent<MainInteractionScript>();
					HandlePetAnimation(script.PetCanBeTapped());
				}
			}

			if (crumb.type == BreadCrumbType.Button)
			{	
				/* Find the object to attach breadcrumb to */
				GUIObject foundObj = FindGUIObject(activeScreen.Root.Children, crumb.element);

				if (foundObj == null)
				{
					return;
				}

				// After finding the object to attach to. Now find the star image if already applied (e.g: When trying to retry already unlocked minigames).
				if (crumb.element == "icon_star")
				{
					breadCrumbStar = (GUIImage)foundObj;
				}
				else
				{
					breadCrumbStar = (GUIImage)FindGUIObject(((GUIContainer)foundObj).Children, "icon_star");
				}

				// If we cannot find a star use our default breadcrumb star/
				if (breadCrumbStar == null)
				{
					breadCrumbStar = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
					// For example, DefaultSize.y 100 with SizePercentage 0.4 gives 40, which is
					// below the cap of 64 at multiplier 1.
					breadCrumbStar.AHeight = Mathf.Min(StandardButton.DefaultSize.y * crumb.SizePercentage, 64 * GUI.SuperResolutionMultiplier);
					((GUIContainer)foundObj).Layout.Add(breadCrumbStar, crumb.Location, new Vector2(breadCrumbStar.AWidth * crumb.WidthOffsetPercentage, breadCrumbStar.AHeight * crumb.HeightOffsetPercentage));
				}
				// The burst is 1.55 times the star's size and is laid out in the star's parent,
				// using the star's cached location and offset.
				breadCrumbBurst = new LoadButton(new Vector2(breadCrumbStar.Size.x * 1.55f, breadCrumbStar.Size.y * 1.55f), new GUIImage(ResTexture2D.Get("GUI_CertificateBurst")), 0.8f, true);

				GUILocation location = GUILocation.Centre;
				Vector2 offset = new Vector2();
				if (breadCrumbStar.m_cachedLocation.HasValue)
				{
					location = breadCrumbStar.m_cachedLocation.Value;
				}
				if (breadCrumbStar.m_cachedOffset.HasValue)
				{
					offset = breadCrumbStar.m_cachedOffset.Value;
				}

				// Half the size difference adjusts corner anchors. A 40-wide star gives a 62-wide
				// burst and hDiff 11; for TopLeft, both offset components drop by 11. Centre and
				// edge anchors keep the star's offset.
				var hDiff = (breadCrumbBurst.Size.x - breadCrumbStar.Size.x) * 0.5f;
				var vDiff = (breadCrumbBurst.Size.y - breadCrumbStar.Size.y) * 0.5f;

				switch (location)
				{
					case GUILocation.BottomLeft:
						offset.x -= hDiff;
						offset.y += vDiff;
						break;

					case GUILocation.BottomRight:
						offset.x += hDiff;
						offset.y += vDiff;
						break;

					case GUILocation.TopLeft:
						offset.x -= hDiff;
						offset.y -= vDiff;
						break;

					case GUILocation.TopRight:
						offset.x += hDiff;
						offset.y -= vDiff;
						break;
				}

				breadCrumbBurst.LayerBias = GUILayer.Text;
				breadCrumbStar.LayerBias = GUILayer.ImageSort;
				breadCrumbStar.Parent.Layout.Add(breadCrumbBurst, location, offset);

				// Add a pulsing scale effect
				GUIEffect effect = CreateBreadcrumbEffect();
				breadCrumbStar.AddEffect(effect);
				effect.Reshow();

				FingerGestures.ShowInstructionFinger(foundObj);
			}
			else if (crumb.type == BreadCrumbType.CameraMove)
			{
				// The pan's completion callback advances to the next step. If no "Script" object
				// exists, the step stays where it is.
				GameObject script = GameObject.Find("Script");

				if (script != null)
				{
					MapLogic logic = script.GetComponent<MapLogic>();

					logic.OnPanDone = AdvanceBreadCrumb;

					logic.PanToLocation(crumb.PanLocation, 0f);
				}
			}
			else if (crumb.type == BreadCrumbType.Wait)
			{
				// Only one timer runs at a time; the closure captures this step's Duration.
				if (!IsWaiting)
				{
					IsWaiting = true;
					CoroutineWrapper.StartWrappedCoroutine(() => WaitAndAdvance(crumb.Duration));
				}
			}
			else if (crumb.type == BreadCrumbType.Completion)
			{
				CheckForTutorialCompletion(Type);
			}
		}

		/// <summary>
		/// IsWaiting is cleared before advancing, so a following Wait step can start its own timer.
		/// </summary>
		static IEnumerator WaitAndAdvance(float time)
		{
			yield return new WaitForSeconds(time);

			IsWaiting = false;

			AdvanceBreadCrumb();
		}

		/// <summary>
		/// Scale keys 0, 0.9, 1.1, 1 with a one-second cycle, held forever. The effect removes
		/// itself from its owner when done and leaves the owner's visibility alone.
		/// </summary>
		private static GUIBasicEffect CreateBreadcrumbEffect()
		{
			GUIBasicEffect effect = new GUIBasicEffect();
			effect.SetKeyScales(new float[] { 0f, 0.9f, 1.1f, 1 });
			effect.SetDurations(0, GUIEffect.Forever, 0.4f);
			effect.SetCycleTime(1f);
			effect.RemoveFromOwnerOnDone = true;
			effect.ControlOwnerVisible = false;

			return effect;
		}

		/// <summary>
		/// Detaches the star and burst from whatever holds them, including a star that was already
		/// part of the target button, and forgets both.
		/// </summary>
		public static void RemoveBreadcrumb()
		{
			if (breadCrumbStar != null && breadCrumbStar.Parent != null)
			{
				breadCrumbStar.Parent.Remove(breadCrumbStar);
			}
			if (breadCrumbBurst != null && breadCrumbBurst.Parent != null)
			{
				breadCrumbBurst.Parent.Remove(breadCrumbBurst);
			}
			breadCrumbBurst = null;
			breadCrumbStar = null;
		}

		/// <summary>
		/// Called for each button press. Pressing the current target with its star shown removes
		/// the star; with no star, it hides a shown message and, for the stroking tutorial's
		/// Petting button, starts stroking. Either way the step advances. A non-target "pause"
		/// press clears the visuals.
		/// </summary>
		public static void HandleInputForButton(string name)
		{
			if (IsIndexValid())
			{
				if (isButtonBreadcrumbed(name))
				{
					BreadCrumb crumb = CurrentBreadCrumb;

					if (breadCrumbStar != null)
					{
						RemoveBreadcrumb();
					}
					else
					{
						if (State == MessageState.MessageShown)
						{
							UpdateState();
						}

						if (crumb.element == "Petting" &&
							Application.loadedLevelName == "MainInteraction" &&
							Type == TutorialType.Stroking)
						{
							((FreePlayOverlay)currentScreen).HideMenuAndXp();
							MainInteractionScript script = GameObject.Find("Script").GetComponent<MainInteractionScript>();
							script.goToStroking = true;
						}
					}

					AdvanceBreadCrumb();
				}
				else
				{
					switch (name)
					{
						case "pause":
							RemoveIndicator();
							RemoveBreadcrumb();
							break;
					}
				}
			}
		}

		/// <summary>
		/// Replaces any existing indicator. The text comes from the current step's label; the label
		/// argument only chooses the placement, so a valid step must be active.
		/// </summary>
		public static void ShowIndicator(FrontEndScreen screen, string label)
		{
			FrontEndScreen activeScreen = (screen == null ? (FrontEndScreen)GUI.ScreenManager.ActiveScreen : screen);

			if (indicator != null)
			{
				indicator.Detach();
				indicator = null;
			}

			if (m_instructionPointer != null)
			{
				m_instructionPointer.Detach();
				m_instructionPointer = null;
			}

			var txt = GUI.Local(tutorials[GameState.TutorialIndex].breadCrumb[BreadCrumbIndex].label);
			GUIText text = new GUIText(GUIFonts.Medium, txt);

			text.Colour = GUIColour.Yellow;

			// Box height equals the text height and width is that height times
			// INDICATOR_ASPECT_RATIO.
			var scrollBox = new GUIContainer(new GUIRectangle(0f, 0f, text.Size.y * INDICATOR_ASPECT_RATIO, text.Size.y));
			indicator = new GUIScrollingTextBox(scrollBox, text, (GUIButton)null, (GUIButton)null, false, GUIScrollingTextBox.Alignment.Centred);
			indicator.Interactive = false;
			indicator.AllowFade = false;
			indicator.DisableYOffset = true;
			indicator.TextMargin = 0f;
			indicator.TopOffset = indicator.MaxOffset;
			indicator.SetText(text.Text);
			indicator.LayerBias = GUILayer.ImageSort;

			ToggleTextPulseIfNecessary(CurrentBreadCrumb, true);

			float indicatorXOffset = 0f;
			// Placed 25% of the screen height down from the top, plus the root's padding.
			float indicatorYOffset = GUI.Bounds.Height * 0.25f + activeScreen.Root.TextPadding.y;
			if (!activeScreen.Root.Children.Contains(indicator))
			{
				// TapMe puts the tapping finger a further 25% of the screen below the text. FussMe
				// puts the text 20% up from the bottom and a side-to-side finger 70% down from the
				// top. Other labels get the text alone.
				if (label == "TapMe")
				{
					activeScreen.Root.Layout.Add(indicator, GUILocation.Top, new Vector2(indicatorXOffset, indicatorYOffset));
					m_instructionPointer = FingerGestures.GetGesture(FingerGestures.Gesture.Tapping);
					float indicatorHeight = GUI.Bounds.Height * 0.25f;
					activeScreen.Root.Layout.Add(m_instructionPointer, GUILocation.Top, new Vector2(indicatorXOffset, indicatorYOffset + indicatorHeight));
				}
				else if (label == "FussMe")
				{
					activeScreen.Root.Layout.Add(indicator, GUILocation.Bottom, new Vector2(indicatorXOffset, -GUI.Bounds.Height * 0.2f + activeScreen.Root.TextPadding.y));
					m_instructionPointer = FingerGestures.GetGesture(FingerGestures.Gesture.SideToSide);
					activeScreen.Root.Layout.Add(m_instructionPointer, GUILocation.Top, new Vector2(indicatorXOffset, GUI.Bounds.Height * 0.7f));
				}
				else
				{
					activeScreen.Root.Layout.Add(indicator, GUILocation.Top, new Vector2(indicatorXOffset, indicatorYOffset));
				}
			}
		}

		/// <summary>
		/// Acts only for the PetCare and Petting steps on the free-play overlay in MainInteraction.
		/// Enabling adds an alpha pulse 0, 1, 0.3, 1 to the indicator; disabling removes that pulse
		/// and restores full alpha.
		/// </summary>
		public static void ToggleTextPulseIfNecessary(BreadCrumb crumb, bool enable)
		{
			if (crumb == null)
				return;

			switch (crumb.element)
			{
				case "PetCare":
				case "Petting":
					{
						if (Application.loadedLevelName == "MainInteraction" &&
							currentScreen == GUI.FreePlayOverlayScreen)
						{
							if (enable)
							{
								textPulseEffect = new GUIBasicEffect();
								textPulseEffect.SetDurations(0f, GUIEffect.Forever, 0.75f);
								textPulseEffect.SetKeyAlphas(new float[] { 0f, 1f, 0.3f, 1f });
								textPulseEffect.ControlOwnerVisible = false;
								textPulseEffect.SetCycleTime(0.5f);
								indicator.AddEffect(textPulseEffect);
								textPulseEffect.Set();
							}
							else if (indicator != null)
							{
								indicator.RemoveEffect(textPulseEffect);
								indicator.Alpha = 1f;
							}
						}
					}
					break;
			}
		}

		/// <summary>
		/// Clears both the indicator and the finger, then turns off any pulse tied to the current
		/// step.
		/// </summary>
		public static void RemoveIndicator()
		{
			if (indicator != null)
			{
				indicator.Detach();
				indicator = null;
			}

			if (m_instructionPointer != null)
			{
				m_instructionPointer.Detach();
				m_instructionPointer = null;
			}

			ToggleTextPulseIfNecessary(CurrentBreadCrumb, false);
		}

		public static bool IsShowingPetCareObjective()
		{
			return IsIndexValid() && (Type == TutorialType.ShowPetStats || Type == TutorialType.PurchaseStackable || Type == TutorialType.Stroking);
		}

		/// <summary>
		/// Only for TapMe steps: the indicator appears when the pet can be tapped and none is
		/// shown, and is removed when the pet cannot be tapped.
		/// </summary>
		public static void HandlePetAnimation(bool canTap)
		{
			BreadCrumb crumb = CurrentBreadCrumb;

			if (!IsIndexValid() || crumb == null || crumb.label != "TapMe")
				return;

			if (canTap)
			{
				if (indicator == null)
				{
					ShowIndicator(GUI.FreePlayOverlayScreen, crumb.label);
				}
			}
			else
			{
				if (indicator != null)
				{
					RemoveIndicator();
				}
			}
		}

		/// <summary>
		/// The default "no" action simply closes the popup.
		/// </summary>
		public static void ShowQuitTutorialPopup(GUIButton.ButtonEventHandler _yesHandler)
		{
			ShowQuitTutorialPopup(_yesHandler, (object _s, GUIButton.ButtonEventArgs _args) =>
			{
				GUI.ScreenManager.UnshowScreen();
			});
		}

		public static void ShowQuitTutorialPopup(GUIButton.ButtonEventHandler _yesHandler, GUIButton.ButtonEventHandler _noHandler)
		{
			// The popup is built lazily from the exit-to-start-menu text, using the given yes and
			// no handlers.
			Popup.ShowPopup(() => GUI.BuildBackButtonExitPopup("GUI_Exit_To_Start_Menu", _yesHandler, _noHandler));
		}
	}
}
