// Stand-in for the front's closed order details view model: holds the order and the navigation list it was built
// on; not the real front code.
using Brarovo.Front.Common.Ui.Core.Collections;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;

namespace Brarovo.Front.Common.Ui.MvcFramework.ViewModels.PastOrders.ClosedOrders
{
    public sealed class ClosedOrderDetailsModel : FrontModel
    {
        public ClosedOrderDetailsModel(IClosedOrderBaseModel order, IReadOnlyObservableCollection<IClosedOrderBaseModel> navigation)
            : base(order, navigation)
        {
            Order = order;
            Navigation = navigation;
        }

        public IClosedOrderBaseModel Order { get; }
        public IReadOnlyObservableCollection<IClosedOrderBaseModel> Navigation { get; }
    }
}
