// Stand-in for the front's product entities (products, measuring units, containers): plain data holders, not the
// real front code.
using System.Linq;
using Brarovo.CashServer.Services.Data;

namespace Brarovo.Data
{
    public interface IProduct
    {
        /// <summary>The product's article.</summary>
        string Num { get; }
        string Name { get; }
        bool UseBalanceForSell { get; }
        bool IsValidForBarcode { get; }
        MeasuringUnit MeasuringUnit { get; }
        bool CookWithMainDish { get; }
        IRestaurantSection CookingPlace { get; }
    }

    public sealed class Product : IProduct
    {
        public string Num { get; set; }
        public string Name { get; set; }
        public bool UseBalanceForSell { get; set; }
        /// <summary>A barcode can carry the article only when it is made of digits.</summary>
        public bool IsValidForBarcode => !string.IsNullOrEmpty(Num) && Num.All(char.IsAsciiDigit);
        public MeasuringUnit MeasuringUnit { get; set; }
        public bool CookWithMainDish { get; set; }
        public IRestaurantSection CookingPlace { get; set; }
    }

    public sealed class MeasuringUnit
    {
        public MeasuringUnitKind Kind { get; set; }
    }

    public sealed class ProductContainer
    {
        public decimal Amount { get; set; }
    }
}
