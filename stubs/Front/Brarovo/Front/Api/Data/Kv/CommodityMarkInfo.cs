// Stand-in for the front API's goods mark info: a plain holder, not the real front code.
namespace Brarovo.Front.Api.Data.Kv
{
    public interface ICommodityMarkInfo
    {
    }

    public sealed class CommodityMarkInfo : ICommodityMarkInfo
    {
    }
}
