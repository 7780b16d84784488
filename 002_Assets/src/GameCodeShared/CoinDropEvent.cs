/*
 * Builds a timed event that spawns coins whose combined value tracks a multiplied sequence value,
 * then counts them as they are touched or collided with. Create picks coin types through
 * GetCoinsForCoinDrop, which applies item, level, cat and environment bonuses plus a static
 * carry-over before GetCoinDropCoins enumerates qualifying coin combinations and picks one at
 * random. The carry-over and the XML-tunable limits are static, so every drop shares them and
 * ReadConstantsXml affects only drops created after it runs. Each frame OnAdvance ages the coins
 * and starts flashing near expiry, and OnTimeout decides when the timed phase may finish.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace GameCodeShared
{
  public class CoinDropEvent : CoinEvent
  {
    private const string c_xml_attribName_minRelCoinValue = "minRelCoinValue";
    private const string c_xml_attribName_maxValueVariation = "maxValueVariation";

    /// <summary>
    /// Seconds of remaining coin life below which a coin starts flashing; fixed per event by the
    /// constructor.
    /// </summary>
    private readonly float c_flashAtTimeLeft;
    /// <summary>
    /// Starts at the number of coins and drops by one per successful touch or collision; zero ends
    /// the event in OnAdvance.
    /// </summary>
    private int m_coinsLeft;
    
    // Default xml constants.
    private static float c_minimumRelativeCoinValue = 1 / 120f;
    /// <summary>
    /// Lower bound of an arrangement's total as a fraction of the target value; unlike the maximum
    /// it is not read from XML. With value 100 and the defaults, totals must lie between 25 and
    /// 100.
    /// </summary>
    private static float c_minValueVariation = 0.25f;
    private static float c_maximumValueVariation = 1.0f;

    // This is so the algorithm to decide which/how many coins to drop can avoid some rounding errors.
    private static float s_carryOver;

    protected List<Coin> Coins { get; private set; }
    protected List<Coin> CoinsToSpawn { get; private set; }

    public static CoinEvent Create(uint _sequenceValue, UnlockableItemID _playItem, uint _minCoins, uint _maxCoins, Func<int, List<Vector3>> _getLocationDelegate, float _timeLimit, float _flashAtTimeLeft)
    {
      // First figure out which coins we want to use.
      List<CoinType> coinTypes = GetCoinsForCoinDrop(_sequenceValue, _playItem, _minCoins, _maxCoins);

      // Then figure out where to put them.
      List<Vector3> locations = _getLocationDelegate(coinTypes.Count);
      // The constructor indexes _locations by coin index, so with too few locations the coin count
      // is capped and the coins are chosen again.
      if (locations.Count < coinTypes.Count)
      {
        Debug.LogError("ERROR: CoinDropEvent location delegate didn't return enough locations!");

        // Recalculate our settings so it works.
        _maxCoins = (uint)locations.Count;
        // Keeps _minCoins no larger than _maxCoins so the coin-count range is not empty.
        if (locations.Count < _minCoins)
        {
          _minCoins = (uint)locations.Count;
        }
        coinTypes = GetCoinsForCoinDrop(_sequenceValue, _playItem, _minCoins, _maxCoins);
      }

      return new CoinDropEvent(coinTypes, locations, _timeLimit, _flashAtTimeLeft);
    }

    protected CoinDropEvent(List<CoinType> _coinTypes, List<Vector3> _locations, float _timeLimit, float _flashAtTimeLeft)
      : base(_timeLimit)
    {
      m_coinsLeft = _coinTypes.Count;

      Coins = new List<Coin>();
      CoinsToSpawn = new List<Coin>();
      TotalValue = 0;

      for (int i = 0; i < _coinTypes.Count; ++i)
      {
        Coin coin = Coin.Create(_coinTypes[i]);
        Coins.Add(coin);
        TotalValue += coin.Value;

        if (coin != null)
        {
          coin.GameObject.transform.position = _locations[i];
          coin.Life = _timeLimit;
        }
      }

      c_flashAtTimeLeft = _flashAtTimeLeft;
    }

    /// <summary>
    /// Variant that places every coin at one shared position instead of one location per coin.
    /// </summary>
    protected CoinDropEvent(List<CoinType> _coinTypes, Vector3 _location, float _timeLimit, float _flashAtTimeLeft)
      : base(_timeLimit)
    {
      m_coinsLeft = _coinTypes.Count;

      Coins = new List<Coin>();
      CoinsToSpawn = new List<Coin>();
      TotalValue = 0;

      for (int i = 0; i < _coinTypes.Count; ++i)
      {
        Coin coin = Coin.Create(_coinTypes[i]);
        TotalValue += coin.Value;

        Coins.Add(coin);

        if (coin != null)
        {
          coin.GameObject.transform.position = _location;
          coin.Life = _timeLimit;
        }
      }

      c_flashAtTimeLeft = _flashAtTimeLeft;
    }

    

    public override bool HandleTouch(Vector2 _touchPosTS)
    {
      // A hit counts one coin as collected; the base class's TestTouch decides which coin, if any,
      // was hit.
      if (TestTouch(Coins, _touchPosTS))
      {
        --m_coinsLeft;
        return true;
      }
      return false;
    }

    public override bool HandleCollision(Vector3 _position)
    {
      if (TestCollision(Coins, _position))
      {
        --m_coinsLeft;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Example: Life 10, flash threshold 3; once CurrentLife passes 7 the remaining life is under 3
    /// and the coin flashes, and the Flashing flag stops the effects from repeating on later
    /// frames.
    /// </summary>
    protected override bool OnAdvance(float _time)
    {
      foreach (Coin coin in Coins)
      {
        coin.CurrentLife += _time;

        if (coin.Life - coin.CurrentLife < c_flashAtTimeLeft)
        {
          if (coin != null && !coin.Flashing)
          {
            coin.Flashing = true;
            coin.DoFlashEffects();
          }
        }
      }

      // If all coins are collected, we're done.
      return m_coinsLeft == 0;
    }

    /// <summary>
    /// Returns true only when nothing waits in CoinsToSpawn and every visible coin has used up its
    /// life; visible expired coins get timeout effects on each call.
    /// </summary>
    protected override bool OnTimeout()
    {
      bool timeComplete = true;

      if (CoinsToSpawn.Count > 0)
      {
        timeComplete = false;
      }

      foreach (Coin coin in Coins)
      {
        if (coin != null)
        {
          if (coin.Visible)
          {
            if (coin.CurrentLife >= coin.Life)
            {
              coin.DoTimeoutEffects();
            }
            else
            {
              timeComplete = false;
            }
          }
        }
      }

      return timeComplete;
    }

    /// <summary>
    /// A missing or unparsable attribute leaves the current value in place; the invariant culture
    /// makes '.' the decimal separator whatever the device locale.
    /// </summary>
    public static void ReadConstantsXml(XmlReader _reader)
    {
      float value;
      if (float.TryParse(_reader.GetAttribute(c_xml_attribName_minRelCoinValue), NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out value))
      {
        c_minimumRelativeCoinValue = value;
      }

      if (float.TryParse(_reader.GetAttribute(c_xml_attribName_maxValueVariation), NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat, out value))
      {
        c_maximumValueVariation = value;
      }
    }


    /// <summary>
    /// Example: sequence value 50 with multiplier 1.4 gives 70; adding a carry-over of 0.6 gives
    /// 70.6, and if the chosen coins sum to 68 the next drop starts with a carry-over of 2.6.
    /// </summary>
    protected static List<CoinType> GetCoinsForCoinDrop(uint _sequenceValue, UnlockableItemID _playItem, uint _minCoins, uint _maxCoins)
    {
      float coinValue = _sequenceValue;

      // Calculate the coin-value multiplier.
      float multiplier = 1.0f;

      // Tins bonus
      multiplier += Bonus.GetItemBonus(_playItem, Bonus.BonusType.Gold);

      // The Whistle and the Stopwatch both have an unique additional bonus based on player level.
      if (_playItem == UnlockableItemID.Trick_Whistle || _playItem == UnlockableItemID.Stopwatch)
      {
        // Level 25 adds 4.0 to the multiplier.
        multiplier += GameState.PlayerStats.Level / 6.25f;
      }

      // Cat bonus
      multiplier += GameState.Cat.GetTotalBonus(Bonus.BonusType.Gold);

      // Environment bonus
      multiplier += Bonus.GetItemBonus(GameController.LoadedEnvironment, Bonus.BonusType.Gold);

      coinValue *= multiplier;
      // Add in any carryover
      coinValue += s_carryOver;
      // 1 is the smallest value that can be generated.
      coinValue = Mathf.Max(coinValue, 1.0f);
      List<CoinType> chosenCoins = GetCoinDropCoins(coinValue, _minCoins, _maxCoins);

      // Work out the carryover
      uint chosenCoinValue = 0;
      foreach (CoinType coinType in chosenCoins)
      {
        chosenCoinValue += CoinPrototype.Get(coinType).Value;
      }
      // The fractional part and any value the chosen coins fell short by pass on to the next drop
      // rather than being lost.
      s_carryOver = coinValue - chosenCoinValue;

      return chosenCoins;
    }

    private static float GetCoinDropBaseValue(uint _playerLevel)
    {
      return GameState.PlayerStats.GetCoinRate();
    }

    /// <summary>
    /// Keeps only coins worth between value times the minimum relative value and the value itself.
    /// Example: value 1200 with the default 1/120 keeps coins worth 10 to 1200.
    /// </summary>
    private static List<CoinType> GetCoinDropCoins(float _value, uint _minCoins, uint _maxCoins)
    {
      if (!CoinPrototype.Initialised)
      {
        CoinPrototype.CreatePrototypes();
      }

      float maximumCoinValue = _value;

      float minimumValue = maximumCoinValue * c_minimumRelativeCoinValue;
      List<KeyValuePair<CoinType, uint>> coinList = new List<KeyValuePair<CoinType, uint>>(6);

      foreach (CoinType coinType in CoinPrototype.GetCoinTypes())
      {
        CoinPrototype coin = CoinPrototype.Get(coinType);

        if (coin != null && coin.Value >= minimumValue && coin.Value <= maximumCoinValue)
        {
          coinList.Add(new KeyValuePair<CoinType, uint>(coinType, coin.Value));
        }
      }

      // Descending order lets the recursion try large coins first and stop as soon as the
      // remaining coins are too small.
      coinList.Sort((x, y) => y.Value.CompareTo(x.Value));

      List<List<CoinType>> possibleCoinArrangements = new List<List<CoinType>>();
      // Every coin count from _minCoins to _maxCoins adds its arrangements to one pool. If
      // _minCoins exceeds _maxCoins the loop never runs and the fallback below is used.
      for (uint i = _minCoins; i <= _maxCoins; ++i)
      {
        float minValueForThisRun = _value * c_minValueVariation;
        float maxValueForThisRun = _value * c_maximumValueVariation;

        List<List<CoinType>> outCoinArray;
        ConstructPossibleCoinArrays(coinList, 0, minValueForThisRun, maxValueForThisRun, i, out outCoinArray);
        possibleCoinArrangements.AddRange(outCoinArray);
      }

      // If no possible arrangements (value too low?) then return a minimal drop.
      if (possibleCoinArrangements.Count == 0)
      {
        // The fallback is three fixed coins, whatever the requested coin counts.
        possibleCoinArrangements.Add(new List<CoinType>() { CoinType.Bronze, CoinType.Silver, CoinType.Bronze });
      }

      System.Random rand = new System.Random();
      // The pick is uniform over arrangements, so coin counts with more valid combinations are
      // chosen more often.
      return possibleCoinArrangements[rand.Next(possibleCoinArrangements.Count)];
    }

    /// <summary>
    /// Enumerates multisets of _numCoins coins whose total lies in [_minValue, _maxValue]. Starting
    /// each recursion at the current index allows repeats but yields each combination once.
    /// </summary>
    private static void ConstructPossibleCoinArrays(List<KeyValuePair<CoinType, uint>> _coinList, int _minCoinIndex, float _minValue, float _maxValue, uint _numCoins, out List<List<CoinType>> o_coinArrays)
    {
      o_coinArrays = new List<List<CoinType>>();
      for (int index = _minCoinIndex; index < _coinList.Count; ++index)
      {
        KeyValuePair<CoinType, uint> coin = _coinList[index];
        uint coinValue = coin.Value;

        if (_numCoins == 1)
        {
          if (coinValue >= _minValue && coinValue <= _maxValue)
          {
            o_coinArrays.Add(new List<CoinType>() { _coinList[index].Key });
          }
        }
        else
        {
          // We know this array isn't a complete valid new list, but if we do have enough coins
          // after this one to make the multiplier, then try and fill in remaining coins (this avoids
          // having to search the list more than once for complete arrays.
          uint remainingCombinedMaxValue = coinValue * _numCoins;
          // With the list sorted descending, later coins are no larger, so if numCoins copies of
          // this coin cannot reach the minimum no later coin can. Example: needing 25 from 3
          // coins, a 5-value coin gives 15, so the search stops.
          if (remainingCombinedMaxValue < _minValue)
          {
            return;
          }

          // If we're fairly convinced that we could fit more in
          if (coinValue < _maxValue)
          {
            // Recursively find all arrays for smaller numbers of coins with reduced min/max.
            List<List<CoinType>> newArrays;
            // The remaining coins must fill the bounds minus this coin. Example: bounds 25 to 100
            // with a 20 coin leave 5 to 80 for the rest.
            ConstructPossibleCoinArrays(_coinList, index, _minValue - coinValue, _maxValue - coinValue, _numCoins - 1, out newArrays);
            foreach (List<CoinType> array in newArrays)
            {
              // The deepest coin is added first, so each finished list runs from smallest to
              // largest value.
              array.Add(_coinList[index].Key);
              o_coinArrays.Add(array);
            }
          }
        }
      }
    }

    public override void ConnectCoinsToObject(GameObject gameObject)
    {
      // Parenting the coins to the given object makes them follow its movement.
      foreach (Coin coin in Coins) //Connect all coins to the object that will move.
      {
        coin.GameObject.transform.parent = gameObject.transform;
      }
    }
  }
}
