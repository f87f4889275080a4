// Stand-in for the front's barcode search and closed order observing controllers: plain holders, not the real
// front code.
using System;
using System.Collections.Generic;
using Brarovo.Front.Common.Barcodes;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products;
using Brarovo.Front.Controllers.Core.Interfaces;

namespace Brarovo.Front.Controllers.Interfaces
{
    /// <summary>
    /// ClosedOrderRemovingObserveController passes its factory method's name and the order id to
    /// FrontController, so ControllerFactory.Get finds it by that name.
    /// </summary>
    public interface IBarcodeProductSearchController
    {
        Func<IEnumerable<IProductModel>> GetFilteredProducts { get; set; }
        BarcodeProductSearchScope SearchScope { get; set; }
    }

    public sealed class BarcodeProductSearchController : IBarcodeProductSearchController
    {
        public Func<IEnumerable<IProductModel>> GetFilteredProducts { get; set; }
        public BarcodeProductSearchScope SearchScope { get; set; }
    }

    public interface IClosedOrderRemovingObserveController : IDisposable
    {
    }

    public sealed class ClosedOrderRemovingObserveController : FrontController, IClosedOrderRemovingObserveController
    {
        public ClosedOrderRemovingObserveController(Guid orderId)
            : base(nameof(ControllerFactory.GetCurrentTerminalOrderStornoObserve), orderId)
        {
        }
    }
}
