/*
 * Registers the object with ShadowManager as a simple shadow caster only while its enable flag is
 * set and a child MeshRenderer is enabled. Every Update reconciles that desired state with the
 * registration. The manager reads size and fade scale through the interface getters.
 */
using UnityEngine;

public class SimpleShadowCaster : MonoBehaviour, ShadowManager.ISimpleCaster
{
    public float size = 30f;
    public float heightFadeScale = 1f;

    /// <summary>
    /// Requested state set by SetShadow, applied at the next UpdateShadowVisibility.
    /// </summary>
    private bool m_enabled = true;
    private Renderer m_renderer;
    /// <summary>
    /// Current registration state. Comparing it with the desired state means register and
    /// deregister run once per change, not every frame.
    /// </summary>
    private bool m_shadowRegistered;

    public float GetSize()
    { return size; }

    public float GetHeightFadeScale()
    { return heightFadeScale; }

    public void SetShadow(bool _enabled)
    {
        m_enabled = _enabled;
    }

    /// <summary>
    /// Retries the renderer lookup on each call while none has been found. With no renderer, the
    /// shadow counts as hidden.
    /// </summary>
    private void UpdateShadowVisibility()
    {
        if (m_renderer == null)
        {
            m_renderer = GetComponentInChildren<MeshRenderer>();
        }

        bool rendererVisible = (m_renderer != null) ? m_renderer.enabled : false;

        bool wantsToRegister = m_enabled && rendererVisible;
        if (wantsToRegister != m_shadowRegistered)
        {
            if (wantsToRegister)
                ShadowManager.Get.RegisterSimpleShadow(this);
            else
                ShadowManager.Get.DeregisterSimpleShadow(this);
            m_shadowRegistered = wantsToRegister;
        }
    }

    public void Update()
    {
        UpdateShadowVisibility();
    }

    /// <summary>
    /// Clears the flag and reconciles at once, so a destroyed caster is deregistered if it was
    /// registered.
    /// </summary>
    public void OnDestroy()
    {
        SetShadow(false);
        UpdateShadowVisibility();
    }

    /// <summary>
    /// Runs Update and passes any exception to HandleFastCallException instead of letting it
    /// propagate.
    /// </summary>
    public override void UnityFastInvoke_Update ()
    {
        try
        {
            Update ();
        }
        catch (System.Exception __ex)
        {
            MonoBehaviour.HandleFastCallException (__ex);
        }
    }

    /// <summary>
    /// Writes size and then heightFadeScale. Unity_Deserialize must read them back in the same
    /// order.
    /// </summary>
    public override void Unity_Serialize ()
    {
        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(size);
        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(heightFadeScale);
    }

    public override void Unity_Deserialize ()
    {
        size = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
        heightFadeScale = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
    }

    public override void Unity_RemapPPtrs ()
    {
    }
}
