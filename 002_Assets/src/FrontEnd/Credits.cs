/*
 * Shows the credits as a timed sequence of pages read once from an XML file, each page listing
 * titled groups of names plus any pictures assigned to it. LoadCredits fills Pages during Init.
 * OnInboundBegin builds two full-screen containers with fade effects and lays out the first page.
 * Update then advances with ShowNextPage every PageShowTime seconds. The two containers take
 * turns, one fading out while the other is rebuilt, and the screen closes once the last page has
 * had its time.
 */
namespace FrontEnd {
	using UnityEngine;
	using Rendering;
	using GUIEngine;
	using Utils;
	using System;
	using System.Collections.Generic;
	using System.Xml;

	public class Credits : FrontEndScreen {
		
		// Constants

		const float PageShowTime = 5f;
		const float PageFadeTime = 0.5f;
		const float PageFadeInDelay = 0.25f;
		const float RLineSpacingTitle = 0.08f;
		const float RLineSpacing = 0.062f;
		
		// Member data
		
		GUIContainer[] DPages = new GUIContainer[2];
		GUIEffect[] DEffects = new GUIEffect[2];
		
		List<Page> Pages;
		int PageIndex, DPageIndex;
		
		/// <summary>
		/// Absolute GUI.ElapsedTime at which Update moves to the next page.
		/// </summary>
		float PageChangeTime;
		bool pause;
		
		class Group {

			public string Title;
			public List<string> Culprits;
			
			public Group() {
				Culprits = new List<string>();
			}
		}
		
		class Page {
			
			public string Title;
			public List<Group> Groups;
			
			public Page() {
				Groups = new List<Group>();
			}
		}
		struct picture {
			internal string page;
			internal float x;
			internal float y;
			internal float scaleW;
			internal string resource;
			internal float AR;
		}

		/// <summary>
		/// A picture appears on the page whose Title equals its page field; x and y give its centre
		/// as fractions of the screen, scaleW its width as a fraction of screen width, and AR its
		/// width-to-height ratio.
		/// </summary>
		static picture[] pictures = {
									new picture {page = "P3", x = 0.2f, y = 0.7f, scaleW = 0.3f, resource = "Cat05", AR = 1f},
									new picture {page = "P3", x = 0.8f, y = 0.3f, scaleW = 0.3f, resource = "Cat06", AR = 1f},
									new picture {page = "P4", x = 0.5f, y = 0.72f, scaleW = 0.35f, resource = "Cat04", AR = 1f},
									new picture {page = "P5", x = 0.5f, y = 0.75f, scaleW = 0.27f, resource = "Cat03", AR = 1f},
									new picture {page = "P10", x = 0.5f, y = 0.6f, scaleW = 0.5f, resource = "Cat02", AR = 1f},
									new picture {page = "P19", x = 0.5f, y = 0.72f, scaleW = 0.35f, resource = "Cat04", AR = 1f},
									new picture {page = "P22", x = 0.5f, y = 0.6f, scaleW = 0.5f, resource = "Cat01", AR = 1f},
									new picture {page = "P23", x = 0.5f, y = 0.75f, scaleW = 0.27f, resource = "Cat03", AR = 1f},
									new picture {page = "P25", x = 0.5f, y = 0.6f, scaleW = 0.4f, resource = "UnityLogo", AR = 2.57f},
									new picture {page = "P30", x = 0.2f, y = 0.7f, scaleW = 0.3f, resource = "Cat05", AR = 1f},
									new picture {page = "P30", x = 0.8f, y = 0.3f, scaleW = 0.3f, resource = "Cat06", AR = 1f},
								};
		/// <summary>
		/// Must equal the number of entries in pictures, since the loop in ShowNextPage indexes by
		/// this count.
		/// </summary>
		const int numPictures = 11;
		// Constructor

		public Credits(string _name) : base(_name) {
		}
		
		public override void Init() {
			// Pages must be filled before OnInboundBegin reads Pages.Count.
			LoadCredits();
			base.Init();
		}
		
		// Events
		
		public override void OnInboundBegin () {
			
			MusicPlayer.PlayCredits();
			MusicPlayer.StopEnvironment();
			
			// Loaded before any credits texture is fetched and unloaded again in OnOutboundEnd.
			GameCodeShared.GameController.ResManager.LoadSeparateGroup("GUICredits");
			
			Root.Clear();
			
			BackButton = new GUIButtonToUnshowScreen();
			Root.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0f));
			
			Root.Background = new GUIImage(ResTexture2D.Get("GUI_Credits_Background"));
			
			for(int page = 0; page < 2; ++page) {
				DPages[page] = new GUIContainer();
				DPages[page].RSize = new Vector2(1f, 1f);
				Root.Layout.Add(DPages[page], GUILocation.Bottom);
				DPages[page].Visible = false;
				
				DEffects[page] = new GUIFadeInOutEffect();
				DEffects[page].SetTransitionDurations(PageFadeTime);
				DEffects[page].SetDelays(PageFadeInDelay, 0f);
				
				DPages[page].AddEffect(DEffects[page]);
			}
			
