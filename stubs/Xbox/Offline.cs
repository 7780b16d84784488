// Stand-in for how the Xbox Live services (Microsoft.Xbox.*) answer on a machine with no network: each call fails with
// the service's "offline" error 0x80860003, which 007's XboxLiveInterface treats as SignIn_Offline. Done and Result are
// the answers that finish at once (the store's "unpaid" answers, a launched app).
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Microsoft.Xbox
{
    internal static class Offline
    {
        public const int E_OFFLINE = unchecked((int)0x80860003);

        static Exception Error() { return new COMException("Xbox Live is not reachable: no network", E_OFFLINE); }

        public static IAsyncAction Action() { return new AsyncAction(Task.FromException(Error())); }
        public static IAsyncOperation<T> Operation<T>() { return new AsyncOperation<T>(Task.FromException<T>(Error())); }

        public static IAsyncAction Done() { return new AsyncAction(Task.CompletedTask); }
        public static IAsyncOperation<T> Result<T>(T result) { return new AsyncOperation<T>(Task.FromResult(result)); }
    }
}
