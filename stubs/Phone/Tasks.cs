// Stand-in for the Windows Phone launcher task (Microsoft.Phone.Tasks.MarketplaceDetailTask) that 007's
// XboxLiveInterface shows to open the game's store page. There is no store here: Show does nothing.
namespace Microsoft.Phone.Tasks
{
    public enum MarketplaceContentType { Applications = 1, Music = 2 }

    public sealed class MarketplaceDetailTask
    {
        public string ContentIdentifier { get; set; }
        public MarketplaceContentType ContentType { get; set; }

        public void Show() { }
    }
}
