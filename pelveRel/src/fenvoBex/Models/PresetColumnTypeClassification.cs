/*
 * Flags for column-type groups that combine into composite classifications.
 */
using System;

namespace fenvoBex.Models
{
    [Flags]
    public enum PresetColumnTypeClassification
    {
        General = 32,
        ShoppingNeeds = 16,

        Purchase = 1 << 1,
        SaleArticleAndSpareParts = 1 << 2,
        SaleArchievments = 1 << 3,

        ArticleSparePartsAndGroups = 1 << 6,
        MasterDataServices = 1 << 7,

        PriceListPurchase = 1 << 8,
        PriceListSale = 1 << 9,

        CollectiveProcessingOrder = 1 << 10,
        CollectiveProcessingOrderOverview = 1 << 11,

        BaseDataPriceList = 1 << 12,

        // The searches over articles (Sule) and over the price list (Supr) name these.
        Ael = 1 << 13,
        PrlAel = 1 << 14,

        /// <summary>
        /// This refers to a member declared below, which C# allows; it works out to 116|8|128 =
        /// 252.
        /// </summary>
        ArticlePrice = ArticleSellingAndBuyingBaseData | SaleArchievments | MasterDataServices,

        /// <summary>
        /// This is 32|16|4|64 = 116.
        /// </summary>
        ArticleSellingAndBuyingBaseData = General | ShoppingNeeds | SaleArticleAndSpareParts | ArticleSparePartsAndGroups,

        None = 1 << 30,
        All = sbyte.MinValue << 24,

    }
}
