namespace Networking
{
	// Why a web request failed: the HTTP status code ("424") or an empty code when the server could not be reached,
	// and the message that goes with it.
	public class WWWError
	{
		public string Code = string.Empty;
		public string Message = string.Empty;
	}
}
