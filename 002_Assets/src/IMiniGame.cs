/*
 * Base class for mini-game behaviours, holding a per-instance update flag. The static Pause and
 * Unpause methods flip that flag on one mini-game found in the scene. After a 30-frame delay, they
 * also switch the animation of the object tagged TheCat.
 */
using System.Collections;
using UnityEngine;
public abstract class IMiniGame : MonoBehaviour
{
    protected IMiniGame(){}
    protected IMiniGame(System.UIntPtr dummy) : base(dummy){}
   bool updateEnabled = true;

    public void SetUpdateEnabled(bool updateEnabled)
    {
        this.updateEnabled = updateEnabled;
    }

    public bool GetUpdateEnabled()
    {
        return updateEnabled; 
    }

    public static void Pause() {
        CoroutineWrapper.StartWrappedCoroutine(new CoroutineWrapper.Routine(() => SetCubEnabledDelayed(false)));
        IMiniGame miniGame = null;
        miniGame = (IMiniGame)FindObjectOfType(typeof(IMiniGame));
        if (miniGame != null)
            miniGame.SetUpdateEnabled(false);
    }

    static IEnumerator SetCubEnabledDelayed(bool enabled) {
        // Each yield resumes on the next frame. Pause and Unpause both wait the same 30 frames, so
        // the state from the later call is applied last.
        for (int i = 0; i < 30; i++) {
            yield return 0;
        }

        GameObject cub = null;
        cub = GameObject.FindGameObjectWithTag("TheCat");

        if (cub != null) {
            cub.animation.enabled = enabled;
        }
    }

    public static void Unpause() {
        CoroutineWrapper.StartWrappedCoroutine(new CoroutineWrapper.Routine(() => SetCubEnabledDelayed(true)));

        IMiniGame miniGame = null;

        miniGame = (IMiniGame)FindObjectOfType(typeof(IMiniGame));

        if (miniGame != null)
            miniGame.SetUpdateEnabled(true);

    }

    public virtual void HandleScreenResize(FrontEnd.FrontEndScreen _screen){}
}
