/*
 * Builds the animated finger icons that demonstrate touch gestures during the tutorial, and points
 * a looping tap animation at a chosen on-screen item. Each gesture is made of images that carry
 * GUIBasicEffect animations. Each effect's completion handler restarts the next one, so chains
 * such as intro, move, tap and wait loop for as long as the images stay attached. GetGesture
 * returns unattached containers for the caller to place. ShowThrowingGesture adds its own
 * container to the GUI. ShowInstructionFinger keeps the pointer it adds in static state, so a
 * later call or ClearInstructionFinger can detach it.
 */
using UnityEngine;
using System.Collections;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	//Extra tutorial info management
	public static class FingerGestures
	{
		/// <summary>
		/// Item the next instruction pointer aims at. It is set by ShowInstructionFinger, read once
		/// when the coroutine starts, and reset to null after the pointer is built.
		/// </summary>
		static GUIObject m_itemToHighlight = null;
		/// <summary>
		/// The touch ring, tap image and pointing finger of the current instruction pointer, in
		/// that order. This is null when no pointer is shown.
		/// </summary>
		static GUIObject[] currentPointer = null;
		/// <summary>
		/// Common scale for every gesture image, derived from the standard button size. Effects
		/// that animate scale use its x component as a uniform factor.
		/// </summary>
		static Vector2 iconScale = StandardButton.DefaultSize * 0.003f;
		/// <summary>
		/// Set when the requested item was the "icon_star" object, so the pointer recomputes its
		/// target on every loop.
		/// </summary>
		static bool isIconStarButton = false;
		/// <summary>
		/// When true, ShowInstructionFinger adds a new pointer without detaching the previous one.
		/// </summary>
		public static bool	DisableTutorialClearing = false;
		
		public enum Gesture {
			StillFinger,
			SingleTap,
			Tapping,
			SideToSide,
			DemonstrateZoom,
			DemonstrateMapPanUp,
			DemonstrateMapPanDown
		}
				
		/// <summary>
		/// Maps a gesture to a freshly built, self-animating container. An enum value with no case
		/// here yields null, so callers must handle a null result.
		/// </summary>
		public static GUIContainer GetGesture(Gesture gesture)
		{
			switch (gesture) {
			case Gesture.StillFinger:
				return GetStillFinger();
			case Gesture.DemonstrateZoom:
				return GetZoomDemoFinger();
			case Gesture.DemonstrateMapPanUp:
				return GetMapPanFinger(true);
			case Gesture.DemonstrateMapPanDown:
				return GetMapPanFinger(false);
			case Gesture.SingleTap:
				return GetSingleTapFinger();
			case Gesture.Tapping:
				return GetTappingFinger();
			case Gesture.SideToSide:
				return GetPettingFinger();
			default:
				return null;
			}
		}
		
		/// <summary>
		/// Detaches every object of the current instruction pointer and forgets them. It is safe to
		/// call when nothing is shown, because the null check skips the loop.
		/// </summary>
		public static void ClearInstructionFinger()
		{
			if(currentPointer != null)
			{
				foreach(GUIObject o in currentPointer)
				{
					o.Detach();
				}
			}
			currentPointer = null;
		}
		
		/// <summary>
		/// Clears any previous pointer unless clearing is disabled, records the target and defers
		/// the build to a coroutine. An item named "icon_star" is swapped for the list selection
		/// screen's selected button, so the pointer lands on that button rather than on the star
		/// icon.
		/// </summary>
		public static void ShowInstructionFinger(GUIObject item) {
			if (DisableTutorialClearing == false) {
				ClearInstructionFinger();
			}
			if (item.Name.CompareTo("icon_star")==0) {
				isIconStarButton = true;
				m_itemToHighlight = GUI.ListSelectionScreen.SelectedButton;
			} else {
				isIconStarButton = false;
				m_itemToHighlight = item;
			}
			
			CoroutineWrapper.StartWrappedCoroutine(WaitForScreenToTransitionIn);
		}
		
		/// <summary>
		/// Waits for the active screen to finish showing, then builds a three-image pointer. The
		/// pointer flies from the screen centre to the target and then loops a tap animation there.
		/// The target's screen position is only meaningful once the screen has transitioned in,
		/// which is why the wait comes first.
		/// </summary>
		static IEnumerator WaitForScreenToTransitionIn()
		{
			// Copied into a local because the static field is nulled at the end, while the effect
			// handlers below still need the item.
			GUIObject item = m_itemToHighlight;
			FrontEndScreen activeScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;
			
			// Yields one frame at a time. The screen reference is read once, so a screen change
			// during the wait is not followed.
			while(activeScreen.State != GUIEffectState.Shown)
			{
				yield return 0;
			}

			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			finger.LayerBias = GUILayer.Text;
			
			GUIBasicEffect introEffect = GetIntroEffect();
			
			GUIBasicEffect instructionEffect = new GUIBasicEffect();
			instructionEffect.SetDurations(0.4f, 0.1f, 0f);
			// Offsets are relative to the root's centre, because the finger is added at
			// GUILocation.Centre with no offset.
			Vector2 startingLocation = new Vector2(activeScreen.Root.Size.x/2, activeScreen.Root.Size.y/2);
			// Example: a finger scaled to 60x60 gives (6,6). A 100x50 item at scale 1 gives
			// buttonCentering (40,15). With the root 800x600 and the item at (700,100),
			// translation is (300,-200)+(6,6)+(40,15) = (346,-179).
			Vector2 fingerCentering = new Vector2((finger.Scale.x*finger.Size.x)*0.1f,(finger.Scale.y*finger.Size.y)*0.1f);
			Vector2 buttonCentering = new Vector2((item.Scale.x*item.Size.x)*0.4f,(item.Scale.y*item.Size.y)*0.3f);
			Vector2 translation = (item.ScreenTransform.m_position - startingLocation) + fingerCentering + buttonCentering;
			// Four keys against three durations: the finger starts at the centre, reaches the
			// target in the first phase and stays there.
			Vector2[] vecs = new Vector2[]{new Vector2(0,0),translation,translation,translation};
			instructionEffect.SetKeyTranslations(vecs);
			instructionEffect.SetKeyAlphas(new float[]{1,1,1,0});
			
			// Holds the finger at the target for 1 second in total before the next tap, giving the
			// loop its rhythm.
			GUIBasicEffect postTapWait = new GUIBasicEffect();
			postTapWait.SetDurations(0.1f, 0.8f, 0.1f);
			vecs = new Vector2[]{translation,translation,translation,translation};
			postTapWait.SetKeyTranslations(vecs);
			postTapWait.SetKeyAlphas(new float[]{1,1,1,1});

			GUIImage tapFinger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Tap"));
			tapFinger.Scale = iconScale;
			tapFinger.LayerBias = GUILayer.Text;
			tapFinger.Visible = false;
			
			// Shows the tap image at full alpha for 0.15 seconds and ends at alpha 0, so the press
			// reads as a brief flash.
			GUIBasicEffect tapDelayEffect = new GUIBasicEffect();
			tapDelayEffect.SetDurations(0f, 0.15f, 0f);
			tapDelayEffect.SetKeyAlphas(new float[]{1,1,1,0});
			
			GUIImage touchRing = new GUIImage(ResTexture2D.Get("GUI_Gesture_TouchRing"));
			touchRing.Scale = iconScale;
			touchRing.LayerBias = GUILayer.Text;
			touchRing.Visible = false;
			// Puts the ring's centre under the tip of the tap image. The values are fractions of
			// the scaled tap size, and the same formula is reused by every gesture below.
			Vector2 touchRingOffset = new Vector2(tapFinger.Size.x*tapFinger.Scale.x*0.39f, tapFinger.Size.y*tapFinger.Scale.y*0.09f);
			
			GUIBasicEffect touchRingEffect = CreateTouchRingEffect();
			
			// The finger images end on the overlay image layer, while the touch ring keeps the
			// text layer set above.
			tapFinger.LayerBias = GUILayer.OverlayImage;
			finger.LayerBias = GUILayer.OverlayImage;
			
			// The tap image and ring are placed at the target directly, so they need no
			// translation keys. The finger starts at the centre and is moved by its effects.
			activeScreen.Root.Layout.Add(touchRing, GUILocation.Centre, translation - touchRingOffset);
			activeScreen.Root.Layout.Add(tapFinger, GUILocation.Centre, translation);
			activeScreen.Root.Layout.Add(finger, GUILocation.Centre);
			
			// Recorded so ClearInstructionFinger or the button release can remove all three
			// images.
			currentPointer = new GUIObject[3];
			currentPointer[0] = touchRing;
			currentPointer[1] = tapFinger;
			currentPointer[2] = finger;
			
			// The chain is intro, then the flight to the target, then tap and ring together, then
			// postTapWait, which restarts the tap. From there, tap and wait alternate
			// indefinitely.
			introEffect.OnEffectCompleted += delegate(GUIEffect effect) {
				instructionEffect.Reshow();
			};
			
			instructionEffect.OnEffectCompleted += delegate(GUIEffect effect) {
				tapDelayEffect.Reshow();
				touchRingEffect.Reshow();
			};
			
			tapDelayEffect.OnEffectCompleted += delegate(GUIEffect effect) {
				postTapWait.Reshow();
			};
			
			// For the star case, the target is recomputed from the item's current screen position
			// on each loop. The effects and the two attached images are then moved, so the pointer
			// follows the selected button if it moves.
			postTapWait.OnEffectCompleted += delegate(GUIEffect effect) {
				if(isIconStarButton) {
					fingerCentering = new Vector2((finger.Scale.x*finger.Size.x)*0.1f,(finger.Scale.y*finger.Size.y)*0.1f);
                    buttonCentering = new Vector2((item.Scale.x*item.Size.x)*0.4f,(item.Scale.y*item.Size.y)*0.3f);
                    translation = (item.ScreenTransform.m_position - startingLocation) + fingerCentering + buttonCentering;
                    vecs = new Vector2[]{new Vector2(0,0),translation,translation,translation};
                    instructionEffect.SetKeyTranslations(vecs);
                    vecs = new Vector2[]{translation,translation,translation,translation};
                    postTapWait.SetKeyTranslations(vecs);
					
					touchRing.Detach();
					tapFinger.Detach();
					activeScreen.Root.Layout.Add(touchRing, GUILocation.Centre, translation - touchRingOffset);
					activeScreen.Root.Layout.Add(tapFinger, GUILocation.Centre, translation);
				}
				tapDelayEffect.Reshow();
				touchRingEffect.Reshow();
			};
			
			// The finger carries three effects, and the completion handlers above decide which one
			// runs at a time.
			finger.AddEffect(instructionEffect);
			finger.AddEffect(introEffect);
			finger.AddEffect(postTapWait);
			tapFinger.AddEffect(tapDelayEffect);
			touchRing.AddEffect(touchRingEffect);
			
			// Only the intro is started here; the rest follows from the handlers.
			introEffect.Reshow();
			
			// When the highlighted button is released, the pointer removes itself and clears the
			// shared state, so a later ClearInstructionFinger has nothing left to detach.
			if((GUIButton)m_itemToHighlight != null)
			{
				((GUIButton)m_itemToHighlight).ButtonReleased += delegate {
					touchRing.Detach();
					tapFinger.Detach();
					finger.Detach();
					currentPointer = null;
				};
			}
			m_itemToHighlight = null;
		}
		
		/// <summary>
		/// Ring pulse lasting 0.6 seconds: it fades in while growing from 0.15 to 0.35, settles to
		/// 0.2, then fades out at 0.15. These scales are plain values, not multiplied by iconScale.
		/// </summary>
		static GUIBasicEffect CreateTouchRingEffect()
		{
			GUIBasicEffect effect = new GUIBasicEffect();
			effect.SetDurations(0.35f, 0.05f, 0.2f);
			effect.SetKeyAlphas(new float[]{0,1,1,0});
			effect.SetKeyScales(new float[]{0.15f,0.35f,0.2f,0.15f});
			
			return effect;		
		}
		
		/// <summary>
		/// A static finger image in a container sized exactly to the scaled image.
		/// </summary>
		static GUIContainer GetStillFinger()
		{
			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			GUIRectangle size = new GUIRectangle(0,0,(finger.Size.x*finger.Scale.x),(finger.Size.y*finger.Scale.y));
			
			GUIContainer root = new GUIContainer(size);
			root.Layout.Add(finger, GUILocation.Centre);
			
			return root;
		}
		
		/// <summary>
		/// Pop-in for a finger: it fades in while overshooting to 1.75 times iconScale.x, then
		/// settles at iconScale.x. It wobbles by plus and minus 0.05π radians, which is 9 degrees,
		/// before returning to 0.
		/// </summary>
		static GUIBasicEffect GetIntroEffect()
		{
			GUIBasicEffect effect = new GUIBasicEffect();
			effect.SetDurations(0.15f, 0.15f, 0.1f);
			effect.SetKeyAlphas(new float[]{0,1,1,1});
			effect.SetKeyScales(new float[]{0,1.75f*iconScale.x,1*iconScale.x,1*iconScale.x});
			effect.SetKeyAngles(new float[]{0,0.05f * Mathf.PI,-0.05f * Mathf.PI,0});
			
			return effect;
		}
		
		/// <summary>
		/// Alternates two image pairs every 0.75 seconds: the pressed tap with the inward sweep
		/// path, then the pointing finger with the outward sweep path. Each effect is shared by
		/// both images of its pair, so one completion swaps the visible pair and starts the other
		/// effect, giving an endless loop.
		/// </summary>
		static GUIContainer GetZoomDemoFinger()
		{
			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			
			GUIBasicEffect zoomOutEffect = new GUIBasicEffect();
			zoomOutEffect.SetDurations(0f, 0.75f, 0f);
			zoomOutEffect.SetKeyAlphas(new float[]{1,1,1,0});
			finger.AddEffect(zoomOutEffect);
			
			GUIImage sweepOut = new GUIImage(ResTexture2D.Get("GUI_Gesture_SweepPath_Out"));
			// The sweep paths are drawn 10% larger than the finger icons.
			sweepOut.Scale = iconScale*1.1f;
			sweepOut.AddEffect(zoomOutEffect);
			
			GUIImage tap = new GUIImage(ResTexture2D.Get("GUI_Gesture_Tap"));
			tap.Scale = iconScale;
			
			GUIBasicEffect zoomInEffect = new GUIBasicEffect();
			zoomInEffect.SetDurations(0f, 0.75f, 0f);
			zoomInEffect.SetKeyAlphas(new float[]{1,1,1,0});
			tap.AddEffect(zoomInEffect);
			
			GUIImage sweepIn = new GUIImage(ResTexture2D.Get("GUI_Gesture_SweepPath_In"));
			sweepIn.Scale = iconScale*1.1f;
			sweepIn.AddEffect(zoomInEffect);
			
			zoomInEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				finger.Visible = true;
				sweepOut.Visible = true;
				tap.Visible = false;
				sweepIn.Visible = false;
				zoomOutEffect.Reshow();
			};
			
			zoomOutEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				finger.Visible = false;
				sweepOut.Visible = false;
				tap.Visible = true;
				sweepIn.Visible = true;
				zoomInEffect.Reshow();
			};
			
			GUIRectangle size = new GUIRectangle(0,0,(finger.Size.x*finger.Scale.x),(finger.Size.y*finger.Scale.y));
			GUIContainer root = new GUIContainer(size);
			
			// The tap and inward-sweep pair is shown first, to match the zoomInEffect started
			// below.
			finger.Visible = false;
			sweepOut.Visible = false;
			tap.Visible = true;
			sweepIn.Visible = true;
			root.Layout.Add(sweepOut, GUILocation.Centre);
			root.Layout.Add(sweepIn, GUILocation.Centre);
			root.Layout.Add(finger, GUILocation.Centre);
			root.Layout.Add(tap, GUILocation.Centre);
			
			zoomInEffect.Reshow();
			
			return root;
		}
		
		/// <summary>
		/// Shows a pressed finger dragging vertically by 35% of the GUI height, upward for true,
		/// and then a pointing finger sliding back to the start. Nothing restarts panEffect, so the
		/// sequence plays once.
		/// </summary>
		static GUIContainer GetMapPanFinger(bool up)
		{
			// Example: a GUI height of 600 gives a 210-unit drag. The up case uses -offset, so the
			// drag goes toward smaller y.
			Vector2 offset = new Vector2(0,GUI.Bounds.Height*0.35f);
			
			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			
			GUIImage tap = new GUIImage(ResTexture2D.Get("GUI_Gesture_Tap"));
			tap.Scale = iconScale;
			
			GUIImage touchRing = new GUIImage(ResTexture2D.Get("GUI_Gesture_TouchRing"));
			touchRing.Scale = iconScale;
			
			Vector2 touchRingOffset = new Vector2(tap.Size.x*tap.Scale.x*0.39f, tap.Size.y*tap.Scale.y*0.09f);
			
			GUIBasicEffect panEffect = new GUIBasicEffect();
			// The near-zero first and last phases make the effect hold only during its 1.1-second
			// middle phase.
			panEffect.SetDurations(0.0001f, 1.1f, 0.0001f);
			panEffect.SetKeyAlphas(new float[]{1,1,1,1});
			if(up) {
				panEffect.SetKeyTranslations(new Vector2[]{new Vector2(0,0),new Vector2(0,0),-offset,-offset});
			} else {
				panEffect.SetKeyTranslations(new Vector2[]{new Vector2(0,0),new Vector2(0,0),offset,offset});
			}
			
			GUIBasicEffect recenterEffect = new GUIBasicEffect();
			recenterEffect.SetDurations(0.0001f, 0.8f, 0.0001f);
			recenterEffect.SetKeyAlphas(new float[]{1,1,1,1});
			if(up) {
				recenterEffect.SetKeyTranslations(new Vector2[]{-offset,-offset,new Vector2(0,0),new Vector2(0,0)});
			} else {
				recenterEffect.SetKeyTranslations(new Vector2[]{offset,offset,new Vector2(0,0),new Vector2(0,0)});
			}
			
			// The finger starts hidden and is made visible only after the recenter ends, and only
			// in the up case. Going down, it stays hidden.
			recenterEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				if(up) {
					finger.Visible = true;
				}
			};
			finger.AddEffect(recenterEffect);

			panEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				recenterEffect.Reshow();
			};	
            
			GUIRectangle containerSize = new GUIRectangle(0,0,(finger.Size.x*finger.Scale.x),(finger.Size.y*finger.Scale.y));
			GUIContainer fingerContainer = new GUIContainer(containerSize);
			GUIContainer root = new GUIContainer(containerSize);
			finger.Visible = false;
			tap.Visible = true;
			touchRing.Visible = true;
			fingerContainer.Layout.Add(touchRing, GUILocation.Centre, -touchRingOffset);
			fingerContainer.Layout.Add(tap, GUILocation.Centre);
			// The pan moves the tap and ring together as one container, keeping the ring under the
			// tap.
			fingerContainer.AddEffect(panEffect);
			
			root.Layout.Add(finger, GUILocation.Centre);
			root.Layout.Add(fingerContainer, GUILocation.Centre);
			panEffect.Reshow();
			return root;
		}
		
		/// <summary>
		/// Pops in a pointing finger, then reveals a pressed finger with its ring and sweeps them
		/// side to side. The two shift effects restart each other, so the sweep loops for as long
		/// as the container lives.
		/// </summary>
		static GUIContainer GetPettingFinger()
		{
			// Example: a GUI width of 1000 gives a swing of 200 units to each side of centre.
			Vector2 shiftAmount = new Vector2(GUI.Bounds.Width * 0.2f, 0);
			
			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			
			GUIBasicEffect fingerIntroEffect = GetIntroEffect();
			finger.AddEffect(fingerIntroEffect);
			
			GUIImage tap = new GUIImage(ResTexture2D.Get("GUI_Gesture_Tap"));
			tap.Scale = iconScale;
			
			GUIBasicEffect shiftRightEffect = new GUIBasicEffect();
			shiftRightEffect.SetDurations(0.5f, 1f, 0.5f);
			// Moves from centre to the left, then across to the right, then back to centre, with
			// 0.5-, 1- and 0.5-second phases.
			Vector2[] offsets = new Vector2[]{new Vector2(0,0), -shiftAmount, shiftAmount, new Vector2(0,0)};
			shiftRightEffect.SetKeyTranslations(offsets);
			tap.AddEffect(shiftRightEffect);
			
			GUIBasicEffect shiftLeftEffect = new GUIBasicEffect();
			shiftLeftEffect.SetDurations(0.5f, 1f, 0.5f);
			offsets = new Vector2[]{new Vector2(0,0), -shiftAmount, shiftAmount, new Vector2(0,0)};
			shiftLeftEffect.SetKeyTranslations(offsets);
			tap.AddEffect(shiftLeftEffect);
			
			GUIImage touchRing = new GUIImage(ResTexture2D.Get("GUI_Gesture_TouchRing"));
			touchRing.Scale = iconScale;
			
			Vector2 touchRingOffset = new Vector2(tap.Size.x*tap.Scale.x*0.39f, tap.Size.y*tap.Scale.y*0.09f);
			
			GUIRectangle containerSize = new GUIRectangle(0,0,(finger.Size.x*finger.Scale.x),(finger.Size.y*finger.Scale.y));
			GUIContainer tappedContainer = new GUIContainer(containerSize);
			GUIContainer root = new GUIContainer(containerSize);
			
			// These effects are attached to the tap image and also to the container that holds it.
			tappedContainer.AddEffect(shiftRightEffect);
			tappedContainer.AddEffect(shiftLeftEffect);
			
			// Kept hidden until the intro completes.
			tappedContainer.Visible = false;
			
			tappedContainer.Layout.Add(touchRing, GUILocation.Centre, -touchRingOffset);
			tappedContainer.Layout.Add(tap, GUILocation.Centre);
			
			root.Layout.Add(finger, GUILocation.Centre);
			root.Layout.Add(tappedContainer, GUILocation.Centre);
			
			fingerIntroEffect.OnEffectCompleted += delegate(GUIEffect effect) {
				shiftRightEffect.Reshow();
				tappedContainer.Visible = true;
			};
			
			shiftRightEffect.OnEffectCompleted += delegate(GUIEffect effect) {
				shiftLeftEffect.Reshow();
			};
			
			shiftLeftEffect.OnEffectCompleted += delegate(GUIEffect effect) {
				shiftRightEffect.Reshow();
			};
			
			fingerIntroEffect.Reshow();
			
			return root;
		}
		
		/// <summary>
		/// Loops a flick demonstration from near the bottom centre of the screen toward a target
		/// given in normalised screen coordinates from -1 to 1, with y pointing up. The container
		/// is added to the GUI here and returned to the caller.
		/// </summary>
		public static GUIContainer ShowThrowingGesture(Vector2 cubNormSS)
		{
			Vector2 cubNormSSRefocused = cubNormSS;
			// Converts the target to GUI space with y flipped. Example: with a 1000x600 GUI, (0.5,
			// 0) maps to (750, 300), against a bottom position of (500, 540).
			cubNormSSRefocused.x = (cubNormSS.x + 1) * GUI.Bounds.Width/2;
			cubNormSSRefocused.y = GUI.Bounds.Height-(cubNormSS.y + 1) * GUI.Bounds.Height/2;
			Vector2 BottomScreenPos = new Vector2(GUI.Bounds.Width * 0.5f, GUI.Bounds.Height-GUI.Bounds.Height * 0.1f);
			Vector2 CubToScreenBottom = cubNormSSRefocused - BottomScreenPos;
			// Only the direction is kept. In the example, (250,-240) becomes about (0.72,-0.69).
			// Unity's Normalize yields zero for a near-zero vector, so a target at the bottom
			// position gives no movement.
			CubToScreenBottom.Normalize();
			float toArcEnd = GUI.Bounds.Height * 0.315f;
			// Fixed flick length of 31.5% of the GUI height: 189 units in the example, giving an
			// arc end near (136,-131).
			Vector2 toArcEndNormalized = CubToScreenBottom * toArcEnd;
			// Factor applied to the finger and tap at the far end of the flick.
			float additionalPerspectiveScaling = 0.6f;
			
			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			
			GUIBasicEffect waitEffect = new GUIBasicEffect();
			waitEffect.SetDurations(0.0f, 1f, 0f);
			waitEffect.SetKeyAlphas(new float[]{0,1,1,0});
			
			GUIBasicEffect releaseEffect = new GUIBasicEffect();
			// Starts at the arc end and returns to the start over its final second, fading out
			// along the way.
			releaseEffect.SetDurations(0.15f, 0.25f, 1f);
			Vector2[] offsets = new Vector2[]{toArcEndNormalized, toArcEndNormalized, toArcEndNormalized, Vector2.zero};
			releaseEffect.SetKeyTranslations(offsets);
			releaseEffect.SetKeyAlphas(new float[]{1,1,0,0});
			
			finger.AddEffect(waitEffect);
			finger.AddEffect(releaseEffect);
			
			GUIImage tap = new GUIImage(ResTexture2D.Get("GUI_Gesture_Tap"));
			tap.Scale = iconScale;
						
			GUIBasicEffect tapAndFlickEffect = new GUIBasicEffect();
			tapAndFlickEffect.SetDurations(0f, 0.5f, 0.01f);
			tapAndFlickEffect.SetKeyAlphas(new float[]{0,1,1,0});
			// The tap shrinks to 0.6 of the icon scale as it travels to the arc end, then snaps
			// back.
			tapAndFlickEffect.SetKeyScales(new float[]{iconScale.x, iconScale.x, iconScale.x*additionalPerspectiveScaling, iconScale.x*additionalPerspectiveScaling});
			offsets = new Vector2[]{Vector2.zero, Vector2.zero, toArcEndNormalized, Vector2.zero};
			tapAndFlickEffect.SetKeyTranslations(offsets);
			tap.AddEffect(tapAndFlickEffect);
			
			GUIImage touchRing = new GUIImage(ResTexture2D.Get("GUI_Gesture_TouchRing"));
			touchRing.Scale = iconScale;
			
			GUIBasicEffect touchRingEffect = CreateTouchRingEffect();
			// Replaces the pulse's timing so the ring travels along the arc in step with the tap's
			// 0.5-second middle phase.
			touchRingEffect.SetDurations(0f, 0.5f, 0f);
			offsets = new Vector2[]{Vector2.zero, Vector2.zero, toArcEndNormalized, Vector2.zero};
			touchRingEffect.SetKeyTranslations(offsets);
			touchRing.AddEffect(touchRingEffect);
			
			Vector2 touchRingOffset = new Vector2(tap.Size.x*tap.Scale.x*0.39f, tap.Size.y*tap.Scale.y*0.09f);
			
			// The loop is wait, then tap and ring, then release with the finger shrunk, then wait
			// with the scale restored.
			waitEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				tapAndFlickEffect.Reshow();
				touchRingEffect.Reshow();
			};
			
			tapAndFlickEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				finger.Scale = iconScale*additionalPerspectiveScaling;
				releaseEffect.Reshow();
			};
			
			releaseEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				finger.Scale = iconScale;
				waitEffect.Reshow();
			};
			
			// Sized at 20% of the unscaled finger image; children are centred on it.
			GUIRectangle size = new GUIRectangle(0,0, finger.Size.x*0.2f, finger.Size.y*0.2f);
			GUIContainer container = new GUIContainer(size);
			GUIContainer root = new GUIContainer(size);
			
			// Hidden until their effects raise alpha during the flick.
			tap.Alpha = 0;
			touchRing.Alpha = 0;
			
			container.Layout.Add(finger, GUILocation.Centre);
			root.Layout.Add(touchRing,  GUILocation.Centre, -touchRingOffset);
			root.Layout.Add(tap, GUILocation.Centre);
			container.Layout.Add(root, GUILocation.Centre);
			
			waitEffect.Reshow();
			GUI.Add(container, BottomScreenPos);
			return container;
		}
		
		/// <summary>
		/// Plays one quick tap. The pointing finger is hidden while the tap effect shows and
		/// reappears when it completes. Nothing restarts these effects, so the animation does not
		/// repeat.
		/// </summary>
		static GUIContainer GetSingleTapFinger()
		{
			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			
			GUIImage tap = new GUIImage(ResTexture2D.Get("GUI_Gesture_Tap"));
			tap.Scale = iconScale;
			
			GUIBasicEffect tapEffect = new GUIBasicEffect();
			tapEffect.SetDurations(0f, 0.05f, 0f);
			tapEffect.SetKeyAlphas(new float[]{1,1,1,0});
			tap.AddEffect(tapEffect);
			
			GUIImage touchRing = new GUIImage(ResTexture2D.Get("GUI_Gesture_TouchRing"));
			touchRing.Scale = iconScale;
			
			GUIBasicEffect touchRingEffect = new GUIBasicEffect();
			touchRingEffect.SetDurations(0.01f, 0.05f, 0.1f);
			touchRingEffect.SetKeyAlphas(new float[]{1f,1f,0.85f,0f});
			touchRingEffect.SetKeyScales(new float[]{0.15f,0.35f,0.1f,0});
			touchRing.AddEffect(touchRingEffect);
			
			Vector2 touchRingOffset = new Vector2(tap.Size.x*tap.Scale.x*0.39f, tap.Size.y*tap.Scale.y*0.09f);
			
			GUIContainer root = new GUIContainer(new GUIRectangle(0,0, tap.Size.x*0.2f, tap.Size.y*0.2f));
			root.Layout.Add(touchRing, GUILocation.Centre, -touchRingOffset);
			root.Layout.Add(tap, GUILocation.Centre);
			root.Layout.Add(finger, GUILocation.Centre);
			
			tapEffect.OnEffectShown += delegate(GUIEffect effect) {
				finger.Visible = false;
			};
			
			tapEffect.OnEffectCompleted += delegate(GUIEffect effect) {
				finger.Visible = true;
			};
			
			tapEffect.Reshow();
			touchRingEffect.Reshow();
			
			return root;
		}
		
		/// <summary>
		/// Pops in a pointing finger, then loops a pause of 0.7 seconds, a 0.15-second tap flash
		/// and a ring pulse.
		/// </summary>
		static GUIContainer GetTappingFinger()
		{
			GUIImage finger = new GUIImage(ResTexture2D.Get("GUI_Gesture_Point"));
			finger.Scale = iconScale;
			
			GUIBasicEffect waitEffect = new GUIBasicEffect();
			waitEffect.SetDurations(0.6f, 0.1f, 0f);
			waitEffect.SetKeyAlphas(new float[]{1,1,1,0});
			
			GUIBasicEffect fingerIntroEffect = GetIntroEffect();
			finger.AddEffect(fingerIntroEffect);
			finger.AddEffect(waitEffect);
			
			GUIImage tap = new GUIImage(ResTexture2D.Get("GUI_Gesture_Tap"));
			tap.Scale = iconScale;
			
			GUIBasicEffect tapEffect = new GUIBasicEffect();
			tapEffect.SetDurations(0f, 0.15f, 0f);
			tapEffect.SetKeyAlphas(new float[]{1,1,1,0});
			tap.AddEffect(tapEffect);
			
			GUIImage touchRing = new GUIImage(ResTexture2D.Get("GUI_Gesture_TouchRing"));
			touchRing.Scale = iconScale;
			
			GUIBasicEffect touchRingEffect = CreateTouchRingEffect();
			touchRing.AddEffect(touchRingEffect);
			
			Vector2 touchRingOffset = new Vector2(tap.Size.x*tap.Scale.x*0.39f, tap.Size.y*tap.Scale.y*0.09f);
			
			fingerIntroEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				waitEffect.Reshow();
			};
			
			waitEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				tapEffect.Reshow();
				touchRingEffect.Reshow();
			};
			
			tapEffect.OnEffectCompleted += delegate(GUIEffect effect)
			{
				waitEffect.Reshow();
			};
			
			// Hidden at first; they appear only through the tap and ring effects started after the
			// first wait.
			tap.Visible = false;
			touchRing.Visible = false;
			
			GUIContainer root = new GUIContainer(new GUIRectangle(0,0, finger.Size.x*0.2f, finger.Size.y*0.2f));
			
			root.Layout.Add(touchRing, GUILocation.Centre, -touchRingOffset);
			root.Layout.Add(finger, GUILocation.Centre);
			root.Layout.Add(tap, GUILocation.Centre);
			
			fingerIntroEffect.Reshow();
			
			return root;
		}
	}
}
