/*
 * Supplies the GUI engine with a fixed palette of named colours. Each read-only property returns
 * either one of Unity's built-in colours or a private static readonly value that is built once
 * when the class is first used. RGB builds an opaque colour from integer channels on a 0–255
 * scale. No state changes after initialisation, so the getters can be read anywhere and in any
 * order.
 */
using UnityEngine;

namespace GUIEngine
{
	public static class GUIColour
	{
		#region Special Colours

		/// <summary>
		/// Channels are 0–1 floats with an alpha of 1 unless stated otherwise; each value is
		/// exposed only through the getter that returns it.
		/// </summary>
		private static readonly Color lightgrey = new Color (0.8274509803921568f, 0.8274509803921568f, 0.8274509803921568f, 1.0f);
		private static readonly Color grey = new Color (0.5019607843137255f, 0.5019607843137255f, 0.5019607843137255f, 1.0f);
		private static readonly Color turquoise = new Color (0.25098039215686274f, 0.8784313725490196f, 0.8156862745098039f, 1.0f);
		private static readonly Color tomato = new Color (1.0f, 0.38823529411764707f, 0.2784313725490196f, 1.0f);
		private static readonly Color springgreen = new Color (0.0f, 1.0f, 0.4980392156862745f, 1.0f);
		/// <summary>
		/// All four channels are zero, including alpha, so anything drawn in this colour is
		/// invisible.
		/// </summary>
		private static readonly Color transparent = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		/// <summary>
		/// Unity's three-argument Color constructor sets alpha to 1, so this colour is opaque like
		/// the others.
		/// </summary>
		private static readonly Color orangered = new Color (1.0f, 0.27058823529411763f, 0.0f);
		private static readonly Color darkGreen = new Color (0.14901960784313725f, 0.4235294117647059f, 0.43137254901960786f, 1f);
		private static readonly Color xpGreen = new Color (0.6431372549019608f, 0.9058823529411765f, 0.27058823529411763f, 1f);
		private static readonly Color purple = new Color(0.7294117647058823f, 0.25098039215686274f, 0.8862745098039215f, 1f);
		private static readonly Color yellowgreen = new Color(0.8509803921568627f, 0.9529411764705882f, 0.28235294117647058f, 1f);
		private static readonly Color orange = new Color(0.9607843137254902f, 0.8392156862745098f, 0.26274509803921569f, 1f);
		private static readonly Color darkorange = new Color(0.7686274509803922f, 0.6713725490196078f, 0.21019607843137254f, 1f);

		/// <summary>
		/// Black, White, Yellow and Red forward to Unity's built-in colours rather than to private
		/// fields.
		/// </summary>
		public static Color Black
		{
			get 
			{ 
				return Color.black; 
			}
		}
		
		public static Color White
		{
			get 
			{ 
				return Color.white; 
			}
		}
		
		public static Color LightGrey
		{
			get 
			{ 
				return lightgrey; 
			}
		}
		
		public static Color Grey
		{
			get 
			{ 
				return grey; 
			}
		}
		
		public static Color Yellow
		{
			get 
			{ 
				return Color.yellow; 
			}
		}
		
		public static Color Red
		{
			get 
			{ 
				return Color.red; 
			}
		}
		
		public static Color Turquoise
		{
			get 
			{ 
				return turquoise; 
			}
		}

		public static Color Transparent
		{
			get 
			{ 
				return transparent; 
			}
		}

		public static Color Tomato
		{
			get 
			{ 
				return tomato; 
			}
		}
		
		public static Color SpringGreen
		{
			get 
			{ 
				return springgreen; 
			}
		}

		public static Color OrangeRed
		{
			get 
			{ 
				return orangered; 
			}
		}

		public static Color YellowGreen
		{
			get { return yellowgreen; }
		}

		public static Color Orange
		{
			get { return orange; }
		}

		public static Color DarkOrange
		{
			get { return darkorange; }
		}

		public static Color DarkGreen
		{
			get { return darkGreen; }
		}

		public static Color XpGreen
		{
			get { return xpGreen; }
		}

		public static Color Purple
		{
			get { return purple; }
		}

		/// <summary>
		/// Each channel is divided by 255, and alpha is fixed at 1. For example, RGB(255, 128, 0)
		/// gives (1, about 0.502, 0, 1). Inputs are not clamped here.
		/// </summary>
		public static Color RGB(int r, int g, int b)
		{
			return new Color(r / 255f, g / 255f, b / 255f, 1f);

		}

		#endregion
	}
} // End of GUIEngine namespace
