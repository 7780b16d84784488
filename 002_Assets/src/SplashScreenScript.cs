/*
 * Coroutine that, when run, waits half a second and then loads the StartScreen level.
 */
using UnityEngine;
using System.Collections;

public class SplashScreenScript : MonoBehaviour
{
    public void Start()
    {
    }

    private IEnumerator ContinueAfterPause()
    {
        yield return new WaitForSeconds(0.5f);

        LevelLoader.LoadLevel("StartScreen");
    }
}
