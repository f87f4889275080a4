// Stand-in for the front's views (WPF, not rebuilt here): plain classes carrying their model, and the factory
// that binds them; not the real front code.
using Brarovo.Front.Common.Ui.MvcFramework;

namespace Brarovo.Front.Views
{
    public sealed class ViewFactory
    {
        public T GetView<T>(object model) where T : View, new()
        {
            return new T { Model = model };
        }
    }

    public sealed class CommentedChooseView : View
    {
    }

    public sealed class CookedProductsView : View
    {
    }

    public sealed class CouponEditView : View
    {
    }

    public sealed class CompoundOrderItemEditModalView : View
    {
    }

    public sealed class CommodityMarkEditView : View
    {
    }

    public sealed class ClosedOrderDetailsView : View
    {
    }
}
