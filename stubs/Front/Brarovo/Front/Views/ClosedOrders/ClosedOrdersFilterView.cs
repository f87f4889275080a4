// Stand-in for the front's closed orders filter view (WPF, not rebuilt here): a plain class carrying its model.
using Brarovo.Front.Common.Ui.MvcFramework;

namespace Brarovo.Front.Views.ClosedOrders
{
    public sealed class ClosedOrdersFilterView : View
    {
    }
}
