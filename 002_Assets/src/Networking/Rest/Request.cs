/*
 * Builds and sends REST requests from the public fields of a request object, with each concrete
 * type T overriding the virtual properties to choose path, method, encryption, binary handling and
 * caching. Send creates a fresh T, asks RequestCache for a stored response under a signature built
 * from the path and field values, and calls _Send only on a miss. _Send turns the fields into a
 * query string, encrypts it for POST, and hands the URL and bytes to AsyncWWW. Its callback caches
 * the raw result when Cacheable, then decrypts and parses it before calling the success handler.
 */
using System;
using System.Collections.Generic;

namespace Networking.Rest
{
	#region Interface and Class Definition
	/// <summary>
	/// T must be the deriving class itself, so that new T() yields an instance whose overridden
	/// properties and ParseResponse drive the shared logic.
	/// </summary>
	public class Request<T, TRequest, TResponse> where T : Request<T, TRequest, TResponse>, new()
	{
		#region Methods

		/// <summary>
		/// Sends the specified request.
		/// </summary>
		public static void Send(TRequest request, ResponseSuccessHandler success, ResponseFailureHandler failure)
		{
			// A new instance is made per call, so nothing is shared between requests; only the
			// virtual members of T matter.
			T instance = new T();
			if (!instance.TryGetCached(request, success, failure))
			{
				instance._Send(request, success, failure);
			}
		}

		/// <summary>
		/// Request implementation.
		/// </summary>
		public void _Send(TRequest request, ResponseSuccessHandler success, ResponseFailureHandler failure)
		{
			// Get body
			byte[] body = null;
			// Every public field is read by reflection. A field named Body is sent as raw bytes,
			// and every other field must be non-null because ToString is called on it.
			System.Reflection.FieldInfo[] fields = request.GetType().GetFields();
			List<string> values = new List<string>();
			foreach (System.Reflection.FieldInfo field in fields)
			{
				if (field.Name == "Body")
				{
					body = (byte[])field.GetValue(request);
				}
				else
				{
					// The first letter is lowered, so a field UserId becomes the key userId.
					string name = System.Char.ToLower(field.Name[0]) + field.Name.Substring(1);
					if (field.FieldType.IsArray)
					{
						Array arr = (Array)field.GetValue(request);
						List<string> parts = new List<string>();
						foreach (object o in arr)
						{
							parts.Add(Uri.EscapeDataString(o.ToString()));
						}

						// Each element is escaped on its own and joined with plain commas, e.g. an
						// Ids field holding {3, 7} yields ids=3,7.
						values.Add(name + "=" + string.Join(",", parts.ToArray()));
					}
					else
					{
						values.Add(name + "=" + Uri.EscapeDataString(field.GetValue(request).ToString()));
					}
				}
			}

			IConfig config = Config.Instance;
			string url = config.Url + Path;
			string data = String.Join("&", values.ToArray());
			byte[] sendBytes = null;
			// For POST the joined query is encrypted with the config key. With a Body the
			// encrypted text goes into the URL as data= and the body bytes are sent; otherwise the
			// payload is the UTF-8 string data= followed by the encrypted text.
			if (Post)
			{
				string key = config.Key;
				string encrypted = Encryption.RC4.Encrypt(data, key);

				if (body != null)
				{
					url += "?data=" + encrypted;
					sendBytes = body;
				}
				else
				{
					System.Text.UTF8Encoding utf8Encoder = new System.Text.UTF8Encoding();
					sendBytes = utf8Encoder.GetBytes("data=" + encrypted);
				}
			}
			else
			{
				// For GET the fields go into the URL unencrypted, and sendBytes stays null unless
				// a Body was given.
				url += "?" + data;
				if (body != null)
				{
					sendBytes = body;
				}
			}

			// Computed here so the callback stores the result under the same key that TryGetCached
			// looked up.
			string cacheSignature = GetCacheSignature(request);
			if (ResponseBinary)
			{
				// The failure handler is wrapped only when present; otherwise null is passed on to
				// AsyncWWW.
				if (failure != null)
				{
					AsyncWWW.RequestBinary(url, sendBytes,
									 (byte[] result) => { this.SuccessBinary(result, cacheSignature, success, failure); },
									 (WWWError error) => { failure(error); });
				}
				else
				{
					AsyncWWW.RequestBinary(url, sendBytes,
									 (byte[] result) => { this.SuccessBinary(result, cacheSignature, success, failure); },
									 null);
				}
			}
			else
			{
				if (failure != null)
				{
					AsyncWWW.RequestString(url, sendBytes,
						(result) => { this.SuccessString(result, cacheSignature, success, failure); },
						(error) => { failure(error); });
				}
				else
				{
					AsyncWWW.RequestString(url, sendBytes,
						(result) => { this.SuccessString(result, cacheSignature, success, failure); },
						null);
				}
			}
		}

		/// <summary>
		/// Gets the cache signature for the request.
		/// </summary>
		private string GetCacheSignature(TRequest request)
		{
			// Starts from Path and appends each escaped value in field order, without field names,
			// so two requests share an entry only when the path and all values match; an array
			// {3,7} becomes [2,3,7], its length followed by its items.
			string cacheSignature = this.Path;
			System.Reflection.FieldInfo[] fields = request.GetType().GetFields();
			foreach (System.Reflection.FieldInfo field in fields)
			{
				// Don't cache on body or these values in case they change every call.
				if (field.Name != "Body" && field.Name != "SyncTime" && field.Name != "ClientTime" && field.Name != "Ticket")
				{
					if (field.FieldType.IsArray)
					{
						Array arr = (Array)field.GetValue(request);
						string arrayString = "[";
						arrayString += arr.Length;
						foreach (object o in arr)
						{
							arrayString += ",";
							arrayString += o.ToString();
						}
						arrayString += "]";
						cacheSignature += "&" + Uri.EscapeDataString(arrayString);
					}
					else
					{
						cacheSignature += "&" + Uri.EscapeDataString(field.GetValue(request).ToString());
					}
				}
			}

			return cacheSignature;
		}

