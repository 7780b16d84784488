/*
 * Coin-spawn settings for one level. CompareTo orders configs by m_level in ascending order, so
 * List.Sort arranges them from the lowest level up.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[System.Serializable]
public class CoinConfigInfo : System.IComparable<CoinConfigInfo>
{	
	//coin config
	public int m_minCoinCount = 0;
	public int m_maxCoinCount = 0;
	public int m_minSequence = 0;
	public int m_maxSequence = 0;
	public int m_level = 0;
	public float m_coinLife = 0.0f;
	public float m_minSpraySpeed = 0.0f;
	public float m_maxSpraySpeed = 0.0f;
	public float m_penaltyPercent = 0.75f;

	/// <summary>
	/// Only m_level is compared, so configs that share a level sort as equal whatever their other
	/// fields hold.
	/// </summary>
	public int CompareTo(CoinConfigInfo other)
	{
		return m_level.CompareTo(other.m_level);
	}
}
