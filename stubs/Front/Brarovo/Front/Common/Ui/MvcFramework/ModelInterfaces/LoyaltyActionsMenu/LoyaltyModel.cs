// Stand-in for the front's loyalty model: a plain holder, not the real front code.
namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.LoyaltyActionsMenu
{
    public interface ILoyaltyModel
    {
    }

    public sealed class LoyaltyModel : ILoyaltyModel
    {
    }
}
