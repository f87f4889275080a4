// Stand-in for the cash server's cheque templates: each builds plain Doc markup from its inputs (numbers, names,
// amounts, barcode) and the section whose printer gets it. Not the real cash server code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brarovo.CashServer.Data;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Deliveries;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Kitchen;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.CashServer.Services.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Framework.Common.Print.Tags.Xml;
using Brarovo.Front.Localization.Resources;

namespace Brarovo.CashServer.Cheques
{
    public static class ChequeTemplates
    {
        /// <summary>The bill of the order, or of the given products only, for the section it is printed in.</summary>
        public static Func<IRestaurantSection, PrintItem> GetBillChequePrintItemFactory(IBaseOrder order, IUser user,
            ICashRegisterRuntimeInfo cashRegisterRuntimeInfo, IReadOnlyCollection<ICookingOrderItem> products)
        {
            var items = (products ?? order.Items).ToArray();
            var sum = products == null ? order.ResultSum : items.Sum(item => item.Sum);
            return section => new PrintItem(section, new Doc(
                OrderHeader(order.Number),
                new Left($"Cashier: {user.Name}"),
                cashRegisterRuntimeInfo == null ? null : new Left($"{cashRegisterRuntimeInfo.CashRegister.Name}, session {cashRegisterRuntimeInfo.SessionNumber}"),
                ItemsTable(items),
                new Left(ChequeLocalResources.ResultSum, " ", sum)), false);
        }

        public static IEnumerable<PrintItem> GetDeliveryBillChequePrintItem(IDeliveryOrder order)
        {
            yield return new PrintItem(order.Section, new Doc(
                OrderHeader(order.Number),
                order.Delivery.RepeatDeliveryBillNumber > 0 ? new Left($"Copy {order.Delivery.RepeatDeliveryBillNumber}") : null,
                order.Customer == null ? null : new Left($"{order.Customer.Name} {order.Customer.Phone}"),
                new Left(order.Delivery.Address),
                ItemsTable(order.Items),
                new Left(ChequeLocalResources.ResultSum, " ", order.ResultSum)), false);
        }

        public static IEnumerable<PrintItem> GetDeliveryStickerPrintItems(IDeliveryOrder order,
            IReadOnlyCollection<ICookingOrderItem> products, IEnumerable<Pair<ICookingOrderItem, IChoiceBindingEntry>> mods)
        {
            return GetStickers(order.Number, products, mods, null);
        }

        public static IEnumerable<PrintItem> GetDeliveryStickerForRegularOrderPrintItems(IBaseOrder order,
            IReadOnlyCollection<ICookingOrderItem> products, IEnumerable<Pair<ICookingOrderItem, IChoiceBindingEntry>> mods,
            int stickerNumber, int stickerCount)
        {
            return GetStickers(order.Number, products, mods, new Left($"{stickerNumber}/{stickerCount}"));
        }

        /// <summary>Stickers for the kitchen item (or its modifier): as many as asked, else one per copy.</summary>
        public static IEnumerable<PrintItem> GetCookingCompleteStickerPrintItems(IKitchenOrder kitchenOrder,
            IKitchenOrderCookingItem item, IKitchenOrderModifierItem modifier, decimal? printAmount)
        {
            IKitchenOrderItem entry = (IKitchenOrderItem) modifier ?? item;
            var count = printAmount.HasValue ? (int) printAmount.Value : entry.GetCopiesCount();
            return Enumerable.Range(1, count).Select(copy => new PrintItem(entry.Kitchen, new Doc(
                new Left($"Kitchen order #{kitchenOrder.Number}"),
                new Left(item.Product.Name),
                modifier == null ? null : new Left(modifier.Product.Name),
                new Left($"{copy}/{count}")), false));
        }

        public static PrintItem GetCourierRouteListItem(CourierRouteList routeList, IRestaurantSection section)
        {
            return new PrintItem(section, new Doc(
                new Left($"Courier: {routeList.Courier.Name}"),
                new Table(new Columns(new Column(AlignAttr.Left), new Column(AlignAttr.Right)),
                    new Cells(routeList.Orders.SelectMany(order => new[]
                    {
                        new Cell(string.Format(ChequeLocalResources.BillHeaderOrderNumberPattern, order.Number), " ", order.Delivery.Address),
                        new Cell(order.ResultSum)
                    })))), false);
        }

        public static XElement GetPriceTicketMarkup(IProduct product, decimal amount, (IBarcode barcode, bool triggerCode)? barcodeInfo)
        {
            var barcode = barcodeInfo?.barcode;
            return new Doc(
                new Left(product.GetLocalizedName()),
                new Left(product.Num, " ", amount),
                barcode == null ? null : new XElement("barcode", new XAttribute("type", barcode.Symbology),
                    new XAttribute("trigger", barcodeInfo.Value.triggerCode), barcode.Value));
        }

        public static IEnumerable<PrintItem> GetVatInvoicePrintItem(VatInvoiceParameters vatInvoiceParameters,
            IReadOnlyCollection<AbstractVatInvoiceItem> vatInvoiceItems, IReadOnlyDictionary<IPaymentType, decimal> vatPayments,
            IBaseOrder order, ICafeSession cafeSession)
        {
            yield return new PrintItem(order.Section, new Doc(
                new Left($"VAT invoice {vatInvoiceParameters.Number}, {vatInvoiceParameters.BuyerName}"),
                OrderHeader(order.Number),
                new Left($"Session {cafeSession.Number}"),
                new Table(new Columns(new Column(AlignAttr.Left), new Column(AlignAttr.Right), new Column(AlignAttr.Right)),
                    new Cells(vatInvoiceItems.SelectMany(item => new[] { new Cell(item.Name, " x", item.Amount), new Cell(item.Sum), new Cell(item.VatSum) }))),
                vatPayments.Select(payment => new Left(payment.Key.Name, ": ", payment.Value)),
                new Left(ChequeLocalResources.ResultSum, " ", vatInvoiceItems.Sum(item => item.Sum))), false);
        }

        private static IEnumerable<PrintItem> GetStickers(int orderNumber, IEnumerable<ICookingOrderItem> products,
            IEnumerable<Pair<ICookingOrderItem, IChoiceBindingEntry>> mods, XElement footer)
        {
            return products
                .Select(item => new PrintItem(item.CookingPlace, new Doc(OrderHeader(orderNumber), new Left(item.Product.Name, " x", item.Amount), footer), false))
                .Concat(mods.Select(mod => new PrintItem(mod.Second.GetCookingPlace(),
                    new Doc(OrderHeader(orderNumber), new Left(mod.First.Product.Name, ": ", mod.Second.Product.Name, " x", mod.Second.Amount), footer), false)))
                .ToList();
        }

        private static Left OrderHeader(int number)
        {
            return new Left(string.Format(ChequeLocalResources.BillHeaderOrderNumberPattern, number));
        }

        private static Table ItemsTable(IEnumerable<ICookingOrderItem> items)
        {
            return new Table(new Columns(new Column(AlignAttr.Left), new Column(AlignAttr.Right)),
                new Cells(items.SelectMany(item => new[] { new Cell(item.Product.Name, " x", item.Amount), new Cell(item.Sum) })));
        }
    }
}
