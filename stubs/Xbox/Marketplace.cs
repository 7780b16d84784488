// Stand-in for the Xbox Live marketplace (Microsoft.Xbox.Marketplace) that 007's MarketplaceInterface calls. It answers
// "unpaid": offline no offers, online (Live.Connected) the title's products (the game's Purchasables) with their prices;
// the purchase page closes with nothing bought, nothing is owned. Only a test may put assets in OwnedAssets (as a
// purchase on the phone would); consuming them removes them.
using System;
using System.Collections.Generic;
using Windows.Foundation;

namespace Microsoft.Xbox.Marketplace
{
    public enum ItemType { Game = 1 }

    public enum OrderingOption { ReleaseDate }

    public sealed class Offer
    {
        public Guid OfferId { get; internal set; }
        public string DisplayPrice { get; internal set; }
    }

    public sealed class OfferCollection
    {
        public IList<Offer> Items { get; } = new List<Offer>();
    }

    public sealed class AssetBalance
    {
        public uint Id { get; set; }
        public uint Quantity { get; set; }
        public string Json { get; set; }
    }

    public sealed class AssetBalanceCollection
    {
        public IList<AssetBalance> Items { get; } = new List<AssetBalance>();
    }

    public static class MarketplaceService
    {
        public static readonly List<AssetBalance> OwnedAssets = new List<AssetBalance>();

        // The title's products: offer id and price.
        static readonly string[][] s_offers =
        {
            new[] { "6e1b7a50-0c3f-4f7e-9a51-1d3c2b000001", "£0.79" }, new[] { "6e1b7a50-0c3f-4f7e-9a51-1d3c2b000002", "£2.29" },
            new[] { "6e1b7a50-0c3f-4f7e-9a51-1d3c2b000003", "£0.79" }, new[] { "6e1b7a50-0c3f-4f7e-9a51-1d3c2b000004", "£2.29" },
        };

        public static IAsyncOperation<OfferCollection> EnumerateOffersAsync(uint titleId, uint startIndex, uint count, ItemType type, uint category, OrderingOption ordering, bool includeUnavailable)
        {
            if (!Live.Connected)
                return Offline.Result(new OfferCollection());
            return Live.Answer(() =>
            {
                OfferCollection offers = new OfferCollection();
                for (uint i = startIndex; i < s_offers.Length && i < startIndex + count; ++i)
                    offers.Items.Add(new Offer { OfferId = new Guid(s_offers[i][0]), DisplayPrice = s_offers[i][1] });
                return offers;
            });
        }

        public static IAsyncAction ShowPurchaseAsync(Guid offerId) { return Offline.Done(); }

        public static IAsyncOperation<AssetBalanceCollection> GetAssetsAsync(uint titleId, uint startIndex, uint count, IEnumerable<uint> assetIds)
        {
            AssetBalanceCollection owned = new AssetBalanceCollection();
            foreach (AssetBalance asset in OwnedAssets) owned.Items.Add(asset);
            return Offline.Result(owned);
        }

        public static IAsyncAction ConsumeAssetsAsync(uint titleId, IList<AssetBalance> assets)
        {
            foreach (AssetBalance asset in assets) OwnedAssets.Remove(asset);
            return Offline.Done();
        }
    }
}
