// Stand-in for the cash server's kitchen orders (items and modifiers as the kitchen cooks them): plain data holders,
// not the real cash server code.
using System;
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.CashServer.Services.Data.Kitchen
{
    public interface IKitchenOrder
    {
        int Number { get; }
        IReadOnlyList<IKitchenOrderCookingItem> Items { get; }
    }

    public sealed class KitchenOrder : IKitchenOrder
    {
        public int Number { get; set; }
        public IReadOnlyList<IKitchenOrderCookingItem> Items { get; set; } = new List<IKitchenOrderCookingItem>();
    }

    public interface IKitchenOrderItem
    {
        Guid Id { get; }
        IProduct Product { get; }
        decimal Amount { get; }
        /// <summary>The kitchen section that cooks the item.</summary>
        IRestaurantSection Kitchen { get; }
    }

    public interface IKitchenOrderCookingItem : IKitchenOrderItem
    {
        bool Deleted { get; }
        IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; }
    }

    public interface IKitchenOrderModifierItem : IKitchenOrderItem
    {
    }

    public abstract class KitchenOrderItem : IKitchenOrderItem
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public IProduct Product { get; set; }
        public decimal Amount { get; set; }
        public IRestaurantSection Kitchen { get; set; }
    }

    public sealed class KitchenOrderModifierItem : KitchenOrderItem, IKitchenOrderModifierItem
    {
    }

    public sealed class KitchenOrderCookingItem : KitchenOrderItem, IKitchenOrderCookingItem
    {
        public bool Deleted { get; set; }
        public IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; set; } = new List<IKitchenOrderModifierItem>();
    }
}