		/// <summary>
		/// Gets a cached response for the request, if valid.
		/// </summary>
		private bool TryGetCached(TRequest request, ResponseSuccessHandler success, ResponseFailureHandler failure)
		{
			string cacheSignature = GetCacheSignature(request);
			// On a hit the overloads without a signature are used, so a cached result is parsed
			// but not stored again, and returning true keeps Send off the network.
			if (ResponseBinary)
			{
				byte[] data;
				if (RequestCache.Instance.FindCachedBinary(cacheSignature, out data))
				{
					SuccessBinary(data, success, failure);
					return true;
				}
			}
			else
			{
				string data;
				if (RequestCache.Instance.FindCachedString(cacheSignature, out data))
				{
					SuccessString(data, success, failure);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Success handler will be invoked if WWW succeeds.
		/// </summary>
		private void SuccessString(string result, string cacheSignature, ResponseSuccessHandler handler, ResponseFailureHandler failure)
		{
			// The expiry is the current UTC time plus CacheTime, one hour unless overridden. The
			// raw, still encrypted text is stored, so cache hits go through the same decryption.
			if (Cacheable)
			{
				// Cache result
				RequestCache.Instance.AddCacheEntry(cacheSignature, DateTime.UtcNow + CacheTime, result);
			}

			this.SuccessString(result, handler, failure);
		}

		private void SuccessString(string result, ResponseSuccessHandler handler, ResponseFailureHandler failure)
		{
			// With no success handler the response is neither decrypted nor parsed.
			if (handler != null)
			{
				// Decryption, parsing and the handler itself all run inside the try, so any
				// exception from them becomes a WWWError with code ExceptionSS, or is dropped when
				// there is no failure handler.
				try
				{
					IConfig config = Config.Instance;
					string key = config.Key;
					string data = ResponseEncrypted ? Encryption.RC4.Decrypt(result, key) : result;
					handler(ParseResponse(data));
				}
				catch (Exception e)
				{
					if (failure != null)
					{
						WWWError error = new WWWError();
						error.Code = "ExceptionSS";
						error.Message = e.Message;
						failure(error);
					}
				}
			}
		}

		private void SuccessBinary(byte[] result, string cacheSignature, ResponseSuccessHandler handler, ResponseFailureHandler failure)
		{
			if (Cacheable)
			{
				// Cache result
				RequestCache.Instance.AddCacheEntry(cacheSignature, DateTime.UtcNow + CacheTime, result);
			}

			this.SuccessBinary(result, handler, failure);
		}

		private void SuccessBinary(byte[] result, ResponseSuccessHandler handler, ResponseFailureHandler failure)
		{
			if (handler != null)
			{
				try
				{
					// Binary responses are not decrypted, so a type that sets ResponseBinary but
					// leaves ResponseEncrypted true fails here with code ExceptionSB whenever a
					// success handler is given.
					if (ResponseEncrypted)
						throw new Exception("Encryption not supported for binary data");
					handler(ParseResponse(result));
				}
				catch (Exception e)
				{
					if (failure != null)
					{
						WWWError error = new WWWError();
						error.Code = "ExceptionSB";
						error.Message = e.Message;
						failure(error);
					}
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the path.
		/// </summary>
		public virtual string Path
		{
			get
			{
				// Appended to config.Url to form the request URL, and it also begins every cache
				// signature.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets whether to use POST.
		/// </summary>
		public virtual bool Post
		{
			get
			{
				// By default the fields are sent encrypted in the request body rather than as a
				// plain query string.
				return true;
			}
		}

		/// <summary>
		/// Gets whether response is encrypted.
		/// </summary>
		public virtual bool ResponseEncrypted
		{
			get
			{
				// When true, string responses are decrypted with the config key before parsing.
				return true;
			}
		}

		/// <summary>
		/// Gets whether the request is going to be getting binary data or not.
		/// </summary>
		public virtual bool ResponseBinary
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets whether the request can be cached or not.
		/// </summary>
		public virtual bool Cacheable
		{
			get
			{
				// Caching is off unless a derived type overrides this.
				return false;
			}
		}

		/// <summary>
		/// Gets the cache lifetime of this request.
		/// </summary>
		public virtual TimeSpan CacheTime
		{
			get
			{
				return new TimeSpan(1, 0, 0);
			}
		}
		#endregion

		#region Virtual Methods

		/// <summary>
		/// Parses the response.
		/// </summary>
		public virtual TResponse ParseResponse(string data)
		{
			// Derived types override whichever overload matches ResponseBinary. The default
			// throws, and that exception reaches the failure handler as a WWWError.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Parses the response.
		/// </summary>
		public virtual TResponse ParseResponse(byte[] data)
		{
			throw new NotSupportedException();
		}
		#endregion

		#region Delegates

		/// <summary>
		/// For Success Function
		/// </summary>
		public delegate void ResponseSuccessHandler(TResponse result);

		/// <summary>
		/// For Failure Function
		/// </summary>
		public delegate void ResponseFailureHandler(WWWError error);
		#endregion

	}
	#endregion
}
