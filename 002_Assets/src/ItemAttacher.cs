/*
 * Keeps a carried item and an optional particle system fixed to a cub's head bone each frame.
 * AttachItem maps the item ID and the current breed to a column and row, then copies that cell's
 * offsets from two static tables. LateUpdate places the item at the head position plus the
 * head-rotated offset, and the particle system at a fixed offset. The tables are built once by
 * InitOffsetConstants on the first Awake and shared by every instance. Live instances register in
 * a static list so LateUpdateAll can drive them all.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCodeShared;

public class ItemAttacher : MonoBehaviour
{
	public void Awake()
	{
		InitOffsetConstants();
	}

	/// <summary>
	/// Item currently carried; null means nothing is moved.
	/// </summary>
	private GameObject m_attachedItem					= null;

	public GameObject AttachedItem
	{
		get { return m_attachedItem; }
		private set
		{
			m_attachedItem = value;
		}
	}

	/// <summary>
	/// Column index into the offset tables; MAX gives the column count of 4.
	/// </summary>
	private enum ItemType
	{
		FeedingBowl,
		SmallBall,
		FlyingDisc_Standard,
		SkippingRopeBundle,
		MAX
	}

	/// <summary>
	/// The first matching predicate wins. Food and water bowls share FeedingBowl offsets, and any
	/// other item throws before AttachItem changes state.
	/// </summary>
	private ItemType GetItemType(GameCodeShared.UnlockableItemID _id)
	{
		if (_id.IsSmallBall())			 return ItemType.SmallBall;
		if (_id.IsSkippingRope())		 return ItemType.SkippingRopeBundle;
		if (_id.IsFlyingDisc())			 return ItemType.FlyingDisc_Standard;
		if (_id.IsFoodBowl() || _id.IsWaterBowl()) return ItemType.FeedingBowl;

		throw new Exception("Uncarriable item");
	}

	/// <summary>
	/// Row index into the offset tables; MAX gives the row count of 10.
	/// </summary>
	private enum CubType
	{
		Cat,
		Dog,

		Bear_Standard,
		Bear_BAB_Colourful,
		Bear_BAB_Peace,
		Bear_BAB_Endless_Polar,
		Bear_BAB_Koala,
		Bear_Schwarz_Teddy,
		Bear_Koala,
		Bear_Polar_RedPanda,

		MAX
	}

	/// <summary>
	/// Cats and dogs each collapse to one row whatever their breed; bears go through the switch,
	/// and any other breed throws.
	/// </summary>
	private CubType GetCubType(GameCodeShared.CatID _breed)
	{
		// Map by cat/dog/bear, not by actual breed.
		if (_breed.IsCat())		return CubType.Cat;
		if (_breed.IsDog())		return CubType.Dog;

		switch (_breed)
		{
		case GameCodeShared.CatID.AndeanBear:
		case GameCodeShared.CatID.BlackBear:
		case GameCodeShared.CatID.CinnamonBear:
		case GameCodeShared.CatID.GlacierBear:
		case GameCodeShared.CatID.GobiBear:
		case GameCodeShared.CatID.GrizzlyBear:
		case GameCodeShared.CatID.HoneyBear:
		case GameCodeShared.CatID.KermodeBear:
		case GameCodeShared.CatID.KodiakBear:
		case GameCodeShared.CatID.MoonBear:
		case GameCodeShared.CatID.PandaBear:
		case GameCodeShared.CatID.SlothBear:
		case GameCodeShared.CatID.SpectacledBear:
		case GameCodeShared.CatID.SunBear:
			return CubType.Bear_Standard;

		case GameCodeShared.CatID.TeddyBear:
			return CubType.Bear_Schwarz_Teddy;

		case GameCodeShared.CatID.KoalaBear:
			return CubType.Bear_Koala;

		case GameCodeShared.CatID.PolarBear:
		case GameCodeShared.CatID.RedPandaBear:
			return CubType.Bear_Polar_RedPanda;
		}

		throw new Exception("Cat?!");
	}

	/// <summary>
	/// Every instance whose Start has run, until it is destroyed.
	/// </summary>
	private static List<ItemAttacher> s_attachers = new List<ItemAttacher>(1);

	/// <summary>
	/// Taken from the same object in Start; while null, LateUpdate moves nothing.
	/// </summary>
	private CubUtils m_utils							= null;

	/// <summary>
	/// Shared tables indexed [cubType, itemType]; null until InitOffsetConstants runs.
	/// </summary>
	private static Vector3[,] c_positionOffsets			= null;
	private static Quaternion[,] c_rotationOffsets		= null;

	/// <summary>
	/// Chosen at attach time; the position is rotated by the head rotation, so it acts in the head
	/// bone's local axes.
	/// </summary>
	private Vector3 m_positionOffset					= Vector3.zero;
	private Quaternion m_rotationOffset					= Quaternion.identity;

	/// <summary>
	/// The breed is read only here, so a later breed change keeps the old offsets until the item is
	/// attached again. Mapping exceptions propagate, so when the method returns at all it returns
	/// true.
	/// </summary>
	public bool AttachItem(GameObject _item, GameCodeShared.UnlockableItemID _itemID)
	{
		ItemType type = GetItemType(_itemID);

		CubType cubType = GetCubType(GameCodeShared.GameState.Cat.Breed);

		AttachedItem = _item;

		m_positionOffset = c_positionOffsets[(int)cubType, (int)type];
		m_rotationOffset = c_rotationOffsets[(int)cubType, (int)type];

		return true;
	}

	/// <summary>
	/// Returns the previous item and clears the reference, so LateUpdate stops moving it; the
	/// object stays where it was last placed.
	/// </summary>
	public GameObject DetachItem()
	{
		GameObject itemCopy = AttachedItem;
		AttachedItem = null;
		return itemCopy;
	}

	private GameObject		m_attachedPFX = null;
	/// <summary>
	/// Shared particle offset, set to (0, 8, 0) in InitOffsetConstants.
	/// </summary>
	private static Vector3	c_pfxPosOffset;
	
	public void AttachParticleSystem(GameObject _pfx)
	{
		m_attachedPFX = _pfx;
	}
	
	/// <summary>
	/// Emits 30 particles through the legacy particleEmitter; does nothing without an attached
	/// particle object.
	/// </summary>
	public void HappyEffect()
	{
		if (m_attachedPFX != null)
		{
			m_attachedPFX.particleEmitter.Emit(30);
		}
	}
	
	/// <summary>
	/// Registering in Start means LateUpdateAll reaches an attacher only after its Start has run.
	/// </summary>
	public void Start()
	{
		m_utils = GetComponent<CubUtils>();

		s_attachers.Add(this);
	}

	public void OnDestroy()
	{
		s_attachers.Remove(this);
	}

	public void LateUpdate()
	{
		// Skipped when no time passed this frame, which is the case while Time.timeScale is 0.
		if (Time.deltaTime == 0)
		{
			return;
		}

		Vector3? position = null;
		Quaternion? rotation = null;
		
		if (m_utils != null)
		{
			position = m_utils.GetBonePos(CubUtils.Bone.Head);
			rotation = m_utils.GetBoneRot(CubUtils.Bone.Head);

			// Both head position and rotation must be available, or neither object is moved.
			if (position.HasValue && rotation.HasValue)
			{
				if (AttachedItem != null)
				{
					// Head-local offset to world space. For example, with an identity head
					// rotation and the SmallBall offset (1.33437, 15.99757, 0.3440496), the item
					// sits exactly that far from the head along world axes.
					AttachedItem.transform.position = position.Value + rotation.Value * m_positionOffset;
                    AttachedItem.transform.rotation = rotation.Value * m_rotationOffset; 
				}

				if (m_attachedPFX != null)
				{
					m_attachedPFX.transform.position = position.Value + rotation.Value * c_pfxPosOffset;
					// The particle object takes the head rotation directly, with no extra rotation
					// offset.
					m_attachedPFX.transform.rotation = rotation.Value;
				}
			}
		}
	}
	
	/// <summary>
	/// Re-runs placement for every registered attacher; the result depends only on the current bone
	/// pose and the stored offsets, so repeating it within a frame is harmless. The list must not
	/// change while this loop runs.
	/// </summary>
	public static void LateUpdateAll()
	{
		foreach(ItemAttacher attacher in s_attachers)
		{
			attacher.LateUpdate();
		}
	}

	public static void InitOffsetConstants()
	{
		// The non-null check makes only the first call build the tables; later Awake calls return
		// at once.
		if (c_rotationOffsets != null)
		{
			return;
		}

		// 10 cub rows by 4 item columns. By the end of this method, every one of the 40 cells in
		// each table has been assigned.
		c_rotationOffsets = new Quaternion[(int)CubType.MAX, (int)ItemType.MAX];
		c_positionOffsets = new Vector3[(int)CubType.MAX, (int)ItemType.MAX];

		c_pfxPosOffset = new Vector3(0, 8, 0);

		// Edit these values to change default position/rotation of toy heads
		Quaternion baseRotation = Quaternion.Euler(281.0271f, -6.219402E-07f, -9.107146E-06f);
        Vector3 basePosition = new Vector3(1.33437f, 15.99757f, 0.3440496f);
		
		// The small ball uses one placement for all ten cub types.
		foreach (CubType bearType in new CubType[]{	CubType.Bear_Standard, 
												CubType.Bear_BAB_Colourful, 
												CubType.Bear_BAB_Peace, 
												CubType.Bear_BAB_Endless_Polar, 
												CubType.Bear_BAB_Koala,
												CubType.Bear_Schwarz_Teddy,
												CubType.Bear_Koala,
												CubType.Bear_Polar_RedPanda,
                                                CubType.Cat,
                                                CubType.Dog})
		{
            c_rotationOffsets[(int)bearType, (int)ItemType.SmallBall]                = baseRotation;
			c_positionOffsets[(int)bearType, (int)ItemType.SmallBall]				 = basePosition;
		}

		// Per type overrides
        Quaternion rotation = Quaternion.Euler(0, 0, 120);
        c_rotationOffsets[(int)CubType.Cat, (int)ItemType.FlyingDisc_Standard] = rotation;
        c_rotationOffsets[(int)CubType.Dog, (int)ItemType.FlyingDisc_Standard] = rotation;
        c_rotationOffsets[(int)CubType.Bear_Standard, (int)ItemType.FlyingDisc_Standard] = rotation;

        rotation = Quaternion.Euler(2.309531E-06f, 3.730367E-07f, 90.00001f);
        c_rotationOffsets[(int)CubType.Cat, (int)ItemType.SkippingRopeBundle] = rotation;
        c_rotationOffsets[(int)CubType.Dog, (int)ItemType.SkippingRopeBundle] = rotation;

        rotation = Quaternion.Euler(357.627f, 180, 290.5399f);
        c_rotationOffsets[(int)CubType.Cat, (int)ItemType.FeedingBowl] = rotation;
        c_rotationOffsets[(int)CubType.Dog, (int)ItemType.FeedingBowl] = rotation;

        rotation = Quaternion.Euler(0, 0, 68);
        c_rotationOffsets[(int)CubType.Bear_Standard, (int)ItemType.FeedingBowl] = rotation;
        c_rotationOffsets[(int)CubType.Bear_BAB_Endless_Polar, (int)ItemType.FeedingBowl] = rotation;
        c_rotationOffsets[(int)CubType.Bear_BAB_Koala, (int)ItemType.FeedingBowl] = rotation;

        rotation = Quaternion.Euler(0, 0, 108.9f);
        c_rotationOffsets[(int)CubType.Bear_BAB_Endless_Polar, (int)ItemType.FlyingDisc_Standard] = rotation;
        c_rotationOffsets[(int)CubType.Bear_BAB_Koala, (int)ItemType.FlyingDisc_Standard] = rotation;

        rotation = Quaternion.Euler(0, 0, 79);
        c_rotationOffsets[(int)CubType.Bear_BAB_Peace, (int)ItemType.FeedingBowl] = rotation;
        c_rotationOffsets[(int)CubType.Bear_Schwarz_Teddy, (int)ItemType.FeedingBowl] = rotation;

        rotation = Quaternion.Euler(0, 0, 79.5f);
        c_rotationOffsets[(int)CubType.Bear_Koala, (int)ItemType.FeedingBowl] = rotation;
        c_rotationOffsets[(int)CubType.Bear_Polar_RedPanda, (int)ItemType.FeedingBowl] = rotation;

        rotation = Quaternion.Euler(0, 0, 118);
        c_rotationOffsets[(int)CubType.Bear_Koala, (int)ItemType.FlyingDisc_Standard] = rotation;
        c_rotationOffsets[(int)CubType.Bear_Polar_RedPanda, (int)ItemType.FlyingDisc_Standard] = rotation;
        c_rotationOffsets[(int)CubType.Bear_BAB_Colourful, (int)ItemType.FlyingDisc_Standard] = rotation;
        c_rotationOffsets[(int)CubType.Bear_BAB_Peace, (int)ItemType.FlyingDisc_Standard] = rotation;
        c_rotationOffsets[(int)CubType.Bear_Schwarz_Teddy, (int)ItemType.FlyingDisc_Standard] = rotation;

        c_rotationOffsets[(int)CubType.Bear_BAB_Colourful, (int)ItemType.FeedingBowl] = Quaternion.Euler(0, 0, 88);

        // Cat and dog rope position; the bear loop below writes the same values for every bear
        // row.
        Vector3 position = new Vector3(0.8912641f, 15.50328f, 1.56769f);
        c_positionOffsets[(int)CubType.Dog, (int)ItemType.SkippingRopeBundle] = position;
        c_positionOffsets[(int)CubType.Cat, (int)ItemType.SkippingRopeBundle] = position;

        position = new Vector3(7.668101f, 27.0655f, 0.1543271f);
        c_positionOffsets[(int)CubType.Dog, (int)ItemType.FeedingBowl] = position;
        c_positionOffsets[(int)CubType.Cat, (int)ItemType.FeedingBowl] = position;

        position = new Vector3(-10f, 26.4f, 0f);
        c_positionOffsets[(int)CubType.Cat, (int)ItemType.FlyingDisc_Standard] = position;
        c_positionOffsets[(int)CubType.Dog, (int)ItemType.FlyingDisc_Standard] = position;
        c_positionOffsets[(int)CubType.Bear_Standard, (int)ItemType.FlyingDisc_Standard] = position;

        position = new Vector3(1.3f, 34.8f, 0f);
        c_positionOffsets[(int)CubType.Bear_BAB_Endless_Polar, (int)ItemType.FeedingBowl] = position;
        c_positionOffsets[(int)CubType.Bear_BAB_Koala, (int)ItemType.FeedingBowl] = position;

        c_positionOffsets[(int)CubType.Bear_Koala, (int)ItemType.FeedingBowl] = new Vector3(0f, 32.3f, 0f);
        c_positionOffsets[(int)CubType.Bear_Koala, (int)ItemType.FlyingDisc_Standard] = new Vector3(-8.7f, 25.6f, 0);

        c_positionOffsets[(int)CubType.Bear_Polar_RedPanda, (int)ItemType.FeedingBowl] = new Vector3(-0.8f, 32.6f, 0f);
        c_positionOffsets[(int)CubType.Bear_Polar_RedPanda, (int)ItemType.FlyingDisc_Standard] = new Vector3(-9.7f, 25.6f, 0);

        c_positionOffsets[(int)CubType.Bear_BAB_Endless_Polar, (int)ItemType.FlyingDisc_Standard] = new Vector3(-8.7f, 28, 0);
        c_positionOffsets[(int)CubType.Bear_BAB_Koala, (int)ItemType.FlyingDisc_Standard] = new Vector3(-7.6f, 27.1f, 0);

        c_positionOffsets[(int)CubType.Bear_Schwarz_Teddy, (int)ItemType.FeedingBowl] = new Vector3(-0.2f, 35.4f, 0);
        c_positionOffsets[(int)CubType.Bear_Schwarz_Teddy, (int)ItemType.FlyingDisc_Standard] = new Vector3(-8.5f, 27.1f, 0);

        c_positionOffsets[(int)CubType.Bear_BAB_Peace, (int)ItemType.FeedingBowl] = new Vector3(-0.6f, 35.1f, 0);
        c_positionOffsets[(int)CubType.Bear_BAB_Peace, (int)ItemType.FlyingDisc_Standard] = new Vector3(-9.3f, 27.6f, 0);

        c_positionOffsets[(int)CubType.Bear_BAB_Colourful, (int)ItemType.FeedingBowl] = new Vector3(-1.2f, 34.5f, 0);
        c_positionOffsets[(int)CubType.Bear_BAB_Colourful, (int)ItemType.FlyingDisc_Standard] = new Vector3(-7.5f, 27.7f, 0);

        // The Bear_Standard flying-disc position was already set together with cat and dog.
        c_positionOffsets[(int)CubType.Bear_Standard, (int)ItemType.FeedingBowl] = new Vector3(1f, 34.4f, 0);


        // Skipping rope for bears:
        Quaternion ropeBearRotation = Quaternion.Euler(2.309531E-06f, 3.730367E-07f, 90.00001f);
        // These rope values equal the cat and dog ones, so all ten cub types share one
        // skipping-rope placement.
        Vector3 ropeBearPosition = new Vector3(0.8912641f, 15.50328f, 1.56769f);

        foreach (CubType bearType in new CubType[]{	CubType.Bear_Standard, 
			                                                            CubType.Bear_BAB_Colourful, 
			                                                            CubType.Bear_BAB_Peace, 
			                                                            CubType.Bear_BAB_Endless_Polar, 
			                                                            CubType.Bear_BAB_Koala,
			                                                            CubType.Bear_Schwarz_Teddy,
			                                                            CubType.Bear_Koala,
			                                                            CubType.Bear_Polar_RedPanda})
        {
            c_rotationOffsets[(int)bearType, (int)ItemType.SkippingRopeBundle]                = ropeBearRotation;
            c_positionOffsets[(int)bearType, (int)ItemType.SkippingRopeBundle]                = ropeBearPosition;
        }

	}

}
