// Stand-in for the front's product tree filter: a plain holder, not the real front code.
namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products.Menus
{
    public interface IProductTreeFilter
    {
    }

    public sealed class ProductTreeFilter : IProductTreeFilter
    {
    }
}
