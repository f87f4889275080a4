using System.Collections.Generic;
using System.Linq;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Kitchen;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;

namespace Brarovo.CashServer.Services.Extensions
{
    public static class OrderEntryExtensions
    {
        /// <summary>The item followed by its modifiers.</summary>
        public static IEnumerable<object> WithIncludedChildren(this ICookingOrderItem item)
        {
            return new object[] { item }.Concat(item.Modifiers);
        }

        public static bool GetCookWithMainDish(this IChoiceBindingEntry entry)
        {
            return entry.Product.CookWithMainDish;
        }

        /// <summary>The modifier's own cooking place: the one of its product.</summary>
        public static IRestaurantSection GetCookingPlace(this IChoiceBindingEntry entry)
        {
            return entry.Product.CookingPlace;
        }

        /// <summary>The kitchen item followed by its modifiers that are cooked apart from it.</summary>
        public static IEnumerable<IKitchenOrderItem> WithIncludedSeparateChildren(this IKitchenOrderCookingItem item)
        {
            return new IKitchenOrderItem[] { item }.Concat(item.Modifiers.Where(modifier => !modifier.Product.CookWithMainDish));
        }

        /// <summary>One sticker per piece of a whole amount; a fractional amount (a weighed portion) gets one.</summary>
        public static int GetCopiesCount(this IKitchenOrderItem item)
        {
            return item.Amount == decimal.Truncate(item.Amount) ? (int) item.Amount : 1;
        }

        public static string GetLocalizedName(this IProduct product)
        {
            return product.Name;
        }
    }
}
