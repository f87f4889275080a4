// Stand-in for the cash server's order data (orders, their items and modifiers, VAT invoice data): plain data
// holders, not the real cash server code.
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.CashServer.Services.Data.Orders
{
    public interface IBaseOrder
    {
        int Number { get; }
        IRestaurantSection Section { get; }
        IReadOnlyList<ICookingOrderItem> Items { get; }
        decimal ResultSum { get; }
        bool Storned { get; }
    }

    public class Order : IBaseOrder
    {
        public int Number { get; set; }
        public IRestaurantSection Section { get; set; }
        public IReadOnlyList<ICookingOrderItem> Items { get; set; } = new List<ICookingOrderItem>();
        public decimal ResultSum { get; set; }
        public bool Storned { get; set; }
    }

    public interface ICookingOrderItem
    {
        IProduct Product { get; }
        decimal Amount { get; }
        decimal Sum { get; }
        IRestaurantSection CookingPlace { get; }
        IReadOnlyList<IChoiceBindingEntry> Modifiers { get; }
    }

    public sealed class CookingOrderItem : ICookingOrderItem
    {
        public IProduct Product { get; set; }
        public decimal Amount { get; set; }
        public decimal Sum { get; set; }
        public IRestaurantSection CookingPlace { get; set; }
        public IReadOnlyList<IChoiceBindingEntry> Modifiers { get; set; } = new List<IChoiceBindingEntry>();
    }

    /// <summary>A modifier chosen for an order item.</summary>
    public interface IChoiceBindingEntry
    {
        IProduct Product { get; }
        decimal Amount { get; }
        int Rank { get; }
    }

    public sealed class ChoiceBindingEntry : IChoiceBindingEntry
    {
        public IProduct Product { get; set; }
        public decimal Amount { get; set; }
        public int Rank { get; set; }
    }

    public sealed class VatInvoiceParameters
    {
        public string Number { get; set; }
        public string BuyerName { get; set; }
    }

    public abstract class AbstractVatInvoiceItem
    {
        public abstract string Name { get; }
        public decimal Amount { get; set; }
        public decimal Sum { get; set; }
        public decimal VatSum { get; set; }
    }

    public sealed class ProductVatInvoiceItem : AbstractVatInvoiceItem
    {
        public IProduct Product { get; set; }
        public override string Name => Product.Name;
    }
}
