using System.Collections.Generic;
using UnityEngine;
public class GameCoinConfig : MonoBehaviour
{
	//this is a list of the configs that we can select from in priority order.
	public List<CoinConfigInfo> coinConfigs = null;
	
	void Start()
	{
		// GetConfig relies on this ascending level order.
		coinConfigs.Sort();
	}
	
	public CoinConfigInfo GetConfig( uint _currentLevel )
	{
		if ( coinConfigs.Count == 0 )
		{
			return null;
		}
		for ( int configIdx = 0; configIdx < coinConfigs.Count; ++configIdx )
		{
			// First config at or above the level wins: with levels 1, 5, 10, level 3 gets 5, and
			// 12 falls through to 10.
			if ( coinConfigs[configIdx].m_level >= _currentLevel )
			{
				return coinConfigs[configIdx];
			}
		}
		
		return coinConfigs[coinConfigs.Count - 1];
	}
}
