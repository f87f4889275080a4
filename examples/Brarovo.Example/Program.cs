using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.Net;
using System.Net.Sockets;
using Brarovo.CashServer.Services;
using Brarovo.CashServer.Services.Data;
using Brarovo.Data;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Tests.Framework.Common;
using Brarovo.Front.Common.MessageBox;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Main.MVC;
using Brarovo.Front.Main.MVC.States;
using Brarovo.Front.MVC.ViewStates;
using Brarovo.Front.Views;
using Brarovo.Stubs.Telemetry;
using Brarovo.Telemetry;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using AgentPrintManager = Brarovo.CashServer.Agent.Print.PrintManager;

// 001: the stand-ins set into ViewState and a PrintManager, as the front does at its start.
var models = new ModelFactory();
ViewState.ModelFactory = models;
ViewState.ControllerFactory = new ControllerFactory();
ViewState.ViewFactory = new ViewFactory();
ViewState.MessageBox = new MessageBoxService(new User { Name = "Cashier" });
ViewState.Services = new FrontServices();
// The factory runs again on each NavigateToAdditionalOperations, so every visit gets a new state.
ViewState.ViewManager = new ViewManager(() => new AdditionalOperationsState());
var localDevices = new LocalDevicesService { DefaultCashRegister = new CashRegister { Name = "Register 1" } };
var documents = new DocumentService { PointOfDocumentCreation = new RestaurantSection { Name = "Hall" } };
var printManager = new PrintManager(new CashRegisterService(), localDevices, new ConfigService(), documents, new OrderService());

// The closed-orders filter popup, closed with OK the way its controller would.
var filterPopup = new ClosedOrdersFilterPopupState(false, OrderServiceTypes.Common,
    new Dictionary<OrderServiceTypes, string> { [OrderServiceTypes.DeliveryByCourier] = "Courier" });
// ShowPopup runs BeforeEnter and Enter at once and returns a task that completes only when the
// popup is closed below.
var filter = ViewState.ViewManager.ShowPopup(filterPopup);
// Assumes the filter model is the first one the factory created, during the popup's Enter.
var filterModel = (ClosedOrdersFilterModel) models.Created[0];
filterModel.IsCurrentGroup = true;
filterModel.SelectedServiceTypes = OrderServiceTypes.DeliveryByCourier;
// Close removes the popup, runs BeforeExit, Exit and ConvertResult and sets the task's result
// synchronously, so filter.Result below does not block.
ViewState.ViewManager.CurrentPopup.Close(DialogResult.OK);
Console.WriteLine($"Closed orders filter: current group = {filter.Result.IsCurrentGroup}, service types = {filter.Result.OrderType}");

// A price ticket for a weighed product, and what the print agent received.
printManager.PrintPriceTicket(new Product { Name = "Cheese", Num = "4711", UseBalanceForSell = true }, 0.35m);
// Index 0 assumes the agent's list was empty before and that the ticket was handed over before
// PrintPriceTicket returned.
Console.WriteLine($"Print agent received: {AgentPrintManager.Documents[0]}");

// 004: telemetry exported to the stand-in collector, with log4net on the console.
BasicConfigurator.Configure(LogManager.GetRepository(typeof(BrarovoTelemetry).Assembly),
    new ConsoleAppender { Layout = new PatternLayout("%level %logger - %message%newline") });

// Binding port 0 lets the system pick a free port; the listener is stopped so the receiver can
// bind that port.
var probe = new TcpListener(IPAddress.Loopback, 0);
probe.Start();
int port = ((IPEndPoint) probe.LocalEndpoint).Port;
probe.Stop();

using (var receiver = new OtlpReceiver(port))
{
    BrarovoTelemetry.Start(receiver.Endpoint, "example-session");
    // The null-conditional call covers a null activity, which BrarovoTelemetry gives while stopped
    // or when not sampled.
    using (var activity = BrarovoActivity.TryStartActivity(TelemetryNames.SpanPayOrder))
    {
        activity?.SetTag(TelemetryNames.TagOrderId, "order-42");
    }

    using (var meter = new Meter("brarovo.example"))
    {
        meter.CreateCounter<long>(TelemetryNames.MetricOrderItemPlus).Add(1);
        // Stop runs while the meter is still alive, so the final flush still collects this
        // counter.
        BrarovoTelemetry.Stop();
    }

    // The counts are read after Stop has flushed both providers, so they include this run's
    // exports.
    Console.WriteLine($"Collector received {receiver.TraceRequests} trace and {receiver.MetricRequests} metric exports ({receiver.BytesReceived} bytes).");
}

// 002: one constant of the autotests' catalogue.
Console.WriteLine($"TestConstants.AdminName = {TestConstants.AdminName}");
