// Stand-in for the front's product model: a plain holder, not the real front code.
namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products
{
    public interface IProductModel
    {
    }

    public sealed class ProductModel : IProductModel
    {
    }
}
