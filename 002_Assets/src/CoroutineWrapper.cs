/*
 * Runs a routine on a new GameObject that is kept across scene loads, so the routine does not
 * depend on the caller's lifetime, then destroys that object when the routine ends.
 */
using UnityEngine;
using System.Collections;

public class CoroutineWrapper : MonoBehaviour {

    public delegate IEnumerator Routine();

    public static void StartWrappedCoroutine(Routine routine) {
        
        GameObject container = new GameObject("____WRAPPED_COROUTINE___");
        GameObject.DontDestroyOnLoad(container);

        CoroutineWrapper instance = container.AddComponent<CoroutineWrapper>();
        instance.RunWrappedRoutine(routine);
    }

    private void RunWrappedRoutine(Routine routine) {
        StartCoroutine(InternalRunWrappedRoutine(routine));
    }

    private IEnumerator InternalRunWrappedRoutine(Routine routine) {

        // Waits for the whole nested routine to finish before destroying.
        yield return StartCoroutine(routine());

        GameObject.Destroy(gameObject);
    }

}
