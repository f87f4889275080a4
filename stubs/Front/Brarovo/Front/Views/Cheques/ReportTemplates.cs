// Stand-in for the front's report engine (a renderer of report templates, not run here). Custom templates come from
// a setting (none by default) and are loaded by its init call; a template renders by putting the inputs into
// its {Name} fields, and a blank template renders nothing. Show...Report keeps what it was asked to show. Not the
// real front code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brarovo.CashServer.Data;
using Brarovo.CashServer.Reports;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Deliveries;
using Brarovo.CashServer.Services.Data.Kitchen;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.CashServer.Services.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Framework.Common.Print.Tags.Xml;
using Brarovo.Front.Common.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;

namespace Brarovo.Front.Views.Cheques
{
    /// <summary>
    /// InitStimulsoftReports copies the setting, so a template added to the setting later only
    /// takes effect at the next init, and GetCustomTemplate gives null for a type with no template.
    /// Fields are filled in order by plain text replacement with invariant-culture strings, and a
    /// null value fills in an empty string. Delivery stickers come first for every product, then
    /// for every modifier, and with a blank template each of them is null. A cooking-complete
    /// sticker goes to the modifier's kitchen when there is a modifier, otherwise to the item's
    /// kitchen.
    /// </summary>
    public static class ReportTemplates
    {
        private static Dictionary<StiReportType, string> loadedTemplates = new();

        /// <summary>The setting the custom templates come from.</summary>
        public static Dictionary<StiReportType, string> CustomTemplatesSetting { get; } = new();

        public static List<(string Report, object[] Inputs)> ShownReports { get; } = new();

        public static void InitStimulsoftReports()
        {
            loadedTemplates = new Dictionary<StiReportType, string>(CustomTemplatesSetting);
        }

        public static string GetCustomTemplate(StiReportType reportType)
        {
            return loadedTemplates.GetValueOrDefault(reportType);
        }

        public static void ShowDeliveryInvoiceReport(IDeliveryOrder order, ICustomer customer, bool silent)
        {
            ShownReports.Add((nameof(ShowDeliveryInvoiceReport), new object[] { order, customer, silent }));
        }

        public static void ShowCourierRouteListReport(CourierRouteList routeList)
        {
            ShownReports.Add((nameof(ShowCourierRouteListReport), new object[] { routeList }));
        }

        public static void ShowTorg12Report(IDeliveryOrder order, VatInvoiceParameters parameters, IFrontCorporatedProperties properties, bool silent)
        {
            ShownReports.Add((nameof(ShowTorg12Report), new object[] { order, parameters, properties, silent }));
        }

        public static void ShowInvoiceBillReport(IBaseOrder order, VatInvoiceParameters parameters, IFrontCorporatedProperties properties)
        {
            ShownReports.Add((nameof(ShowInvoiceBillReport), new object[] { order, parameters, properties }));
        }

        public static void ShowVatInvoiceReport(VatInvoiceParameters parameters, IBaseOrder order)
        {
            ShownReports.Add((nameof(ShowVatInvoiceReport), new object[] { parameters, order }));
        }

        public static void ShowVatInvoiceShortenedReport(VatInvoiceParameters parameters, IBaseOrder order)
        {
            ShownReports.Add((nameof(ShowVatInvoiceShortenedReport), new object[] { parameters, order }));
        }

        public static IEnumerable<PrintItem> GetDeliveryStickerPrintItems(IDeliveryOrder order, IEnumerable<ICookingOrderItem> products,
            IEnumerable<Pair<ICookingOrderItem, IChoiceBindingEntry>> mods, string template)
        {
            return GetStickers(template, order.Number, products, mods, ("Sticker", ""));
        }

        public static IEnumerable<PrintItem> GetDeliveryStickerForRegularOrderPrintItems(IOrderModel order, IEnumerable<ICookingOrderItem> products,
            IEnumerable<Pair<ICookingOrderItem, IChoiceBindingEntry>> mods, string template, int stickerNumber, int stickerCount)
        {
            return GetStickers(template, order.Builder.Number, products, mods, ("Sticker", $"{stickerNumber}/{stickerCount}"));
        }

        public static PrintItem GetCookingCompleteStickerPrintItems(IKitchenOrder kitchenOrder, IKitchenOrderCookingItem item,
            IKitchenOrderModifierItem modifier, string template, int stickerNumber, int stickersCount, int numberOfCopy)
        {
            return Render(template, ((IKitchenOrderItem) modifier ?? item).Kitchen, ("Order", kitchenOrder.Number),
                ("Product", item.Product.Name), ("Modifier", modifier?.Product.Name), ("Sticker", $"{stickerNumber}/{stickersCount}"),
                ("Copy", numberOfCopy));
        }

        /// <summary>The ticket has no section of its own: the agent prints it on the terminal.</summary>
        public static PrintItem GetPriceTicketItem(IProduct product, decimal amount, (IBarcode barcode, bool triggerCode)? barcodeInfo, string template)
        {
            return Render(template, null, ("Product", product.GetLocalizedName()), ("Article", product.Num), ("Amount", amount),
                ("Barcode", barcodeInfo?.barcode?.Value));
        }

        private static IEnumerable<PrintItem> GetStickers(string template, int orderNumber, IEnumerable<ICookingOrderItem> products,
            IEnumerable<Pair<ICookingOrderItem, IChoiceBindingEntry>> mods, (string, object) sticker)
        {
            return products
                .Select(item => Render(template, item.CookingPlace, ("Order", orderNumber), ("Product", item.Product.Name),
                    ("Modifier", null), ("Amount", item.Amount), sticker))
                .Concat(mods.Select(mod => Render(template, mod.Second.GetCookingPlace(), ("Order", orderNumber),
                    ("Product", mod.First.Product.Name), ("Modifier", mod.Second.Product.Name), ("Amount", mod.Second.Amount), sticker)))
                .ToList();
        }

        private static PrintItem Render(string template, IRestaurantSection section, params (string Name, object Value)[] fields)
        {
            if (string.IsNullOrWhiteSpace(template))
                return null;
            var text = fields.Aggregate(template, (current, field) => current.Replace("{" + field.Name + "}", Convert.ToString(field.Value, CultureInfo.InvariantCulture)));
            return new PrintItem(section, new Doc(new Left(text)), false);
        }
    }
}
