/*
 * Random helpers for the GUI engine that all draw from one System.Random with a fixed seed, so the
 * same sequence of calls gives the same results on every run.
 */
using System;
using UnityEngine;

namespace GUIEngine
{
    public static class GUIRand
    {
        /// <summary>
        /// This generator is public and shared, so any extra draw shifts the values seen by every
        /// other caller.
        /// </summary>
        public static System.Random gen = new System.Random(12345);

        public static Color[] colors= new Color[]
        {
            Color.red,
            Color.green,
            Color.blue,
            Color.white,
            Color.black,
            Color.yellow,
            Color.cyan,
            Color.magenta,
            Color.gray,
            Color.grey,
            Color.clear
        };
        public static float RandomFloat()
        {
            return (float)(gen.NextDouble());
        }

        public static float RandomFloat(float _max)
        {
            return _max * (float)gen.NextDouble();
        }

        public static float RandomFloat(float _min, float _max)
        {
            // For example, _min 2, _max 6 and a draw of 0.5 give 4.
            return _min + (_max - _min) * (float)gen.NextDouble();
        }

        public static Color RandomColor()
        {
            // Next() is never negative, so the modulo always stays inside the array.
            return colors[gen.Next() % colors.Length];
        }
    }
}
