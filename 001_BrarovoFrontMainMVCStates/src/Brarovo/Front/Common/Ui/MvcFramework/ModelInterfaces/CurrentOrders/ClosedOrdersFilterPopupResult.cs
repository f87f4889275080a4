using Brarovo.CashServer.Services.Data;

namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.CurrentOrders
{
    /// <summary>
    /// The closed orders filter chosen in its popup; an empty one asks for the filter's reset.
    /// </summary>
    public sealed class ClosedOrdersFilterPopupResult
    {
        public bool IsCurrentGroup { get; set; }

        public OrderServiceTypes OrderType { get; set; }
    }
}
