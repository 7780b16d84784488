/*
 * Loads the regular and bold GUI fonts for the current language's script, builds tables from
 * character code to glyph entry, and measures text in those fonts. Load must run before any
 * measuring or HasCharacter call, because the tables, fonts and line heights stay null or zero
 * until it does. SetupFontScale sets the screen-based FontScale that GetScale multiplies into
 * every size. The first five Type values use the bold font and the Regular ones use the regular
 * font, and each pair shares a size factor. The extension class lets a Type value measure text,
 * scale and find its font directly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace FrontEnd
{
	public static class GUIFonts
	{
		public enum Type
		{
			Smaller = 0,
			Small,
			Medium,
			Large,
			VeryLarge,

			SmallerRegular,
			SmallRegular,
			MediumRegular,
			LargeRegular,
			VeryLargeRegular
		};

		/// <summary>
		/// Name of the resource group now loaded, so Load can unload it when the language changes;
		/// null before the first Load.
		/// </summary>
		public static string Script = null;
		public static Font FontRegular = null;
		public static Font FontBold = null;
		/// <summary>
		/// Filled by Load from GUIStyle.lineHeight and used unscaled by GetLineHeight.
		/// </summary>
		public static float fontRegularHeight = 0.0f;
		public static float fontBoldHeight = 0.0f;
		/// <summary>
		/// Stays 0 until SetupFontScale runs, so until then GetScale and every MeasureString size
		/// return zero.
		/// </summary>
		public static float FontScale = 0.0f;

		/// <summary>
		/// Writable static copies of the enum values, so callers can write GUIFonts.Small in place
		/// of GUIFonts.Type.Small.
		/// </summary>
		public static Type Smaller = Type.Smaller;
		public static Type Small = Type.Small;
		public static Type Medium = Type.Medium;
		public static Type Large = Type.Large;
		public static Type VeryLarge = Type.VeryLarge;

		public static Type SmallerRegular = Type.SmallerRegular;
		public static Type SmallRegular = Type.SmallRegular;
		public static Type MediumRegular = Type.MediumRegular;
		public static Type LargeRegular = Type.LargeRegular;
		public static Type VeryLargeRegular = Type.VeryLargeRegular;

		#region GUIFonts

		private static CharacterInfo[] fontRegularInfo = null;
		private static CharacterInfo[] fontBoldInfo = null;
		/// <summary>
		/// Maps a character code (CharacterInfo.index) to that glyph's position in the matching
		/// characterInfo array.
		/// </summary>
		private static Dictionary<int, int> regularIndexMap = null;
		private static Dictionary<int, int> boldIndexMap = null;

		/// <summary>
		/// A character counts as present only if both fonts have it; the maps are null until Load,
		/// so this throws if called earlier.
		/// </summary>
		public static bool HasCharacter(char character) {
			return regularIndexMap.ContainsKey((int)character) && boldIndexMap.ContainsKey((int)character);
		}

		/// <summary>
		/// Picks a table by comparing the type's font with FontRegular. For zh, ko and ja both
		/// tables are the same object, so either branch gives the same glyph.
		/// </summary>
		private static CharacterInfo GetCharacterInfo(char character, Type fontType) {
			if (fontType.GetFont() == FontRegular) {
				try {
					return fontRegularInfo[regularIndexMap[(int)character]];
				} catch (Exception e) {
					// A missing code throws KeyNotFoundException from the map; the error is logged
					// and glyph entry 0 stands in, so measuring still goes on.
					Debug.LogError("Could not find character (" + character + ") in the font table.");
					return fontRegularInfo[0];
				}
			} else {
				try {
					return fontBoldInfo[boldIndexMap[(int)character]];
				} catch (Exception e) {
					Debug.LogError("Could not find character (" + character + ") in the font table.");
					return fontBoldInfo[0];
				}
			}
		}

		public static void Load() {
			String language;

			// Japanese launch: To allow the Japanese script to load...
			if (GameCodeShared.GameController.CurrentLanguage == "ja") {
				language = "Japanese";
			} else if (GameCodeShared.GameController.CurrentLanguage == "zh") {
				language = "Chinese";
			} else if (GameCodeShared.GameController.CurrentLanguage == "ko") {
				language = "Korean";
			} else {
				language = "Latin";
			}

			// Switching from "en" to "ja" unloads "Latin" and loads "Japanese". A repeat call for
			// the same language skips the reload but still rebuilds the fonts and maps below.
			if (Script != language) {
				if (Script != null)
					GameCodeShared.GameController.ResManager.UnloadGroup(Script);

				GameCodeShared.GameController.ResManager.LoadGroup(language);
				Script = language;
			}

			// use the same font manifest for both bold and plain
			FontRegular = ResSpriteFont.Get("GUI_Font_Regular");
			fontRegularInfo = FontRegular.characterInfo;
			regularIndexMap = new Dictionary<int, int>(fontRegularInfo.Length);
			for (int f = 0, fDone = fontRegularInfo.Length; f < fDone; f++) {
				// Dictionary.Add throws if two glyphs in the font share the same index.
				regularIndexMap.Add(fontRegularInfo[f].index, f);
			}

			// For zh, ko and ja the bold slot reuses the regular font and its tables, so bold and
			// regular types measure identically there.
			if (GameCodeShared.GameController.CurrentLanguage == "zh" || GameCodeShared.GameController.CurrentLanguage == "ko" || GameCodeShared.GameController.CurrentLanguage == "ja") {
				FontBold = ResSpriteFont.Get("GUI_Font_Regular");
				fontBoldInfo = fontRegularInfo;
				boldIndexMap = regularIndexMap;
			} else {
				FontBold = ResSpriteFont.Get("GUI_Font_Bold");
				fontBoldInfo = FontBold.characterInfo;
				boldIndexMap = new Dictionary<int, int>(fontBoldInfo.Length);
				for (int b = 0, bDone = fontBoldInfo.Length; b < bDone; b++) {
					boldIndexMap.Add(fontBoldInfo[b].index, b);
				}
			}

			// A scratch GUIStyle reports each font's line height once its font is assigned; bold
			// is read first and regular second.
			GUIStyle style = new GUIStyle();
			style.font = FontBold;
			fontBoldHeight = style.lineHeight;
			style.font = FontRegular;
			fontRegularHeight = style.lineHeight;

			FontRegular.hideFlags = HideFlags.DontSaveInEditor;
			FontBold.hideFlags = HideFlags.DontSaveInEditor;

			 // Override XNA's word wrap method with this one because Unity doesn't have an overload
			 // parameter for word wrap utilizing a delegate.
			Microsoft.Xna.Framework.Graphics.Localization.WordWrap.SetCallback(delegate(Type type, char character) {
				// Wrapping measures each character through MeasureString, so wrap widths include
				// FontScale and the type's size factor.
				return MeasureString(character.ToString(), type).x;
			}, null);
		}

		public static void SetupFontScale(GUIEngine.GUIRectangle screenBounds)
		{
			GUI.SuperResolutionMultiplier = 1.0f;

			// Scales with screen height, capped at 1.4: a height of 320 gives 0.7, 640 gives 1.4,
			// and 800 also gives 1.4.
			FontScale = Mathf.Min(0.7f * screenBounds.Height / 320.0f, 1.4f);
		}

		/// <summary>
		/// Enum values not listed fall through to the regular font.
		/// </summary>
		public static Font GetFont(Type type) {
			switch (type) {
			case Type.Smaller:
			case Type.Small:
			case Type.Medium:
			case Type.Large:
			case Type.VeryLarge:
				return FontBold;
			case Type.SmallerRegular:
			case Type.SmallRegular:
			case Type.MediumRegular:
			case Type.LargeRegular:
			case Type.VeryLargeRegular:
			default :
				return FontRegular;
			}
		}

		public static float GetLineHeight(Type type) {
			switch (type) {
			case Type.Smaller:
			case Type.Small:
			case Type.Medium:
			case Type.Large:
			case Type.VeryLarge:
				return fontBoldHeight;
			case Type.SmallerRegular:
			case Type.SmallRegular:
			case Type.MediumRegular:
			case Type.LargeRegular:
			case Type.VeryLargeRegular:
			default :
				return fontRegularHeight;
			}
		}

		/// <summary>
		/// Width is the widest line's summed glyph widths and height is the line count times the
		/// line height, then both are scaled. Null or empty input gives zero.
		/// </summary>
		public static Vector2 MeasureString(string _string, Type fontType) {
			if ((null == _string) || (string.Empty == _string))
				return Vector2.zero;

			float widthTracker = 0.0f;
			int lines = 1;
			float maxWidth = 0.0f;
			char character;
			int i = 0;
			int length = _string.Length;

			// Only '\n' starts a new line; any other character, '\r' included, is looked up as a
			// glyph and adds its width.
			for (; i < length; ++i) {
				character = _string[i];
				if (character != '\n') {
					CharacterInfo characterInfo = GetCharacterInfo(character, fontType);
					widthTracker += characterInfo.width;
				}
				else {
					++lines;
					maxWidth = Math.Max(widthTracker, maxWidth);
					widthTracker = 0.0f;
				}
			}

			maxWidth = Math.Max(widthTracker, maxWidth);

			// fontType.GetLineHeight() resolves to the extension method, so it includes the 1.1
			// factor. For "ab\nc" with widths 10, 12 and 8, type Medium and FontScale 1, the
			// result is (22 × 0.6, 2 × 1.1 × lineHeight × 0.6).
			return (new Vector2(maxWidth, lines * fontType.GetLineHeight())) * GetScale(fontType);
		}

		/// <summary>
		/// The size factor runs from 0.4 to 0.8 in steps of 0.1 for bold and regular alike, and
		/// unlisted values use 0.6.
		/// </summary>
		public static float GetScale(Type type) {
			switch (type) {
			case Type.Smaller:
			case Type.SmallerRegular:
				return 0.4f * FontScale;
			case Type.Small:
			case Type.SmallRegular:
				return 0.5f * FontScale;
			case Type.Medium:
			case Type.MediumRegular:
				return 0.6f * FontScale;
			case Type.Large:
			case Type.LargeRegular:
				return 0.7f * FontScale;
			case Type.VeryLarge:
			case Type.VeryLargeRegular:
				return 0.8f * FontScale;
			default:
				return 0.6f * FontScale;
			}
		}

		#endregion

	}

	public static class GUIFontTypeExtensions
	{
		public static Vector2 MeasureString(this GUIFonts.Type type, string stringToMeasure) {
			return GUIFonts.MeasureString(stringToMeasure, type);
		}

		public static Font GetFont(this GUIFonts.Type type) {
			return GUIFonts.GetFont(type);
		}

		public static float GetScale(this GUIFonts.Type type) {
			return GUIFonts.GetScale(type);
		}

		/// <summary>
		/// Adds 10% line spacing on top of the font's own line height; GUIFonts.GetLineHeight
		/// returns the height without it.
		/// </summary>
		public static float GetLineHeight(this GUIFonts.Type type) {
			return GUIFonts.GetLineHeight(type) * 1.1f;
		}

		/// <summary>
		/// Returns true at the first character missing from either font and false for an empty
		/// string; a null string throws in the foreach.
		/// </summary>
		public static bool HasNonDisplayableCharacters(this string testString) {
			foreach (char c in testString) {
				if (!GUIFonts.HasCharacter(c)) {
					return true;
				}
			}

			return false;
		}
	}
}
