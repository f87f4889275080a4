/*
 * Declares the printing operations the front's controllers call: bills, delivery documents,
 * stickers, route lists, reports, price tickets, stop-list cheques and VAT invoices. Only the
 * employee attendance report returns markup instead of printing, so the caller chooses where that
 * markup goes.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Deliveries;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Kitchen;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.TimeManagement;

namespace Brarovo.Front.Controllers.Core.Interfaces
{
    /// <summary>The documents the front prints.</summary>
    public interface IPrintManager
    {
        void InitStimulsoftReports();
        void PrintBill(IBaseOrder order, IUser currentUser, bool reprintBill, bool allowTerminalOverride);
        void PrintAdditionalServiceCheque(IBaseOrder order, IReadOnlyCollection<ICookingOrderItem> products, IUser currentUser);
        void PrintDeliveryBill(IDeliveryOrder order, ICustomer customer, bool printA4Silent);
        /// <summary>
        /// amount defaults to one when the caller leaves it out.
        /// </summary>
        void PrintDeliveryStickers(IDeliveryOrder order, ICustomer customer, IReadOnlyCollection<ICookingOrderItem> productsToPrint, int amount = 1);
        /// <summary>
        /// amount defaults to one when left out; stickerNumber and stickerCount are passed through
        /// as the caller gives them.
        /// </summary>
        void PrintDeliveryStickersForRegularOrder(IOrderModel order, IReadOnlyCollection<ICookingOrderItem> productsToPrint, int stickerNumber, int stickerCount, int amount = 1);
        /// <summary>
        /// amountsForSkipAndPrint may be omitted and is then null; modifier is passed alongside the
        /// item it belongs to.
        /// </summary>
        void PrintCookingCompleteStickers(IKitchenOrder kitchenOrder, IKitchenOrderCookingItem item, IKitchenOrderModifierItem modifier, Pair<decimal, decimal>? amountsForSkipAndPrint = null);
        void PrintCourierRouteList(CourierRouteList routeList, IRestaurantSection section);
        void PrintClosedOrdersReport(IEnumerable<IClosedOrderInfoModel> orders);
        /// <summary>
        /// Returns the report as markup rather than printing it;
        /// PrintManagerCore.PrintMarkupAsReport is one way to print such markup on the default cash
        /// register.
        /// </summary>
        XElement GetEmployeeAttendanceReportMarkup(IOperationalDayWizardModel employeesAttendances);
        /// <summary>
        /// The three overloads take the barcode in different forms: from the amount alone, from a
        /// container, or as an optional barcode with its trigger flag.
        /// </summary>
        void PrintPriceTicket(IProduct product, decimal amount);
        void PrintPriceTicket(IProduct product, BarcodeContainer container);
        /// <summary>
        /// A null barcodeInfo is allowed by its nullable type.
        /// </summary>
        void PrintPriceTicket(IProduct product, decimal amount, (IBarcode barcode, bool triggerCode)? barcodeInfo);
        void PrintStopListCheque(IStopListEditModel stopListEditModel);
        void PrintVatInvoiceReport(VatInvoiceParameters vatInvoiceParameters, IReadOnlyCollection<AbstractVatInvoiceItem> vatInvoiceItems, IReadOnlyDictionary<IPaymentType, decimal> vatPayments, IBaseOrder order, ICafeSession cafeSession, bool isPrintRollInvoice);
    }
}
