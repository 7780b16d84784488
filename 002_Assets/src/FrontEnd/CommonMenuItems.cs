/*
 * Builds the recurring pieces of the front-end menus on GUIEngine containers. It splits a
 * container into header, content and footer bands, fills title bars and bottom bars with buttons,
 * lays out a map location's preview, description, activities and unlockable animals, and creates
 * the standard text, back and exit buttons. Each builder takes the target container by ref and
 * adds children through its Layout, reading sizes from the container before placing anything. Some
 * builders then return the sub-containers the caller fills next. The text-button factories read
 * the shared textButtonSize, and GiftGemCounter keeps its label in step with GameState.GiftGems
 * through GiftManager events until CleanUp is called.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GUIEngine;
using Rendering;
using GameCodeShared;

namespace FrontEnd
{     
    public static class CommonMenuItems
    {
        /// <summary>
        /// Size given to every button made by either CreateTextButton overload; as a static Vector2
        /// it is zero until some caller assigns it, so it has to be set before those buttons are
        /// built.
        /// </summary>
        public static Vector2 textButtonSize;

        // make menu items from specified container , bottom aligned with shadow divider
        public static GUIContainer[] AddHeaderFooterToContainer(ref GUIContainer o_container, bool _useBackground, float _RContentWidth, float _RContentHeight)
        {
            // Splits the container into a 20% header band, a 60% centre and a 20% footer; e.g.
            // 1000x500 gives 100-high bands, a 300-high centre and a footer placed 400 down.
            // Returns header, content area and footer in that order, and callers index into that
            // array.
            float total_width = o_container.Size.x;
            float total_height = o_container.Size.y;

            float banner_height = total_height * 0.2f;//20%
            float center_height = total_height - 2 * banner_height;//remaining between the header and footer

            //containers to add header and footer elements to respectively
            GUIContainer header = new GUIContainer(new GUIRectangle(0.0f, 0.0f, total_width, banner_height));
            GUIContainer footer = new GUIContainer(new GUIRectangle(0.0f, 0.0f, total_width, banner_height));
            GUIContainer center = new GUIContainer(new GUIRectangle(0.0f, 0.0f, total_width, center_height));

            //don't forget these images are shared resources! Add a new reference to them every time you use them
            GUIImage uppy = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
            uppy.ASize = new Vector2(total_width, banner_height);

            // The footer reuses the header texture turned by pi, half a turn, so it shows as the
            // header flipped upside down.
            GUIImage downy = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
            downy.RotationAngle = Mathf.PI;
            downy.ASize = new Vector2(total_width, banner_height);

            // With a background, the backing and both banners are widened to 110% of the container
            // width so they overhang its sides; the backing is added to the container before the
            // bands are.
            if (_useBackground)
            {
                GUIImage backing = new GUIImage(ResTexture2D.Get("GUI_bg_backing_blue"));
                backing.AWidth = o_container.Size.x * 1.1f; 
                uppy.ASize = new Vector2(o_container.Size.x * 1.1f, banner_height);
                downy.ASize = new Vector2(o_container.Size.x * 1.1f, banner_height);
                o_container.Layout.Add(backing, GUILocation.Centre);
            }

            header.Layout.Add(uppy, GUILocation.Top);
            footer.Layout.Add(downy, GUILocation.Centre);

            // Both bands are positioned from the top-left corner; the footer's y offset of banner
            // plus centre height puts it flush with the bottom edge.
            o_container.Layout.Add(header, GUILocation.TopLeft, new Vector2(0.0f, 0.0f));
            o_container.Layout.Add(footer, GUILocation.TopLeft, new Vector2(0.0f, banner_height + center_height));

            o_container.Layout.Add(center, GUILocation.Centre, new Vector2(0.0f, 0.0f));

            GUIContainer content_area;

            // Ratios below 1 carve a centred sub-container out of the centre, sized from the whole
            // container rather than the centre, so 0.8 x 0.5 on 1000x500 gives 800x250 inside the
            // 300-high centre. Ratios of 1 or more reuse the centre itself as the content area.
            if (_RContentWidth < 1f || _RContentHeight < 1f)
            {
                content_area = new GUIContainer(new GUIRectangle(
                    0.0f, 0.0f, _RContentWidth * total_width, _RContentHeight * total_height));

                center.Layout.Add(content_area, GUILocation.Centre);
            }
            else
            {
                content_area = center;
            }

            return new GUIContainer[3] { header, content_area, footer };
        }

        /// <summary>
        /// Ratios of 1 take the else branch, so the returned content area is the centre container
        /// itself.
        /// </summary>
        public static GUIContainer[] AddHeaderFooterToContainer(ref GUIContainer o_container, bool _useBackground)
        {
            return AddHeaderFooterToContainer(ref o_container, _useBackground, 1.0f, 1.0f);
        }

        /// <summary>
        /// Single-band variant: a footer at the bottom and a main area above it, returned as
        /// content area then footer, two entries rather than the three of
        /// AddHeaderFooterToContainer.
        /// </summary>
        public static GUIContainer[] AddFooterToContainer(ref GUIContainer o_container, bool _useBackground, float _RContentWidth, float _RContentHeight)
        {
            var total_width = o_container.Size.x;
            var total_height = o_container.Size.y;

            // The footer height is 20% of the screen bounds, not of the container; e.g. a 600-high
            // screen and a 400-high container give a 120 footer and a 280 main area.
            float banner_height = GUI.Bounds.Height*0.2f;
            float main_height =total_height - banner_height;

            //containers to add header and footer elements to respectively
            GUIContainer footer = new GUIContainer(new GUIRectangle(0.0f, 0.0f, total_width, banner_height));
            GUIContainer main = new GUIContainer(new GUIRectangle(0.0f, 0.0f, total_width, main_height));


            //don't forget these images are shared resources! Add a new reference to them every time you use them
            GUIImage downy = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
            downy.RSize = Vector2.one;
            downy.RotationAngle = Mathf.PI;

            footer.Layout.Add(downy, GUILocation.Bottom);
            o_container.Layout.Add(footer, GUILocation.Bottom);
            o_container.Layout.Add(main, GUILocation.Top);
            
            if (_useBackground)
            {
                var backing = new GUIImage(ResTexture2D.Get("GUI_bg_backing_blue"));
                // The backing goes into the main area on the ImageBackground layer at 110% of its
                // width, lifted by 5% of its height (negative y moves up, as the header variant's
                // footer offset shows).
                backing.AWidth = main.Size.x * 1.1f;
                backing.Layer = GUILayer.ImageBackground;
                main.Layout.Add(backing, GUILocation.Centre, new Vector2(0, main.Size.y * -0.05f));
            }

            GUIContainer content_area;
            // Here the ratios scale the full container width but only the main area's height.
            if (_RContentWidth < 1f || _RContentHeight < 1f)
            {
                content_area = new GUIContainer(new GUIRectangle(
                    0.0f, 0.0f, _RContentWidth * total_width, _RContentHeight * main_height));

                main.Layout.Add(content_area, GUILocation.Centre);
            }
            else
            {
                content_area = main;
            }
            return new GUIContainer[2] { content_area, footer};
        }

        public static GUIContainer[] AddFooterToContainer(ref GUIContainer o_container, bool _useBackground)
        {
            return AddFooterToContainer(ref o_container, _useBackground, 1.0f, 1.0f);
        }

        /// <summary>
        /// Chooses which corner buttons ConstructTitleBar adds; Both adds the exit button on the
        /// right and the back button on the left.
        /// </summary>
        public enum TopBarButtonType
        {
            Back = 0,
            Exit = 1,
            Both = 2
        }

        /// <summary>
        /// Fills a title bar: a very large banner text fitted to half the width and 80% of the
        /// height in the centre, then square buttons half the bar height in size, inset 15% of the
        /// width from each side.
        /// </summary>
        public static void ConstructTitleBar(ref GUIContainer o_container, string _bannerText, TopBarButtonType _buttonType, GUIButton.ButtonEventHandler _exitAction)
        {
            float total_width = o_container.Size.x;
            float total_height = o_container.Size.y;

            GUIText bannerText = new GUIText(GUIFonts.VeryLarge, _bannerText);
            bannerText.AFit(0.5f * total_width, 0.8f * total_height);
            o_container.Layout.Add(bannerText, GUILocation.Centre);

            Vector2 buttonSize = new Vector2(total_height * 0.5f, total_height * 0.5f);
            Vector2 marginOffset = new Vector2(0.15f * total_width, 0); 
            
            if (_buttonType == TopBarButtonType.Exit || _buttonType == TopBarButtonType.Both)
            {
                StandardButton ExitButton = CreateExitButton(buttonSize, _exitAction);
                // The exit button is declared as the popup back button; with Both,
                // CreateBackButton later declares its own button too, so that declaration comes
                // last.
                GUI.DeclarePopupBackButton(ExitButton);
                ExitButton.Name = "exit";
                // The negated margin moves the right-anchored exit button inward, towards the
                // centre.
                o_container.Layout.Add(ExitButton, GUILocation.CentreRight, -marginOffset); 
            }

            if (_buttonType == TopBarButtonType.Back || _buttonType == TopBarButtonType.Both)
            {
                StandardButton BackButton = CreateBackButton(buttonSize);
                o_container.Layout.Add(BackButton, GUILocation.CentreLeft, marginOffset);
            }
        }

        /// <summary>
        /// Lays out a location's detail view and returns when the animal intro animations finish,
        /// in the same units as the effect delays, or 0 when no animal is animated. The container
        /// is split at 0.6 into a left main area and a right area, and the right area's second
        /// strip holds the description and activity icons.
        /// </summary>
        public static float ConstructEnvironmentDetail(
            ref GUIContainer o_container,
            UnlockableItemID _locationId,
            MapLocation _location,
            bool _metLevelRequirement,
            int _levelRequired,
            bool _isLocked,
            bool _shouldAnimateCats)
        {
            float split = 0.6f;
            GUIContainer left_main_area, right_area;
            GUIContainer.PartitionVertically(ref o_container, split, out left_main_area, out right_area);

            float[] split2 = new float[2] { 0.25f, 0.75f };
            GUIContainer[] right_info_strips;

            GUIContainer.PartitionHorizontallyMultiple(ref right_area, split2, out right_info_strips);

            GUIContainer right_main_area = right_info_strips[1];

            Texture2D preview_texture;

            // Locations below the level requirement show the locked preview; otherwise the
            // location's resource group is loaded before its preview texture is fetched, and an
            // exception from either call falls back to the cross texture.
            if (!_metLevelRequirement)
            {
                preview_texture =ResTexture2D.Get("GUI_preview_locked");
            }
            else
            {
                try
                {
                    GameController.ResManager.LoadGroup("GUI_" + _locationId);
                    preview_texture = ResTexture2D.Get("GUI_preview_" + _locationId);
                }
                catch
                {
                    preview_texture = ResTexture2D.Get("GUI_Cross");
                }
            }
            GUIImage preview = new GUIImage(preview_texture);
            // The preview is 75% of the container height, anchored at the top and raised by 10% of
            // that height.
            preview.AHeight = o_container.Size.y * 0.75f;

            left_main_area.Layout.Add(preview, GUILocation.Top, new Vector2(0, o_container.Size.y * -0.1f));

            string description;

            // Without the level, the description becomes the not-unlocked text and the preview
            // area gets a Level caption above the required level number.
            if (!_metLevelRequirement)
            {
                description = GUI.Local("GUI_Map_NotUnlocked");

                GUIText req_string_upper = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_Level"));
                GUIText level_string_lower = new GUIText(GUIFonts.VeryLarge, _levelRequired.ToString());
                level_string_lower.Colour = GUIColour.YellowGreen;

                // Each line is offset by half a line height from the centre so the two stack
                // around it; a measured height of 40 puts them at -20 and +20.
                float offset = GUIFonts.VeryLarge.MeasureString(req_string_upper.Text).y;
                left_main_area.Layout.Add(req_string_upper, GUILocation.Centre, new Vector2(0, offset * -0.5f));
                left_main_area.Layout.Add(level_string_lower, GUILocation.Centre, new Vector2(0, offset * 0.5f));
            }
            else
            {
                // A localisation lookup that throws falls back to a fixed placeholder description.
                try
                {
                    description = GUI.Local(_locationId + "_Description");
                }
                catch
                {
                    description = "No description found, this is a default placeholder.";
                }
            }

            GUIScrollingTextBox desc_box = new GUIScrollingTextBox(
                right_main_area, new GUIText(GUIFonts.Small, description), true);

            desc_box.ShowBackground();
            // The description box is nudged down by 3% of the container height.
            right_main_area.Layout.Add(desc_box, GUILocation.Centre, new Vector2(0, o_container.Size.y*0.03f));

            // Each activity icon is sized to 55% of the right area and slides in after 0.25, 0.37,
            // 0.49 and so on, 0.12 apart. Because i is incremented before placement, even the
            // first icon sits one step right: x = 0.75 * icon width * i + 0.62 * description
            // width.
            if (_location != null)
            {
                int i = 0;

                foreach (MapLocationActivity ma in _location.LocationActivities )
                {
                    GUIImage activityImage = new GUIImage(ResTexture2D.Get("GUI_" + ma.LocString));

                    activityImage.AFit(right_area.Size * 0.55f);
                    activityImage.Layer = GUILayer.ImageSort;
                    
                    // Add slide in effect
                    GUIWobblySlideEffect slide = new GUIWobblySlideEffect(
                        new Vector2(GUI.Bounds.Width, -4 * activityImage.AHeight),
                        new Vector2(0.0f, 0.0f),
                        new Vector2(-10.0f, 0.0f));

                    slide.SetDelays(i * 0.12f + 0.25f);

                    activityImage.AddEffect(slide);
                    slide.Show();

                    ++i;

                    right_main_area.Layout.Add(activityImage, GUILocation.TopLeft, new Vector2(activityImage.Size.x * 0.75f * i + desc_box.Size.x * 0.62f, activityImage.Size.y * -0.6f));
                }
            }

            //assign cats that unlock here to a buffer
            List<CatID> cats_here = new List<CatID>();
            if (_locationId != UnlockableItemID.Unlockable_None)
            {
                // Scans cat ids 0 to 84 inclusive and keeps those whose shop item unlocks at this
                // location; ids without a shop item are skipped, and Unlockable_None collects
                // nothing.
                for (int id = 0; id <= 84; ++id)
                {
                    var shop_item = GameCodeShared.ShopItem.Get((CatID)id);
                    if (shop_item != null && shop_item.UnlockableLocationID == _locationId)//this is our location, can we unlock here?
                    {
                        cats_here.Add((CatID)id);
                    }
                }
            }


            float anim_delay_remainder = 0.0f;
            // At most six animals are shown, one per animal_offsets entry. The first pair sits
            // either side of the preview on the centre line, the second pair beside the preview
            // raised by 35% of the container height, and the third pair beside the description box
            // lowered by 35%. Each tile is a square 35% of the container height.
            if (cats_here.Count > 0)
            {
                //build the grouping to show animal icons
                GUIRectangle buffer = new GUIRectangle(0.0f, 0.0f, o_container.Size.y * 0.35f, o_container.Size.y * 0.35f);
                //a bit of a maths&trig generator of offsets
                Vector2[] animal_offsets = new Vector2[6]{ 
                        new Vector2( -preview.Size.x * 0.5f -buffer.Width * 0.6f, 0.0f),
                        new Vector2( preview.Size.x * 0.5f +buffer.Width * 0.6f, 0.0f),
                        new Vector2( -preview.Size.x * 0.5f -buffer.Width * 0.5f, -o_container.Size.y * 0.35f),
                        new Vector2( preview.Size.x * 0.5f +buffer.Width * 0.5f, -o_container.Size.y * 0.35f),
                        new Vector2( -desc_box.Size.x * 0.5f -buffer.Width * 0.4f, o_container.Size.y * 0.35f),
                        new Vector2( desc_box.Size.x * 0.5f + buffer.Width * 0.4f, o_container.Size.y * 0.35f)
                };
                for (int cat_index = 0; cat_index < 6; ++cat_index)
                {
                    // Stops at the first index past the collected cats, so cats beyond the sixth
                    // are never shown.
                    if (cat_index < cats_here.Count)
                    {//build our display containers
                        GUIContainer animal_container = new GUIContainer(buffer);
                        // Both the label key and the image name come from the CatID name; the
                        // label key uses it lower-cased.
                        GUIText animal_label = new GUIText(GUIFonts.Smaller, GUI.Local("Animal_" + cats_here[cat_index].ToString().ToLower() + "_Name"));
                        GUIImage back_panel = new GUIImage(ResTexture2D.Get("GUI_FriendPanelBackground"));
                        GUIImage label_background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
                        GUIImage behindCat = new GUIImage(ResTexture2D.Get("GUI_CertificateBurst"));
                        GUIImage animal_image = new GUIImage(ResTexture2D.Get("GUI_" + cats_here[cat_index].ToString()));

                        animal_container.TextPadding = Vector2.zero;
                        animal_image.ASize = new Vector2(o_container.Size.y * 0.35f, o_container.Size.y * 0.35f);
                        back_panel.ASize = new Vector2(animal_image.Size.x * 1.25f, animal_image.Size.y * 0.8f);
                        label_background.ASize = new Vector2(animal_label.Size.x + animal_label.Size.y, animal_label.Size.y * 1.25f);
                        behindCat.ASize = new Vector2(animal_container.Size.y * 0.8f, animal_container.Size.y * 0.8f);
                        behindCat.AdditiveBlend = true;

                        animal_container.Layout.Add(behindCat, GUILocation.Centre);
                        animal_container.Layout.Add(back_panel, GUILocation.Centre, new Vector2(-back_panel.Size.x * 0.07f, animal_container.Size.y * 0.1f));
                        animal_container.Layout.Add(animal_image, GUILocation.Centre);
                        animal_container.Layout.Add(label_background, GUILocation.Bottom, new Vector2(0.0f, animal_label.Size.y * 0.125f));
                        animal_container.Layout.Add(animal_label, GUILocation.Bottom);

                        // The padlock depends on whether the location id is in UnlockedItems, not
                        // on the cat, so either every tile at a location shows it or none does.
                        if (!GameState.UnlockedItems.ContainsKey(_locationId))
                        {
                            GUIImage lock_icon = new GUIImage(ResTexture2D.Get("GUI_Padlock"));
                            lock_icon.ASize = new Vector2(animal_container.Size.x*0.4f, animal_container.Size.x*0.4f);
                            animal_container.Layout.Add(lock_icon, GUILocation.TopRight, new Vector2(lock_icon.Size.x * 0.5f, lock_icon.Size.y * 0.25f));
                        }
                        
                        o_container.Layout.Add(animal_container, GUILocation.Centre, animal_offsets[cat_index]);

                        // Animations run only when the level requirement is met and the caller
                        // asks for them. Even indices slide in from a screen width to the left and
                        // odd ones from the right, each taking 1.0 and starting after the screen's
                        // inbound duration plus 0.2 per index.
                        if (_metLevelRequirement && _shouldAnimateCats)
                        {
                            float x_anim = (cat_index % 2 == 0) ? -GUI.Bounds.Width : GUI.Bounds.Width;
                            float y_anim = 0;

                            GUIBasicEffect slide = new GUIBasicEffect();
                            slide.SetKeyTranslations(new Vector2[] { new Vector2(x_anim, y_anim), Vector2.zero });
                            slide.SetTransitionDurations(1.0f);
                            slide.SetDelays(GUI.OtherLocationScreen.InboundDuration + cat_index * 0.2f);
                            slide.RemoveFromOwnerOnShown = true;

                            // The burst behind the cat scales 1 to 3 and back over 0.25 + 0.25
                            // while turning through half a turn, starting 1.0 after its tile's
                            // slide delay, and removes itself when done.
                            GUIBasicEffect spin = new GUIBasicEffect();
                            spin.SetKeyScales(new float[] { 1.0f, 3.0f, 1.0f, 1.0f });
                            spin.SetDurations(0.25f, 0.0f, 0.25f);
                            spin.SetCycleTime(1.00f);
                            spin.ControlOwnerVisible = false;
                            spin.SetKeyAngles(new float[] { 0.0f, Mathf.PI * 0.5f, Mathf.PI });
                            spin.RemoveFromOwnerOnDone = true;
                            spin.SetDelays(GUI.OtherLocationScreen.InboundDuration + cat_index * 0.2f + 1.0f, 0.0f);

                            // Overwritten for each animated tile, so the returned value is the
                            // last tile's spin start plus 0.5; e.g. an inbound duration of 0.5 and
                            // three cats give 0.5 + 0.4 + 1.0 + 0.5 = 2.4.
                            anim_delay_remainder = (GUI.OtherLocationScreen.InboundDuration  + cat_index * 0.2f + 1.0f) + 0.5f;

                            animal_container.AddEffect(slide);
                            behindCat.AddEffect(spin);
                            spin.Reshow();
                            slide.Reshow();
                        }
                    }
                    else
                    {
                        break;//done creating visuals
                    }
                }
            }

            return anim_delay_remainder;
        }

        //common style button types
        
        public static StandardButton CreateTextButton(string _legend, GUIButton.ButtonEventHandler _action)
        {
            // Plain legend button sized by textButtonSize; Name is the legend text, so two buttons
            // with the same legend share a name.
            StandardButton button = new StandardButton(_legend);
            button.ASize = textButtonSize;
            button.ButtonReleased += _action;
            button.Name = _legend;
            return button;
        }

        public static StandardButton CreateTextButton(string _legend, GUIButton.ButtonEventHandler _action, GUIImage _background, GUIImage _highlight)
        {
            // Variant with caller-supplied background and highlight images and a Medium-font
            // legend.
            StandardButton button = new StandardButton(_background, _highlight);
            button.Legend = new GUIText(GUIFonts.Medium, _legend);
            button.ASize = textButtonSize;
            button.ButtonReleased += _action;
            button.Name = _legend;
            return button;
        }

        public static StandardButton CreateBackButton(Vector2 _buttonSize)
        {
            StandardButton button = new StandardButton(_buttonSize,
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                new GUIImage(ResTexture2D.Get("GUI_BackIcon")));
            // Releasing it unshows the current screen through the screen manager; it is also
            // declared as the popup back button and named back.
            button.ButtonReleased += 
                (object _s, GUIButton.ButtonEventArgs _args) =>  
                    { GUI.ScreenManager.UnshowScreen(); };

            GUI.DeclarePopupBackButton(button);
            button.Name = "back";
            return button;
        }

        public static StandardButton CreateExitButton(Vector2 _buttonSize, GUIButton.ButtonEventHandler _exitAction)
        {
            StandardButton button = new StandardButton(_buttonSize,
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(ResTexture2D.Get("GUI_Cross")));
            // The unshow handler is subscribed first, so on release the screen is unshown before
            // _exitAction runs; a null _exitAction leaves only the unshow.
            button.ButtonReleased += (object _s, GUIButton.ButtonEventArgs _args) => { GUI.ScreenManager.UnshowScreen(); };
            if (_exitAction != null)
            {
                button.ButtonReleased += _exitAction;
            }            
            button.Name = "exit";
            return button;
        }

        public static void ConstructGoldGemsCounter(ref GUIContainer o_container, bool _purchaseGemShortcut)
        {
            // The counter is 10% of the screen height tall and inset from the left by the default
            // border offset fraction of the screen width.
            var gemGoldXp = new GemGoldXpContainer(GUI.Bounds.Height * 0.1f);

            gemGoldXp.SetGemPurchaseInteractive(_purchaseGemShortcut);
            o_container.Layout.Add(gemGoldXp, GUILocation.CentreLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));

            // Gold, gems and XP are read from GameState once, here; the XP setter receives the
            // level plus the progress towards the next level as a single number.
            gemGoldXp.SetGold(GameState.Money);
            gemGoldXp.SetGems(GameState.Gems);
            gemGoldXp.SetXP(GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel());
        }
        //It acts as a gem counter for gift gems.
        public class GiftGemCounter : GUIContainer
        {
            /// <summary>
            /// Label showing the gift gem count; created in ConstructGiftGemCounter and rewritten
            /// by OnGiftGemsChange.
            /// </summary>
            private GUIText giftGemLabel;

            ~GiftGemCounter()
            {
                // The finalizer removes the GiftManager subscriptions through CleanUp.
                CleanUp();
            }

            public GiftGemCounter(Vector2 size)
            {
                ASize = size;

                ConstructGiftGemCounter();

                // Both sent and failed gifts trigger a refresh of the label from
                // GameState.GiftGems.
                GiftManager.OnGiftSent += OnGiftGemsChange;
                GiftManager.OnGiftFailed += OnGiftGemsChange;
            }

            public void CleanUp()
            {
                // Removes the two handlers the constructor added.
                GiftManager.OnGiftSent -= OnGiftGemsChange;
                GiftManager.OnGiftFailed -= OnGiftGemsChange;
            }

            private void ConstructGiftGemCounter()
            {
                TextPadding = Vector2.zero;

                var backing = new GUIImage(ResTexture2D.Get("GUI_ProgressBar_backing"));
                var icon = new GUIImage(ResTexture2D.Get("GUI_GiftGem"));
                giftGemLabel = new GUIText(GUIFonts.Small, GameState.GiftGems.ToString());

                icon.AFit(giftGemLabel.Size.y, giftGemLabel.Size.y, 1.0f);

                float openX = icon.Size.x * 0.4f; // space to show left of the gem
                // Example: a 60x20 label and an icon fitted to 20x20 give openX 8, a backing 60 +
                // 20 + 24 = 104 wide and 35 high, the icon at startX + 8, and the label from
                // startX + 36 to startX + 96, leaving 8 free on the right.
                float len = giftGemLabel.Size.x + icon.Size.x + openX * 3; // width of background
                float height = giftGemLabel.Size.y * 1.75f; // slightly taller than label
                float startX = GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width;
                // Icon and label are both lowered by this 10% of the backing height.
                float dropGemY = 0.1f * height; // lets gem go over the top a little, for style
                backing.ASize = new Vector2(len, height);

                // Add everything
                Layout.Add(backing, GUILocation.CentreLeft, new Vector2(startX, 0));
                Layout.Add(icon, GUILocation.CentreLeft, new Vector2(startX + openX, dropGemY));
                Layout.Add(giftGemLabel, GUILocation.CentreLeft, new Vector2(startX + icon.Size.x + openX * 2, dropGemY));
            }

            private void OnGiftGemsChange()
            {
                // Guards a gift event that arrives before the label has been built.
                if (giftGemLabel != null)
                {
                    giftGemLabel.Text = GameState.GiftGems.ToString();
                }
            }
        }

        public static void ConstructButtonContainer(ref GUIContainer o_container, GUIButton _button)
        {
            ConstructButtonContainer(ref o_container, _button, Vector2.zero);
        }
        
        public static void ConstructButtonContainer(ref GUIContainer o_container, GUIButton _button, Vector2 _offset)
        {
            o_container.Layout.Add(_button, GUILocation.Centre, _offset);
        }

        public static void ConstructBottomBarPurchase(ref GUIContainer o_container)
        {

        }

        /// <summary>
        /// The left 40% takes the gold and gem counter with the gem-purchase shortcut enabled; the
        /// right part holds the travel or unlock button at its right edge.
        /// </summary>
        public static void ConstructBottomBarOtherLocation(ref GUIContainer o_container, StandardButton _travelOrUnlock)
        {
            float fractional_width = 0.40f;
            GUIContainer left_stuff;
            GUIContainer right_stuff;

            GUIContainer.PartitionHorizontally(ref o_container, fractional_width, out left_stuff, out right_stuff);

            ConstructGoldGemsCounter(ref left_stuff, true);
            right_stuff.Layout.Add(_travelOrUnlock, GUILocation.CentreRight);
        }

        public static void ConstructBottomBarStage(ref GUIContainer o_container, StandardButton _freePlay, StandardButton _challenges, StandardButton _editStage, StandardButton _takePhoto)
        {
            GUIContainer[] dynamicPartitions;
            // Slots by index: 0 free play, 1 edit stage, 2 challenges, 3 take photo, each centred
            // and lowered by 5% of the bar height; the local container names differ from the
            // buttons placed in them.
            GUIContainer.PartitionHorizontallyMultiple(ref o_container, 4, out dynamicPartitions);

            GUIContainer edit_container = dynamicPartitions[0];
            GUIContainer play_container = dynamicPartitions[1];
            GUIContainer challenge_container = dynamicPartitions[2];
            GUIContainer camera_container = dynamicPartitions[3];

            CommonMenuItems.ConstructButtonContainer(ref play_container, _editStage, new Vector2(0.0f, o_container.Size.y * 0.05f));
            CommonMenuItems.ConstructButtonContainer(ref camera_container, _takePhoto, new Vector2(0.0f, o_container.Size.y * 0.05f));
            CommonMenuItems.ConstructButtonContainer(ref edit_container, _freePlay, new Vector2(0.0f, o_container.Size.y * 0.05f));
            CommonMenuItems.ConstructButtonContainer(ref challenge_container, _challenges, new Vector2(0.0f, o_container.Size.y * 0.05f));
        }

        public static void ConstructBottomBarCurrentLocation(ref GUIContainer o_container, StandardButton _freePlay, StandardButton _challenges)
        {
            GUIContainer play_container;
            GUIContainer challenge_container;
            // Free play goes in the first partition and challenges in the second, both lowered by
            // 5% of the bar height.
            GUIContainer.PartitionHorizontally(ref o_container, out play_container,out challenge_container);

            CommonMenuItems.ConstructButtonContainer(ref play_container, _freePlay, new Vector2(0, o_container.Size.y * 0.05f));
            CommonMenuItems.ConstructButtonContainer(ref challenge_container, _challenges, new Vector2(0, o_container.Size.y * 0.05f));
        }

        public static void ConstructBottomBarCurrentLocation(ref GUIContainer o_container, StandardButton _freePlay)
        {
            GUIContainer play_container;
            // Both out parameters target play_container, so only one of the two partitions is
            // kept; the button goes there, shifted right by 10% of the width and down by 5% of the
            // height.
            GUIContainer.PartitionHorizontally(ref o_container, out play_container, out play_container);

            CommonMenuItems.ConstructButtonContainer(ref play_container, _freePlay, new Vector2(o_container.Size.x * 0.1f, o_container.Size.y * 0.05f));
        }
    }
}
