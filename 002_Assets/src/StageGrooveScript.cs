using System;
using System.Linq;
using GameCodeShared;
using StageGame;
using UnityEngine;
using Utils;

/// <summary>
/// Groove scripts are used in the 'puzzle role' to prefent objects from being placed ontop of other onces.
/// They define the region that items of a certain size can be placed and a third
/// object can be placed inside that region to hide the groove in certain circumstances.
/// </summary>
public class StageGrooveScript : MonoBehaviour
{
    private static readonly Color s_defaultColor = new Color(0f, 1f, 1f, 1f);
    private static readonly Color s_selectedColor = new Color(1f, 1f, 0f, 1f);
    private static readonly Color s_breadCrumbColor = new Color(0f, 1f, 0f, 1f);

	public StageItem.StageItemSize m_maxItemSize;
	public Vector3	m_startPos;
	public Vector3	m_endPos;
	public float	m_movementMultiplier = 1.0f;
	public bool		m_rotatable;

	private Vector3		m_grooveMidPosition;
	private Vector3		m_adaptedDelta;
	private Quaternion	m_orientation;
	private Vector3		m_grooveDelta;

	public string GrooveName { get{ return gameObject.name; } set{} }
	
	private StageGrooveData m_grooveData;

	private GameObject		m_gObj;

	public bool Rotatable { get{ return m_rotatable; } }

	public Vector3 StartPosition 
	{
		get { return transform.position + (Vector3)(transform.localToWorldMatrix * m_startPos); }
	}

    public Vector3 EndPosition
	{
		get { return transform.position + (Vector3)(transform.localToWorldMatrix * m_endPos); }
	}

	public float GrooveProp
	{
		get { return m_grooveData.GrooveProp; }	
		set { m_grooveData.GrooveProp = value; }
	}
	
	public GameObject GroovePropObject
	{
		get{ return m_gObj; }
		private set{}
	}

	public UnlockableItemID GroovePropItem
	{
		get { return m_grooveData.GroovePropItem; }
		private set { }
	}

	public StageItem.StageItemSize MaxItemSize { get{ return m_maxItemSize; } }

	public void Awake()
	{
		Stage.AddGroove(this);

		m_orientation = gameObject.transform.rotation;
		m_grooveDelta = m_endPos - m_startPos;

		if (renderer != null)
		{
			try
			{
				renderer.materials[(int)MaterialIndices.SlotMaterial].color	= s_defaultColor;
				renderer.materials[(int)MaterialIndices.GlowMaterial].color	= new Color(s_defaultColor.r, s_defaultColor.g, s_defaultColor.b, 0.0f);
			}
			catch (IndexOutOfRangeException e)
			{
				Dbg.LogError("The groove " + this.name + " is missing a material");
				Dbg.LogError(e.ToString());
			}
		}
	}

	public void Initialize( StageDesc _sDesc )
	{
		m_grooveData = _sDesc.GetGroove( gameObject.name );
		SetPropObject( m_grooveData.GroovePropItem );
		SetPropObjectPosition( m_grooveData.GrooveProp );
	}

	public void OnDestroy()
	{
		Stage.RemoveGroove(this);
	}

    /// <summary>
    /// Mark the slot as being selected.
    /// This will alter the rendered colour of the slot.
    /// </summary>
	public void Select()
	{
		if (renderer != null)
		{
			try
			{
				renderer.materials[(int)MaterialIndices.SlotMaterial].color	= s_selectedColor;
				renderer.materials[(int)MaterialIndices.GlowMaterial].color	= new Color(s_selectedColor.r, s_selectedColor.g, s_selectedColor.b, 1.0f);
			}
			catch (IndexOutOfRangeException e)
			{
				Dbg.LogError("The groove " + this.name + " is missing a material");
				Dbg.LogError(e.ToString());
			}
		}
	}

	public void BreadCrumb()
	{
		if (renderer != null)
		{
			try
			{
				renderer.materials[(int)MaterialIndices.SlotMaterial].color	= s_breadCrumbColor;
				renderer.materials[(int)MaterialIndices.GlowMaterial].color	= new Color(s_breadCrumbColor.r, s_breadCrumbColor.g, s_breadCrumbColor.b, 1.0f);
			}
			catch (IndexOutOfRangeException e)
			{
				Dbg.LogError("The groove " + this.name + " is missing a material");
				Dbg.LogError(e.ToString());
			}
		}
	}

