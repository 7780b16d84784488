using System;
using Rendering;
using UnityEngine;
using GUIEngine;

namespace FrontEnd 
{
    public class About : FrontEndScreen
    {
        public About(string _name) : base(_name) {}

        /// <summary>
        /// Returns a fixed revision string, which the version line shows ahead of the tuning
        /// version.
        /// </summary>
        private string GetRevisionNumber()
        {
            string revision = "!Not Found!";
            revision = "156025";
            return revision;
        }

        private string GetRevisionWithTuning()
        {
            // Joins the revision and the tuning version with a slash, e.g. a tuning version of 7
            // gives "156025/7".
            return GetRevisionNumber() + "/" + GameCodeShared.GameState.Tuning.m_tuningVersion;
        }

        /// <summary>
        /// Static hook for opening a link; while it is null, releasing a link button only recolours
        /// that button.
        /// </summary>
        public static Action<string> LaunchURL;

        /// <summary>
        /// Both link buttons share this handler. The button's legend text is itself passed as the
        /// link, so the localised link strings are what gets opened. Senders that are not
        /// GUIButtons, or that have no legend, are ignored.
        /// </summary>
        void URLButtonClickHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            GUIButton button = _sender as GUIButton;
                
            if ((button != null) && (button.Legend != null))
            {
                if (LaunchURL != null)
                {
                    LaunchURL(button.Legend.Text); 
                }

                // The recolour runs whether or not LaunchURL is set.
                button.Colour = GUIColour.RGB(222,128,26);    
            }
        }

        /// <summary>
        /// The content sits in a panel at 90% of the root with its own framed background, so the
        /// screen does not cover everything beneath it.
        /// </summary>
        public override bool IsFullyObscuring()
        {
            return false;
        }

        public override void OnInboundBegin()
        {
            BuildAboutInfo();

            // The back button is created on every inbound, which pairs with the Clear in
            // OnOutboundEnd.
            BackButton = new GUIButtonToUnshowScreen();
            Root.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width,0));
            base.OnInboundBegin();
        }

        public override void OnOutboundEnd()
        {
            Clear();
            base.OnOutboundEnd();
        }

        void BuildAboutInfo()
        {
            GUIContainer layout = new GUIContainer();
            layout.RSize = new Vector2(0.9f, 0.9f);
            Root.Layout.Add(layout, GUILocation.Centre);

            GUIText title = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Kinectimals_Mobile"));
            title.Colour = GUIColour.YellowGreen;

            GUIText copyright1 = new GUIText(GUIFonts.Smaller, "Developed by Example Studios. Example, ");
            GUIText copyright2 = new GUIText(GUIFonts.Smaller, "Cobra, and the Example and Cobra logos are trademarks");
            GUIText copyright3 = new GUIText(GUIFonts.Smaller, "of Example Studios. All rights reserved.");
            GUIText copyright4 = new GUIText(GUIFonts.Smaller, "Cobra game development technology");
            GUIText copyright5 = new GUIText(GUIFonts.Smaller, "© 2011, 2014 Example Studios. All rights reserved.");

            GUIText legalText = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_Legal"));
            GUIText versionText = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_About_Version")+" "+GetRevisionWithTuning());
            GUIText privacyText = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_Privacy_Title"));
            GUIText privacyLink = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_Privacy_Link"));
            privacyLink.Colour = GUIColour.YellowGreen;

            Vector2 paddingUrl = new Vector2(0, 30);

            GUIText supportText = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_SUPPORT")); 
            GUIText supportLink = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_SUPPORT_LINK"));
            supportLink.Colour = GUIColour.YellowGreen;
            GUIButton supportUrlButton = new GUIButton(null, supportLink);
            supportUrlButton.ButtonReleased += URLButtonClickHandler;
            supportUrlButton.TextPadding = paddingUrl;


            GUIButton privacyUrlButton = new GUIButton(null, privacyLink);
            privacyUrlButton.ButtonReleased += URLButtonClickHandler;
            privacyUrlButton.TextPadding = paddingUrl;

            copyright5.DropShadow = copyright4.DropShadow = copyright3.DropShadow = copyright2.DropShadow = copyright1.DropShadow = legalText.DropShadow = false;

            GUIText imageRightsText = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_Image_Copyright"));
            imageRightsText.DropShadow = false;
            GUIDialog imageRightsDialog = new GUIDialog();
            // Wraps the image-rights text at 70% of the panel width.
            imageRightsDialog.MaxTextWidth = layout.Size.x * 0.7f;
            imageRightsDialog.TextPadding = Vector2.zero;
            imageRightsDialog.Legend = imageRightsText;

            // now build
            Vector2 stackPlace = Vector2.zero;
            // Each row's top offset is the previous offset plus the height of the item above times
            // a spacing factor, and every row is anchored at the Top of the panel. E.g. a title 40
            // high is placed at 52, and the version line at 92.
            stackPlace.y += title.Size.y * 1.3f;
            layout.Layout.Add( title, GUILocation.Top, stackPlace );
            
            stackPlace.y += title.Size.y * 1.0f;
            layout.Layout.Add( versionText, GUILocation.Top, stackPlace );

            stackPlace.y += versionText.Size.y * 1.1f;
            layout.Layout.Add( copyright1, GUILocation.Top, stackPlace );
            stackPlace.y += copyright1.Size.y * 1.0f;
            layout.Layout.Add( copyright2, GUILocation.Top, stackPlace );
            stackPlace.y += copyright2.Size.y * 1.0f;
            layout.Layout.Add( copyright3, GUILocation.Top, stackPlace );
            stackPlace.y += copyright3.Size.y * 1.0f;
            layout.Layout.Add( copyright4, GUILocation.Top, stackPlace );
            stackPlace.y += copyright4.Size.y * 1.0f;
            layout.Layout.Add( copyright5, GUILocation.Top, stackPlace );

            stackPlace.y += copyright5.Size.y * 1.1f;
            layout.Layout.Add( legalText, GUILocation.Top, stackPlace );
            stackPlace.y += legalText.Size.y * 1.1f;
            layout.Layout.Add( privacyText, GUILocation.Top, stackPlace );
            stackPlace.y += privacyText.Size.y * 1.1f;
            layout.Layout.Add( privacyUrlButton, GUILocation.Top, stackPlace );

            // Rows holding a link button get a larger step (1.6 times the link height plus 8) than
            // plain text rows.
            stackPlace.y += privacyLink.Size.y * 1.6f + 8;
            layout.Layout.Add( supportText, GUILocation.Top, stackPlace );
            // The step below the support heading uses the privacy heading's height.
            stackPlace.y += privacyText.Size.y * 1.1f;
            layout.Layout.Add( supportUrlButton, GUILocation.Top, stackPlace );

            stackPlace.y += supportLink.Size.y* 1.6f + 8;
            layout.Layout.Add(imageRightsDialog, GUILocation.Top, stackPlace);


            // The framed background belongs to the inner panel, not the root.
            layout.Background = new GUIImageFramed( ResTexture2D.Get("GUI_PopupBackground"), 
                                                    12.0f,
                                                    16.0f);
        }
    }
}
