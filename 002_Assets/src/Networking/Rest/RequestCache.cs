/*
 * Holds one shared cache of request results keyed by string, where each entry names a file and an
 * expiry time; it is reached through the lazily created static Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Networking.Rest
{
    internal class CacheEntry
    {
        public String FileName;
        public DateTime ExpireDate;
    }

    public class RequestCache
    {
        /// <summary>
        /// Maps a request key to its cached file name and expiry date.
        /// </summary>
        private Dictionary<String, CacheEntry> mEntries = new Dictionary<String, CacheEntry>();

        private static RequestCache sInstance = null;
        public static RequestCache Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new RequestCache();
                    try
                    {
                        // A load failure is logged and swallowed, so Instance still returns the
                        // new object with whatever entries were loaded.
                        sInstance.Deserialize();
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogError("Not able to load requests cache:" + e.Message);
                    }
                }

                return sInstance;
            }
        }

        public Boolean FindCachedBinary(String key, out Byte[] data)
        {
            // As written, a lookup always reports a miss and sets data to null.
            data = null;
            return false;

        }

        public Boolean FindCachedString(String key, out String data)
        {
            data = null;
            return false;
        }

        public void AddCacheEntry(String key, DateTime expireDate, Byte[] data)
        {
        }

        public void AddCacheEntry(String key, DateTime expireDate, String data)
        {
        }

        private void Serialize()
        {
        }

        private void Deserialize()
        {
        }
    }
}
