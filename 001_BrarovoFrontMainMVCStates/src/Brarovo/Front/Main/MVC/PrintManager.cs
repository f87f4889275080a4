/*
 * Turns front-end print requests into agent print jobs or on-screen reports. It covers bills,
 * delivery bills and stickers, cooking-complete stickers, courier route lists, price tickets, stop
 * lists, closed-order lists and VAT invoices. The sticker and price-ticket methods share one
 * pattern: look up a custom report template for the document type, and if it exists and something
 * is printable, build print items with ReportTemplates; otherwise fall back to the built-in
 * ChequeTemplates markup. Every agent print task gets ContinueWithStandardPrintContinuation and is
 * not awaited, so callers return before printing finishes. Settings come from the config service,
 * and the print section comes from the local device, document and order services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using log4net;
using Brarovo.CashServer.Cheques;
using Brarovo.CashServer.Data;
using Brarovo.CashServer.Reports;
using Brarovo.CashServer.Services;
using Brarovo.CashServer.Services.Core;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Deliveries;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Kitchen;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.CashServer.Services.Data.ReportSettings;
using Brarovo.CashServer.Services.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Framework.Common.Currency;
using Brarovo.Framework.Common.Print.Tags.Xml;
using Brarovo.Front.Common.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.TimeManagement;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Localization.Resources;
using Brarovo.Front.Views.Cheques;
using Brarovo.Front.Views.Cheques.Reports;
using AgentPrintManager = Brarovo.CashServer.Agent.Print.PrintManager;

namespace Brarovo.Front.Main.MVC
{
    public sealed class PrintManager: PrintManagerCore, IPrintManager
    {
        private static readonly ILog Log = LogFactory.Instance.GetLogger(typeof(PrintManager));

        /// <summary>
        /// The services are set once by the constructor and only read afterwards;
        /// localDevicesService is also handed to the base class.
        /// </summary>
        private ICashRegisterService cashRegisterService;
        private ILocalDevicesService localDevicesService;
        private IConfigService configService;
        private IDocumentService documentService;
        private IOrderService orderService;

        public PrintManager(ICashRegisterService cashRegisterService, ILocalDevicesService localDevicesService,
            IConfigService configService, IDocumentService documentService, IOrderService orderService)
            : base(localDevicesService)
        {
            this.cashRegisterService = cashRegisterService;
            this.localDevicesService = localDevicesService;
            this.configService = configService;
            this.documentService = documentService;
            this.orderService = orderService;
        }

        public void InitStimulsoftReports()
        {
            ReportTemplates.InitStimulsoftReports();
        }

        /// <summary>
        /// Fiscal bill printing on the cash register is started without waiting, then the cheque
        /// layout is printed separately on a pool thread.
        /// </summary>
        public void PrintBill( IBaseOrder order, IUser currentUser, bool reprintBill, bool allowTerminalOverride)
        {
            cashRegisterService.PrintBillOnCashRegisterAsync(order, currentUser, reprintBill, false); // может быть долгим, поэтому таким способом


            // The item factory is built on the calling thread, so order and user are read here,
            // before the background task runs.
            ICashRegisterRuntimeInfo cashRegisterRuntimeInfo = GetDefaultCashRegisterRuntimeInfo();
        
            var printItemFactory = ChequeTemplates.GetBillChequePrintItemFactory(
                order, currentUser, cashRegisterRuntimeInfo, null);

            // Passing a null product list to the factory above means the cheque covers the whole
            // order; exceptions from the background job are routed back through
            // RethrowExceptionToUiThread.
            Task.Factory.StartNew(() => PrintBill(printItemFactory, allowTerminalOverride, order),
                CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).RethrowExceptionToUiThread();
        }
        
        public void PrintAdditionalServiceCheque(IBaseOrder order, IReadOnlyCollection<ICookingOrderItem> products, IUser currentUser)
        {
            ICashRegisterRuntimeInfo cashRegisterRuntimeInfo = GetDefaultCashRegisterRuntimeInfo();
            // Unlike PrintBill, the factory is limited to the given products, and terminal
            // override is always allowed.
            var printItemFactory = ChequeTemplates.GetBillChequePrintItemFactory(order, currentUser, cashRegisterRuntimeInfo, products);

            Task.Factory.StartNew(() => PrintBill(printItemFactory, true, order),
                CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).RethrowExceptionToUiThread();
        }

        public void PrintDeliveryBill(IDeliveryOrder order, ICustomer customer, bool printA4Silent)
        {
            if (order == null)
                throw new ArgumentNullException(nameof(order));

            // The invoice format decides between an A4 report, shown silently or not as requested,
            // and one or more bill cheques sent to the agent.
            if (configService.DeliverySettings.DeliveryInvoiceFormat.ShouldPrintA4DeliveryInvoice())
            {   
                ReportTemplates.ShowDeliveryInvoiceReport(order, customer, printA4Silent);
            }
            else
            {
                ChequeTemplates.GetDeliveryBillChequePrintItem(order)
                    .Select(printItem => AgentPrintManager.PrintBill(printItem.RestaurantSection, printItem.DocumentRoot, false, true))
                    .ForEach(t => t.ContinueWithStandardPrintContinuation());
            }
            // The repeat counter is raised on both paths as soon as printing is started, without
            // waiting for the print tasks to finish.
            order.Delivery.RepeatDeliveryBillNumber++;
        }

        public void PrintDeliveryStickers(IDeliveryOrder order, ICustomer customer, 
            IReadOnlyCollection<ICookingOrderItem> productsToPrint, int amount = 1)
        {
            if (order == null) 
                throw new ArgumentNullException(nameof(order));

            if (productsToPrint == null) 
                throw new ArgumentNullException(nameof(productsToPrint));

            // Pairs each product with the modifiers it includes that are not cooked with the main
            // dish, ordered by Rank within each product. Example: a product with separate
            // modifiers of rank 2 and 1 and one cooked-with-main-dish modifier yields two pairs,
            // rank 1 first.
            var mods = productsToPrint
                .SelectMany(
                    item => item.WithIncludedChildren().OfType<IChoiceBindingEntry>()
                        .Where(entry => !entry.GetCookWithMainDish())
                        .OrderBy(entry => entry.Rank),
                    (item, mod) => Tuples.Pair(item, mod))
                .ToArray();

            string template = ReportTemplates.GetCustomTemplate(StiReportType.DELIVERY_STICKER);
            var printableProducts = productsToPrint.Where(item => AgentPrintManager.CanPrintSticker(item.CookingPlace)).ToArray();
            // A modifier is checked against its own cooking place, falling back to its product's
            // cooking place when the modifier slot is null.
            var printableMods = mods.Where(pair => AgentPrintManager.CanPrintSticker(pair.Second != null ? pair.Second.GetCookingPlace() : pair.First.CookingPlace)).ToArray();
           
            // The custom template is used only when at least one product or modifier can print
            // stickers; otherwise the built-in stickers below are used.
            if (template != null && (printableProducts.Any() || printableMods.Any()))
            {
                var printItems = ReportTemplates.GetDeliveryStickerPrintItems(order, printableProducts, printableMods, template)?.ToList();
                if (printItems != null && printItems.Any(item => item != null))
                {
                    // The whole set is sent amount times; an amount of zero or less prints nothing
                    // here but still returns without the fallback.
                    for(var i = 0; i < amount; i++)
                        printItems.Where(item => item != null).Select(printItem => AgentPrintManager.PrintSticker(printItem.RestaurantSection, printItem.DocumentRoot, printItem.SaveToFile)).ForEach(t => t.ContinueWithStandardPrintContinuation());
                    return;
                }
            }

            // The fallback receives all products and modifiers, not only those that passed the
            // CanPrintSticker filter.
            var stdPrintItems = ChequeTemplates.GetDeliveryStickerPrintItems(order, productsToPrint, mods).ToList();
            for(var i = 0; i < amount; i++)
                stdPrintItems.Select(printItem => AgentPrintManager.PrintSticker(printItem.RestaurantSection, printItem.DocumentRoot, printItem.SaveToFile)).ForEach(t => t.ContinueWithStandardPrintContinuation());
        }

        public void PrintDeliveryStickersForRegularOrder(IOrderModel order, IReadOnlyCollection<ICookingOrderItem> productsToPrint, int stickerNumber, int stickerCount, int amount = 1)
        {
            if (order == null) throw new ArgumentNullException(nameof(order));

            if (productsToPrint == null) throw new ArgumentNullException(nameof(productsToPrint));

            var mods = productsToPrint
                .SelectMany(
                    item => item.WithIncludedChildren().OfType<IChoiceBindingEntry>()
                        .Where(entry => !entry.GetCookWithMainDish())
                        .OrderBy(entry => entry.Rank),
                    (item, mod) => Tuples.Pair(item, mod))
                .ToArray();

            // Same flow as PrintDeliveryStickers, but with the regular-order template, the
            // caller's sticker number and count, and SaveToFile always false.
            string template = ReportTemplates.GetCustomTemplate(StiReportType.DELIVERY_STICKER_FOR_REGULAR_ORDER);
            var printableProducts = productsToPrint.Where(item => AgentPrintManager.CanPrintSticker(item.CookingPlace)).ToArray();
            var printableMods = mods.Where(pair => AgentPrintManager.CanPrintSticker(pair.Second != null ? pair.Second.GetCookingPlace() : pair.First.CookingPlace)).ToArray();

            if (template != null && (printableProducts.Any() || printableMods.Any()))
            {
                var printItems = ReportTemplates.GetDeliveryStickerForRegularOrderPrintItems(order, printableProducts, printableMods, template, stickerNumber, stickerCount)?.ToList();
                if (printItems != null && printItems.Any(item => item != null))
                {
                    for(var i = 0; i < amount; i++)
                        printItems.Where(item => item != null).Select(printItem => AgentPrintManager.PrintSticker(printItem.RestaurantSection, printItem.DocumentRoot, false)).ForEach(t => t.ContinueWithStandardPrintContinuation());
                    return;
                }
            }

            // This query is lazy: each pass of the loop below enumerates it again, so each pass
            // calls PrintSticker again and starts a new set of jobs.
            IEnumerable<Task<AgentPostResult[]>> stdPrintItems = ChequeTemplates.GetDeliveryStickerForRegularOrderPrintItems(order.Builder, productsToPrint, mods, stickerNumber, stickerCount)
                .Select(printItem => AgentPrintManager.PrintSticker(printItem.RestaurantSection, printItem.DocumentRoot, false));
            for(var i = 0; i < amount; i++)
                foreach (Task<AgentPostResult[]> t in stdPrintItems)
                    t.ContinueWithStandardPrintContinuation();
        }

        public void PrintCookingCompleteStickers(IKitchenOrder kitchenOrder, IKitchenOrderCookingItem item, IKitchenOrderModifierItem modifier, Pair<decimal, decimal>? amountsForSkipAndPrint = null)
        {
            if(item == null)
                throw new ArgumentNullException(nameof(item));

            string stimulsoftTemplate = ReportTemplates.GetCustomTemplate(StiReportType.COOKING_COMPLETE_STICKER);
           
            if(stimulsoftTemplate != null)
            {
                // Caches CanPrintSticker per kitchen section, so each section is queried once
                // however many items share it.
                var cachedSectionSettings = new Dictionary<IRestaurantSection, bool>();
                // Collects the non-deleted items with their separate children whose kitchen can
                // print stickers; the order of this list fixes the global sticker numbering.
                var itemAndItsModifiersList = kitchenOrder.Items.Where(i => !i.Deleted).
                    SelectMany(i => i.WithIncludedSeparateChildren()).Where(kitchenOrderItem =>
                {
                    if (cachedSectionSettings.TryGetValue(kitchenOrderItem.Kitchen, out bool sectionParam))
                    {
                        return sectionParam;
                    }
                    sectionParam = AgentPrintManager.CanPrintSticker(kitchenOrderItem.Kitchen);
                    cachedSectionSettings.Add(kitchenOrderItem.Kitchen, sectionParam);
                    return sectionParam;
                }).ToList();
                // The total copy count over all collected entries, passed to every sticker as the
                // "of N" figure.
                var stickersCount = itemAndItsModifiersList.Sum(orderEntry => orderEntry.GetCopiesCount());

                // Each entry is repeated once per copy. StickerNumber counts across the whole
                // order and NumberOfCopy counts within the entry. Example: an item with 2 copies
                // followed by the target with 3 gives the target stickers 3, 4, 5 of 5, with
                // copies 1, 2, 3.
                var printItems = itemAndItsModifiersList
                    .SelectMany(orderItem => Enumerable.Repeat(orderItem, orderItem.GetCopiesCount())
                        .Select((entry, indexOfCopy) => new {entry, indexOfCopy}))
                    .Select((orderEntryRepeatedInstance, stickerIndex) => new
                    {
                        Item = orderEntryRepeatedInstance.entry,
                        StickerNumber = stickerIndex + 1,
                        NumberOfCopy = orderEntryRepeatedInstance.indexOfCopy + 1
                    }).Where(entry => entry.Item.Id == (modifier?.Id ?? item.Id))
                    .SkipWhile(entry => amountsForSkipAndPrint.HasValue && entry.NumberOfCopy < amountsForSkipAndPrint.Value.First + 1)
                    .TakeWhile(entry => !amountsForSkipAndPrint.HasValue || entry.NumberOfCopy < (amountsForSkipAndPrint.Value.First + amountsForSkipAndPrint.Value.Second + 1))
                    .Select(entry => ReportTemplates.GetCookingCompleteStickerPrintItems(kitchenOrder, item, modifier,
                                                                                        stimulsoftTemplate,
                                                                                        entry.StickerNumber,
                                                                                        stickersCount, entry.NumberOfCopy))
                    .Where(printItem => printItem != null).ToList();
                // If the template produced no print items, control falls through to the built-in
                // stickers below.
                if (printItems.Any())
                {
                    printItems.Select(printItem => AgentPrintManager.PrintSticker(
                            printItem.RestaurantSection,
                            printItem.DocumentRoot, printItem.SaveToFile))
                        .ForEach(
                            t => t.ContinueWithStandardPrintContinuation());
                    return;
                }
            }

            // The fallback gets only the print count (Second) or null, not the skip count.
            ChequeTemplates.GetCookingCompleteStickerPrintItems(kitchenOrder, item, modifier, amountsForSkipAndPrint?.Second)
                .Select(printItem => AgentPrintManager.PrintSticker(
                    printItem.RestaurantSection,
                    printItem.DocumentRoot, printItem.SaveToFile))
                .ForEach(
                    t => t.ContinueWithStandardPrintContinuation());
        }

        public void PrintCourierRouteList(CourierRouteList routeList, IRestaurantSection section)
        {
            if(routeList == null)
                throw new ArgumentNullException(nameof(routeList));
            if(section == null)
                throw new ArgumentNullException(nameof(section));

            // With A4 format the route list is only shown as a report and nothing goes to the
            // agent; otherwise one bill is printed on the given section.
            if (configService.DeliverySettings.DeliveryInvoiceFormat.ShouldPrintA4DeliveryInvoice())
            {
                ReportTemplates.ShowCourierRouteListReport(routeList);
                return;
            }

            PrintItem printItem = ChequeTemplates.GetCourierRouteListItem(routeList, section);
            AgentPrintManager.PrintBill(printItem.RestaurantSection, printItem.DocumentRoot, false, true).ContinueWithStandardPrintContinuation();
        }

        public void PrintClosedOrdersReport(IEnumerable<IClosedOrderInfoModel> orders)
        {
            if (orders == null)
                throw new ArgumentNullException(nameof(orders));
            
            PrintMarkupAsReport(GetClosedOrdersReportMarkup(orders));
        }

        private XElement GetClosedOrdersReportMarkup(IEnumerable<IClosedOrderInfoModel> orders)
        {
            // Header lines are the company and legal names, then a caption with the current local
            // time, followed by the list table.
            return new Doc(
                new Left(FrontCorporatedProperties.Instance.CompanyName + " - " +
                         FrontCorporatedProperties.Instance.LegalName),
                new Np(),
                new Left($"{CashPageLocalResources.ClosedOrders} {DateTime.Now:dd.MM.yyyy HH:mm}"),
                new Np(),
                GetListPartMarkup(orders)
            );
        }
        
        /// <summary>
        /// Each order adds eight cells to a two-column table (left- and right-aligned). The cheque
        /// note is empty when the order has fiscal payments, and the last cell carries a page-break
        /// element.
        /// </summary>
        private object GetListPartMarkup(IEnumerable<IClosedOrderInfoModel> orders)
        {
            return new object[]
            {
                new Table(new Columns(new Column(AlignAttr.Left), new Column(AlignAttr.Right)),
                    new Cells(
                        orders.SelectMany(
                            (order) =>
                                new[]
                                {
                                    new Cell(string.Format(ChequeLocalResources.BillHeaderOrderNumberPattern, order.Number)),
                                    new Cell(order.CloseTime.ToString("dd.MM.yyyy HH:mm")),
                                    new Cell(order.HasFiscalPayments ? string.Empty : CommonUILocalResources.ChequeNotAvailable),
                                    new Cell(GetTableString(order)),
                                    new Cell($"{ChequeLocalResources.ResultSum} {order.Sum}{CurrencyHelper.GuiCurrencyName}"),
                                    new Cell(order.WaiterName),
                                    new Cell(),
                                    new Cell(new Np())
                                }
                        ))
                )
            };
        }

        private string GetTableString(IClosedOrderInfoModel closedOrder)
        {
            // Only restaurant routine orders that are not fast-food orders show the section beside
            // the table number.
            return configService.Routine == CashServerRoutine.Restaurant && !closedOrder.IsFastFoodOrder
                ? string.Format(ChequeLocalResources.TableAndSectionNumberFormat, closedOrder.TableNumber,
                    closedOrder.SectionName)
                : string.Format(ChequeLocalResources.TableNumberFormat, closedOrder.TableNumber);
        }

        public XElement GetEmployeeAttendanceReportMarkup(IOperationalDayWizardModel employeesAttendances)
        {
            // The report covers the wizard's time interval. It skips attendances still open, but
            // keeps those started before the interval or closed after it.
            var report = new EmployeeAttendanceReport(employeesAttendances)
            {
                CashRegister = localDevicesService.DefaultCashRegister,
                Settings = new EmployeeAttendanceReportSettings()
                {
                    DateBegin = employeesAttendances.TimeInterval.Begin,
                    DateEnd = employeesAttendances.TimeInterval.End,
                    IncludeOpenAttendances = false,
                    IncludeAttendancesOpenedBeforePeriodBegin = true,
                    IncludeAttendancesClosedAfterPeriodEnd = true
                }
            };
            // Calculate must run before GetMarkup, which reads the computed figures.
            report.Calculate();
            return report.GetMarkup();
        }

        public void PrintPriceTicket(IProduct product, decimal amount)
        {
            if (product == null)
                throw new ArgumentNullException(nameof(product));

            // Fractional means the amount has a decimal part, e.g. 1.5 versus 2.0.
            var isFractionalAmount = amount != Math.Round(amount);
            var isVariableWeightProduct = product.UseBalanceForSell;
            var isBarcodeEan128Used = configService.CafeSetup.Instance.UseEan128;

            IBarcode barcode = null;
            // Barcodes built here are always marked as trigger codes; the container overload marks
            // its parsed barcodes false.
            bool isTriggerCode = true;
            // Products not valid for barcodes get none, and the ticket is still printed without
            // one.
            if (product.IsValidForBarcode)
            {
                if (isBarcodeEan128Used)
                {
                    // Under EAN-128 an amount counts as weight when it is fractional, the product
                    // is sold by balance, or the unit kind is weight or length.
                    var isWeightProduct = isFractionalAmount || product.UseBalanceForSell ||
                                          product.MeasuringUnit?.Kind == MeasuringUnitKind.Weight ||
                                          product.MeasuringUnit?.Kind == MeasuringUnitKind.Length;
                    if (isWeightProduct)
                    {
                        // The weight is capped at 999.999. Example: 1250.5 is encoded as 999.999
                        // and a warning is logged.
                        var clampedAmount = Math.Min(amount, 999.999m);
                        if (amount > 999.999m)
                        {
                            Log.Warn($"Weight {amount} exceeds max, clamping to {clampedAmount} for barcode.");
                        }
                        barcode = product.Num.CreateWeightProductBarcodeEan128(clampedAmount);
                    }
                    else
                    {
                        // Only whole amounts reach this branch, since fractional ones count as
                        // weight; above the Code128 piece maximum no barcode is made.
                        var intAmount = (int) amount;
                        if (intAmount <= BarcodeCode128.GetMaxAmount(false))
                            barcode = product.Num.CreatePieceProductBarcodeEan128(intAmount);
                    }
                }
                else if (!BarcodeEan13.IsValidProductArticle(product.Num))
                    Log.Warn($"Article '{product.Num}' is too long for EAN-13, barcode will be omitted.");
                else if ((isFractionalAmount || isVariableWeightProduct) && amount <= 99.999m)
                    barcode = product.Num.CreateWeightProductBarcodeEan13(amount);
                else
                {
                    // The cast truncates. Example: a balance product at 120.5 becomes 120 pieces,
                    // and gets a barcode only if 120 is within ProductPieceAmountMax.
                    var intAmount = (int) amount;
                    if (intAmount <= BarcodeEan13.ProductPieceAmountMax)
                        barcode = product.Num.CreatePieceProductBarcodeEan13(intAmount);
                }
            }

            (IBarcode barcode, bool triggerCode)? barcodeInfo = barcode != null ? (barcode, isTriggerCode) : null;

            if (barcodeInfo.HasValue)
            {
                Log.Info($"Generated barcode for product '{product.GetLocalizedName()}' (article: {product.Num}, amount: {amount}): {barcodeInfo.Value}");
            }

            PrintPriceTicket(product, amount, barcodeInfo);
        }

        public void PrintPriceTicket(IProduct product, BarcodeContainer container)
        {
            if (product == null)
                throw new ArgumentNullException(nameof(product));
            if (container == null)
                throw new ArgumentNullException(nameof(container));

            // Reuses the stored barcode string: a valid EAN-13 first, else an internal Code128,
            // else no barcode.
            var barcode = BarcodeEan13.IsValid(container.Barcode)
                ? (IBarcode)new BarcodeEan13(container.Barcode)
                : (BarcodeCode128.IsInternalCode128(container.Barcode)
                    ? new BarcodeCode128(container.Barcode)
                    : null);

            // Parsed barcodes are passed with the trigger flag false, and the amount comes from
            // the container.
            var barcodeInfo = barcode is not null ? ((IBarcode, bool)?) (barcode, false) : null;

            PrintPriceTicket(product, container.Container.Amount, barcodeInfo);
        }

        public void PrintPriceTicket(IProduct product, decimal amount, (IBarcode barcode, bool triggerCode)? barcodeInfo)
        {
            if (product == null)
                throw new ArgumentNullException(nameof(product));
            // A null barcode is rejected only when it is flagged as a trigger code; a null barcode
            // with the flag false passes through.
            if (barcodeInfo.HasValue && barcodeInfo.Value.barcode == null && barcodeInfo.Value.triggerCode)
                throw new ArgumentOutOfRangeException(nameof(barcodeInfo), "Barcode is null, so it could not be generated automatically.");
            
            // Uses the local terminal's document-creation point, or the fast-food section when
            // that is null.
            IRestaurantSection section = documentService.GetPointOfDocumentCreationForLocalTerminal() ?? orderService.TryGetFastFoodSection();
            
            string ticketTemplate = ReportTemplates.GetCustomTemplate(StiReportType.PRICE_TICKET);
            // The custom template needs a template and a section able to print stickers. If it
            // builds no item, the built-in barcode markup below is printed instead.
            if (ticketTemplate != null && AgentPrintManager.CanPrintSticker(section))
            {
                PrintItem printItem = ReportTemplates.GetPriceTicketItem(product, amount, barcodeInfo, ticketTemplate);
                if (printItem != null)
                {
                    AgentPrintManager.PrintSticker(printItem.RestaurantSection, printItem.DocumentRoot, printItem.SaveToFile).
                        ContinueWithStandardPrintContinuation();
                    return;
                }
            }
            
            AgentPrintManager.PrintDocumentItemBarcode(ChequeTemplates.GetPriceTicketMarkup(product, amount, barcodeInfo)).ContinueWithStandardPrintContinuation();
        }
        
        public void PrintStopListCheque(IStopListEditModel stopListEditModel)
        {
            PrintMarkupAsReport(new StopListReport(stopListEditModel).GetMarkup());
        }

        public void PrintVatInvoiceReport(VatInvoiceParameters vatInvoiceParameters, IReadOnlyCollection<AbstractVatInvoiceItem> vatInvoiceItems, IReadOnlyDictionary<IPaymentType, decimal> vatPayments, IBaseOrder order, ICafeSession cafeSession, bool isPrintRollInvoice)
        {
            // With organization-and-guest requisites, OFD-capable registers get the invoice bill
            // report, and non-OFD registers get the full VAT invoice report.
            if (configService.CafeSetup.Instance.InputRequisitesType == InputRequisitesType.FILL_ON_ORGANIZATION_AND_GUEST_DETAILS)
            {
                if(cafeSession.CashRegister.IsOfdSupported)
                {
                    IFrontCorporatedProperties properties = FrontCorporatedProperties.Instance;
                    // Only delivery orders ask whether to also show the Torg-12 invoice; the
                    // invoice bill report is shown whatever the answer.
                    if(order is IDeliveryOrder deliveryOrder
                       && ServiceFactory.Instance.UserInteraction.SendYesNoRequest(BrdLocalResources.PrintMerchandiseInvoiceTorg12Caption, BrdLocalResources.PrintMerchandiseInvoiceTorg12Question))
                    {
                        ReportTemplates.ShowTorg12Report(deliveryOrder, vatInvoiceParameters, properties, true);
                    }

                    ReportTemplates.ShowInvoiceBillReport(order, vatInvoiceParameters, properties);
                }
                else
                    ReportTemplates.ShowVatInvoiceReport(vatInvoiceParameters, order);
            }
            else
            {
                // The shortened report is always shown in this branch. The roll version is printed
                // as receipt cheques on the session's cash register only when requested.
                ReportTemplates.ShowVatInvoiceShortenedReport(vatInvoiceParameters, order);

                if (isPrintRollInvoice)
                {
                    ChequeTemplates.GetVatInvoicePrintItem(vatInvoiceParameters, vatInvoiceItems, vatPayments, order, cafeSession)
                        .Select(printItem => AgentPrintManager.PrintReceiptCheque(cafeSession.CashRegister,
                            printItem.DocumentRoot))
                        .ForEach(t => t.ContinueWithStandardPrintContinuation());
                }
            }
        }

        /// <summary>
        /// Builds the same eight cells per order as GetListPartMarkup, for a single closed order.
        /// </summary>
        private IEnumerable<Cell> GetBillHeaderMarkup(IClosedOrderInfoModel order)
        {
            return new[]
            {
                new Cell(string.Format(ChequeLocalResources.BillHeaderOrderNumberPattern, order.Number)),
                new Cell(order.CloseTime.ToString("dd.MM.yyyy HH:mm")),
                new Cell(order.HasFiscalPayments ? string.Empty : CommonUILocalResources.ChequeNotAvailable),
                new Cell(GetTableString(order)),
                new Cell($"{ChequeLocalResources.ResultSum} {order.Sum}{CurrencyHelper.GuiCurrencyName}"),
                new Cell(order.WaiterName),
                new Cell(),
                new Cell(new Np())
            };
        }
    }
}
