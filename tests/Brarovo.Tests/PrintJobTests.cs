/*
 * Drives PrintManager's print jobs and checks what reaches the recording doubles of PrintTestBase.
 * These are Printed, which holds each document's kind, section, register, terminal override flag
 * and text lines, CashRegisters.BillRequests, and ReportTemplates.ShownReports. Each test arranges
 * orders, models or settings, runs one or a few jobs, and then compares text lines through Texts.
 * ReportTemplates keeps its shown reports and templates in static state, which the tests share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.CashServer.Reports;
using Brarovo.CashServer.Services.Core;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Deliveries;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Kitchen;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.TimeManagement;
using Brarovo.Front.Views.Cheques;
using Xunit;
using AgentPrintManager = Brarovo.CashServer.Agent.Print.PrintManager;

namespace Brarovo.Tests
{
    /// <summary>One test per print job.</summary>
    public sealed class PrintJobTests : PrintTestBase
    {
        /// <summary>
        /// Builds a fresh order on each call, so no test sees another test's changes to it. Its
        /// result sum of 25 equals Soup 20 plus Tea 5. Delivery = { ... } is a nested initializer:
        /// it sets Address on the Delivery the order already holds and does not replace that
        /// object.
        /// </summary>
        private DeliveryOrder DeliveryOrder()
        {
            return new DeliveryOrder
            {
                Number = 31, Section = Hall, ResultSum = 25, Customer = new Customer { Name = "Ann", Phone = "555-01" },
                Delivery = { Address = "1 Main St" }, Items = new[] { Item("Soup", 2, 20, Kitchen), Item("Tea", 1, 5, Kitchen) }
            };
        }

        [Fact]
        public void PrintBill_GoesToCashRegisterAndAgent_AdditionalServiceChequeHoldsOnlyItsProducts()
        {
            var order = DeliveryOrder();
            var user = new User { Name = "Kate" };

            // Each print waits for the agent to hold one and then two documents before going on,
            // which keeps Printed in the order the assertions index by.
            PrintManager.PrintBill(order, user, true, false);
            Assert.True(AgentPrintManager.WaitForDocuments(1, TimeSpan.FromSeconds(5)));
            PrintManager.PrintAdditionalServiceCheque(order, new[] { order.Items[1] }, user);
            Assert.True(AgentPrintManager.WaitForDocuments(2, TimeSpan.FromSeconds(5)));

            // The casts give the expected tuple the same element types as the recorded bill
            // requests, so Assert.Equal compares them as one type.
            Assert.Equal(((IBaseOrder) order, (IUser) user, true, false), Assert.Single(CashRegisters.BillRequests));
            var bill = Printed[0];
            Assert.Equal(("Bill", Hall, false), (bill.Kind, bill.Section, bill.AllowTerminalOverride));
            Assert.Equal(new[] { "Order #31", "Cashier: Kate", "Register 1, session 7", "Soup x2", "20", "Tea x1", "5", "Total: 25" }, Texts(bill.Document));
            // Only the additional service cheque lets the terminal override its printer; the bill
            // does not.
            Assert.True(Printed[1].AllowTerminalOverride);
            // Only the Tea item passed in is printed, so the total falls from 25 to 5.
            Assert.Equal(new[] { "Order #31", "Cashier: Kate", "Register 1, session 7", "Tea x1", "5", "Total: 5" }, Texts(Printed[1].Document));
        }

        [Fact]
        public void PrintDeliveryBill_ChequeOrA4Report_RepeatNumberGrows()
        {
            var order = DeliveryOrder();

            PrintManager.PrintDeliveryBill(order, order.Customer, false);
            PrintManager.PrintDeliveryBill(order, order.Customer, false);
            Config.DeliverySettings.DeliveryInvoiceFormat = DeliveryInvoiceFormat.A4;
            PrintManager.PrintDeliveryBill(order, order.Customer, true);

            // All three calls count as repeats, the A4 one included, although only the two cheques
            // reach Printed.
            Assert.Equal(3, order.Delivery.RepeatDeliveryBillNumber);
            Assert.Equal(2, Printed.Count);
            Assert.All(Printed, document => Assert.Equal(("Bill", Hall), (document.Kind, document.Section)));
            // The first cheque has no copy line, and the second one carries "Copy 1" as its second
            // line.
            Assert.DoesNotContain("Copy 1", Texts(Printed[0].Document));
            Assert.Equal(new[] { "Order #31", "Copy 1", "Ann 555-01", "1 Main St" }, Texts(Printed[1].Document).Take(4));
            var (report, inputs) = Assert.Single(ReportTemplates.ShownReports);
            Assert.Equal("ShowDeliveryInvoiceReport", report);
            // The A4 format hands the order, the customer and the silent flag to the report
            // instead of printing a cheque.
            Assert.Equal(new object[] { order, order.Customer, true }, inputs);
        }

        [Fact]
        public void PrintDeliveryStickers_StandardStickersForEachProductAndSeparateModifier_AmountTimes()
        {
            var bar = new RestaurantSection { Name = "Bar" };
            // Croutons are cooked at the bar on their own. Sauce is cooked with the main dish in
            // the kitchen, and no sticker in the expected sections is its own.
            var croutons = new ChoiceBindingEntry { Product = Product("Croutons", cookingPlace: bar), Amount = 1, Rank = 2 };
            var sauce = new ChoiceBindingEntry { Product = Product("Sauce", cookingPlace: Kitchen, cookWithMainDish: true), Amount = 1, Rank = 1 };
            var soup = Item("Soup", 2, 20, Kitchen, sauce, croutons);
            var order = DeliveryOrder();

            // Both calls end with 2, and each gives a Kitchen sticker for the soup and a bar
            // sticker for the croutons twice, so 8 documents in all.
            PrintManager.PrintDeliveryStickers(order, order.Customer, new[] { soup }, 2);
            PrintManager.PrintDeliveryStickersForRegularOrder(new OrderModel { Builder = order }, new[] { soup }, 1, 3, 2);

            Assert.All(Printed, document => Assert.Equal("Sticker", document.Kind));
            Assert.Equal(new[] { Kitchen, bar, Kitchen, bar, Kitchen, bar, Kitchen, bar }, Printed.Select(document => document.Section));
            Assert.Equal(new[] { "Order #31", "Soup x2", "Order #31", "Soup: Croutons x1" }, Texts(Printed.Take(2)));
            // Only the regular-order stickers carry the sticker number and count passed in, here 1
            // and 3, as "1/3".
            Assert.Equal(new[] { "Order #31", "Soup x2", "1/3", "Order #31", "Soup: Croutons x1", "1/3" }, Texts(Printed.Skip(6)));
        }

        [Fact]
        public void PrintCookingCompleteStickers_NumbersStickersAcrossCopiesOfPrintableItems()
        {
            // The example of the method's comment: A with 2 copies, then B with 3, gives B stickers 3-5 of 5.
            // A deleted item and one whose kitchen prints no stickers are not counted.
            UseTemplate(StiReportType.COOKING_COMPLETE_STICKER, "{Order} {Product} {Sticker} copy {Copy}");
            var b = new KitchenOrderCookingItem { Product = Product("B"), Amount = 3, Kitchen = Kitchen };
            var kitchenOrder = new KitchenOrder
            {
                Number = 8,
                Items = new[]
                {
                    new KitchenOrderCookingItem { Product = Product("A"), Amount = 2, Kitchen = Kitchen },
                    new KitchenOrderCookingItem { Product = Product("C"), Amount = 4, Kitchen = Kitchen, Deleted = true },
                    new KitchenOrderCookingItem { Product = Product("D"), Amount = 1, Kitchen = Hall },
                    b
                }
            };

            // With no modifier, the sticker's section is the item's kitchen, Kitchen.
            PrintManager.PrintCookingCompleteStickers(kitchenOrder, b, null);

            // A's two copies take numbers 1 and 2, so B's three copies run from 3/5 to 5/5, while
            // the copy number restarts at 1 for B.
            Assert.Equal(new[] { "8 B 3/5 copy 1", "8 B 4/5 copy 2", "8 B 5/5 copy 3" }, Texts(Printed));
            Assert.All(Printed, document => Assert.Equal(("Sticker", Kitchen), (document.Kind, document.Section)));
        }

        [Fact]
        public void PrintCourierRouteList_ChequeOnTheSectionOrA4Report()
        {
            var routeList = new CourierRouteList { Courier = new User { Name = "Max" }, Orders = new[] { DeliveryOrder() } };

            PrintManager.PrintCourierRouteList(routeList, Kitchen);
            Config.DeliverySettings.DeliveryInvoiceFormat = DeliveryInvoiceFormat.A4;
            // After the switch to A4, the second call only shows the report, so Printed still
            // holds one document.
            PrintManager.PrintCourierRouteList(routeList, Kitchen);

            var document = Assert.Single(Printed);
            Assert.Equal(("Bill", Kitchen), (document.Kind, document.Section));
            // One line for the courier, then each order's number with its address, then its sum.
            Assert.Equal(new[] { "Courier: Max", "Order #31 1 Main St", "25" }, Texts(document.Document));
            var (report, inputs) = Assert.Single(ReportTemplates.ShownReports);
            Assert.Equal(("ShowCourierRouteListReport", routeList), (report, inputs.Single()));
        }

        [Fact]
        public void PrintClosedOrdersReport_ListsOrdersOnTheDefaultRegister()
        {
            // The restaurant routine gives orders a table and section line.
            Config.Routine = CashServerRoutine.Restaurant;
            var orders = new[]
            {
                new ClosedOrderInfoModel { Number = 4, CloseTime = new DateTime(2024, 5, 1, 13, 5, 0), HasFiscalPayments = true, TableNumber = 5, SectionName = "Hall", Sum = 40, WaiterName = "Kate" },
                new ClosedOrderInfoModel { Number = 5, CloseTime = new DateTime(2024, 5, 1, 14, 0, 0), IsFastFoodOrder = true, TableNumber = 1, Sum = 7, WaiterName = "Max" }
            };

            PrintManager.PrintClosedOrdersReport(orders);

            var document = Assert.Single(Printed);
            Assert.Equal(("Report", Register), (document.Kind, document.CashRegister));
            var texts = Texts(document.Document);
            // The first line is a header built from the configured names.
            Assert.Equal("Brarovo Cafe - Brarovo Ltd", texts[0]);
            Assert.StartsWith("Closed orders ", texts[2]);
            // Each slice drops its second line, which is left unchecked. Order 4 takes 8 lines,
            // from 4 to 11, with one blank more than order 5, whose 7 lines run from 12 to 18.
            // Only the order without fiscal payments reads "No fiscal cheque", and only order 4
            // has a section name after its table.
            Assert.Equal(new[] { "Order #4", "", "Table 5, Hall", "Total: 40$", "Kate", "", "" }, texts.Skip(4).Take(8).Where((_, i) => i != 1));
            Assert.Equal(new[] { "Order #5", "No fiscal cheque", "Table 1", "Total: 7$", "Max", "" }, texts.Skip(12).Take(7).Where((_, i) => i != 1));
        }

        [Fact]
        public void GetEmployeeAttendanceReportMarkup_SumsTheAttendancesItsSettingsInclude()
        {
            var day = new DateTime(2024, 5, 1);
            EmployeeAttendance Attendance(string name, int start, int? end) => new()
            {
                Employee = new User { Name = name }, Start = day.AddHours(start), End = end.HasValue ? day.AddHours(end.Value) : null
            };
            var model = new OperationalDayWizardModel
            {
                TimeInterval = new TimeInterval(day.AddHours(8), day.AddHours(20)),
                Attendances = new[]
                {
                    Attendance("Ann", 9, 12), Attendance("Bob", 6, 10), Attendance("Ann", 13, 14), Attendance("Cid", 18, 22),
                    Attendance("Dan", 10, null), Attendance("Eve", 21, 23)
                }
            };

            var markup = PrintManager.GetEmployeeAttendanceReportMarkup(model);

            var texts = Texts(markup);
            Assert.Equal("Register 1", texts[2]);
            // Whole lengths are summed. Ann gets 3 h plus 1 h, Bob's 6–10 counts 4:00 though it
            // starts before 8, and Cid's 18–22 counts 4:00 though it runs past 20. Eve's 21–23
            // lies after the interval and open Dan has no end, so neither is listed, and 4 + 4 + 4
            // gives Total: 12:00.
            Assert.Equal(new[] { "Ann", "4:00", "Bob", "4:00", "Cid", "4:00", "Total: 12:00" }, texts.Skip(4));
        }

        [Fact]
        public void PrintPriceTicket_AllThreeForms()
        {
            var product = Product("Cake");

            // Amount only: the ticket gets a barcode of its own and its trigger attribute is
            // expected to be "true".
            PrintManager.PrintPriceTicket(product, 2m);
            // The container's barcode is used, and its amount of 6 replaces the product's amount.
            PrintManager.PrintPriceTicket(product, new BarcodeContainer { Barcode = "4006381333931", Container = new ProductContainer { Amount = 6 } });
            // A given EAN-13 barcode is printed as it stands, with the trigger flag passed in.
            PrintManager.PrintPriceTicket(product, 1m, (new BarcodeEan13("2200123000019"), false));

            Assert.All(Printed, document => Assert.Equal("Barcode", document.Kind));
            // Each ticket reads the name, then the article with the amount, then the barcode
            // digits.
            Assert.Equal(new[] { "Cake", "123 2", "2200123000026", "Cake", "123 6", "4006381333931", "Cake", "123 1", "2200123000019" }, Texts(Printed));
            Assert.Equal(new[] { "true", "false", "false" }, Printed.Select(document => document.Document.Element("barcode")!.Attribute("trigger")!.Value));
        }

        [Fact]
        public void PrintStopListCheque_ProductsByNameWithBalanceOrStopped()
        {
            var model = new StopListEditModel
            {
                Items = new[] { new StopListEntry { Product = Product("Tea"), Balance = 0 }, new StopListEntry { Product = Product("Cake"), Balance = 3 } }
            };

            PrintManager.PrintStopListCheque(model);

            var document = Assert.Single(Printed);
            Assert.Equal(("Report", Register), (document.Kind, document.CashRegister));
            // Entries are sorted by product name, so Cake comes before Tea, and a zero balance
            // prints as "stopped" instead of 0.
            Assert.Equal(new[] { "Stop list", "", "Cake", "3", "Tea", "stopped" }, Texts(document.Document));
        }

        [Fact]
        public void PrintVatInvoiceReport_ShortenedReportAndRollInvoiceOnTheSessionRegister()
        {
            var order = DeliveryOrder();
            var parameters = new VatInvoiceParameters { Number = "V-9", BuyerName = "Buyer Ltd" };
            var items = new AbstractVatInvoiceItem[] { new ProductVatInvoiceItem { Product = Product("Soup"), Amount = 2, Sum = 20, VatSum = 2 } };
            var payments = new Dictionary<IPaymentType, decimal> { [new PaymentType { Name = "Cash" }] = 20 };
            var session = new CafeSession { Number = 3, CashRegister = new CashRegister { Name = "Register 2" } };

            // With the last argument true, the test expects the shortened report.
            PrintManager.PrintVatInvoiceReport(parameters, items, payments, order, session, true);

            var (report, inputs) = Assert.Single(ReportTemplates.ShownReports);
            Assert.Equal("ShowVatInvoiceShortenedReport", report);
            Assert.Equal(new object[] { parameters, order }, inputs);
            var document = Assert.Single(Printed);
            // The roll invoice goes to the session's register, Register 2, not to the default
            // Register.
            Assert.Equal(("Receipt", session.CashRegister), (document.Kind, document.CashRegister));
            // The product line holds the amount, sum and VAT sum, followed by each payment and the
            // total.
            Assert.Equal(new[] { "VAT invoice V-9, Buyer Ltd", "Order #31", "Session 3", "Soup x2", "20", "2", "Cash: 20", "Total: 20" }, Texts(document.Document));
        }

        [Fact]
        public void InitReports_LoadsTheCustomTemplatesFromTheSetting()
        {
            ReportTemplates.CustomTemplatesSetting[StiReportType.PRICE_TICKET] = "{Product}: {Barcode}";
            // Printed before the init call, this ticket still uses the built-in form.
            PrintManager.PrintPriceTicket(Product("Cake"), 2m);

            // The init copies the setting, so only the second ticket renders the custom template
            // as a Sticker document.
            PrintManager.InitStimulsoftReports();
            PrintManager.PrintPriceTicket(Product("Cake"), 2m);

            Assert.Equal(new[] { "Barcode", "Sticker" }, Printed.Select(document => document.Kind));
            // The custom template's {Product} and {Barcode} fields are filled with the name and
            // the generated barcode.
            Assert.Equal(new[] { "Cake: 2200123000026" }, Texts(Printed[1].Document));
        }
    }
}
