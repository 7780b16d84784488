using System;
using System.Collections;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using UnityEngine;

namespace Networking
{
	// Fetches a URL without holding up the frame, as Unity's WWW did: the request runs in the background and its
	// handler is called from a coroutine on the main loop once it has finished. Posted data goes as a form body.
	public class AsyncWWW : MonoBehaviour
	{
		private static AsyncWWW s_instance = null;
		private static readonly HttpClient s_client = new HttpClient();

		public static void RequestString(string _url, byte[] _postData, Action<string> _success, Action<WWWError> _failure)
		{
			Request(_url, _postData, (byte[] _result) => { if (_success != null) _success(System.Text.Encoding.UTF8.GetString(_result)); }, _failure);
		}

		public static void RequestBinary(string _url, byte[] _postData, Action<byte[]> _success, Action<WWWError> _failure)
		{
			Request(_url, _postData, (byte[] _result) => { if (_success != null) _success(_result); }, _failure);
		}

		private static void Request(string _url, byte[] _postData, Action<byte[]> _success, Action<WWWError> _failure)
		{
			if (s_instance == null)
			{
				s_instance = new GameObject("AsyncWWW").AddComponent<AsyncWWW>();
				DontDestroyOnLoad(s_instance.gameObject);
			}

			s_instance.StartCoroutine(Run(_url, _postData, _success, _failure));
		}

		private static IEnumerator Run(string _url, byte[] _postData, Action<byte[]> _success, Action<WWWError> _failure)
		{
			Task<HttpResponseMessage> send;
			if (_postData != null)
			{
				ByteArrayContent content = new ByteArrayContent(_postData);
				content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				send = s_client.PostAsync(_url, content);
			}
			else
			{
				send = s_client.GetAsync(_url);
			}

			// a frame at least, as WWW: the handler is never called inside the call that made the request
			do
				yield return null;
			while (!send.IsCompleted);

			WWWError error = null;
			Task<byte[]> read = null;
			if (send.IsFaulted || send.IsCanceled)
			{
				Exception e = send.Exception != null ? send.Exception.GetBaseException() : null;
				error = new WWWError { Message = e != null ? e.Message : "Request cancelled" };
			}
			else if (!send.Result.IsSuccessStatusCode)
			{
				error = new WWWError { Code = ((int)send.Result.StatusCode).ToString(), Message = send.Result.ReasonPhrase };
			}
			else
			{
				read = send.Result.Content.ReadAsByteArrayAsync();
				while (!read.IsCompleted)
					yield return null;
				if (read.IsFaulted || read.IsCanceled)
					error = new WWWError { Message = read.Exception != null ? read.Exception.GetBaseException().Message : "Request cancelled" };
			}

			if (error != null)
			{
				Debug.LogWarning("AsyncWWW " + _url + ": '" + error.Code + "' " + error.Message);
				if (_failure != null)
					_failure(error);
			}
			else
			{
				_success(read.Result);
			}
		}
	}
}
