/*
 * Models one timed bonus icon tied to a grab location. Show places the gold or time icon at that
 * location's fixed position, and Advance counts down its lifetime. Once a trick matching the
 * location triggers PrepareToCollect, a separate collection timer runs instead. When it expires,
 * Collect emits particles, shows a gold banner if any, and reports both bonuses through
 * BonusDelegate. Advance returns false once the bonus is collected or has timed out.
 */
using System.Collections.Generic;
using UnityEngine;

public class TricksGrabbable
{
	public delegate void GrabbableBonusReceiverDelegate(uint _gold, float _time);
	/// <summary>
	/// The private getter means only this class can invoke the delegate; callers can only assign
	/// it.
	/// </summary>
	public GrabbableBonusReceiverDelegate BonusDelegate { private get; set; }

	private TricksGrabbableData m_data = null;
	/// <summary>
	/// Below this many seconds left, Advance calls TimeLow on every step.
	/// </summary>
	private const float c_timeLowTime = 3f; // Time low time.
	private float m_timeLeft = 0f;

	private GameObject m_goldBonusObj = null;
	private GameObject m_timeBonusObj = null;
	private ParticleEmitter m_particleEmitter = null;
	
	private GameObject m_currentBonusObj = null;
	/// <summary>
	/// A negative value means collection hasn't started; comparisons use -0.01 as the threshold.
	/// </summary>
	private float m_collectionTime = -1f;
	
	/// <summary>
	/// Hidden icons are parked here rather than deactivated.
	/// </summary>
	private static Vector3 c_offscreenPos = new Vector3(0f, -100f, 0f);
	private static Dictionary<TricksGrabbableData.GrabLocation, Vector3> c_iconLocations = new Dictionary<TricksGrabbableData.GrabLocation, Vector3>()
	{
		{ TricksGrabbableData.GrabLocation.Left, new Vector3(60f, 30f, -209f) },
		{ TricksGrabbableData.GrabLocation.Right, new Vector3(-60f, 30f, -209f) },
		{ TricksGrabbableData.GrabLocation.Up, new Vector3(0f, 100f, -209f) }
	};
	
	private static Vector3 GetIconLocation(TricksGrabbableData.GrabLocation _location)
	{
		return c_iconLocations[_location];
	}
	
	/// <summary>
	/// Private so that Create can turn null data into a null result.
	/// </summary>
	private TricksGrabbable(TricksGrabbableData _data)
	{
		m_data = _data;
		m_timeLeft = _data.TimeToCollect;
	}
	
	public static TricksGrabbable Create(TricksGrabbableData _data)
	{
		if(_data == null)
		{
			return null;
		}
		return new TricksGrabbable(_data);
	}

	/// <summary>
	/// Scene objects are looked up on the first call only, keyed on the time object being unset.
	/// The gold icon is chosen when GoldBonus is above zero, otherwise the time icon.
	/// </summary>
	public void Show()
	{
		if(m_timeBonusObj == null)
		{
			m_timeBonusObj = GameObject.Find("Bonus_Time");
			m_goldBonusObj = GameObject.Find("Bonus_Coins");
			GameObject partObj = GameObject.Find("Bonus_Particles");
			
			if(partObj != null)
			{
				m_particleEmitter = partObj.GetComponent<ParticleEmitter>();
			}
		}

		// Currently this can't be both.
		m_currentBonusObj = (m_data.GoldBonus > 0)
			? m_goldBonusObj
			: m_timeBonusObj;
		
		if(m_currentBonusObj != null)
		{
			m_currentBonusObj.transform.position = GetIconLocation(m_data.Location);
		}
	}
	
	public void Hide()
	{
		if(m_currentBonusObj != null)
		{
			m_currentBonusObj.transform.position = c_offscreenPos;
			m_currentBonusObj = null;
		}
	}
	
	/// <summary>
	/// Only the first call starts the timer; later calls are ignored.
	/// </summary>
	public void PrepareToCollect(float _timeToCollect)
	{
		if(m_collectionTime < -0.01f)
		{
			m_collectionTime = _timeToCollect;
		}
	}
	
	/// <summary>
	/// Ballerina is the only trick that grabs at two locations, Left or Up.
	/// </summary>
	public bool TrickWillGrab(GameCodeShared.TrickID _trickID)
	{
		switch (_trickID)
		{
			case GameCodeShared.TrickID.PlayDead:
			case GameCodeShared.TrickID.RollOverLeft:
				return m_data.Location == TricksGrabbableData.GrabLocation.Left;
			case GameCodeShared.TrickID.RollOverRight:
				return m_data.Location == TricksGrabbableData.GrabLocation.Right;
			case GameCodeShared.TrickID.HighJump:
			case GameCodeShared.TrickID.Backflip:
			case GameCodeShared.TrickID.SpinningTop:
				return m_data.Location == TricksGrabbableData.GrabLocation.Up;
			case GameCodeShared.TrickID.Ballerina:
				return m_data.Location == TricksGrabbableData.GrabLocation.Left
					|| m_data.Location == TricksGrabbableData.GrabLocation.Up;
			default:
				return false;
		}
	}
	
	/// <summary>
	/// While collecting, m_timeLeft stops counting down. With a collection time of 0.5 and steps of
	/// 0.3, it goes to 0.2 and then -0.1, which triggers Collect and returns false.
	/// </summary>
	public bool Advance(float _time)
	{
		if(m_collectionTime > -0.01f)
		{
			m_collectionTime -=	_time;
			if(m_collectionTime < 0f)
			{
				Collect();
				return false;
			}
		}
		else
		{
			m_timeLeft -= _time;
			if(m_timeLeft < 0f)
			{
				m_timeLeft = 0f;
				TimeRunOut();
				return false;
			}
		}
		if(m_timeLeft < TricksGrabbable.c_timeLowTime)
		{
			TimeLow();
		}
		return true;
	}
	
	private void TimeLow()
	{
		if(m_currentBonusObj != null)
		{
		}
	}
	
	private void TimeRunOut()
	{
		Hide();
	}
	
	/// <summary>
	/// Bursts 30 particles at the icon and hides it before showing the banner, then passes both
	/// bonus values to the delegate.
	/// </summary>
	private void Collect()
	{
		if(m_particleEmitter != null)
		{
			m_particleEmitter.transform.position = GetIconLocation(m_data.Location);
			m_particleEmitter.Emit(30);
		}
		
		// Reward Coin
		Hide();
		
		if(m_data.GoldBonus > 0) // Binary for now. Arguments will be used when more than gold/time bonuses are available.
		{
			GUIEngine.GUIBanner banner = new GUIEngine.GUIBanner(null, new GUIEngine.GUIText(FrontEnd.GUIFonts.Small, "+" + m_data.GoldBonus), 3f);
			banner.Colour = GUIEngine.GUIColour.Yellow;
			banner.VSpeed = 20f;
			FrontEnd.GUI.Add(banner, GetIconLocation(m_data.Location));
		}
		
		if(BonusDelegate != null)
		{
			BonusDelegate(m_data.GoldBonus, m_data.TimeBonus);
		}
	}
}
