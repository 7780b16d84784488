/*
 * Runs an overlay screen with two sets of controls: a top menu bar (map, free play, challenges,
 * shop, pause) plus the XP bar, and four corner pet-care buttons with need and stat labels that
 * take the menu's place while the pet is cared for. Init builds the menu once and resolves the
 * current map location from XML. OnInboundBegin then builds the care buttons, labels and
 * tap-to-continue text, and picks which set to show from the pet-interaction flags and
 * RecentNeedEvent. OnOutboundBegin and OnOutboundEnd tear these down in two stages. The Show and
 * Hide methods switch between the sets, with tutorial variants that stagger the reveal, while
 * Update maintains at most one pet-needs notice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GameCodeShared;
using GUIEngine;
using MediaUtils;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	/// <summary>
	/// Reports itself as not fully obscuring, and expects Init to run before OnInboundBegin,
	/// because the corner buttons are offset by MapButton's height and the challenges button is
	/// deactivated there.
	/// </summary>
	public class FreePlayOverlay : FrontEndScreen
	{
		/// <summary>
		/// A one-shot request, consumed at the end of OnInboundBegin only when no fireworks are
		/// playing. It is then cleared, so it survives to a later inbound if fireworks were
		/// running.
		/// </summary>
		public bool ForceCareItem;

		// menu
		private List<GUIFadeInOutEffect> m_fadeEffectMenu; // 0-back,1-Shop,2-freeplay,3-challenges,4-map
		/// <summary>
		/// Fade effects for the care buttons in the order food, drink, clean, sleep. Index i here
		/// pairs with m_Fadelabel[i] (need label) and m_Fadelabel[i + 4] (stat label) in every show
		/// and hide loop.
		/// </summary>
		private List<GUIFadeInOutEffect> m_fadeEffectPetCare;
		private GUIFadeInOutEffect m_fadeUnshowButton;
		/// <summary>
		/// COUNT is used as "no recent need event". ShowPetCareInteractions turns a real value into
		/// a completed flag on the matching button, then resets the field to COUNT.
		/// </summary>
		private GameCodeShared.NeedsAndStats m_recentNeedEvent = NeedsAndStats.COUNT;

		/// <summary>
		/// The menu buttons are created in Init and set to null in OnOutboundEnd. HideMenuAndXp
		/// null-checks them, but ShowMenuAndXp and SetStars do not.
		/// </summary>
		private StandardButton FreeplayButton;
		private StandardButton ChallengesButton;
		private StandardButton ShopButton;
		private StandardButton MapButton;
		private StandardButton UnshowButton;
		
		/// <summary>
		/// Star badges parented to the challenges, free play and shop buttons. SetStars decides
		/// whether they are visible.
		/// </summary>
		private GUIImage m_newChallengeStar;
		private GUIImage m_newToyStar;
		private GUIImage m_newShopStar;
		
		/// <summary>
		/// Non-null while a needs notice is on screen. Update creates one only when this is null,
		/// so at most one notice exists at a time.
		/// </summary>
		private GUIContainer m_needsContainer;
		private GUIFadeInOutEffect m_needsFade;
		private StandardButton m_needsButton;
		/// <summary>
		/// Result of CreateChallengeList from the last OnInboundBegin. ShowMenuAndXp reactivates
		/// the challenges button only when this is true.
		/// </summary>
		private bool m_locationHasChallenges = false;
		/// <summary>
		/// True only for the duration of HandleScreenResize, so that OnInboundEnd triggered during
		/// a resize does not re-show the tutorial.
		/// </summary>
		private bool m_isDoingResize;
		/// <summary>
		/// Tracks whether HideMenuAndXp was the last of the pair to run, so a resize can re-hide
		/// the menu after the base rebuild.
		/// </summary>
		private bool m_isMenuXpBarHidden;
		
		// icons
		private GUIBannerBarButton FoodButton;
		/// <summary>
		/// The four corner care buttons are created fresh in each OnInboundBegin and detached,
		/// cleared and nulled in OnOutboundBegin.
		/// </summary>
		private GUIBannerBarButton DrinkButton;
		private GUIBannerBarButton CleanButton;
		private GUIBannerBarButton EnergyButton;
		
		/// <summary>
		/// Looked up in the scene on every inbound. It may be null, which the need and unshow
		/// handlers check for.
		/// </summary>
		private MainInteractionScript m_mainInteraction;
		
		// if true we're showing icons
		private bool m_petInteractionActive = false;
		/// <summary>
		/// Set once the care buttons can be acted on: immediately in normal mode, and only after
		/// the staggered reveal finishes in the tutorial.
		/// </summary>
		private bool m_petInteractionInteractive = false;
		
		/// <summary>
		/// Eight labels: indices 0-3 are need names and 4-7 are stat names, with label i and label
		/// i + 4 both attached to care button i.
		/// </summary>
		private List<GUIText> m_labels;
		private List<GUIFadeInOutEffect> m_Fadelabel;
		
		// text tap to continue
		private GUIText m_tapToContinue;
		/// <summary>
		/// Prompt shown only in the ShowPetStats tutorial once every care button and label has
		/// faded in.
		/// </summary>
		private GUIFadeInOutEffect m_FadeTapToContinue;
		/// <summary>
		/// Recreated each inbound because OnOutboundBegin discards it. It is attached to the prompt
		/// only when the prompt finishes fading in.
		/// </summary>
		private GUIBasicEffect m_textPulse;

		/// <summary>
		/// Set by RequestShowName and consumed by ShowName during OnInboundEnd, so the name banner
		/// appears on the next completed inbound.
		/// </summary>
		private bool m_requestedShowName = false;
		
		public FreePlayOverlay(string _name) : base(_name)
		{
			AllowGUIAdd = true;
			m_petInteractionActive = false;
			m_petInteractionInteractive = false;
		}

		public FreePlayOverlay(UIntPtr dummy) : base(dummy)
		{
		}
		
		public bool PetInteractionActive
		{
			get { return m_petInteractionActive; }
			set { m_petInteractionActive = value; }
		}
		
		public bool PetInteractionInteractive
		{
			get { return m_petInteractionInteractive; }
			set { m_petInteractionInteractive = value; }
		}

		public GameCodeShared.NeedsAndStats RecentNeedEvent
		{
			get { return m_recentNeedEvent; }
			set { m_recentNeedEvent = value; }
		}

		public override bool IsFullyObscuring()
		{
			return false;
		}
		
		/// <summary>
		/// While a tutorial is running and this is the active screen, back offers to quit the
		/// tutorial and go to the start screen instead of its default action. Otherwise the default
		/// action runs only when the root accepts input.
		/// </summary>
		public override void BackButtonPressed()
		{
			if (Tutorial.IsIndexValid() && GUI.ScreenManager.ActiveScreen == this)
			{
				Tutorial.ShowQuitTutorialPopup((_s, _args) => { GUI.GotoStartScreen(); });
			}
			else if (this.Root.Interactive)
			{
				base.BackButtonPressed();
			}
		}

		/// <summary>
		/// The tutorial message and notifier state are read before the base rebuild and restored
		/// afterwards. If the menu was hidden on the active screen, it is hidden again after the
		/// rebuild.
		/// </summary>
		protected override void HandleScreenResize(GUIRectangle newBounds)
		{
			m_isDoingResize = true;

			// Can't just access MenuXpBarHidden directly.. most likely because it is called from the screen resize method when the screen isn't active
			bool resetMenuAndXP = m_isMenuXpBarHidden && GUI.ScreenManager.ActiveScreen == this;
			
			bool showingMessage = Tutorial.IsShowingMessage();
			bool showingNotifier = Tutorial.IsShowingNotifier();
			
			base.HandleScreenResize(newBounds);
			
			if (Tutorial.IsIndexValid() && GUI.ScreenManager.ActiveScreen == this)
			{
				if (showingMessage || showingNotifier)
				{
					Tutorial.ShowNotifier();
				}
				
				if (showingMessage)
				{
					Tutorial.GenerateMessage();
				}

				if (Tutorial.IsSaving)
				{
					Notifier.ShowSaveNotifier();
				}

				// A resize at breadcrumb 4 of the purchase-stackable tutorial, with the pet idle,
				// counts as that step done and advances the breadcrumb before it is refreshed.
				bool completed = m_mainInteraction != null && !m_mainInteraction.IsPetDoingAction() && 
				                 Tutorial.Type == TutorialType.PurchaseStackable && 
				                 Tutorial.BreadCrumbIndex == 4;
				if (completed)
				{
					Tutorial.AdvanceBreadCrumb();
				}
				
				Tutorial.RefreshBreadCrumb();
			}
			
			if (resetMenuAndXP)
			{
				HideMenuAndXp();
			}
			// Always set, whatever branch ran above, so the fireworks helper sees that a resize
			// happened.
			FireWorksHelper.hasResizedScreen = true;
			
			m_isDoingResize = false;
		}
		
		/// <summary>
		/// Order matters here: challenges are resolved before the menu can be shown, buttons and
		/// labels must exist before the show/hide branch, and the forced care item runs last.
		/// </summary>
		public override void OnInboundBegin()
		{
			m_mainInteraction = (MainInteractionScript)UnityEngine.Object.FindObjectOfType(typeof(MainInteractionScript));
			
			// Clears any item left selected by a previous mini game before play resumes.
			GameCodeShared.MiniGameSetup.PlayItem = GameCodeShared.UnlockableItemID.Unlockable_None;
			
			// Initialise the challenges, so data is ready in time
			m_locationHasChallenges = GUI.CurrentLocationScreen.CreateChallengeList();
			// Without challenges at this location the button stays inactive. ShowMenuAndXp checks
			// the same flag before reactivating it.
			if (!m_locationHasChallenges)
			{
				ChallengesButton.Deactivate();
			}
			
			GUI.Pause(false);
			
			SetStars(true);
			
			GUI.MiniGameXPBarScreen.OnInboundBegin(this);
			
			FoodButton = new GUIBannerBarButton(delegate()
			{
				GUI.ShowCareItemSelection(ListSelectionFiller.CareItemType.Food);
			}, new GUIImage(ResTexture2D.Get("GUI_Food_Icon")), new GUIImage(ResTexture2D.Get("GUI_icon_strength")), NeedsAndStats.Hunger);
			FoodButton.Name = "FoodButton";
			// Each care button sits in a screen corner, inset horizontally by the border offset
			// and vertically by one map button height (upward for the bottom corners), so it
			// clears the menu bar.
			Root.Layout.Add(FoodButton, GUILocation.TopLeft,
				new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, MapButton.AHeight * 1.0f));
			
			DrinkButton = new GUIBannerBarButton(delegate()
			{
				GUI.ShowCareItemSelection(ListSelectionFiller.CareItemType.Drink);
			}, new GUIImage(ResTexture2D.Get("GUI_Drink_Icon")), new GUIImage(ResTexture2D.Get("GUI_icon_stamina")), NeedsAndStats.Thirst);
			DrinkButton.Name = "DrinkButton";
			Root.Layout.Add(DrinkButton, GUILocation.TopRight,
				new Vector2(-GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, MapButton.AHeight * 1.0f));
			
			CleanButton = new GUIBannerBarButton(delegate()
			{
				GUI.ShowCareItemSelection(ListSelectionFiller.CareItemType.Cleaning);
			}, new GUIImage(ResTexture2D.Get("GUI_Cleaning_Icon")), new GUIImage(ResTexture2D.Get("GUI_icon_charm")), NeedsAndStats.Dirtiness);
			CleanButton.Name = "CleanButton";
			Root.Layout.Add(CleanButton, GUILocation.BottomLeft,
				new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, -MapButton.AHeight * 1.0f));
			
			GUIImage border;
			// The energy button's second image depends on whether the pet's Energy stat equals
			// exactly 1. Any other value selects the sleep icon.
			if (GameState.Cat.Stats.Energy == 1)
			{
				border = new GUIImage(ResTexture2D.Get("GUI_Bolt_Icon"));
			}
			else
			{
				border = new GUIImage(ResTexture2D.Get("GUI_Sleep_Icon"));
			}
			EnergyButton = new GUIBannerBarButton(delegate()
			{
				GUI.ShowCareItemSelection(ListSelectionFiller.CareItemType.Treat);
			}, new GUIImage(ResTexture2D.Get("GUI_Bolt_Icon")), border, NeedsAndStats.Sleepiness);
			EnergyButton.Name = "EnergyButton";
			Root.Layout.Add(EnergyButton, GUILocation.BottomRight,
				new Vector2(-GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, -MapButton.AHeight * 1.0f));
			
			// Created per inbound, so fades from a previous visit are not reused. The order must
			// match the index comments, because label pairing relies on it.
			m_fadeEffectPetCare = new List<GUIFadeInOutEffect>(4);
			
			m_fadeEffectPetCare.Add(new GUIFadeInOutEffect()); //0 food
			m_fadeEffectPetCare.Add(new GUIFadeInOutEffect()); //1 drink
			m_fadeEffectPetCare.Add(new GUIFadeInOutEffect()); //2 clean
			m_fadeEffectPetCare.Add(new GUIFadeInOutEffect()); //3 sleep
			
			FoodButton.AddEffect(m_fadeEffectPetCare[0]);
			DrinkButton.AddEffect(m_fadeEffectPetCare[1]);
			CleanButton.AddEffect(m_fadeEffectPetCare[2]);
			EnergyButton.AddEffect(m_fadeEffectPetCare[3]);
			
			m_Fadelabel = new List<GUIFadeInOutEffect>(8);
			m_labels = new List<GUIText>(8);
			
			// Order matters: entries 0-3 are the need labels for food, drink, clean and sleep, and
			// entries 4-7 are the matching stat labels. AddTutorialButtonLabels below pairs them
			// as (i, i + 4).
			string[] description = { "Need_Hunger", "Need_Thirst", "Need_Cleanliness", "Need_Sleepiness", "Stat_Strength", "Stat_Stamina", "Stat_Charm", "Stat_Energy" };
			
			for (int i = 0; i < 8; ++i)
			{
				m_labels.Add(new GUIText(GUIFonts.Medium, GUI.Local(description[i])));
				m_labels[i].Colour = GUIColour.Yellow;
				m_labels[i].DropShadow = true;

				// All of the text is grouped together into two categories, so we can fade in / out all the Need/Statistic groups its a part of
				m_Fadelabel.Add(new GUIFadeInOutEffect());
				// Each label starts reset, so it stays hidden until a care show method fades it
				// in.
				m_Fadelabel[i].Reset();
				m_labels[i].AddEffect(m_Fadelabel[i]);
			}

			AddTutorialButtonLabels(FoodButton, m_labels[0], m_labels[4]);
			AddTutorialButtonLabels(DrinkButton, m_labels[1], m_labels[5]);
			AddTutorialButtonLabels(CleanButton, m_labels[2], m_labels[6]);
			AddTutorialButtonLabels(EnergyButton, m_labels[3], m_labels[7]);
			
			m_tapToContinue = new GUIText(GUIFonts.Medium, GUI.Local("Need_TapToContinue"));
			m_tapToContinue.Colour = GUIColour.Yellow;
			
			// Placed 15% of the screen height below the top edge. For example, on a 720-pixel-high
			// screen that is 108 pixels.
			Root.Layout.Add(m_tapToContinue, GUILocation.Top, new Vector2(0, GUI.Bounds.Height * 0.15f));
			
			m_FadeTapToContinue = new GUIFadeInOutEffect();
			m_FadeTapToContinue.Reset();
			
			m_tapToContinue.AddEffect(m_FadeTapToContinue);

			// pulse
			m_textPulse = new GUIBasicEffect();
			// Runs with no inbound delay for the Forever duration, with alpha keys defined below,
			// and cycles every half second. It is only added to the prompt later, in
			// ShowTutorialPetCareInteractions.
			m_textPulse.SetDurations(0.0f, GUIEffect.Forever, 0.75f);
			m_textPulse.SetKeyAlphas(new float[] { 0.0f, 1.0f, 0.3f, 1.0f });
			m_textPulse.ControlOwnerVisible = false;
			m_textPulse.SetCycleTime(0.5f);
			
			// Three starting states. If a pet interaction was active, it shows the care buttons
			// with the XP bar reset. If the interaction was interactive or a need event is
			// pending, both sets are hidden. Otherwise the normal menu shows. In the last two
			// states, the care fades are reset so they start hidden.
			if (m_petInteractionActive)
			{
				GUI.MiniGameXPBarScreen.Reset();
				HideMenuAndXp();
				ShowPetCareInteractions();
			}
			else if (m_petInteractionInteractive || RecentNeedEvent != NeedsAndStats.COUNT)
			{
				HideMenuAndXp();
				HidePetCareInteractions();
				
				foreach (GUIFadeInOutEffect item in m_fadeEffectPetCare)
				{
					item.Reset();
				}
			}
			else
			{
				ShowMenuAndXp();
				HidePetCareInteractions();
				
				foreach (GUIFadeInOutEffect item in m_fadeEffectPetCare)
				{
					item.Reset();
				}
			}
			
			// Spawn the care item menu after everything is properly initialized
			if (ForceCareItem && !FireWorksHelper.areFireworksPlaying)
			{
				ForceCareItem = false;
				
				if (GameState.Cat.IsSleeping)
				{
					GUI.ShowCareItemSelection(ListSelectionFiller.CareItemType.Treat);
				}
				else
				{
					m_mainInteraction.ShowPetCareInteraction();
				}
			}

			// The base inbound runs after all the widgets above are in place.
			base.OnInboundBegin();
		}
		
		/// <summary>
		/// Pauses the game and removes the care buttons at the start of the outbound transition.
		/// The menu buttons are kept until OnOutboundEnd. Nulling the care buttons lets the null
		/// checks in the hide methods skip them.
		/// </summary>
		public override void OnOutboundBegin()
		{
			GUI.MiniGameXPBarScreen.OnOutboundBegin();
			GUI.Pause(true);
			
			Tutorial.HideTutorial();
			
			m_textPulse = null;
			
			if (FoodButton != null)
			{
				FoodButton.Detach();
				FoodButton.Clear();
				FoodButton = null;
			}

			if (DrinkButton != null)
			{
				DrinkButton.Detach();
				DrinkButton.Clear();
				DrinkButton = null;
			}

			if (CleanButton != null)
			{
				CleanButton.Detach();
				CleanButton.Clear();
				CleanButton = null;
			}

			if (EnergyButton != null)
			{
				EnergyButton.Detach();
				EnergyButton.Clear();
				EnergyButton = null;
			}
			
			base.OnOutboundBegin();
		}
		
		/// <summary>
		/// With a tutorial running, stars follow the current breadcrumb: no breadcrumb hides all
		/// three, and a breadcrumb on this screen lights only the star of the named element. A
		/// breadcrumb on another screen leaves the stars unchanged, and the shop star is not
		/// updated by breadcrumbs. Without a tutorial, stars are computed only on the initial call,
		/// so the per-frame call from Update changes nothing.
		/// </summary>
		public void SetStars(bool isInitialSetting)
		{
			if (Tutorial.IsIndexValid())
			{
				Tutorial.BreadCrumb nextBreadCrumb = Tutorial.CurrentBreadCrumb;
				if (nextBreadCrumb == null)
				{
					m_newChallengeStar.Visible = false;
					m_newToyStar.Visible = false;
					m_newShopStar.Visible = false;
				}
				else if (nextBreadCrumb.screen == Name)
				{
					m_newChallengeStar.Visible = nextBreadCrumb.element == ChallengesButton.Name;
					m_newToyStar.Visible = nextBreadCrumb.element == FreeplayButton.Name;
				}
			}
			else if (isInitialSetting)
			{
				m_newChallengeStar.Visible = GUI.CurrentLocationScreen.HasNewChallenges();
				m_newToyStar.Visible = GUI.FreePlayScreen.HasUnusedToysInFreePlayActivities();
				m_newShopStar.Visible = GUI.HomeScreen.CheckForNewShopItems();
			}
		}
		
		public override void Update(GUIUpdateContext _context)
		{
			SetStars(false);
			
			GUI.MiniGameXPBarScreen.Update();
			// Needs notices are only created or removed while the screen is fully shown.
			if (State == GUIEffectState.Shown)
			{
				//Only check for new needs if not fully gone yet (i.e. when close to game completion
				//the needs hud for the game could still be active) and only create one if we don't already
				//have one
				if (m_needsContainer == null)
				{
					// Refreshes the pending needs queue, then takes one entry. Any remaining
					// entries wait until this notice is removed.
					Notifier.CheckPetStats();
					if (GameCodeShared.UnlockManager.PetNeeds.Count > 0)
					{
						// A placeholder label passed by ref to CreateNeedsButton, which may change
						// it before it is measured below.
						GUIText tempLabelLine1 = new GUIText(GUIFonts.Type.Smaller, "W");
						
						m_needsButton = Notifier.CreateNeedsButton(UnlockManager.PetNeeds.Dequeue(), ref tempLabelLine1, new Action(OnNeedButtonReleased));
						m_needsContainer = new GUIContainer();
						m_needsContainer.Layout.Begin();
						GUIContainer container = new GUIContainer();
						container.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
						// The backing is 24 units wider and 15% taller than the label. For
						// example, a 100×40 label gives a 124×46 backing. The same sizing is used
						// in BuildMenuLabel.
						container.ASize = new UnityEngine.Vector2(tempLabelLine1.Size.x + 24f, tempLabelLine1.Size.y * 1.15f);
						container.Layout.Add(tempLabelLine1, GUILocation.Centre);
						m_needsContainer.Layout.Add(container, GUILocation.Bottom);
						m_needsContainer.Layout.Add(m_needsButton, GUILocation.Top);
						m_needsContainer.Layout.End();
						container.AOffset = new UnityEngine.Vector2(0f, StandardButton.DefaultSize.y * -0.1f);
						m_needsFade = new GUIFadeInOutEffect();
						m_needsContainer.AddEffect(m_needsFade);
						this.Root.Layout.Add(m_needsContainer, GUILocation.BottomRight);
						// BackButton's interactivity stands in for whether the menu is showing.
						// When the menu is hidden, the notice is created invisible and inactive,
						// and ShowMenuAndXp later fades it in.
						if (BackButton.Interactive)
						{
							m_needsFade.Show();
							m_needsButton.Activate();
						}
						else
						{
							m_needsButton.Deactivate();
							m_needsContainer.Alpha = 0.0f;
						}
					}
				}

				// if ever we're showing dirty and we get to 85% cleanliness remove the dirty button. 
				else if (m_needsButton.ID == 3 && GameState.Cat.Needs.GetNeed(NeedsAndStats.Dirtiness) < 0.85f)
				{
					m_needsButton.Detach();
					m_needsButton = null;
					m_needsContainer.Clear();
					m_needsContainer = null;
				}
			}
			
			base.Update(_context);
		}

		public override void OnInboundEnd()
		{
			SystemInformationBase.Get.PhotoImage = null;
			
			// The tutorial is not re-shown during a rename or while a resize is re-running the
			// inbound.
			if (!MainInteractionScript.IsRenameInProgress() && !m_isDoingResize)
			{
				Tutorial.ShowTutorial(this);
			}

			// Shows the pending name banner, if one was requested.
			ShowName();
			
			Tutorial.disableRefreshOnChangeScreen = false;
			
			base.OnInboundEnd();
		}

		/// <summary>
		/// Second stage of teardown. It drops the menu and star references created in Init, and
		/// Clear removes the needs notice, so Init must run again before the next inbound.
		/// </summary>
		public override void OnOutboundEnd()
		{
			FreeplayButton = null;
			ChallengesButton = null;
			ShopButton = null;
			MapButton = null;
			UnshowButton = null;
			m_newChallengeStar = null;
			m_newToyStar = null;
			m_newShopStar = null;
			
			m_FadeTapToContinue = null;
			
			Clear();
			base.OnOutboundEnd();
		}
		
		/// <summary>
		/// Detaches the needs notice if there is one, and drops its fade and button, so Update can
		/// build a fresh notice later.
		/// </summary>
		public override void Clear()
		{
			if (m_needsContainer != null)
			{
				m_needsContainer.Detach();
				m_needsContainer = null;
			}
			m_needsFade = null;
			m_needsButton = null;
			base.Clear();
		}
		
		private void OnNeedButtonReleased()
		{
			if (m_mainInteraction != null)
			{
				m_mainInteraction.TryShowPetNeeds();
			}
		}
		
		/// <summary>
		/// Wraps the text in a backing sized from the text: 24 units wider and 15% taller. For
		/// example, 80×30 text gives a 104×34.5 backing.
		/// </summary>
		private GUIContainer BuildMenuLabel(string _label)
		{
			GUIText label = new GUIText(GUIFonts.Smaller, _label);
			GUIContainer container = new GUIContainer();
			container.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
			container.ASize = new UnityEngine.Vector2(label.Size.x + 24, label.Size.y * 1.15f);
			container.Layout.Add(label, GUILocation.Centre);
			return container;
		}
		
		/// <summary>
		/// Stacks the label under the button, then raises it by 10% of the default button height so
		/// it overlaps the button edge. It also links the label to the button through buddy.
		/// </summary>
		private GUIContainer LayoutLabeledButton(StandardButton _button, GUIContainer _label)
		{
			GUIContainer container = new GUIContainer();
			container.Layout.Begin();
			container.Layout.Add(_label, GUILocation.Bottom);
			container.Layout.Add(_button, GUILocation.Top);
			container.Layout.End();
			_label.AOffset = new Vector2(0, StandardButton.DefaultSize.y * -0.1f);
			_button.buddy = _label;
			return container;
		}
		
		/// <summary>
		/// Builds the menu once per screen life. Fades on the menu groups start shown, and the
		/// unshow button starts reset so it stays hidden until care mode.
		/// </summary>
		public override void Init()
		{
			FreeplayButton = new StandardButton(StandardButton.DefaultSize,
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
				new GUIImage(ResTexture2D.Get("GUI_icon_whistle")));
			FreeplayButton.ReleasedSound = GUISounds.SelectInventory;
			FreeplayButton.Name = "FreePlay";
			
			// A sleeping pet cannot play, so the handler shows a popup. Otherwise it opens the
			// shared free play screen in non-challenge mode.
			FreeplayButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
			{
				if(GameState.Cat.IsSleeping)
				{
					GUI.ShowPetSleepingPopup();
				}
				else
				{
					// jump to the free play screen set to not be challenges
					GUI.FreePlayScreen.m_IsChallenges = false;
					GUI.ScreenManager.ShowScreen(GUI.FreePlayScreen);
				}
			};

			ShopButton = new StandardButton(StandardButton.DefaultSize,
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
				new GUIImage(ResTexture2D.Get("GUI_icon_shop")));
			ShopButton.Name = "Shop";
			ShopButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
			{
				GUI.ShowShop();
			};

			// Challenges, map and unshow all take FreeplayButton's size, so every button in the
			// bar matches.
			ChallengesButton = new StandardButton(FreeplayButton.Size,
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
				new GUIImage(ResTexture2D.Get("GUI_ChallengesIcon")));

			// Can't just tack an extra event on to the challenges button because there is also an event to close the card screen the first
			// time the challenges button is pressed
			ChallengesButton.ButtonReleased -= ChallengesButton.ReleasedHandler;
			// The replacement handler opens the same free play screen as FreeplayButton, but in
			// challenge mode, and plays its own sounds.
			ChallengesButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
			{
				if (GameState.Cat.IsSleeping)
				{
					GUI.PlayOneShot(GUISounds.ButtonBleep);
					GUI.ShowPetSleepingPopup();
				}
				else
				{
					GUI.PlayOneShot(GUISounds.SelectChallenge);
					GUI.FreePlayScreen.m_IsChallenges = true;
					GUI.ScreenManager.ShowScreen(GUI.FreePlayScreen);
				}
			};
			ChallengesButton.Interactive = true;
			ChallengesButton.Name = "ChallengesButton";

			BackButton = new GUIPauseScreenButton(GUI.HelpAndOptionsScreen);
			
			MapButton = new StandardButton(FreeplayButton.Size,
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
				new GUIImage(ResTexture2D.Get("GUI_MapIcon")));
			MapButton.ReleasedSound =  AudioLibrary.GetClip("GUI_select_map");
			// Shows the loading screen and loads the "Map" level from its callback.
			MapButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
			{
				GUI.LoadingScreen.Go(delegate()
				{
					LevelLoader.LoadLevel("Map");
				}, "Home", true);
			};
			MapButton.Name = "MapButton";
			
			UnshowButton = new StandardButton(FreeplayButton.Size,
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
				new GUIImage(ResTexture2D.Get("GUI_BackIcon")));
			UnshowButton.Name = "UnshowButton";
			// Only raises a flag on the main interaction script, if one was found. What happens
			// next depends on that script.
			UnshowButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args) 
			{
				if (m_mainInteraction != null)
				{
					m_mainInteraction.m_unshowButtonPressed = true;
				}

			};
			
			// The star is 40% of the button height, capped at 64 units scaled by the resolution
			// multiplier. For example, a 120-high button gives 48. A 200-high button gives 80,
			// which is capped to 64 at a multiplier of 1.
			float starSize = Mathf.Min(FreeplayButton.Size.y * 0.4f, 64f * GUI.SuperResolutionMultiplier);
			m_newChallengeStar = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
			m_newChallengeStar.AHeight = starSize;
			ChallengesButton.Layout.Add(m_newChallengeStar, GUILocation.BottomRight);
			m_newChallengeStar.Visible = false;
			
			m_newToyStar = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
			m_newToyStar.AHeight = starSize;
			FreeplayButton.Layout.Add(m_newToyStar, GUILocation.BottomRight);
			m_newToyStar.Visible = false;
			
			m_newShopStar = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
			m_newShopStar.AHeight = starSize;
			ShopButton.Layout.Add(m_newShopStar, GUILocation.BottomRight);
			m_newShopStar.Visible = false;
			
			GUIContainer mapLabel = BuildMenuLabel(GUI.Local("Map"));
			GUIContainer freeplayLabel = BuildMenuLabel(GUI.Local("GUI_FREEPLAY_BUTTON"));
			GUIContainer challengesLabel = BuildMenuLabel(GUI.Local("GUI_CHALLENGES_BUTTON"));
			GUIContainer shopLabel = BuildMenuLabel(GUI.Local("GUI_SHOP_TITLE"));
			
			GUIContainer lb = LayoutLabeledButton(MapButton, mapLabel);
			GUIContainer fb = LayoutLabeledButton(FreeplayButton, freeplayLabel);
			GUIContainer cb = LayoutLabeledButton(ChallengesButton, challengesLabel);
			GUIContainer sb = LayoutLabeledButton(ShopButton, shopLabel);
			
			// Map, free play and challenges go in a top-left group, and shop and back in a
			// top-right group. The unshow button takes the same top-left spot and is shown only
			// while the menu fades are hidden.
			GUIContainer leftHudButtons = new GUIContainer();
			leftHudButtons.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0.0f);
			leftHudButtons.Layout.Begin();
			leftHudButtons.Layout.Add(lb, GUILocation.TopLeft);
			leftHudButtons.Layout.Add(fb, GUILocation.Top);
			leftHudButtons.Layout.Add(cb, GUILocation.TopRight);
			leftHudButtons.Layout.End();
			Root.Layout.Add(leftHudButtons, GUILocation.TopLeft,
				new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));
			
			GUIContainer rightHudButtons = new GUIContainer();
			rightHudButtons.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0.0f);
			rightHudButtons.Layout.Begin();
			rightHudButtons.Layout.Add(sb, GUILocation.TopLeft);
			rightHudButtons.Layout.Add(BackButton, GUILocation.TopRight);
			rightHudButtons.Layout.End();
			Root.Layout.Add(rightHudButtons, GUILocation.TopRight,
				new Vector2(-GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));
			
			Root.Layout.Add(UnshowButton, GUILocation.TopLeft,
				new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));
			
			// Each fade is attached to a labeled container, not to the bare button, so the label
			// fades with it. The back button is the exception and gets its fade directly.
			m_fadeEffectMenu = new List<GUIFadeInOutEffect>(5);
			
			// menu
			m_fadeEffectMenu.Add(new GUIFadeInOutEffect()); //0 back
			m_fadeEffectMenu.Add(new GUIFadeInOutEffect()); //1 shop
			m_fadeEffectMenu.Add(new GUIFadeInOutEffect()); //2 freeplay
			m_fadeEffectMenu.Add(new GUIFadeInOutEffect()); //3 challenges
			m_fadeEffectMenu.Add(new GUIFadeInOutEffect()); //4 map
			
			BackButton.AddEffect(m_fadeEffectMenu[0]);
			sb.AddEffect(m_fadeEffectMenu[1]);
			fb.AddEffect(m_fadeEffectMenu[2]);
			cb.AddEffect(m_fadeEffectMenu[3]);
			lb.AddEffect(m_fadeEffectMenu[4]);
			
			foreach (GUIFadeInOutEffect fade in m_fadeEffectMenu)
			{
				fade.Show();
			}
			
			m_fadeUnshowButton = new GUIFadeInOutEffect();
			UnshowButton.AddEffect(m_fadeUnshowButton);
			m_fadeUnshowButton.Reset();
			
			// Resolves the map location before the base Init runs.
			SetCurrentMapLocation();
			
			base.Init();
		}
		
		static private string s_configPath = "Map/";
		
		static protected string s_mapLocationsFile = "MapLocations.xml";
		
		/// <summary>
		/// Does nothing if a location is already set. Otherwise it streams the config XML and
		/// deserializes the first MapLocation element whose UnlockableID attribute equals the home
		/// environment's name. If nothing matches, no location is set, and a later call searches
		/// again.
		/// </summary>
		public void SetCurrentMapLocation()
		{
			const string xmlMapLocationRoot = "MapLocation";
			const string xmlMapLocationIdAttr = "UnlockableID";
			
			CurrentLocation currentLoc = GUI.CurrentLocationScreen;
			
			if (currentLoc.CurrentMapLocation == null)
			{
				string configFile = s_configPath + s_mapLocationsFile;
				
				// MapLocationActivity is passed as an extra known type, so the serializer can read
				// those elements inside a MapLocation.
				XmlSerializer s1 = new XmlSerializer(typeof(MapLocation), new System.Type[] { typeof(MapLocationActivity) });
				Stream fs = TitleContainer.OpenStream(configFile);
				XmlReader reader = XmlReader.Create(fs);
				
				String searchAttr = GameState.HomeEnvironment.ToString();
				
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element &&
					    reader.Name == xmlMapLocationRoot &&
					    reader.GetAttribute(xmlMapLocationIdAttr) == searchAttr)
					{
						// ReadSubtree limits deserialization to the matched element. MoveToContent
						// places the sub-reader on that element, so Deserialize sees it as the
						// root.
						XmlReader subtree = reader.ReadSubtree();
						subtree.MoveToContent();
						MapLocation newLoc = (MapLocation)s1.Deserialize(subtree);
						currentLoc.SetMapLocation(newLoc);
						// The free play screen receives a new MapLocation built from the parsed
						// one, not the same reference handed to the location screen.
						GUI.FreePlayScreen.CurrentMapLocation = new MapLocation(newLoc);

						// Get rid of the rest of the map images since we only need the one for freeplay

						GameController.ResManager.UnloadGroup("GUIMapOnly");
						Resources.UnloadUnusedAssets();
						
						return;
					}
				}
			}
		}

		/// <summary>
		/// Maps an activity name to its tutorial challenge ID plus an offset. For example,
		/// ("FlyingDisk", 2) gives Disc_Tutorial + 2. Any other name falls back to DailyChallenge,
		/// and the offset is ignored.
		/// </summary>
		private GameCodeShared.ChallengeID GetActivityChallengeID(string _activityString, int offset)
		{	
			GameCodeShared.ChallengeID gameChallenge = GameCodeShared.ChallengeID.DailyChallenge;
			
			switch(_activityString)
			{
			case "SmallBalls":
				gameChallenge = GameCodeShared.ChallengeID.Ball_Tutorial + offset;
				break;
			case "LargeBalls":
				gameChallenge = GameCodeShared.ChallengeID.LargeBall_Tutorial + offset;
				break;
			case "FlyingDisk":
				gameChallenge = GameCodeShared.ChallengeID.Disc_Tutorial + offset;
				break;
			case "SkippingRope":
				gameChallenge = GameCodeShared.ChallengeID.JumpRope_Tutorial + offset;
				break;
			case "AgilityCourse":
				gameChallenge = GameCodeShared.ChallengeID.AgilityCourse_Tutorial + offset;
				break;
			default:
				break;
			}

			return gameChallenge;
		}
		
		/// <summary>
		/// The reverse of HideMenuAndXp. It fades the XP bar and menu groups in and reactivates
		/// their buttons. The needs notice and challenges button are restored only if they exist or
		/// apply here.
		/// </summary>
		public void ShowMenuAndXp()
		{
			m_isMenuXpBarHidden = false;

			GUI.MiniGameXPBarScreen.FadeIn();
			GUI.MiniGameXPBarScreen.SetGemPurchaseInteractive(true);
			
			foreach (GUIFadeInOutEffect effect in m_fadeEffectMenu)
			{
				effect.Show();
			}
			
			ShopButton.Activate();
			BackButton.Activate();
			FreeplayButton.Activate();
			if (m_needsContainer != null)
			{
				m_needsButton.Activate();
				m_needsFade.Show();
			}
			if (m_locationHasChallenges)
			{
				ChallengesButton.Activate();
			}
			MapButton.Activate();

			// Set the screens to active if they need to be active
			if (Tutorial.Type == TutorialType.PurchaseStackable && Tutorial.BreadCrumbIndex > -1 && 
			    Tutorial.CurrentBreadCrumb != null)
			{
				Tutorial.RemoveBreadcrumb();
			}
		}
		
		/// <summary>
		/// Hides and deactivates everything ShowMenuAndXp enables. Each menu button is null-checked
		/// because this also runs from a resize, which may happen after OnOutboundEnd has cleared
		/// them.
		/// </summary>
		public void HideMenuAndXp()
		{
			m_isMenuXpBarHidden = true;

			GUI.MiniGameXPBarScreen.FadeOut();
			GUI.MiniGameXPBarScreen.SetGemPurchaseInteractive(false);
			
			foreach (GUIFadeInOutEffect effect in m_fadeEffectMenu)
			{
				effect.Hide();
			}
			if (m_needsContainer != null)
			{
				m_needsFade.Hide();
				m_needsButton.Deactivate();
			}
			if (BackButton != null)
			{
				BackButton.Deactivate();
			}
			if (ShopButton != null)
			{
				ShopButton.Deactivate();
			}
			if (FreeplayButton != null)
			{
				FreeplayButton.Deactivate();
			}
			if (ChallengesButton != null)
			{
				ChallengesButton.Deactivate();
			}
			if (MapButton != null)
			{
				MapButton.Deactivate();
			}
		}
		
		/// <summary>
		/// The ShowPetStats tutorial, and the "ShowNeeds" breadcrumb of the purchase-stackable
		/// tutorial, use the staggered non-interactive reveal. Any other state shows all four
		/// buttons and their labels at once, with no delay.
		/// </summary>
		public void ShowPetCareInteractions()
		{
			Tutorial.SetHideMessageState();
			Tutorial.HideTutorial();
			
			if (Tutorial.Type == TutorialType.ShowPetStats || (Tutorial.Type == TutorialType.PurchaseStackable && Tutorial.CurrentBreadCrumb.element == "ShowNeeds"))
			{
				ShowTutorialPetCareInteractions();
			}
			else
			{
				m_petInteractionActive = true;
				m_petInteractionInteractive = true;
				CubNeeds.AnimateOldValues = true;
				
				HideMenuAndXp();
				
				// we show icons
				int index = 0;
				foreach (GUIFadeInOutEffect fade in m_fadeEffectPetCare)
				{
					fade.InboundDelay = 0;
					fade.Show();
					
					m_Fadelabel[index].InboundDelay = 0;
					m_Fadelabel[index].Show();
					m_Fadelabel[index + 4].InboundDelay = 0;
					m_Fadelabel[index + 4].Show();
					
					index++;
				}
				
				m_fadeUnshowButton.Show();
				
				// During the purchase-stackable tutorial the fades still show, but the buttons are
				// left in their current activation state.
				if(Tutorial.Type != TutorialType.PurchaseStackable)
				{
					FoodButton.Activate();
					DrinkButton.Activate();
					CleanButton.Activate();
					EnergyButton.Activate();
					UnshowButton.Activate();
				}

			
				if (GameState.Cat.Needs.UnlimitedEnergy())
				{
					// Unlimited energy, hide the energy button
					EnergyButton.Deactivate();
				}
				
				// Marks the button for the need that triggered this visit as completed, then
				// clears the event so it applies only once.
				switch(RecentNeedEvent)
				{
				case NeedsAndStats.Hunger:
					FoodButton.NeedsEventCompleted = true;
					break;
				case NeedsAndStats.Thirst:
					DrinkButton.NeedsEventCompleted = true;
					break;
				case NeedsAndStats.Sleepiness:
					EnergyButton.NeedsEventCompleted = true;
					break;
				case NeedsAndStats.Dirtiness:
					CleanButton.NeedsEventCompleted = true;
					break;
				}
				
				RecentNeedEvent = NeedsAndStats.COUNT;
			}
		}

		/// <summary>
		/// Puts the need name one label height above the button and the stat name 1.1 label heights
		/// below it.
		/// </summary>
		private void AddTutorialButtonLabels(GUIBannerBarButton button, GUIText needLabel, GUIText statLabel)
		{
			button.Layout.Add(needLabel, GUILocation.Top, new Vector2(0.0f, -needLabel.Size.y * 1.0f));
			button.Layout.Add(statLabel, GUILocation.Bottom, new Vector2(0.0f, statLabel.Size.y * 1.1f));
		}
		
		/// <summary>
		/// Makes the button visible and active but ignore input, so the tutorial can present it
		/// without it being tapped.
		/// </summary>
		private void ShowTutorialButton(GUIBannerBarButton button)
		{
			button.Activate();
			button.Interactive = false;

			// The main purpose of this is to not let the button 'remove' the blip from the second need (e.g. the when you use a drink/food item to satisifies hunger and thirst, you dont want the thirst need to be removed as well as the hunger need, just hunger)
			button.ShouldUpdateNeedsBar = false;
		}

		/// <summary>
		/// Shows the tutorial pet care interactions.
		/// </summary>
		public void ShowTutorialPetCareInteractions()
		{
			CubNeeds.AnimateOldValues = true;
			
			m_petInteractionActive = true;
			
			HideMenuAndXp();
			
			float delay = 2.0f; // 2s to show menu, hud etc
			
			int index = 0;
			foreach (GUIFadeInOutEffect fade in m_fadeEffectPetCare)
			{
				// Show the button
				fade.InboundDelay = delay;
				fade.Show();
				delay += 1.0f; // pause between each reveal
				
				// Show the labels
				m_Fadelabel[index].InboundDelay = delay;
				m_Fadelabel[index].Show();
				m_Fadelabel[index + 4].InboundDelay = delay;
				m_Fadelabel[index + 4].Show();
				delay += 1.0f; // pause between each reveal
				
				index++;
			}
			
			m_fadeUnshowButton.Show();
			
			FoodButton.Deactivate();
			DrinkButton.Deactivate();
			CleanButton.Deactivate();
			EnergyButton.Deactivate();
			UnshowButton.Deactivate();
			
			ShowTutorialButton(FoodButton);
			ShowTutorialButton(DrinkButton);
			ShowTutorialButton(CleanButton);
			ShowTutorialButton(EnergyButton);

		
			if (Tutorial.Type == TutorialType.ShowPetStats)
			{
				// In ShowPetStats, input is allowed only once the prompt has faded in, and at that
				// point the pulse starts.
				m_FadeTapToContinue.InboundDelay = delay;
				m_FadeTapToContinue.OnEffectShown += delegate(GUIEffect effect)
				{
					m_tapToContinue.AddEffect(m_textPulse);
					
					m_textPulse.Set();
					
					m_petInteractionInteractive = true;
				};
				m_FadeTapToContinue.Show();
			}
			else
			{
				// In other tutorials, the sleep button's fade (the last in the list) finishing is
				// the signal to allow input and advance the breadcrumb.
				m_fadeEffectPetCare[m_fadeEffectPetCare.Count - 1].OnEffectShown += delegate(GUIEffect effect)
				{
					m_petInteractionInteractive = true;
					
					Tutorial.AdvanceBreadCrumb();
				};
			}
		}


		/// <summary>
		/// Re-shows the tutorial unless the loading screen is active. An active ShowPetStats reveal
		/// is closed through the tutorial path so completion is checked. Otherwise it clears both
		/// flags, hides all fades, and deactivates any care buttons that still exist.
		/// </summary>
		public void HidePetCareInteractions()
		{
			if (GUI.ScreenManager.ActiveScreen.Name != "Loading")
			{
				Tutorial.ShowTutorial(this);
			}
			
			if (m_petInteractionActive && Tutorial.Type == TutorialType.ShowPetStats)
			{
				HideTutorialPetCareInteractions();
			}
			else
			{
				m_petInteractionActive = false;
				m_petInteractionInteractive = false;

				int index = 0;
				foreach (GUIFadeInOutEffect fade in m_fadeEffectPetCare)
				{
					fade.Hide();
					
					m_Fadelabel[index].Hide();
					m_Fadelabel[index + 4].Hide();
					
					index++;
				}
				
				m_fadeUnshowButton.Hide();

				if (FoodButton != null)
				{
					FoodButton.Deactivate();
				}

				if (DrinkButton != null)
				{
					DrinkButton.Deactivate();
				}

				if (CleanButton != null)
				{
					CleanButton.Deactivate();
				}

				if (EnergyButton != null)
				{
					EnergyButton.Deactivate();
				}

				if (UnshowButton != null)
				{
					UnshowButton.Deactivate();
				}
			}
		}

		/// <summary>
		/// Undoes ShowTutorialPetCareInteractions. It checks ShowPetStats completion, re-enables
		/// needs-bar updates on all four buttons, and stops the prompt's pulse before the tutorial
		/// is shown again.
		/// </summary>
		public void HideTutorialPetCareInteractions()
		{
			m_petInteractionActive = false;
			m_petInteractionInteractive = false;
			
			int index = 0;
			foreach (GUIFadeInOutEffect fade in m_fadeEffectPetCare)
			{
				fade.Hide();
				
				m_Fadelabel[index].Hide();
				m_Fadelabel[index + 4].Hide();
				
				index++;
			}
			
			m_fadeUnshowButton.Hide();
			
			Tutorial.CheckForTutorialCompletion(TutorialType.ShowPetStats);
			
			FoodButton.ShouldUpdateNeedsBar = true;
			DrinkButton.ShouldUpdateNeedsBar = true;
			CleanButton.ShouldUpdateNeedsBar = true;
			EnergyButton.ShouldUpdateNeedsBar = true;
			
			m_tapToContinue.RemoveEffect(m_textPulse);
			
			m_FadeTapToContinue.Hide();
			
			Tutorial.ShowTutorial(this);

			if (FoodButton != null)
			{
				FoodButton.Deactivate();
			}

			if (DrinkButton != null)
			{
				DrinkButton.Deactivate();
			}

			if (CleanButton != null)
			{
				CleanButton.Deactivate();
			}

			if (EnergyButton != null)
			{
				EnergyButton.Deactivate();
			}

			if (UnshowButton != null)
			{
				UnshowButton.Deactivate();
			}
		}

		/// <summary>
		/// Clears only the flags and leaves every fade and button as it is.
		/// </summary>
		public void ClearPetCareInteractions()
		{
			m_petInteractionActive = false;
			m_petInteractionInteractive = false;
		}

		public void RequestShowName()
		{
			m_requestedShowName = true;
		}

		/// <summary>
		/// Chooses the largest font, from Large to Medium to Small, whose measured name width is
		/// under 31% of the screen width. For example, on a 1000-wide screen the limit is 310: a
		/// name 350 wide in Large but 280 in Medium uses Medium. Small is used whatever its width.
		/// </summary>
		private void ShowName()
		{
			if (m_requestedShowName)
			{
				GUIBanner popup = new GUIBanner();
				popup.FadeIn = 0.0f;
				popup.LifeTime = 4.0f;

				GUIDialog nameContainer = new GUIDialog();
				nameContainer.MaxTextWidth = GUI.Bounds.Width * 0.31f;
				Vector2 nameSize = GUIFonts.Large.MeasureString(GUI.CurrentCatName);
				if (nameSize.x < nameContainer.MaxTextWidth)
				{
					nameContainer.Legend = new GUIText(GUIFonts.Large, GUI.CurrentCatName);
				}
				else
				{
					nameSize = GUIFonts.Medium.MeasureString(GUI.CurrentCatName);
					if (nameSize.x < nameContainer.MaxTextWidth)
					{
						nameContainer.Legend = new GUIText(GUIFonts.Medium, GUI.CurrentCatName);
					}
					else
					{
						nameContainer.Legend = new GUIText(GUIFonts.Small, GUI.CurrentCatName);
					}
				}
				
				popup.ASize = nameContainer.Size;
				nameContainer.Legend.Colour = GUIColour.Yellow;
				nameContainer.Legend.DropShadow = true;
				popup.Add(nameContainer);
				// The banner is placed 20% of the root height below the top, and the request is
				// cleared so it shows once.
				Root.Layout.Add(popup, GUILocation.Top, new Vector2(0, Root.Size.y * 0.2f));
				m_requestedShowName = false;
			}
		}
	}
}