			// Starting at the last page and container 1 makes ShowNextPage wrap to page 0 in
			// container 0; with 3 pages, (2 + 1) % 3 = 0 and 1 ^ 1 = 0. At least one page is
			// required.
			PageIndex = Pages.Count - 1;
			DPageIndex = 1;
			pause = false;
			
			ShowNextPage();
			
			base.OnInboundBegin();
		}
		
		public override void OnOutboundEnd () {
			
			MusicPlayer.PlayMenu();
			
			GameCodeShared.GameController.ResManager.UnloadSeparateGroup("GUICredits");
			
			DPages[0] = DPages[1] = null;
			
			base.OnOutboundEnd();
		}
		
		public override void Update (GUIUpdateContext _context) {
			
			if(State == GUIEffectState.Shown && !pause) {
				
				int page = DPageIndex;
				
				// The newly built container is only revealed once neither container is Visible, so
				// its fade-in does not overlap a page still shown.
				if(DPages[page].Visible == false && DPages[page^1].Visible == false) {
					
					DPages[page].Visible = true;
					DEffects[page].Reshow();
				}
				else if(GUI.ElapsedTime >= PageChangeTime) {
					
					// The sequence does not wrap; after the last page's time runs out the screen
					// closes.
					if(PageIndex == Pages.Count - 1) {
						ScreenManager.UnshowScreen();
					}
					else {					
						ShowNextPage();
					}
				}
			}
			
			base.Update(_context);
		}
		
		// Functions
		
		void ShowNextPage() {
			
			int page = DPageIndex;
			
			// Fades out the container currently on screen before the other one is reused.
			if(DPages[page].Visible) {
				DEffects[page].Rehide();
			}
			
			PageIndex = (PageIndex + 1) % Pages.Count;
			DPageIndex = DPageIndex ^ 1;
			
			page = DPageIndex;
			
			// Removes the labels and images left from the page this container showed two steps
			// earlier.
			DPages[page].Clear();
			DPages[page].Visible = false;
			
			Vector2 titleLineOffset = new Vector2(0f, GUI.Bounds.Height * RLineSpacingTitle);
			Vector2 lineOffset = new Vector2(0f, GUI.Bounds.Height * RLineSpacing);
			Vector2 offset = new Vector2(0f, 0);
			
			
			foreach(Group group in Pages[PageIndex].Groups) {
				
				foreach(string line in group.Title.Split('\n')) {
					
					// Empty title lines are skipped, but empty name lines below still take up a
					// line of space.
					if(line != string.Empty) {
						GUIText label = new GUIText(GUIFonts.Large, line);
						label.Colour = GUIColour.Black;
						label.DropShadow = false;
						DPages[page].Layout.Add(label, GUILocation.Top, offset);
						offset += titleLineOffset;
					}
				}
				
				foreach(string culprit in group.Culprits) {
					foreach(string line in culprit.Split('\n')) {
						
						GUIText label = new GUIText(GUIFonts.Small, line);
						label.Colour = GUIColour.Black;
						label.DropShadow = false;
						DPages[page].Layout.Add(label, GUILocation.Top, offset);
						offset += lineOffset;
					}
				}
				
				// Adds one title-line gap between consecutive groups.
				offset += titleLineOffset;
			}
			
			for(int i = 0; i < numPictures; i++) {
				if(pictures[i].page == Pages[PageIndex].Title) {
					GUIImage image = new GUIImage(ResTexture2D.Get("GUI_Credits_" + pictures[i].resource));
					float width = GUI.Bounds.Width * pictures[i].scaleW;
					// Height follows from the aspect ratio: on a 1920-wide screen the UnityLogo is
					// 768 wide and 768 / 2.57 ≈ 298.8 high, and subtracting half of each size
					// centres it on (x, y).
					image.ASize = new Vector2(width, width / pictures[i].AR);
					DPages[page].Add(image, new Vector2((pictures[i].x * GUI.Bounds.Width) - image.ASize.x * 0.5f,  (pictures[i].y * GUI.Bounds.Height) - image.ASize.y * 0.5f));
				}
			}
			
			PageChangeTime = GUI.ElapsedTime + PageShowTime;
		}
		
		void LoadCredits() {
			
			Pages = new List<Page>();
			
			string file = "GUI/Credits/" + "Credits.xml";
			
			using(XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(file, false)) {
				
				Page page = null;
				Group group = null;
				
				while(reader.Read()) {
					
					if(reader.IsStartElement()) {
						
						// A page's Title is used only to match pictures, not displayed.
						if(reader.Name == "Page") {
							page = new Page();
							Pages.Add(page);
							
							page.Title = reader["Title"];
						}
						else if(reader.Name == "Group" && page != null) {
							group = new Group();
							
							string title = reader["Title"];
							// Values starting with "GUI_" are localisation keys looked up with
							// GUI.Local; any other text is shown as written.
							if(title.IndexOf("GUI_") == 0) {
								title = GUI.Local(title);
							}
							group.Title = title;
							
							page.Groups.Add(group);
						}
						else if(reader.Name == "Entry" && group != null) {
							
							string name = reader["Name"];
							if(name.IndexOf("GUI_") == 0) {
								name = GUI.Local(name);
							}
							group.Culprits.Add(name);
						}
					}
				}
			}			
		}
	}

}
