/*
 * Drives naming a pet through an external keyboard. OnInboundBegin loads the cub's current name,
 * and the first Update while this screen is active and shown opens the keyboard through the
 * ShowWindowsKeyboard delegate, which must be assigned beforehand. Entered text is truncated and
 * checked against the font, which leaves an error key and a candidate name in static fields, and
 * then the screen closes. RejectName later reads those statics to show either a re-enter notice or
 * a confirmation that writes the name to the cub's data.
 */
using System;
using System.Text;
using GameCodeShared;
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
  public class CatNaming : Popup
  {
    public CatID m_CubID;
    public string m_CubName;

    public int MaxNameCharacters = 10;

    public static Action<string, Action <string>, Action> ShowWindowsKeyboard;
    public static bool RejectDone = false;

    public bool m_popQuestion = false;
    private bool m_isDone = false;
    private bool m_check = false;
    private static string s_errorMsg;
    private static string s_currName = null;

    public CatNaming(string _name) : base(_name) { }

    public override void Init()
    {
      base.Init();
    }

    public override void OnInboundBegin()
    {
      s_errorMsg = null;
      m_popQuestion = true;
      m_CubName = null;
      m_isDone= false;
      
      base.OnInboundBegin();

      m_CubName = GameState.CubDataStore.GetCubData(m_CubID).PetName;

      s_currName = m_CubName;
    }

    public override void OnOutboundBegin()
    {
      Debug.Log("CatNaming Outbound");
      GUI.AdoptNameAnswered = true;

      base.OnOutboundBegin();
    }

    /// <summary>
    /// Replaces every character the small font cannot draw with '?'. A name made of 'Ab' followed
    /// by a glyph the font lacks becomes 'Ab?' and the invalid-characters key is returned; an empty
    /// name becomes null with no error.
    /// </summary>
    public string Sanitize(ref string _name)
    {
      if (_name.Length == 0)
      {
        _name = null;
        return null;
      }

      var builder = new StringBuilder();
      var allValid = true;

      Font font = GUIFonts.Small.GetFont();

      foreach (var letter in _name)
      {
        if (!font.HasCharacter(letter))
        {
          builder.Append("?");
          allValid = false;
        }
        else
        {
          builder.Append(letter);
        }
      }

      if (!allValid)
      {
        _name = builder.Length == 0 ? "?" : builder.ToString();
        return "GUI_NAME_INVALID_CHARACTERS";
      }

      return null;
    }

    /// <summary>
    /// Truncates before sanitising: with the limit of 10, 'Whiskers the Great' becomes 'Whiskers t'
    /// with the too-long key. A blank result falls back to the stored pet name, and the character
    /// error takes precedence over the length or blank error.
    /// </summary>
    public string SanitizeAndCheckLength(ref string _name)
    {
      string truncateResult = null;

      if (_name.Length > MaxNameCharacters)
      {
        _name = _name.Substring(0, MaxNameCharacters);
        truncateResult = "GUI_NAME_TOO_LONG";
      }

      var sanitizeResult = Sanitize(ref _name);

      if (string.IsNullOrEmpty(_name) || _name.Trim().Length == 0)
      {
        _name = m_CubName;
        truncateResult = "GUI_NAME_INVALID_CHARACTERS";
      }

      return sanitizeResult ?? truncateResult;
    }

    private int frame = 0;

    public override void Update(GUIUpdateContext _context)
    {
      ++frame;

      // m_popQuestion is set on each inbound pass, so the keyboard opens once per showing, on the
      // first update after the transition finishes.
      if (m_popQuestion && GUI.ScreenManager.ActiveScreen == this && State == GUIEffectState.Shown)
      {
        ShowKeyboard();
        m_popQuestion = false;
        m_check = false;
      }

      base.Update(_context);
    }

    /// <summary>
    /// m_isDone keeps only the first result of a showing. Empty input ends the showing without
    /// touching the error or name set on inbound, and a checked name clears AdoptNameOK until it is
    /// confirmed in RejectName.
    /// </summary>
    private void CheckName(string name)
    {
      m_check = true;

      if (m_isDone)
      {
        return;
      }

      // default/initial value, that we can safely say nothing "bad" here!
      if (string.IsNullOrEmpty(name))
      {
        m_isDone = true;
        return;
      }

      s_errorMsg = SanitizeAndCheckLength(ref name);

      s_currName = name;
      // our popup is done!
      m_isDone = true;

      GUI.AdoptNameOK = false;
    }

    float timeBecameInactive;

    private void ShowKeyboard()
    {
      ShowWindowsKeyboard(m_CubName, CatNameEntered, CatNameEntryCancelled);
    }

    private void CatNameEntered(string name)
    {
      CheckName(name);

      // hack to give every pet a nice default name (text field is cleared on the iPhone after enter)
      if (string.IsNullOrEmpty(name))
      {
        s_currName = m_CubName;
        s_errorMsg = "GUI_NAME_INVALID_CHARACTERS";
        GUI.AdoptNameOK = false;
      }

      ExitNameEntry();
    }

    /// <summary>
    /// Cancelling keeps any name already checked during this showing and falls back to the stored
    /// pet name if there is none.
    /// </summary>
    private void CatNameEntryCancelled()
    {
      if (string.IsNullOrEmpty(s_currName))
      {
        s_currName = m_CubName;
      }

      ExitNameEntry();
    }

    private void ExitNameEntry()
    {
      GUI.FreePlayOverlayScreen.RequestShowName();
      GUI.ScreenManager.UnshowScreen();
    }

    public static bool s_RejectDone = false;

    /// <summary>
    /// With an error, the popup has only a dismiss handler, which leaves AdoptNameOK false.
    /// Otherwise, accepting stores s_currName on the cub chosen in GUI.CatNamingScreen. Either
    /// answer sets s_RejectDone, which is reset to false at the start.
    /// </summary>
    public static void RejectName()
    {
      s_RejectDone = false;
      string confirmStr = string.Empty;
      // ask the user for a better name!
      if (s_errorMsg != null)
      {
        confirmStr = GUI.Local(s_errorMsg);
        confirmStr = confirmStr + "\n" + GUI.Local("GUI_NAME_REENTER_QUESTION");

        ShowPopup(() => GUI.BuildPopup(confirmStr,
          (o, a) =>
          {
            s_RejectDone = true;
            GUI.AdoptNameOK = false;
          }, false, null));
      }
      else
      {
        confirmStr = string.Format(GUI.Local("GUI_NAME_CONFIRM_QUESTION"), s_currName);

        ShowPopup(() => GUI.BuildPopup(confirmStr,
          (o, a) =>
          {
            s_RejectDone = true;
            GUI.AdoptNameOK = true;
            GameState.CubDataStore.GetCubData(GUI.CatNamingScreen.m_CubID).PetName = s_currName;
          },
          true,
          (o, a) =>
          {
            s_RejectDone = true;
            GUI.AdoptNameOK = false;
          }));
      }

      Debug.Log(confirmStr);
    }
  }
}
