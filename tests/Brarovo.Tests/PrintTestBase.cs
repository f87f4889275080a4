/*
 * Builds the services the front print manager is constructed with and resets the shared static
 * state it reads, so every test starts from the same setup. xUnit creates a new test class
 * instance for each test, so the constructor runs before every test. It sets up the default
 * register and the point of document creation, and constructs the manager last. The helpers
 * flatten printed documents into text, build products and cooking items, install custom report
 * templates and capture log4net warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Brarovo.CashServer.Agent.Print;
using Brarovo.CashServer.Services;
using Brarovo.CashServer.Services.Core;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Device;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Framework.Common.Currency;
using Brarovo.Front.Common.Core;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Views.Cheques;
using AgentPrintManager = Brarovo.CashServer.Agent.Print.PrintManager;

namespace Brarovo.Tests
{
    /// <summary>
    /// Creates the stand-ins and a print manager through its constructor, as the front does at its start.
    /// </summary>
    public abstract class PrintTestBase
    {
        /// <summary>
        /// Hall cannot print stickers and Kitchen can, and the derived tests rely on this contrast.
        /// </summary>
        protected readonly IRestaurantSection Hall = new RestaurantSection { Name = "Hall", CanPrintStickers = false };
        protected readonly IRestaurantSection Kitchen = new RestaurantSection { Name = "Kitchen", CanPrintStickers = true };
        protected readonly ICashRegister Register = new CashRegister { Name = "Register 1", IsOfdSupported = true };
        protected readonly CashRegisterService CashRegisters = new();
        protected readonly LocalDevicesService LocalDevices = new();
        protected readonly ConfigService Config = new();
        protected readonly DocumentService DocumentService = new();
        protected readonly OrderService OrderService = new();
        /// <summary>
        /// Assigned once, in the constructor, after every service it is given has been filled in.
        /// </summary>
        protected readonly IPrintManager PrintManager;

        protected PrintTestBase()
        {
            // These are static and outlive test instances, so they are reset here. Custom
            // templates are cleared before InitStimulsoftReports so the reports start without
            // them.
            AgentPrintManager.Clear();
            ReportTemplates.CustomTemplatesSetting.Clear();
            ReportTemplates.InitStimulsoftReports();
            ReportTemplates.ShownReports.Clear();
            // A question is answered "no" unless a test says otherwise, and no earlier requests
            // remain.
            ServiceFactory.Instance.UserInteraction.YesNoAnswer = false;
            ServiceFactory.Instance.UserInteraction.YesNoRequests.Clear();
            // Fixed names and currency keep the printed texts the same on every machine.
            FrontCorporatedProperties.Instance.CompanyName = "Brarovo Cafe";
            FrontCorporatedProperties.Instance.LegalName = "Brarovo Ltd";
            CurrencyHelper.GuiCurrencyName = "$";

            LocalDevices.DefaultCashRegister = Register;
            // The runtime info is keyed by the same Register instance that is set as the default.
            LocalDevices.RuntimeInfos[Register] = new CashRegisterRuntimeInfo { CashRegister = Register, SessionNumber = 7 };
            // Kitchen can print stickers, so by default a custom sticker template applies. Tests
            // that need otherwise override this.
            DocumentService.PointOfDocumentCreation = Kitchen;
            PrintManager = new Front.Main.MVC.PrintManager(CashRegisters, LocalDevices, Config, DocumentService, OrderService);
        }

        protected static IReadOnlyList<PrintedDocument> Printed => AgentPrintManager.Documents;

        /// <summary>The texts of the document's innermost elements, in order.</summary>
        protected static string[] Texts(XElement document)
        {
            // Only leaf elements are kept, so an element with child elements is skipped even if it
            // also holds text. Column elements are dropped.
            return document.Descendants().Where(element => !element.HasElements && element.Name != "column").Select(element => element.Value).ToArray();
        }

        protected static string[] Texts(IEnumerable<PrintedDocument> documents)
        {
            // Texts are concatenated in print order, so assertions also check the order of the
            // documents.
            return documents.SelectMany(document => Texts(document.Document)).ToArray();
        }

        protected void UseTemplate(Brarovo.CashServer.Reports.StiReportType reportType, string template)
        {
            ReportTemplates.CustomTemplatesSetting[reportType] = template;
            // The template is stored before the manager's InitStimulsoftReports is called, so that
            // call can pick it up.
            PrintManager.InitStimulsoftReports();
        }

        protected static Product Product(string name, string num = "123", IRestaurantSection cookingPlace = null, bool cookWithMainDish = false)
        {
            return new Product { Name = name, Num = num, CookingPlace = cookingPlace, CookWithMainDish = cookWithMainDish };
        }

        protected static CookingOrderItem Item(string name, decimal amount, decimal sum, IRestaurantSection cookingPlace, params IChoiceBindingEntry[] modifiers)
        {
            return new CookingOrderItem { Product = Product(name), Amount = amount, Sum = sum, CookingPlace = cookingPlace, Modifiers = modifiers };
        }

        /// <summary>Runs the action and gives back the warnings it logged.</summary>
        protected static List<string> CaptureWarnings(Action action)
        {
            // log4net keeps a repository per assembly, so the appender is attached to the
            // repository of the assembly holding the agent print manager.
            var hierarchy = (Hierarchy) LogManager.GetRepository(typeof(AgentPrintManager).Assembly);
            var appender = new MemoryAppender();
            hierarchy.Root.AddAppender(appender);
            // An unconfigured log4net hierarchy reports every level as disabled and drops events,
            // so it is marked configured.
            hierarchy.Configured = true;
            try
            {
                action();
            }
            finally
            {
                // The appender is removed even if the action throws, but then the exception
                // propagates and no warnings are returned.
                hierarchy.Root.RemoveAppender(appender);
            }
            // Only Warn-level events are kept, as their rendered message text.
            return appender.GetEvents().Where(e => e.Level == Level.Warn).Select(e => e.RenderedMessage).ToList();
        }
    }
}
