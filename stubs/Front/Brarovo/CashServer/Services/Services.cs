// Stand-in for the cash server services the print manager uses (cash register, local devices, config, documents,
// orders): each holds what its caller set or handed to it, not the real cash server code.
using System.Collections.Generic;
using System.Threading.Tasks;
using Brarovo.CashServer.Services.Core;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Deliveries;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Orders;

namespace Brarovo.CashServer.Services
{
    public interface ICashRegisterService
    {
        Task PrintBillOnCashRegisterAsync(IBaseOrder order, IUser user, bool reprintBill, bool silent);
    }

    public sealed class CashRegisterService : ICashRegisterService
    {
        private readonly List<(IBaseOrder Order, IUser User, bool ReprintBill, bool Silent)> billRequests = new();

        public IReadOnlyList<(IBaseOrder Order, IUser User, bool ReprintBill, bool Silent)> BillRequests
        {
            get { lock (billRequests) return billRequests.ToArray(); }
        }

        public Task PrintBillOnCashRegisterAsync(IBaseOrder order, IUser user, bool reprintBill, bool silent)
        {
            lock (billRequests)
                billRequests.Add((order, user, reprintBill, silent));
            return Task.CompletedTask;
        }
    }

    public interface ILocalDevicesService
    {
        ICashRegister DefaultCashRegister { get; }
        ICashRegisterRuntimeInfo GetRuntimeInfo(ICashRegister cashRegister);
    }

    public sealed class LocalDevicesService : ILocalDevicesService
    {
        public ICashRegister DefaultCashRegister { get; set; }
        public Dictionary<ICashRegister, ICashRegisterRuntimeInfo> RuntimeInfos { get; } = new();

        public ICashRegisterRuntimeInfo GetRuntimeInfo(ICashRegister cashRegister)
        {
            return RuntimeInfos.GetValueOrDefault(cashRegister);
        }
    }

    public interface IConfigService
    {
        DeliverySettings DeliverySettings { get; }
        EntityReference<CafeSetup> CafeSetup { get; }
        CashServerRoutine Routine { get; }
    }

    public sealed class ConfigService : IConfigService
    {
        public DeliverySettings DeliverySettings { get; set; } = new DeliverySettings();
        public EntityReference<CafeSetup> CafeSetup { get; set; } = new EntityReference<CafeSetup>(new CafeSetup());
        public CashServerRoutine Routine { get; set; }
    }

    /// <summary>A reference to a settings entity that the service loaded.</summary>
    public sealed class EntityReference<T>
    {
        public EntityReference(T instance)
        {
            Instance = instance;
        }

        public T Instance { get; }
    }

    public interface IDocumentService
    {
        IRestaurantSection GetPointOfDocumentCreationForLocalTerminal();
    }

    public sealed class DocumentService : IDocumentService
    {
        public IRestaurantSection PointOfDocumentCreation { get; set; }

        public IRestaurantSection GetPointOfDocumentCreationForLocalTerminal()
        {
            return PointOfDocumentCreation;
        }
    }

    public interface IOrderService
    {
        IRestaurantSection TryGetFastFoodSection();
    }

    public sealed class OrderService : IOrderService
    {
        public IRestaurantSection FastFoodSection { get; set; }

        public IRestaurantSection TryGetFastFoodSection()
        {
            return FastFoodSection;
        }
    }
}
