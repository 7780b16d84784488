using UnityEngine;
using GameCodeShared;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	/// <summary>
	/// Menu button, which has a background, highlight, icon, and text
	/// </summary>
	public class StageMenuButton : GUIButton
	{				
		public GUIImage BackgroundImg;		// background image
		public GUIImage HighlightImg;		// image for highlighted version of button
		public GUIImage IconImg;			// icon image
		
		public GUIContainer IconContainer;	// container to display button for layout
		public GUIContainer TextContainer;	// container for text area
		public GUIText ButtonText;			// button text
		
		protected GUIContainer buttonArea;			// button area is left-sized to container
		protected GUIContainer[] partitions;
		
		public AudioClip ReleasedSound = null;
		
		/// <summary>
		/// Builds a square button of DefaultSize with the framed default backgrounds.
		/// </summary>
		public StageMenuButton( GUIImage _icon, string _buttonText )
		{
			ASize = DefaultSize;
			
			// Button area
			buttonArea = new GUIContainer( new GUIRectangle(0, 0, Size.x, Size.y) );
			// A 10-unit border keeps the icon and text off the button edge.
			buttonArea.Layout.ABorder = new Vector2(10, 10);
			Layout.Add(buttonArea, GUILocation.Centre);
			
			// Split the button area vertically into 2 parts
			GUIContainer[] partitions;
			// One split point gives two partitions: the first 70% holds the icon and the remaining
			// 30% holds the text.
			GUIContainer.PartitionVerticallyMultiple(ref buttonArea, new float[]{0.7f}, out partitions); // hardcoded test - 0.75 with texture
			// The local array hides the partitions field. This constructor sets only IconContainer
			// and TextContainer, while the sized constructor sets only partitions.
			IconContainer = partitions[0];
			TextContainer = partitions[1];
			
			// Background image
			BackgroundImg = new GUIImageFramed( GUI.ButtonBackground );
			HighlightImg = new GUIImageFramed( GUI.ButtonBackgroundHighlight );
			
			Background = BackgroundImg;
			
			// Register handlers and layout engine
			ButtonHeld += new ButtonEventHandler(HeldHandler);
			ButtonUnheld += new ButtonEventHandler(UnheldHandler);
			ButtonReleased += new ButtonEventHandler(ReleasedHandler);
			
			// Icon
			if (_icon != null)
			{
				IconImg = new GUIImage(_icon);
				// Only the icon height is set here, to half the button height.
				IconImg.AHeight = ASize.y * 0.5f;
				
				IconContainer.Layout.Add(IconImg, GUILocation.Centre);
			}
			
			// Text
			ButtonText = new GUIText(GUIFonts.Small, _buttonText);
			ButtonText.AFit(TextContainer.Size);
			TextContainer.Layout.Add(ButtonText, GUILocation.Centre);
		}
		
		/**
		 * @param _size The actual GUI size of the menu button
		 */
		public StageMenuButton( Vector2 _size, GUIImage _background, GUIImage _highlight, GUIImage _icon, string _buttonText )
		{			
			// _size is an absolute size; the 10-unit border and 0.7 split are the same as in the
			// default constructor.
			ASize = _size;
			
			// Button area
			buttonArea = new GUIContainer( new GUIRectangle(0, 0, Size.x, Size.y) );
			buttonArea.Layout.ABorder = new Vector2(10, 10);
			Layout.Add(buttonArea, GUILocation.Centre);
			
			// Split the button area vertically into 2 parts
			GUIContainer.PartitionVerticallyMultiple(ref buttonArea, new float[]{0.7f}, out partitions); // hardcoded test - 0.75 with texture
			
			// Background image
			if (_background != null)
			{
				// Supplied images are wrapped as plain GUIImage, while the defaults are framed.
				BackgroundImg = new GUIImage(_background);
			}
			else
			{
				BackgroundImg = new GUIImageFramed(GUI.ButtonBackground);
			}
			
			if (_highlight != null)
			{
				HighlightImg = new GUIImage(_highlight);
			}
			else
			{
				HighlightImg = new GUIImageFramed(GUI.ButtonBackgroundHighlight);
			}
			
			Background = BackgroundImg;

			// Register handlers and layout engine
			ButtonHeld += new ButtonEventHandler(HeldHandler);
			ButtonUnheld += new ButtonEventHandler(UnheldHandler);
			ButtonReleased += new ButtonEventHandler(ReleasedHandler);
			
			// Icon
			if (_icon != null)
			{
				IconImg = new GUIImage(_icon);
				IconImg.AHeight = ASize.y * 0.5f;
				
				partitions[0].Layout.Add(IconImg, GUILocation.Centre);
			}
			
			// Text
			ButtonText = new GUIText(GUIFonts.Small, _buttonText);
			ButtonText.AFit(partitions[1].Size);
			partitions[1].Layout.Add(ButtonText, GUILocation.Centre);
		}

		public static Vector2 DefaultSize
		{
			// A square one sixth of the GUI height, recomputed on each read. For example, a height
			// of 720 gives 120x120.
			get { return new Vector2(GUI.Bounds.Height / 6.0f, GUI.Bounds.Height / 6.0f); }
		}
		
		public virtual void HeldHandler( object _sender, ButtonEventArgs _args )
		{
			// Narrows the button by 2% horizontally while it is held.
			LocalTransform.Scale = new Vector2(0.98f, 1.0f);
			
			if (HighlightImg != null)
			{
				Background = HighlightImg;
			}
			
			SetBackground();
		}
		
		public virtual void UnheldHandler( object _sender, ButtonEventArgs _args )
		{
			LocalTransform.Scale = new Vector2(1.0f, 1.0f);
			
			// Restores the normal background only when something else is showing.
			if (BackgroundImg != null && Background != BackgroundImg)
			{
				Background = BackgroundImg;
			}
			
			SetBackground();
		}
		
		public virtual void ReleasedHandler( object _sender, ButtonEventArgs _args )
		{
			// Falls back to the standard bleep when no release sound is set.
			if (ReleasedSound != null)
			{
				GUI.PlayOneShot( ReleasedSound );
			}
			else
			{
				GUI.PlayOneShot(GUISounds.ButtonBleep);
			}
		}
		
	}
}
