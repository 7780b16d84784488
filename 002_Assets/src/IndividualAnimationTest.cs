/*
 * Test behaviour that plays the animation names listed in m_anims on the cub's AnimationQueue.
 * Awake finds the cub through CatReplacer for the current breed, falling back to a scene object
 * named Cub. Each Update first re-queues tracked animations whose weight has faded out. It then
 * restarts playback whenever m_anims differs from the last applied copy, playing the first name at
 * once and queueing the rest.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCodeShared;

public class IndividualAnimationTest : MonoBehaviour 
{
    /// <summary>
    /// Cross-fade length passed to every queued animation; the first one in a new sequence starts
    /// with no fade.
    /// </summary>
    public float m_fadeLength = new float();
    public List<string> m_anims = new List<string>();

	// Use this for initialization
    public void Awake()
    {
        GameCodeShared.GameController.EnsureGameState();
        GameObject cub = null;
        CatReplacer catReplacer = CatReplacer.Get();
        if(null != catReplacer)
        {
            cub = catReplacer.GetCat(GameState.Cat.Breed);
        }

        if(cub == null)
        {
            cub = GameObject.Find("Cub");
        }

        if(cub != null)
        {
            m_cubAnimQueue = cub.GetComponent<AnimationQueue>();
        }
    }

    /// <summary>
    /// Set only in Awake, from the cub found there.
    /// </summary>
    private AnimationQueue                  m_cubAnimQueue = null;
    /// <summary>
    /// Copy of m_anims as last applied; comparing against it detects edits to the list.
    /// </summary>
    private List<string>                    m_currentAnims = new List<string>();
    /// <summary>
    /// Handles returned while building the sequence; Update re-queues those that have faded out.
    /// </summary>
    private List<QueuedAnimation>           m_animStates = new List<QueuedAnimation>();
	
	// Update is called once per frame
	public void Update () 
    {
        for(int i = 0; i < m_animStates.Count; ++i)
        {
            QueuedAnimation animState = m_animStates[i];
            // A live handle whose weight dropped below 0.001 has faded out, so entry i is replaced
            // by a fresh queue of m_currentAnims[i]. Expired and null entries are left alone.
            if(       (animState != null) 
                   && (animState.state != QueuedAnimation.State.kExpired) 
                   && (animState.weight < 0.001f) )
            {
                m_animStates[i] = m_cubAnimQueue.QueueAnim(m_currentAnims[i], m_fadeLength, false);
            }
        }

        // A difference is either a count change or any differing element; for example, [A, B]
        // against [A, C] differs at index 1.
        bool bAnimTest = (m_anims.Count != m_currentAnims.Count);
        if (!bAnimTest)
        {
            for(int i = 0; i < m_anims.Count; ++i)
            {
                if(m_anims[i] != m_currentAnims[i])
                {
                    bAnimTest = true;
                    break;
                }
            }
        }

        if(bAnimTest)
        {
            // An emptied m_anims leaves current playback as it is.
            if(m_anims.Count > 0)
            {
                m_currentAnims = new List<string>(m_anims);
                m_animStates.Clear();
                // clear pending anims
                m_cubAnimQueue.ClearPendingAnims();

                int numSuccessfulAnims = 0;
                string firstAnimName = null;
                for(int i = 0; i < m_currentAnims.Count; ++i)
                {
                    // Null or empty names are skipped and do not count toward numSuccessfulAnims.
                    if(m_currentAnims[i] == null || m_currentAnims[i] == string.Empty)
                    {
                        continue;
                    }

                    QueuedAnimation queuedAnim;
                    if(numSuccessfulAnims == 0)
                    {
                        queuedAnim = m_cubAnimQueue.PlayAnimNow(m_currentAnims[i], 0.0f, false);
                        firstAnimName = m_currentAnims[i];    
                    }
                    else
                    {
                        queuedAnim = m_cubAnimQueue.QueueAnim(m_currentAnims[i], m_fadeLength, false);    
                    }
                    
                    if(queuedAnim != null)
                    {
                        m_animStates.Add(queuedAnim);
                        ++numSuccessfulAnims;
                    }
                }

                // loop the first one
                if(numSuccessfulAnims == 1)
                {
                    // With a single playable name there is nothing to chain, so it is queued again
                    // with looping on. m_animStates is cleared so the fade-out check above does
                    // not re-queue it.
                    m_cubAnimQueue.QueueAnim(firstAnimName, m_fadeLength, true);
                    m_animStates.Clear();
                }
            }
        }
	}
}
