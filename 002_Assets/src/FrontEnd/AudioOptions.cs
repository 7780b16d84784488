/*
 * Builds the settings popup each time the screen comes in and tears it down when it leaves.
 * OnInboundBegin lays out a vertical grid of rows inside a framed popup: music and sound-effect
 * volume sliders, plus optional rows gated by device checks. Slider changes go straight into both
 * GameCodeShared.GameState and Utils.AudioConfig. OnOutboundEnd saves them with SaveSettings
 * before clearing the widgets, so the next inbound pass rebuilds everything from current values.
 * The nested toggle buttons read and write shared global state and replace their own label text on
 * every change.
 */
using System;
using System.Collections.Generic;
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
  public class AudioOptions : FrontEndScreen
  {
    /// <summary>
    /// Cycles through language codes on each press and shows the localised name of the selected
    /// one; the list starts as a copy of GUI.SupportedLanguageCodes.
    /// </summary>
    public class LanguageButton : ToggleButton
    {
      public LanguageButton()
      {
        for (var i = 0; i < GUI.SupportedLanguageCodes.Length; ++i)
          LanguageCodes.Add(GUI.SupportedLanguageCodes[i]);
      }

      public string CurrentLanguage { get; set; }

      public List<string> LanguageCodes = new List<string>();
      public int current = 0;

      /// <summary>
      /// Selects the controller's current language. If it is not among the supported codes, it is
      /// appended and then selected, so the list always contains it and Toggle has at least one
      /// entry to cycle.
      /// </summary>
      public void InitLanguage()
      {
        string lang = GameCodeShared.GameController.CurrentLanguage;
        if (LanguageCodes.Contains(lang))
          SetLanguage(LanguageCodes.IndexOf(lang));
        else
        {
          LanguageCodes.Add(lang);
          SetLanguage(LanguageCodes.Count - 1);
        }
      }

      /// <summary>
      /// Wraps around the list: with three codes and current at 2, (2 + 1) % 3 gives 0, which
      /// returns to the first code.
      /// </summary>
      public override void Toggle()
      {
        current = (current + 1)%LanguageCodes.Count;
        SetLanguage(current);
      }

      private GUIText languageName;

      /// <summary>
      /// Keeps current and CurrentLanguage in step, then swaps the label. The previous text is
      /// removed before the new one is added at the right edge, so repeated presses do not stack
      /// labels.
      /// </summary>
      void SetLanguage(int _index)
      {
        current = _index;
        CurrentLanguage = LanguageCodes[_index];

        var legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Language_" + CurrentLanguage));
        legend.DropShadow = false;
        legend.Colour = GUIColour.YellowGreen;

        if (languageName != null)
          Remove(languageName);

        languageName = legend;
        Layout.Add(languageName, GUILocation.CentreRight);
      }
    }

    public class OptionsBackButton : GUIButtonToUnshowScreen
    {
      public AudioOptions Owner;

      public OptionsBackButton(AudioOptions _owner)
      {
        Owner = _owner;
      }

      public override void ReleasedHandler(object _sender, ButtonEventArgs _args)
      {
        GUI.PlayOneShot(GUISounds.ButtonBleep);
        GUI.ScreenManager.UnshowScreen();
      }
    }

    public AudioOptions(string _name) : base(_name)
    {
    }

    public override bool IsFullyObscuring()
    {
      return false;
    }

    /// <summary>
    /// Shows On or Off for GameState.Vibration; the constructor calls SetState so the label matches
    /// the stored value before any press.
    /// </summary>
    private class VibrationButton : ToggleButton
    {
      public VibrationButton()
      {
        SetState();
      }

      public override void Toggle()
      {
        GameCodeShared.GameState.Vibration = !GameCodeShared.GameState.Vibration;

        SetState();
      }

      private void SetState()
      {
        GUIText legend = new GUIText(GUIFonts.Medium,
          GameCodeShared.GameState.Vibration ? GUI.Local("GUI_On") : GUI.Local("GUI_Off"));
        legend.DropShadow = false;
        legend.Colour = GUIColour.YellowGreen;
        Legend = legend;
      }
    }

    public override void OnInboundBegin()
    {
      // Both helpers below return false, so supportsGPS is false as well and neither the vibration
      // row nor the sensor-sweep row is added to the grid.
      bool supportsVibration = DoesDeviceSupportVibration();
      bool supportsGPS = DoesDeviceSupportLocation() && DeviceSettings.CameraAvailable;

      GUIContainer popup = new GUIContainer(
          new GUIImageFramed(Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12, 16),
          null);
      popup.ASize = Vector2.Scale(Root.Size, new Vector2(0.9f, 0.95f));

      GUIText header = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_Settings"));
      header.Colour = GUIColour.YellowGreen;
      popup.Layout.Add(header, GUILocation.Top, new Vector2(0, popup.Size.y * 0.05f));

      GUIContainer options = new GUIContainer();
      options.RSize = new Vector2(1.0f, 0.8f);

      options.TextPadding = Vector2.zero;
      popup.Layout.Add(options, GUILocation.Centre);

      GUIContainer music = new GUIContainer();
      music.TextPadding = Vector2.zero;
      GUIContainer Effects = new GUIContainer();
      Effects.TextPadding = Vector2.zero;
      GUIContainer vibration = new GUIContainer();
      vibration.TextPadding = Vector2.zero;
      GUIContainer language = new GUIContainer();
      language.TextPadding = Vector2.zero;
      GUIContainer localisation = new GUIContainer();
      localisation.TextPadding = Vector2.zero;
      GUIContainer sensorSweeps = new GUIContainer();
      sensorSweeps.TextPadding = Vector2.zero;

      options.Add(music);
      options.Add(Effects);
      if (supportsVibration)
      {
        options.Add(vibration);
      }
      options.Add(language);
      if (supportsGPS)
      {
        options.Add(sensorSweeps);
      }

      options.Add(localisation);

      // Creates one grid row per child actually added. With both optional rows skipped that is
      // four rows (music, effects, language, localisation), each inset horizontally by 7.5% of the
      // popup width.
      GridLayout gridLayout = new GridLayout(options.Children.Count, 1);
      Vector2 border = new Vector2(popup.Size.x * 0.075f, 0f);
      gridLayout.ABorderLeftTop = border;
      gridLayout.ABorderRightBottom = border;
      options.Layout = gridLayout;

      GUIText musicLabel = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Music"));
      GUIText effectsText = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Sound_Effects"));

      // Both sliders share this size: 40% of a row's width and as tall as the effects label.
      Vector2 sliderSize = new Vector2(music.Size.x * 0.4f, effectsText.Size.y);

      var plus = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_plus"));
      plus.AHeight = GUI.Bounds.Height * 0.05f;
      var minus = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_minux"));
      minus.AHeight = GUI.Bounds.Height * 0.05f;
      var volumeMarker = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_volume"));
      volumeMarker.AHeight = GUI.Bounds.Height * 0.05f;

      GUIImage sliderTrack = new GUIImage(Rendering.ResTexture2D.Get("GUI_slider"));

      GUISlider musicVolume = new GUISlider();
      musicVolume.Snap = 0.1f;
      musicVolume.CurrentVal = Utils.AudioConfig.MusicVolume;
      musicVolume.ASize = sliderSize;
      GUIImage thinnerTrack = new GUIImage(sliderTrack);
      thinnerTrack.AWidth = sliderSize.x;
      musicVolume.Track = thinnerTrack;
      musicVolume.Marker = volumeMarker;
      // Writes the new value to both the game state and the audio config on every change;
      // OnOutboundEnd later saves the game state.
      musicVolume.ValueChanged += delegate(GUISlider slider)
      {
        GameCodeShared.GameState.MusicVolume = slider.CurrentVal;
        Utils.AudioConfig.MusicVolume = slider.CurrentVal;
      };
      music.Layout.Add(musicLabel, GUILocation.CentreLeft);
      music.Layout.Add(plus, GUILocation.CentreRight);
      // Items are anchored right to left: plus at the edge, the slider shifted left by the plus
      // width, and minus shifted by the plus and slider widths combined, so the three sit side by
      // side.
      music.Layout.Add(musicVolume, GUILocation.CentreRight, new Vector2(-plus.Size.x, 0f));
      music.Layout.Add(minus, GUILocation.CentreRight, new Vector2(-plus.Size.x - musicVolume.Size.x, 0f));

      GUIImage plus2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_plus"));
      plus2.AHeight = GUI.Bounds.Height * 0.05f;
      GUIImage minus2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_minux"));
      minus2.AHeight = GUI.Bounds.Height * 0.05f;
      GUIImage volumeMarker2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_volume"));
      volumeMarker2.AHeight = GUI.Bounds.Height * 0.05f;

      GUIImage sliderTrack2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_slider"));

      GUISlider effectsVolume = new GUISlider();
      effectsVolume.Snap = 0.1f;
      effectsVolume.CurrentVal = Utils.AudioConfig.EffectVolume;
      effectsVolume.ASize = sliderSize;
      GUIImage thinnerTrack2 = new GUIImage(sliderTrack2);
      thinnerTrack2.AWidth = sliderSize.x;
      effectsVolume.Track = thinnerTrack2;
      effectsVolume.Marker = volumeMarker2;

      // Does the same dual write as the music slider, and also plays a bleep whenever
      // GuiEffectBeepTimer returns true.
      effectsVolume.ValueChanged += delegate(GUISlider slider)
      {
        GameCodeShared.GameState.EffectVolume = slider.CurrentVal;
        Utils.AudioConfig.EffectVolume = slider.CurrentVal;
        if (Utils.AudioConfig.GuiEffectBeepTimer())
          GUI.PlayOneShot(GUISounds.ButtonBleep);
      };

      Effects.Layout.Add(effectsText, GUILocation.CentreLeft);
      Effects.Layout.Add(plus2, GUILocation.CentreRight);
      Effects.Layout.Add(effectsVolume, GUILocation.CentreRight, new Vector2(-plus2.Size.x, 0f));
      Effects.Layout.Add(minus2, GUILocation.CentreRight, new Vector2(-plus2.Size.x - effectsVolume.Size.x, 0f));

      if (supportsVibration)
      {
        GUIText vibrationLabel = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Vibration"));

        VibrationButton btn = new VibrationButton();
        // Scales the button's input area by 1.5 horizontally and 1.25 vertically.
        btn.InputScale = new Vector2(1.5f, 1.25f);

        vibration.Layout.Add(vibrationLabel, GUILocation.CentreLeft);
        vibration.Layout.Add(btn, GUILocation.CentreRight);
      }

      Root.Layout.Add(popup, GUILocation.Centre);

      BackButton = new OptionsBackButton(this);
      // The back button sits top-left, pushed right by BorderXOffset taken as a fraction of screen
      // width; pressing it bleeps and unshows this screen.
      Root.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width, 0.0f));

      base.OnInboundBegin();
    }

    public override void OnOutboundEnd()
    {
      // Settings are saved before Clear so values written by the sliders and toggles persist;
      // Clear drops the widgets, which OnInboundBegin recreates next time.
      GameCodeShared.GameState.SaveSettings();
      Clear();
      base.OnOutboundEnd();
    }

    private bool DoesDeviceSupportLocation()
    {
      return false;
    }

    private bool DoesDeviceSupportVibration()
    {
      return false;
    }
  }
}
