// Stand-in for the WinRT store (Windows.ApplicationModel.Store) member that 007's plug-in calls. There is no store
// here: it answers "unpaid", so a product purchase is never made and fails as a declined purchase does.
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Foundation;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Xbox")]

namespace Windows.ApplicationModel.Store
{
    public static class CurrentApp
    {
        const int E_FAIL = unchecked((int)0x80004005);

        public static IAsyncOperation<string> RequestProductPurchaseAsync(string productId, bool includeReceipt)
        {
            return new AsyncOperation<string>(Task.FromException<string>(new COMException("No store: product " + productId + " not purchased", E_FAIL)));
        }
    }
}
