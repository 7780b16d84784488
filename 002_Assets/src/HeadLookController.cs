/*
 * Turns a character's head and eye bones toward a world-space target point, using cone limits, a
 * downward pitch offset on the head and an optional random head roll. Awake finds the bones, loads
 * tuning values from an XML file into m_data, and records default and reference orientations.
 * After that, each call to Advance computes a target rotation per bone through ApplyHead or
 * ApplyEye, both built on CalculateTargetOri. Advance blends that rotation in by a weight that
 * Target and FadeOut steer toward 1 or 0. It smooths from the pose it applied on the previous
 * call, which it saves at the end.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
	

public class HeadLookController : UnityEngine.MonoBehaviour, UnityEngine.IUnitySerializable {

	/// <summary>
	/// Tuning values read from the XML file in InitDefaultHeadlookParams; Advance and the Apply
	/// methods read from it, so Awake must have run first.
	/// </summary>
	private HeadLookControllerData m_data;
	
	public Transform m_head;
	public Transform m_leftEye;
	public Transform m_rightEye;
	
	// default orientations
	private Quaternion m_defHeadOriBS, m_defLEyeOriBS, m_defREyeOriBS;
	
	// identity of look direction and up vector
	private Vector3 m_headRefForw, m_headRefUp, m_eyeRefLook;
	
	// last frame orientations animated
	private Quaternion m_lastHeadOriBS, m_lastLEyeOriBS, m_lastREyeOriBS;
	
	private Vector3 m_target;
	
	// procedural head roll
	private float m_currentBlendWeight, m_targetBlendWeight;
	private bool m_proceduralHeadRollEnabled;
	private float m_headRoll, m_headRollTimer, m_headRollTargetAngle, m_headRollVelocity;
	
	public HeadLookController() : base( )
	{
		m_target = Vector3.zero;
		m_targetBlendWeight = 0.0f;
		m_currentBlendWeight = 0.0f;
		// A negative timer makes UpdateHeadRoll pick a roll target on its first enabled step.
		m_headRollTimer = -1.0f;
		m_headRollTargetAngle = 0.0f;
	}
	
	public UnityEngine.Vector3 Target
	{
		get
		{
			return m_target;
		}
		// Setting a target also raises the blend goal to 1, so assigning a point after FadeOut
		// fades the look back in.
		set
		{
			m_target = value;
			m_targetBlendWeight = 1.0f;
		}
	}
	
	public void EnableProceduralHeadRoll()
	{
		m_proceduralHeadRollEnabled = true;
	}
	
	public void DisableProceduralHeadRoll()
	{
		m_proceduralHeadRollEnabled = false;
	}
	
	public void FadeOut()
	{
		// Only the blend goal drops; Advance eases the current weight down, so the bones drift
		// back to the animation rather than snap.
		m_targetBlendWeight = 0.0f;
	}
	
	public void Awake()
	{
		InitDefaultHeadlookParams();
		
		// save identity orientations
		m_defHeadOriBS = m_head.localRotation;
		m_defLEyeOriBS = m_leftEye.localRotation;
		m_defREyeOriBS = m_rightEye.localRotation;
		
		// save initial orientations
		SaveLastOrientations();
		
		m_headRoll = 0.0f;
		// The head's forward axis is its local up turned by the rest rotation, and its up axis is
		// its local negative right; the eyes look along negative right.
		m_headRefForw = m_head.localRotation * Vector3.up;
		m_headRefUp = m_head.localRotation * -Vector3.right;
		m_eyeRefLook = -Vector3.right;
		m_proceduralHeadRollEnabled = false;
	}
	
	public void InitDefaultHeadlookParams()
	{
		string headPath = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Spine3/Bip01 Neck/Bip01 Neck1/Bip01 Head";
		string leftEyePath = headPath + "/Bip01 L Eyeball";
		string rightEyePath = headPath + "/Bip01 R Eyeball";

		if (m_head == null) {
			// Bones are looked up by path only when m_head is unset, so a serialized head keeps
			// whatever eye references were serialized with it.
			m_head = gameObject.transform.FindChild(headPath);
			m_leftEye = gameObject.transform.Find(leftEyePath);
			m_rightEye = gameObject.transform.FindChild(rightEyePath);
		}

		// A missing bone is only logged here, not thrown.
		if (m_head == null) {
			Debug.LogError("Head transform not found");
		}
		if (m_leftEye == null) {
			Debug.LogError("Left eye transform not found");
		}
		if (m_rightEye == null) {
			Debug.LogError("Right eye transform not found");
		}
		
		string xmlPath = "HeadLookController/HeadLookController.xml";
		
		try {
			// XmlSerializer fills HeadLookControllerData from the opened stream; malformed XML
			// surfaces as InvalidOperationException, which is rethrown as a general Exception with
			// a fixed message.
			using (Stream getParams = TitleContainer.OpenStream(xmlPath)) {
				XmlSerializer x = new XmlSerializer(typeof(HeadLookControllerData));
				m_data = (HeadLookControllerData) x.Deserialize(getParams);
			}
		}
		catch( InvalidOperationException )
		{
			throw new Exception( "Failed to read the head look controller data." );
		}
	}

	public void SaveLastOrientations()
	{
		// Local rotations are stored so Advance can rebuild the last applied world pose from the
		// parent's current rotation.
		m_lastHeadOriBS = m_head.localRotation;
		m_lastLEyeOriBS = m_leftEye.localRotation;
		m_lastREyeOriBS = m_rightEye.localRotation;
	}
	
	public void Advance( float deltaTime)
	{
		// apply the changes
		Quaternion headOriTarget = ApplyHead( m_target, m_head, m_lastHeadOriBS, m_defHeadOriBS, deltaTime );
		
		// Mathf.Lerp clamps its factor to 0..1; with BlendInOutRate 2 and deltaTime 0.05 each step
		// closes 10% of the gap, so the weight runs 0, 0.1, 0.19 and so on.
		m_currentBlendWeight = Mathf.Lerp(m_currentBlendWeight, m_targetBlendWeight, m_data.BlendInOutRate * deltaTime);
		
		// The inner Slerp mixes the current rotation with the target by the blend weight. The
		// outer Slerp moves from the pose applied on the last call toward that mix at
		// HeadRotationRate times deltaTime, which smooths motion across calls.
		m_head.rotation = Quaternion.Slerp( m_head.parent.rotation * m_lastHeadOriBS, Quaternion.Slerp(m_head.rotation, headOriTarget, m_currentBlendWeight), m_data.HeadRotationRate * deltaTime );
		
		// Eye targets are computed after the head is set; when the eyes are children of the head,
		// as with the default bone paths, they aim from the head's new pose.
		Quaternion leftEyeOriTarget = ApplyEye( m_target, m_leftEye, m_lastLEyeOriBS, m_defLEyeOriBS, deltaTime );
		Quaternion rightEyeOriTarget = ApplyEye( m_target, m_rightEye, m_lastREyeOriBS, m_defREyeOriBS, deltaTime );
		

		m_leftEye.rotation = Quaternion.Slerp( m_leftEye.parent.rotation * m_lastLEyeOriBS, Quaternion.Slerp(m_leftEye.rotation, leftEyeOriTarget, m_currentBlendWeight), m_data.EyeRotationRate * deltaTime );
		m_rightEye.rotation = Quaternion.Slerp( m_rightEye.parent.rotation * m_lastREyeOriBS, Quaternion.Slerp(m_rightEye.rotation, rightEyeOriTarget, m_currentBlendWeight), m_data.EyeRotationRate * deltaTime );
		
		// keep track of last frame's values
		SaveLastOrientations();
	}
	
	static private Quaternion QFromAxisAngle( Vector3 axis, float angle )
	{
		// Converts radians to degrees for AngleAxis: an angle of PI/2 gives 90.
		return Quaternion.AngleAxis(360.0f / (Mathf.PI*2.0f) * angle, axis);
	}

	/// <summary>
	/// Works in a frame whose Z is the bone's reference direction and whose Y is its reference up.
	/// RotateTowards keeps the target within angleLimit degrees of the default, so a target 50
	/// degrees off with a 30-degree limit ends 30 degrees off. The trailing FromToRotation terms
	/// map the bone's own axes onto Z and Y so the result can be assigned to the bone.
	/// </summary>
	static private Quaternion CalculateTargetOri( Vector3 targetDir, Vector3 referenceDir, Vector3 referenceUp, Quaternion animOri, Quaternion defOri, float angleLimit )
	{
		// find rotation to bring reference direction to Z-axis
		Quaternion qFromRef = Quaternion.FromToRotation( referenceDir, Vector3.forward );
		
		// find rotation to bring reference up to Y-axis
		Quaternion qFromRefUp = Quaternion.FromToRotation( referenceUp, Vector3.up );
		
		// world orientation from default bone pose
		Quaternion defWorldOri = Quaternion.LookRotation( defOri * referenceDir, defOri * referenceUp );
		
		// world orientation calculated from a target direction
		Quaternion targetWorldOri = Quaternion.LookRotation( targetDir, animOri * referenceUp );
		
		// get the orientation (constrained to the default by cone limits)
		Quaternion finalWorldOri = Quaternion.RotateTowards( defWorldOri, targetWorldOri, angleLimit );
		
		// final transform
		return finalWorldOri * qFromRefUp * qFromRef;
	}
	
	//! Update procedural head roll
	private Quaternion UpdateHeadRoll(Quaternion current, Quaternion defaultOrientation, bool pointingInRightDirection, float rollPercent, float deltaTime)
	{
		//get the orientation-induced look direction of the head
		Vector3 dir;
		// dir is the head's forward axis under the target orientation, and the roll turns around
		// it.
		dir = current * m_headRefForw;
		//clamp the change in roll to +-180
		m_headRoll = Mathf.Repeat(m_headRoll, 360.0f);
		// Wraps the stored roll into -180..180 so SmoothDampAngle takes the short way; 270 becomes
		// -90.
		if(m_headRoll > 180.0f)
		{
			m_headRoll -= 360.0f;
		}
		
		//no procedural roll for cubs with floppy ear bones
		bool earBonesExist = GetComponent<AnimationQueue>() != null && GetComponent<AnimationQueue>().CubHasFloppyEarBones();
		
		// Roll eases back to 0 when it is disabled, while the head is still turning, or for cubs
		// with floppy ear bones. The timer is held at 1, so a new roll target is picked one second
		// after these conditions clear.
		if(!m_proceduralHeadRollEnabled || !pointingInRightDirection || earBonesExist)
		{
			m_headRollTargetAngle = 0.0f;
			m_headRollTimer = 1.0f;
			m_headRoll = Mathf.SmoothDampAngle(m_headRoll, m_headRollTargetAngle * rollPercent, ref m_headRollVelocity, 0.2f);
		}
		else
		{
			if(m_headRollTimer < 0.0f)
			{
				m_headRollTimer = 1.5f;
				m_headRollTargetAngle = -15.0f;
				// Random.Range with int bounds excludes 3, giving three equal cases, and case 1
				// keeps -15. With ProceduralHeadRollAngle 20 the targets are -35, -15 or 5
				// degrees, each held for 1.5 seconds.
				switch(UnityEngine.Random.Range(0, 3))
				{
					case 0:
					m_headRollTargetAngle = -m_data.ProceduralHeadRollAngle - 15.0f;
					break;
					
					case 2:
					m_headRollTargetAngle = m_data.ProceduralHeadRollAngle - 15.0f;
					break;
				}
			}
			m_headRollTimer -= deltaTime;
			// The roll target is scaled by rollPercent, so it shrinks as the head turns from its
			// rest direction and is 0 at 90 degrees or more.
			m_headRoll = Mathf.SmoothDampAngle(m_headRoll, m_headRollTargetAngle * rollPercent, ref m_headRollVelocity, 0.2f);
		}
		
		Quaternion headRollQuat = Quaternion.AngleAxis(m_headRoll, dir);

		// The up vector comes from the rest pose turned by the roll, so roll is measured from the
		// rest pose, not from the animated one.
		Vector3 v = headRollQuat * defaultOrientation * m_headRefUp;
		
		//make the transform
		Quaternion qFromRef = Quaternion.FromToRotation( m_headRefForw, Vector3.forward ); //computed during apply
		Quaternion qFromRefUp = Quaternion.FromToRotation( m_headRefUp, Vector3.up ); //computed during apply
		// Uses the same axis mapping as CalculateTargetOri, rebuilt from the reference axes.
		return Quaternion.LookRotation( dir, v ) * qFromRefUp * qFromRef;
	}
	
	//compute the target orientation for the head bone
	private Quaternion ApplyHead( Vector3 targetWS, Transform bone, Quaternion lastOriBS, Quaternion defOriBS, float deltaTime )
	{
		// direction to target
		Vector3 targetDir = Vector3.Normalize(targetWS - bone.position);
		
		
		// constrain the vertical angle of the target
		float arcsinY = Mathf.Asin(targetDir.y);
		float cosArcsinY = Mathf.Cos(arcsinY);
		
		// asin of y is the pitch in radians; the offset is skipped for a nearly vertical
		// direction, where the cosine ratio below would divide by almost zero.
		if (cosArcsinY > 0.001f)
		{
			float upAngleDelta = -0.2617994f; //-15deg in rad
			
			// Pitch is lowered by the offset and floored at straight down.
			arcsinY = Mathf.Max(-1.5707964f, arcsinY + upAngleDelta); //-PI/2
			
			float cosArcsinY_modified = Mathf.Cos(arcsinY);
			
			// Scaling x and z by the ratio of cosines keeps the horizontal heading at the new
			// pitch; a level target (y 0) ends with y about -0.259 and its horizontal part scaled
			// by about 0.966.
			float downToUpDirMultiplier = cosArcsinY_modified / cosArcsinY;
			
			Vector3 dirColumn = new Vector3( targetDir.x * downToUpDirMultiplier, Mathf.Sin(arcsinY), targetDir.z * downToUpDirMultiplier );
			
			//use the modified vect
			targetDir = dirColumn.normalized;
		}
		
		// orientation of the bone's parent
		Quaternion boneParentOri = bone.parent.rotation * defOriBS;
		Quaternion lastBoneParentOri = bone.parent.rotation * lastOriBS;
		
		LineDirWS( bone.position, lastBoneParentOri * m_headRefForw, Color.red );
		LineDirWS( bone.position, lastBoneParentOri * m_headRefUp, Color.green );
		LineDirWS( bone.position, Vector3.Cross( lastBoneParentOri * m_headRefForw, lastBoneParentOri * m_headRefUp ), Color.blue );
		LineDirWS( bone.position, targetDir, Color.yellow );
		
		Quaternion finalTargetOri = bone.rotation;
		
		finalTargetOri = CalculateTargetOri( targetDir, m_headRefForw, m_headRefUp, bone.rotation, boneParentOri, m_data.HeadConeAngle);
		
		// Roll is allowed only when the new forward lies within about 18 degrees (dot above 0.95)
		// of the last applied forward; its strength is the clamped dot between rest and target
		// forward.
		Quaternion finalTargetOri1 = UpdateHeadRoll(finalTargetOri, boneParentOri, 
													(Vector3.Dot(finalTargetOri * m_headRefForw, lastBoneParentOri * m_headRefForw) > 0.95f),
													Mathf.Clamp01(Vector3.Dot(boneParentOri * m_headRefForw, finalTargetOri * m_headRefForw)), deltaTime);
		
		return finalTargetOri1;
	}
	
	//compute the target orientation for an eye bone
	private Quaternion ApplyEye( Vector3 targetWS, Transform bone, Quaternion lastOriBS, Quaternion defOriBS, float deltaTime )
	{
		//compute the normalized direction to target
		Vector3 targetDir = Vector3.Normalize(targetWS - bone.position);
		
		// orientation of the bone's parent
		Quaternion boneParentOri = bone.parent.rotation * defOriBS;
		
		Quaternion finalTargetOri = bone.rotation;
		
		// Eyes use negative right as look direction, world up and EyeConeAngle, with no pitch
		// offset or roll.
		finalTargetOri = CalculateTargetOri( targetDir, m_eyeRefLook, Vector3.up, bone.rotation, boneParentOri, m_data.EyeConeAngle );
		return finalTargetOri;
	}

	private void LineWS( Vector3 p0, Vector3 p1, Color colour )
	{
	}
	
	private void LineDirWS( Vector3 p0, Vector3 dir, Color colour )
	{
		LineWS( p0, p0 + dir * 100.0f, colour );
	}
	
	public HeadLookController(System.UIntPtr dummy) : base(dummy) {}
	
	/// <summary>
	/// Runs Awake and passes any exception it throws to HandleFastCallException.
	/// </summary>
	public override void UnityFastInvoke_Awake()
	{
		try
		{
			Awake();
		}
		catch( Exception ex )
		{
			HandleFastCallException(ex);
		}
	}
	
	/// <summary>
	/// Only the three bone references are serialized; m_data and all orientation state are rebuilt
	/// in Awake.
	/// </summary>
	public override void Unity_Serialize()
	{
		UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(m_head);
		UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(m_leftEye);
		UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(m_rightEye);
	}
	
	public override void Unity_Deserialize()
	{
		m_head = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as Transform;
		m_leftEye = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as Transform;
		m_rightEye = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as Transform;
	}
	
	public override void Unity_RemapPPtrs()
	{
		// ReferenceEquals tests the raw reference, bypassing UnityEngine.Object's overloaded ==,
		// so a reference to a destroyed object is still passed to the remapper.
		if (!ReferenceEquals(m_head, null))
		{
			m_head = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(m_head) as Transform;
		}
		if (!ReferenceEquals(m_leftEye, null))
		{
			m_leftEye = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(m_leftEye) as Transform;
		}
		if (!ReferenceEquals(m_rightEye, null))
		{
			m_rightEye = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(m_rightEye) as Transform;
		}
	}
}
