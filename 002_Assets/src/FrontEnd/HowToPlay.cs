/*
 * HowToPlay builds a scrolling list of help topics and hands it to the shared list selection
 * screen instead of laying out widgets of its own. When it comes in, it installs a back action on
 * that shared screen and a click handler. It then fills the list from the HowToPlayData owned by
 * the detail screen, so the list and the detail view index the same parsed records. The PhotoHelp
 * flag is read at that point and picks both the XML file and the heading. Clicking an entry passes
 * its index to the detail screen.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

using GameCodeShared;
using Rendering;
using GUIEngine;
using InAppPurchase;

namespace FrontEnd
{
    // GUIScreen for HowToPlay

    public class HowToPlay : FrontEnd.FrontEndScreen
    {
        /// <summary>
        /// Chooses the photo help file and heading. It is also copied to the detail screen on every
        /// open, and it stays set across showings because nothing here resets it.
        /// </summary>
        private bool m_photoHelp = false;
        private GUIButton.ButtonEventHandler getHelpOption;
        private ScrollingHelpButton helpListButton;
        private List<GUIScrollingListButton> buttons;
        private StandardButton backButton;

        public HowToPlay(string _name) : base(_name)
        {
        }

        public bool PhotoHelp
        {
            set
            {
                m_photoHelp = value;
            }
        }

        public override void Init()
        {
            base.Init();
        }


        public override void OnInboundBegin()
        {
            // Resetting SelectedIndex to -1 means the next SetContents starts with no highlighted
            // row. The screen then unwinds to the first of photo cat, start menu or help and
            // options found on the show stack, checked in that order.
            GUI.ListSelectionScreen.backAction = delegate(object _s, GUIButton.ButtonEventArgs _args)
            {
                GUI.ListSelectionScreen.SelectedIndex = -1;
                if (GUI.ScreenManager.showStack.Contains(GUI.PhotoCatScreen))
                {
                    GUI.ScreenManager.UnshowScreenTo(GUI.PhotoCatScreen);
                }
                else if (GUI.ScreenManager.showStack.Contains(GUI.StartMenuScreen))
                {
					GUI.ScreenManager.UnshowScreenTo(GUI.StartMenuScreen);
                }
                else
                {
                    GUI.ScreenManager.UnshowScreenTo(GUI.HelpAndOptionsScreen);
                }
            };

            // This must exist before ReadXMLHelpDataAndListButtons runs, because every button
            // built there is given this handler.
            getHelpOption = delegate(object _s, GUIButton.ButtonEventArgs _args)
            {

                OpenHelpDetail(_s, _args);
            };

            ReadXMLHelpDataAndListButtons();

            base.OnInboundBegin();
        }

        public override void OnOutboundEnd()
        {
            // Dropping the list makes the next showing rebuild its buttons from a fresh read of
            // the XML.
            buttons = null;
            this.Clear();
            base.OnOutboundEnd();
        }

        private void OpenHelpDetail(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // The detail screen gets the same flag so it describes the same file this list was
            // built from.
            GUI.HowToPlayDetailScreen.PhotoHelp = m_photoHelp;
            GUIScrollingListButton HelpButton = (GUIScrollingListButton)_sender;
            // elementId is the loop index the button was built with, which is an index into
            // helpdata.screenDataList. It stays valid only until ReadHelp refills that list.
            GUI.HowToPlayDetailScreen.SetDisplayDetail(HelpButton.elementId);
            GUI.ScreenManager.ShowScreenNoPush(GUI.HowToPlayDetailScreen);
        }

        private void ReadXMLHelpDataAndListButtons()
        {

            GUIText txt;
            GUIImage icon;
            int NumEntries = 0;

            buttons = new List<GUIScrollingListButton>();

            // This object is shared with the detail screen, and ReadHelp clears and refills it in
            // place.
            HowToPlayData helpdata = GUI.HowToPlayDetailScreen.helpdata;
            helpdata.ReadHelp(m_photoHelp);
            
            NumEntries = helpdata.Count();
            
            for (int i = 0; i < NumEntries; i++)
            {
                DetailScreenData data = helpdata.GetData(i);

                // The heading is a localisation key resolved through GUI.Local, and the icon is a
                // texture name.
                txt = new GUIText(GUIFonts.Small, GUI.Local(data.heading));
                icon = new GUIImage(ResTexture2D.Get(data.icon));
                
                helpListButton = new ScrollingHelpButton(getHelpOption, txt, icon, i); 

                buttons.Add(helpListButton);
            }

            if (m_photoHelp)
            {
                // The current SelectedIndex is passed back in, so returning keeps the previous
                // highlight unless the back action has reset it to -1.
                GUI.ListSelectionScreen.SetContents(GUI.Local("GUI_PHOTO_HELP_HEADING"),
                    buttons,
                    ListSelection.BottomBarType.Blank,
                    null,
                    true,
                    GUI.ListSelectionScreen.SelectedIndex);
            }

            else
            {
                GUI.ListSelectionScreen.SetContents(GUI.Local("GUI_HOW_TO_PLAY"),
                    buttons,
                    ListSelection.BottomBarType.Blank,
                    null,
                    true,
                    GUI.ListSelectionScreen.SelectedIndex);
            }

            GUI.ListSelectionScreen.Background = "GUI_bg_backing_green";
            // The list screen is pushed on top of this one, and from then on it is what the user
            // sees and interacts with.
            GUI.ScreenManager.ShowScreen(GUI.ListSelectionScreen);
        }
    }


    /// <summary>
    /// Holds help entries in file order, and an entry's position in screenDataList is the index the
    /// list buttons and detail screen use.
    /// </summary>
    public class HowToPlayData
    {
		public List<DetailScreenData> screenDataList = new List<DetailScreenData>();

		private string helpPath = "GUI/Help/Helplist.xml";
		private string photoPath = "GUI/Help/PhotoHelp.xml";

		public HowToPlayData()
        {
        }

		public int Count()
		{
			return screenDataList.Count;
		}

		public DetailScreenData GetData(int i)
		{
			return screenDataList[i];
		}

		/// <summary>
		/// Despite the name, this builds a record from the three strings and appends it.
		/// </summary>
		public void GetScreenDetailInfo(string hd, string icn, string dtl)
		{
			DetailScreenData data = new DetailScreenData();
			data.heading = hd;
			data.icon = icn;
			data.detail = dtl;

			screenDataList.Add(data);
		}

		/// <summary>
		/// Returns the number of entries read. For example, a helpparams root with three helpparam
		/// children gives 3. Elements with any other name are ignored, and an attribute that is
		/// missing leaves its field null, because the XmlReader indexer returns null for it.
		/// </summary>
		public int ReadHelp(bool _photoHelp)
		{
			string path = helpPath;

			if (_photoHelp)
			{
				path = photoPath;
			}

		    // Clearing first stops repeated showings from appending duplicate entries.
		    screenDataList.Clear();

		    using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(path, false))
		    {
		        while (reader.Read())
		        {	
		            // IsStartElement also matches self-closing elements such as a helpparam
		            // written as one tag, so those entries are read too.
		            if(reader.IsStartElement())
		            {
		                string item = null;

		                switch (reader.Name)
		                {
		                    case "helpparams":
		                        break;
		                    case "helpparam":
		                        item = reader["title"];
		                        string icon = reader["icon"];
		                        string description = reader["desc"];
		                        GetScreenDetailInfo(item, icon, description);
		                        break;                       
		                }
		            }
		        }
		    }

		    
		    return screenDataList.Count;
		}
	}
}
