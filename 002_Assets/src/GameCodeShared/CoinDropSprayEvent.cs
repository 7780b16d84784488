using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace GameCodeShared
{
  /// <summary>
  /// Launches coins one at a time from a start point on arcs that land on given end points.
  /// </summary>
  public class CoinDropSprayEvent : CoinDropEvent
  {
    private float m_sprayGravity;
    private float m_sprayTimeLeft;
    private float m_sprayTime;
    private float m_spawnTimer;

    private float m_minSpraySpeed;
    private float m_maxSpraySpeed;

    private Vector3 m_startPoint;
    private Vector3[] m_coinVelocities;
    private List<Vector3> m_endPoints;

    private Func<List<Vector3>,int> m_getCoinPosition;

    private bool m_sprayComplete;

    public static CoinEvent Create(uint _sequenceValue, UnlockableItemID _playItem, uint _minCoins, uint _maxCoins, Vector3 _startPoint, Func<int, List<Vector3>> _getEndPointsDelegate, float _sprayGravity, float _sprayTime, float _timeLimit, float _flashAtTimeLeft, float _minSpraySpeed, float _maxSpraySpeed)
    {
      // First figure out which coins we want to use.
      List<CoinType> coinTypes = CoinDropEvent.GetCoinsForCoinDrop(_sequenceValue, _playItem, _minCoins, _maxCoins);

      // Then figure out where to put them.
      List<Vector3> locations = _getEndPointsDelegate(coinTypes.Count);
      if (locations.Count < coinTypes.Count)
      {
        Dbg.Log("ERROR: CoinDropSprayEvent end point delegate didn't return enough end points");


        // Cap the coin count at the number of end points returned, then ask again, so each coin
        // gets a velocity.
        coinTypes = CoinDropEvent.GetCoinsForCoinDrop(_sequenceValue, _playItem, _minCoins, (uint)locations.Count);
        locations = _getEndPointsDelegate(coinTypes.Count);
      }

      // If there is no time for them to actually get there in the case of a spray, just switch to the base 
      // behaviour.
      if (_sprayTime <= 0.001f)
      {
        Dbg.Log("ERROR: CoinDropSprayEvent created with no time for the spray! Use CoinDropEvent instead.");
        return null;
      }

      return new CoinDropSprayEvent(coinTypes, _startPoint, locations, _sprayGravity, _sprayTime, _timeLimit, _flashAtTimeLeft, _minSpraySpeed, _maxSpraySpeed, null);
    }

    public static CoinEvent Create(uint _sequenceValue, UnlockableItemID _playItem, uint _minCoins, uint _maxCoins, Vector3 _startPoint, Func<int, List<Vector3>> _getEndPointsDelegate, float _sprayGravity, float _sprayTime, float _timeLimit, float _flashAtTimeLeft, float _minSpraySpeed, float _maxSpraySpeed, Func<List<Vector3>, int> _getCoinPosition)
    {
      // First figure out which coins we want to use.
      List<CoinType> coinTypes = CoinDropEvent.GetCoinsForCoinDrop(_sequenceValue, _playItem, _minCoins, _maxCoins);

      // Then figure out where to put them.
      List<Vector3> locations = _getEndPointsDelegate(coinTypes.Count);
      if (locations.Count < coinTypes.Count)
      {
        Dbg.Log("ERROR: CoinDropSprayEvent end point delegate didn't return enough end points");


        coinTypes = CoinDropEvent.GetCoinsForCoinDrop(_sequenceValue, _playItem, _minCoins, (uint)locations.Count);
        locations = _getEndPointsDelegate(coinTypes.Count);
      }

      // If there is no time for them to actually get there in the case of a spray, just switch to the base 
      // behaviour.
      if (_sprayTime <= 0.001f)
      {
        Dbg.Log("ERROR: CoinDropSprayEvent created with no time for the spray! Use CoinDropEvent instead.");
        return null;
      }

      return new CoinDropSprayEvent(coinTypes, _startPoint, locations, _sprayGravity, _sprayTime, _timeLimit, _flashAtTimeLeft, _minSpraySpeed, _maxSpraySpeed, _getCoinPosition);
    }

    protected CoinDropSprayEvent(List<CoinType> _coinTypes, Vector3 _startPoint, List<Vector3> _endPoints, float _sprayGravity, float _sprayTime, float _timeLimit, float _flashAtTimeLeft, float _minSpraySpeed, float _maxSpraySpeed, Func<List<Vector3>, int> _getCoinPosition)
      : base(_coinTypes, _startPoint, _timeLimit, _flashAtTimeLeft)
    {
      m_sprayGravity = _sprayGravity;
      m_sprayTimeLeft = m_sprayTime = _sprayTime;

      m_minSpraySpeed = _minSpraySpeed;
      m_maxSpraySpeed = _maxSpraySpeed;

      m_startPoint = _startPoint;
      m_getCoinPosition = _getCoinPosition;

      m_endPoints = _endPoints;
      m_coinVelocities = new Vector3[_endPoints.Count];

      float divisor = 1 / _sprayTime;
      for (int i = 0; i < _endPoints.Count; ++i)
      {
        Vector3 displacement = _endPoints[i] - _startPoint;
        m_coinVelocities[i] = displacement * divisor;
        // The lift of 0.5 * g * T cancels the drop from gravity, so the coin reaches its end point
        // after exactly T. For example, with no height change, g = 10 and T = 1, this gives v.y =
        // 5, and 5 * 1 - 0.5 * 10 * 1 = 0.
        m_coinVelocities[i].y += 0.5f * _sprayGravity * _sprayTime;
      }

      // Hide all coins and move them to the spawn list until they are sprayed out.
      for (int i = 0; i < Coins.Count; ++i)
      {
        Coins[i].GameObject.renderer.enabled = false;
        Coins[i].SprayComplete = false;

        if (Coins[i].EffectComponent)
        {
          Coins[i].EffectComponent.ShouldSparkle = false;
        }

        CoinsToSpawn.Add(Coins[i]);
      }
      Coins.Clear();
    }

    public override bool HandleTouch(Vector2 _touchPosTS)
    {
      return base.HandleTouch(_touchPosTS);
    }

    public override bool HandleCollision(Vector3 _position)
    {
      return base.HandleCollision(_position);
    }

    protected override bool OnAdvance(float _time)
    {
      if (!m_sprayComplete)
      {
        // Without a main camera the spray is skipped and coins stay where they are.
        if (Camera.main == null)
        {
          m_sprayComplete = true;
          return true;
        }

        // Decide whether or not to spawn a new coin into the spray
        m_spawnTimer -= _time; // Using the base game time here.
        // With a max spray speed of zero, every waiting coin is sent out in the same frame. The
        // timer starts at zero, so the first coin always leaves on the first advance.
        while (CoinsToSpawn.Count > 0 && m_spawnTimer <= 0 || 
                (CoinsToSpawn.Count > 0 && m_maxSpraySpeed == 0))
        {
          // Set a new coin off
          int newCoinIndex = GameState.RandomSeeded.Next(0, CoinsToSpawn.Count- 1);

          CoinsToSpawn[newCoinIndex].GameObject.renderer.enabled = true;
          CoinsToSpawn[newCoinIndex].SprayTime = m_sprayTimeLeft;

          if (CoinsToSpawn[newCoinIndex].EffectComponent)
          {
            CoinsToSpawn[newCoinIndex].EffectComponent.ShouldSparkle = true;
          }

          Coins.Add(CoinsToSpawn[newCoinIndex]);
          CoinsToSpawn.RemoveAt(newCoinIndex);

          // If a new endpoint delegate has been passed in, use it to find new positions
          if (m_getCoinPosition != null)
          {
            // The delegate returns an index into the remaining end points. Removing it means each
            // end point is used only once.
            int setIndex = m_getCoinPosition(m_endPoints);
            Vector3 position = m_endPoints[setIndex];
            m_endPoints.RemoveAt(setIndex);

            Vector3 localDisplacement = position - m_startPoint;
            float divisor = 1 / m_sprayTime;
            Vector3 velocity = localDisplacement * divisor;
            velocity.y += 0.5f * m_sprayGravity * m_sprayTime;

            // Velocities are indexed by spray order. The coin just appended sits at Coins.Count -
            // 1, so it takes the velocity for this end point.
            m_coinVelocities[Coins.Count - 1] = velocity;
          }
          // Reset the timer
          m_spawnTimer = m_minSpraySpeed +( (m_maxSpraySpeed  - m_minSpraySpeed) * (GameState.RandomSeeded.Next(0,100) * 0.01f) );
        }

        int numCoinsStillInSpray = 0;
        // Advance the positions of the coins that are currently set off
        for (int i = 0; i < Coins.Count; ++i)
        {
          if (Coins[i] != null && !Coins[i].SprayComplete)
          {
            float updateTime = Mathf.Min(_time, Coins[i].SprayTime);
            // Exact step under constant gravity: the position uses the velocity from before this
            // frame's decrement, so keep these two lines in this order. Clamping to the coin's
            // remaining SprayTime stops it from moving past its end point on a long frame.
            Coins[i].GameObject.transform.position += (m_coinVelocities[i] - (0.5f *  m_sprayGravity * Vector3.up * updateTime)) * updateTime;
            m_coinVelocities[i] -= m_sprayGravity * Vector3.up * updateTime;
            Coins[i].SprayTime -= _time;
            if (Coins[i].SprayTime <= 0.001f)
            {
              Coins[i].SprayComplete = true;
            }
            else
            {
              numCoinsStillInSpray++;
            }
          }
        }
        // The spray ends only when no coin is waiting and none is still in flight.
        if (CoinsToSpawn.Count == 0 && numCoinsStillInSpray == 0)
        {
          m_sprayComplete = true;
        }
      }
      // The base advance runs every frame, including during the spray.
      return base.OnAdvance(_time);
    }

    /// <summary>
    /// Only coins not yet sprayed are reparented.
    /// </summary>
    public override void ConnectCoinsToObject(GameObject gameObject)
    {
      //Connect all coins to the object that will move.
      foreach (Coin coin in CoinsToSpawn)
      {
        coin.GameObject.transform.parent = gameObject.transform;
      }
    }
  }
}
