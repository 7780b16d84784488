using UnityEngine;

// On the cat: where it stands in the scene, moving it off and back on screen, and where its bones are.
public class CubUtils : MonoBehaviour
{
	public enum Bone
	{
		Head,
		CameraBone,
	}

	static readonly Vector3 c_offscreenOffset = new Vector3(0f, -10000f, 0f);

	private Vector3? m_originalCubPos;
	private QueuedAnimation m_offscreenUntilAfter;
	private bool m_startOffscreen;
	private Transform[] m_bones = new Transform[2];

	// Where the scene placed the cat.
	public Vector3 originalCubPos
	{
		get
		{
			if (!m_originalCubPos.HasValue) m_originalCubPos = transform.position;
			return m_originalCubPos.Value;
		}
	}

	public Vector3 cubPos
	{
		get { return transform.position; }
	}

	public void Awake()
	{
		m_originalCubPos = transform.position;
	}

	public void MoveCubOffScreen()
	{
		transform.position = originalCubPos + c_offscreenOffset;
	}

	public void MoveCubOnScreen()
	{
		transform.position = originalCubPos;
	}

	// The next animation starts from off screen: the cat stays off screen until that animation plays.
	public void StartCubOffscreen()
	{
		AnimationQueue queue = GetComponent<AnimationQueue>();
		m_offscreenUntilAfter = queue == null ? null : queue.Current;
		m_startOffscreen = true;
		MoveCubOffScreen();
	}

	public void Update()
	{
		AnimationQueue queue = GetComponent<AnimationQueue>();
		if (m_startOffscreen && queue != null && queue.Current != m_offscreenUntilAfter && queue.Current.state == QueuedAnimState.Playing)
		{
			m_startOffscreen = false;
			if (transform.position == originalCubPos + c_offscreenOffset) MoveCubOnScreen();
		}
	}

	// The bone's world position, or null when the model has no such bone.
	public Vector3? GetBonePos(Bone _bone)
	{
		Transform bone = FindBone(_bone);
		return bone == null ? (Vector3?)null : bone.position;
	}

	public Quaternion? GetBoneRot(Bone _bone)
	{
		Transform bone = FindBone(_bone);
		return bone == null ? (Quaternion?)null : bone.rotation;
	}

	private Transform FindBone(Bone _bone)
	{
		Transform bone = m_bones[(int)_bone];
		if (bone == null) bone = m_bones[(int)_bone] = FindChild(transform, _bone.ToString());
		return bone;
	}

	private static Transform FindChild(Transform _t, string _name)
	{
		foreach (Transform child in _t)
		{
			Transform found = child.name.EndsWith(_name) ? child : FindChild(child, _name);
			if (found != null) return found;
		}
		return null;
	}
}
