/*
 * Runs the start-up sequence: fonts load, a black screen is drawn, and after five frames the
 * StartScreen level loads. Once loading ends, the GUI is paused, five more frames pass, and the
 * intro screen is shown as root. BootCompleted is raised once the intro finishes its outbound
 * transition.
 */
using System;
using System.Collections;
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
  public class BootScreen : FrontEndScreen
  {
    public static event Action BootCompleted = null;

    public BootScreen() : base("BootScreen")
    {
    }

    public override void OnInboundBegin()
    {
      GUIFonts.Load();
      CoroutineWrapper.StartWrappedCoroutine(DoShowDelay);
    }

    public override void Draw(GUIRenderContext _context)
    {
      GUI.Renderer.DrawScreenQuad(GUIColour.Black, GUILayer.OverlayImage);
    }

    public static IEnumerator DoShowDelay()
    {
      uint showDelay = 5;

      while (showDelay > 0)
      {
        yield return 0;
        --showDelay;
      }

      LevelLoader.LoadLevel("StartScreen");

      CoroutineWrapper.StartWrappedCoroutine(HideAfterLoaded);
    }

    public static IEnumerator HideAfterLoaded()
    {
      while (LevelLoader.Get().IsLoading)
      {
        yield return 0;
      }

      GUI.Pause(true);

      for (int i = 0; i < 5; ++i)
        yield return 0;

      GUI.IntroScreen.OnOutboundEndCompleted += FireBootCompleted;
      GUI.ScreenManager.ShowScreenAsRoot(GUI.IntroScreen);
    }

    /// <summary>
    /// Unsubscribes first so this handler runs once per subscription, then raises BootCompleted if
    /// anyone listens.
    /// </summary>
    public static void FireBootCompleted()
    {
      GUI.IntroScreen.OnOutboundEndCompleted -= FireBootCompleted;

      if (BootCompleted != null)
      {
        BootCompleted();
      }
    }
  }
}
