using System;
using System.Xml.Linq;
using Brarovo.CashServer.Data;
using Brarovo.CashServer.Services;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Orders;
using AgentPrintManager = Brarovo.CashServer.Agent.Print.PrintManager;

namespace Brarovo.Front.Common.Core
{
    /// <summary>What the front's print managers share: the default cash register and handing documents to the agent.</summary>
    public abstract class PrintManagerCore
    {
        private readonly ILocalDevicesService localDevicesService;

        protected PrintManagerCore(ILocalDevicesService localDevicesService)
        {
            this.localDevicesService = localDevicesService;
        }

        /// <summary>The runtime state of this terminal's default cash register; null when it has none.</summary>
        protected ICashRegisterRuntimeInfo GetDefaultCashRegisterRuntimeInfo()
        {
            var cashRegister = localDevicesService.DefaultCashRegister;
            return cashRegister == null ? null : localDevicesService.GetRuntimeInfo(cashRegister);
        }

        /// <summary>Builds the bill for the order's section and hands it to the print agent.</summary>
        protected void PrintBill(Func<IRestaurantSection, PrintItem> printItemFactory, bool allowTerminalOverride, IBaseOrder order)
        {
            var printItem = printItemFactory(order.Section);
            AgentPrintManager.PrintBill(printItem.RestaurantSection, printItem.DocumentRoot, printItem.SaveToFile, allowTerminalOverride)
                .ContinueWithStandardPrintContinuation();
        }

        /// <summary>Prints the markup as a report on the default cash register.</summary>
        protected void PrintMarkupAsReport(XElement markup)
        {
            AgentPrintManager.PrintReport(localDevicesService.DefaultCashRegister, markup).ContinueWithStandardPrintContinuation();
        }
    }
}
