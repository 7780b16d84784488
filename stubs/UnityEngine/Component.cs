// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour (coroutines, Invoke, the WP8 serialization virtuals).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public Component() { m_gameObject = PlayerLoop.s_constructingOwner; }

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject == null ? null : m_gameObject.transform; } }
        public override string name { get { return m_gameObject == null ? base.name : m_gameObject.name; } set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }


        public Renderer renderer { get { return m_gameObject.renderer; } }
        public Camera camera { get { return m_gameObject.camera; } }
        public AudioSource audio { get { return m_gameObject.audio; } }
        public Light light { get { return m_gameObject.light; } }
        public ParticleEmitter particleEmitter { get { return m_gameObject.particleEmitter; } }
        public ParticleSystem particleSystem { get { return m_gameObject.particleSystem; } }
        public Collider collider { get { return m_gameObject.collider; } }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                PlayerLoop.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public MonoBehaviour() { }
        // The WP8 player's serialization weaver gives each script this constructor and the virtuals below.
        public MonoBehaviour(UIntPtr dummy) { }


        public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine, null); }
        public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time); }


        public virtual void Unity_Serialize() { }
        public virtual void Unity_Deserialize() { }
        public virtual void Unity_RemapPPtrs() { }
        public virtual void UnityFastInvoke_Awake() { }
        public virtual void UnityFastInvoke_Start() { }
        public virtual void UnityFastInvoke_Update() { }
        public virtual void UnityFastInvoke_LateUpdate() { }
        static FastCallExceptionHandler s_fastCallExceptionHandler;
        public static void SetupFastCallExceptionHandler(FastCallExceptionHandler handler) { s_fastCallExceptionHandler = handler; }
        public static void HandleFastCallException(Exception ex)
        {
            if (s_fastCallExceptionHandler != null) s_fastCallExceptionHandler(ex);
            else PlayerLoop.Report(ex);
        }
    }

    public delegate void FastCallExceptionHandler(Exception ex);

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal string m_methodName;
        internal object m_waitingOn;
        internal float m_resumeTime;
        internal bool m_done;
        internal int m_lastFrame;
    }
}