    /// <summary>
    /// Resets the groove back to its original rendered colour.
    /// </summary>
	public void Deselect()
	{
		if (renderer != null)
		{
			try
			{
				renderer.materials[(int)MaterialIndices.SlotMaterial].color = s_defaultColor;
				renderer.materials[(int)MaterialIndices.GlowMaterial].color = new Color(s_defaultColor.r, s_defaultColor.g, s_defaultColor.b, 0.0f);
			}
			catch (IndexOutOfRangeException e)
			{
				Dbg.LogError("The groove " + this.name + " is missing a material");
				Dbg.LogError(e.ToString());
			}
		}
	}

    /// <summary>
    /// Gets a multiplier that shows the length of this groove.
    /// </summary>
    /// <param name="_maxLength">The max length of the stage area.</param>
    /// <returns>A multiplier for the length of the slot.</returns>
    public float GetModifier(float _maxLength)
	{
		if (m_rotatable)
			return 1.0f;

		float innerMagnitude = m_adaptedDelta.magnitude;
		if (innerMagnitude == 0.0f)
			return 0.0f;

		return _maxLength / innerMagnitude;		
	}

    private Vector3 GetPropPos()
	{
        Vector3 innerOffset = m_adaptedDelta * (m_grooveData.GrooveProp - 0.5f);
		
		return m_grooveMidPosition + innerOffset;
	}

    /// <summary>
    /// Moves the attached prop along the groove.
    /// </summary>
    /// <param name="_pos">A value between 0 and 1 correspoding to a location on the groove.</param>
	public void SetPropObjectPosition(float _pos)
	{
        GrooveProp = Mathf.Clamp(_pos, 0.0f, 1.0f);

		if (m_gObj != null)
		{
            if (m_rotatable)
            {
                gameObject.transform.rotation = m_orientation;
                gameObject.transform.RotateAround(Vector3.up, 0.017453292f * (40 * (0.5f - GrooveProp)));
                m_gObj.transform.rotation = gameObject.transform.rotation;
            }
            else
            {
                m_gObj.transform.position = GetPropPos();
            }
		}
	}

	public float GetCurrentLength()
	{
		return m_adaptedDelta.magnitude;
	}

    /// <summary>
    /// Associates an object with this groove.
    /// </summary>
    /// <param name="_id">The id of the object to associate</param>
	public void SetPropObject(UnlockableItemID _id)
	{
		if (m_gObj != null)
			GameObject.Destroy(m_gObj);

		m_gObj = null;

		if (m_grooveData.GroovePropItem == UnlockableItemID.Unlockable_None)
		{
			m_grooveData.GrooveProp = 0.5f; // center the prop as it had no shape
		}

		m_grooveData.GroovePropItem = _id;

		// we want to set the new item now:
		if (m_grooveData.GroovePropItem != UnlockableItemID.Unlockable_None)
		{
			m_gObj = Stage.CreateStageItem(_id);
            m_gObj.transform.rotation = gameObject.transform.rotation;
			StagePropScript prop = m_gObj.GetComponent<StagePropScript>();
			
			Vector3 leftBounds = Vector3.zero;
			Vector3 rightBounds = Vector3.zero;
			if (prop != null)
			{
				leftBounds = prop.LeftBounds;
				rightBounds = prop.RightBounds;
			}

			m_grooveDelta = EndPosition - StartPosition;
			if (leftBounds.magnitude + rightBounds.magnitude < m_grooveDelta.magnitude)
			{
				m_adaptedDelta = m_grooveDelta - (leftBounds + rightBounds);
				
				m_grooveMidPosition = StartPosition + leftBounds + (m_adaptedDelta * 0.5f);
			}
			else
			{
				m_grooveMidPosition = StartPosition + (m_grooveDelta * 0.5f);
				m_adaptedDelta = Vector3.zero;
			}
			
			m_gObj.transform.position = GetPropPos();
		}
	}

	private enum MaterialIndices
	{
		SlotMaterial = 0,
		GlowMaterial,
		MaxSlotMaterials
	}

}
