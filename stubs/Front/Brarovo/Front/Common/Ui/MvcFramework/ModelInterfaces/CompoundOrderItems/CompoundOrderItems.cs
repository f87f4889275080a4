// Stand-in for the front's compound order items: plain data holders, not the real front code.
namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.CompoundOrderItems
{
    public interface ICompoundOrderItem
    {
    }

    public sealed class CompoundOrderItem : ICompoundOrderItem
    {
    }

    public sealed class CompoundItemCreateParams
    {
    }
}
