/*
 * Checks the rules the front print manager follows when it builds price tickets, delivery and
 * cooking stickers, and VAT invoice reports. Each test sets shared configuration or a custom
 * template, calls one print method, then reads what was recorded in Printed or in
 * ReportTemplates.ShownReports. Barcode tests read the barcode element of the single printed
 * document, and warning tests wrap the print call in CaptureWarnings. Because configuration such
 * as UseEan128 lives on shared instances, each test sets what it depends on before printing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Brarovo.CashServer.Reports;
using Brarovo.CashServer.Services.Core;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Deliveries;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Kitchen;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Front.Views.Cheques;
using Xunit;

namespace Brarovo.Tests
{
    /// <summary>The rules the print jobs rest on.</summary>
    public sealed class PrintRuleTests : PrintTestBase
    {
        /// <summary>
        /// Assert.Single fails unless exactly one document was printed, so even the tests expecting
        /// no barcode still require a ticket. Element returns null when the document has no barcode
        /// element.
        /// </summary>
        private XElement PrintedBarcode => Assert.Single(Printed).Document.Element("barcode");

        /// <summary>
        /// Rows 1 to 4 cover EAN-13 and rows 5 to 9 cover Code128. For Code128 with amount 2, the
        /// weighed flag, a Weight unit and a Length unit all expect the same code, and only the
        /// plain piece row differs. For EAN-13, the Weight unit row matches the piece layout
        /// instead.
        /// </summary>
        [Theory]
        [InlineData(false, "1.5", false, MeasuringUnitKind.Piece, "EAN13", "2100123015009")] // fractional amount: weight
        [InlineData(false, "2", true, MeasuringUnitKind.Piece, "EAN13", "2100123020003")] // weighed product: weight
        [InlineData(false, "2", false, MeasuringUnitKind.Weight, "EAN13", "2200123000026")] // EAN-13 ignores the unit
        [InlineData(false, "150.5", false, MeasuringUnitKind.Piece, "EAN13", "2200123001504")] // over 99.999: whole pieces
        [InlineData(true, "2", false, MeasuringUnitKind.Piece, "CODE128", "22001230000022")]
        [InlineData(true, "1.5", false, MeasuringUnitKind.Piece, "CODE128", "21001230015003")]
        [InlineData(true, "2", true, MeasuringUnitKind.Piece, "CODE128", "21001230020007")]
        [InlineData(true, "2", false, MeasuringUnitKind.Weight, "CODE128", "21001230020007")]
        [InlineData(true, "2", false, MeasuringUnitKind.Length, "CODE128", "21001230020007")]
        public void PriceTicket_Ean128WhenSet_ElseEan13_WeightOrPieceLayout(bool useEan128, string amount, bool weighed,
            MeasuringUnitKind unit, string symbology, string barcode)
        {
            // The symbology choice is read when the ticket prints, so it has to be set before the
            // call.
            Config.CafeSetup.Instance.UseEan128 = useEan128;
            var product = new Product { Name = "Cheese", Num = "123", UseBalanceForSell = weighed, MeasuringUnit = new MeasuringUnit { Kind = unit } };

            // Parsing with the invariant culture keeps "1.5" a decimal point on machines whose
            // culture uses a comma.
            PrintManager.PrintPriceTicket(product, decimal.Parse(amount, CultureInfo.InvariantCulture));

            // Comparing a tuple reports the symbology and the code together in one failure
            // message.
            Assert.Equal((symbology, barcode), (PrintedBarcode.Attribute("type")!.Value, PrintedBarcode.Value));
            // Checks that the expected code in each row is itself well formed, so a typing error
            // in the test data fails here rather than passing unnoticed.
            Assert.True(symbology == "EAN13" ? BarcodeEan13.IsValid(barcode) : BarcodeCode128.IsInternalCode128(barcode));
        }

        [Fact]
        public void PriceTicket_WeightOver999_999IsClampedWithAWarning()
        {
            // Clamping is only exercised with Code128 turned on.
            Config.CafeSetup.Instance.UseEan128 = true;

            var warnings = CaptureWarnings(() => PrintManager.PrintPriceTicket(Product("Flour"), 1200.5m));

            Assert.Equal("21001239999991", PrintedBarcode.Value);
            // Only part of the warning is matched, so any text around it is allowed.
            Assert.Contains(warnings, warning => warning.Contains("Weight 1200.5 exceeds max, clamping to 999.999"));
        }

        /// <summary>
        /// These amounts are over each symbology's piece maximum. Code128 allows ten times the
        /// EAN-13 limit, so both rows still print a ticket, just without a barcode.
        /// </summary>
        [Theory]
        [InlineData(false, 100000)]
        [InlineData(true, 1000000)]
        public void PriceTicket_PieceAmountOverTheMaximum_PrintedWithoutBarcode(bool useEan128, int amount)
        {
            Config.CafeSetup.Instance.UseEan128 = useEan128;

            PrintManager.PrintPriceTicket(Product("Napkin"), amount);

            Assert.Null(PrintedBarcode);
            // The article and the amount still appear in the ticket text when the barcode is
            // dropped.
            Assert.Contains($"123 {amount}", Texts(Printed[0].Document));
        }

        [Fact]
        public void PriceTicket_ArticleTooLongForEan13_NoBarcodeAndAWarning()
        {
            // A six-digit article replaces the helper's default "123".
            var warnings = CaptureWarnings(() => PrintManager.PrintPriceTicket(Product("Cake", "123456"), 1m));

            Assert.Null(PrintedBarcode);
            // The warning must match this exact text, since Contains on a list compares whole
            // elements.
            Assert.Contains("Article '123456' is too long for EAN-13, barcode will be omitted.", warnings);
        }

        /// <summary>
        /// The third row changes only the last digit of the first row's valid EAN-13, so it is read
        /// as neither symbology.
        /// </summary>
        [Theory]
        [InlineData("4006381333931", "EAN13")]
        [InlineData("21007770002503", "CODE128")]
        [InlineData("4006381333932", null)] // wrong check digit
        public void PriceTicket_ContainerBarcode_ReadAsEan13OrInternalCode128OrNone(string barcode, string symbology)
        {
            PrintManager.PrintPriceTicket(Product("Cake"), new BarcodeContainer { Barcode = barcode, Container = new ProductContainer { Amount = 6 } });

            // When no barcode is printed, the null-conditional chain yields null and matches the
            // null symbology.
            Assert.Equal(symbology, PrintedBarcode?.Attribute("type")!.Value);
            // A container barcode is always printed with its trigger attribute set to "false".
            Assert.Equal(symbology == null ? null : "false", PrintedBarcode?.Attribute("trigger")!.Value);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PriceTicket_TriggerCodeRequestWithoutBarcode_Refused(bool triggerCode)
        {
            // The tuple asks for no barcode together with the trigger-code flag.
            void Print() => PrintManager.PrintPriceTicket(Product("Cake"), 1m, (null, triggerCode));

            if (triggerCode)
            {
                Assert.Throws<ArgumentOutOfRangeException>(Print);
                // Nothing is printed before the refusal is thrown.
                Assert.Empty(Printed);
            }
            else
            {
                Print();
                Assert.Null(PrintedBarcode);
            }
        }

        /// <summary>
        /// In the third row the template is a single space. It renders nothing, so the standard
        /// stickers are used even though the kitchen can print them.
        /// </summary>
        [Theory]
        [InlineData("{Order}: {Product}{Modifier}", true, true)]
        [InlineData("{Order}: {Product}{Modifier}", false, false)] // nothing can print a sticker
        [InlineData(" ", true, false)] // the template renders nothing
        public void DeliveryStickers_CustomTemplateOnlyWhenSomethingCanPrintWithIt(string template, bool kitchenPrintsStickers, bool custom)
        {
            UseTemplate(StiReportType.DELIVERY_STICKER, template);
            // The kitchen is the only section here that might print stickers. The croutons'
            // cooking place, Hall, never can.
            var kitchen = new RestaurantSection { Name = "Kitchen", CanPrintStickers = kitchenPrintsStickers };
            var croutons = new ChoiceBindingEntry { Product = Product("Croutons", cookingPlace: Hall), Amount = 1 };
            var order = new DeliveryOrder { Number = 31 };

            // The final argument, 2, prints the whole set twice, which is why each expected
            // sequence repeats.
            PrintManager.PrintDeliveryStickers(order, null, new[] { Item("Soup", 1, 9, kitchen, croutons) }, 2);

            // The custom template gives one text per copy, and its Modifier slot renders nothing.
            // Each standard copy is a header and a line for the dish, followed by a header and a
            // line for the dish with its modifier.
            Assert.Equal(custom ? new[] { "31: Soup", "31: Soup" } : new[] { "Order #31", "Soup x1", "Order #31", "Soup: Croutons x1", "Order #31", "Soup x1", "Order #31", "Soup: Croutons x1" },
                Texts(Printed));
        }

        [Theory]
        [InlineData(true, true, "Sticker")]
        [InlineData(false, true, "Barcode")] // the section prints no stickers
        [InlineData(true, false, "Sticker")] // no point of document creation: the fast food section
        public void PriceTicket_CustomTemplateOnlyWhenTheSectionCanPrintStickers(bool sectionPrintsStickers, bool terminalHasSection, string kind)
        {
            UseTemplate(StiReportType.PRICE_TICKET, "{Product} {Amount}");
            var section = new RestaurantSection { Name = "Shop", CanPrintStickers = sectionPrintsStickers };
            // With no point of document creation, the fast food section decides. The third row
            // shows that the fast food section's sticker ability is used.
            DocumentService.PointOfDocumentCreation = terminalHasSection ? section : null;
            OrderService.FastFoodSection = section;

            PrintManager.PrintPriceTicket(Product("Cake"), 2m);

            // Kind tells whether the custom sticker template or the plain barcode ticket was used.
            Assert.Equal(kind, Assert.Single(Printed).Kind);
        }

        /// <summary>
        /// A has 2 items and B has 3, for 5 in total. B's stickers are numbers 3 to 5, skipping 1
        /// starts at 4, and printing 1 gives "4/5", which is B's second copy. Standard stickers
        /// ignore the skip and number only the printed ones, 1/2 and 2/2.
        /// </summary>
        [Theory]
        [InlineData(true, 1, 1, "B 4/5 copy 2")]
        [InlineData(false, 1, 2, "Kitchen order #8|B|1/2|Kitchen order #8|B|2/2")] // standard stickers get the print amount only
        public void CookingCompleteStickers_SkipAndPrintAmounts(bool useTemplate, int skip, int print, string expected)
        {
            if (useTemplate)
                UseTemplate(StiReportType.COOKING_COMPLETE_STICKER, "{Product} {Sticker} copy {Copy}");
            var b = new KitchenOrderCookingItem { Product = Product("B"), Amount = 3, Kitchen = Kitchen };
            var kitchenOrder = new KitchenOrder
            {
                Number = 8, Items = new[] { new KitchenOrderCookingItem { Product = Product("A"), Amount = 2, Kitchen = Kitchen }, b }
            };

            // The skip count comes first in the pair and the print count second, both as decimals.
            PrintManager.PrintCookingCompleteStickers(kitchenOrder, b, null, Tuples.Pair((decimal) skip, (decimal) print));

            Assert.Equal(expected.Split('|'), Texts(Printed));
        }

        /// <summary>
        /// The columns are requisites type, OFD support, delivery order, the user's answer and
        /// roll. The last column lists the expected reports in the order they are shown.
        /// </summary>
        [Theory]
        [InlineData(InputRequisitesType.FILL_ON_ORGANIZATION_AND_GUEST_DETAILS, true, true, true, false, "ShowTorg12Report|ShowInvoiceBillReport")]
        [InlineData(InputRequisitesType.FILL_ON_ORGANIZATION_AND_GUEST_DETAILS, true, true, false, false, "ShowInvoiceBillReport")]
        [InlineData(InputRequisitesType.FILL_ON_ORGANIZATION_AND_GUEST_DETAILS, true, false, true, false, "ShowInvoiceBillReport")]
        [InlineData(InputRequisitesType.FILL_ON_ORGANIZATION_AND_GUEST_DETAILS, false, true, true, true, "ShowVatInvoiceReport")]
        [InlineData(InputRequisitesType.FILL_ON_GUEST_DETAILS, true, true, true, false, "ShowVatInvoiceShortenedReport")]
        public void VatInvoice_Branches(InputRequisitesType requisites, bool ofd, bool delivery, bool userSaysYes, bool roll, string reports)
        {
            Config.CafeSetup.Instance.InputRequisitesType = requisites;
            // Every yes/no question put to the user during the call gets this answer.
            ServiceFactory.Instance.UserInteraction.YesNoAnswer = userSaysYes;
            var order = delivery ? new DeliveryOrder { Number = 31 } : new Order { Number = 32 };
            var session = new CafeSession { Number = 3, CashRegister = new CashRegister { IsOfdSupported = ofd } };

            // The items and payments are empty because the report chosen depends only on settings,
            // order type and answer.
            PrintManager.PrintVatInvoiceReport(new VatInvoiceParameters(), Array.Empty<AbstractVatInvoiceItem>(),
                new Dictionary<IPaymentType, decimal>(), order, session, roll);

            // The shown reports are compared in order, so Torg-12 must come before the invoice
            // bill.
            Assert.Equal(reports.Split('|'), ReportTemplates.ShownReports.Select(report => report.Report));
            // Torg-12 is asked about only for a delivery order; the roll invoice is printed only when asked.
            Assert.Equal(delivery && ofd && requisites == InputRequisitesType.FILL_ON_ORGANIZATION_AND_GUEST_DETAILS,
                ServiceFactory.Instance.UserInteraction.YesNoRequests.Any());
            // None of the branches sends a document to Printed; they only show reports.
            Assert.Empty(Printed);
        }
    }
}
