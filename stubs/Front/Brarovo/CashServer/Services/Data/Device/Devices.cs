// Stand-in for the cash server's device data (a cash register's runtime state, a barcode found with its
// container): plain data holders, not the real cash server code.
using Brarovo.Data;

namespace Brarovo.CashServer.Services.Data.Device
{
    public interface ICashRegisterRuntimeInfo
    {
        ICashRegister CashRegister { get; }
        int SessionNumber { get; }
    }

    public sealed class CashRegisterRuntimeInfo : ICashRegisterRuntimeInfo
    {
        public ICashRegister CashRegister { get; set; }
        public int SessionNumber { get; set; }
    }

    public sealed class BarcodeContainer
    {
        public string Barcode { get; set; }
        public ProductContainer Container { get; set; }
    }
}
