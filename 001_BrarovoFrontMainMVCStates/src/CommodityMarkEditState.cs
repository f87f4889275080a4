/*
 * Popup for scanning or editing commodity marks. It can be opened for an order dish entry, for a
 * correction cheque item, or for a product returned from a closed order. Each constructor builds
 * the matching edit model, which the state owns. On Enter the state picks a barcode search scope
 * from the licensed regional features. It then either creates its own barcode search controller,
 * or borrows the caller's controller, swapping in the model's product list and scope, and
 * BeforeExit puts those back. The dialog result is then mapped to a mark state, with the model's
 * mark info and codes.
 */
using System;
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Kv;
using Brarovo.Front.Common.Barcodes;
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products.Menus;
using Brarovo.Front.Controllers.Core.Input;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Controllers.Interfaces;
using Brarovo.Front.Views;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class CommodityMarkEditState : PopupState<(CommodityMarkState CommodityMarkState, 
        ICommodityMarkInfo? CommodityMarkInfo, List<string>? Codes)>
    {
        private readonly ICommodityMarkEditModel model;
        /// <summary>
        /// Only the order-entry constructor sets this. It is used only when no search controller is
        /// passed in.
        /// </summary>
        private readonly IProductTreeFilter productTreeFilter;
        private readonly IBarcodeProductSearchController? barcodeProductSearchController;
        
        /// <summary>
        /// The caller's controller settings, saved on Enter so that BeforeExit can restore them.
        /// </summary>
        private Func<IEnumerable<IProductModel>>? prevGetFilteredProducts;
        private BarcodeProductSearchScope prevSearchScope;

        /// <summary>
        /// Counts, scan mode and intermediate barcodes go straight to the model factory. The
        /// defaults are single-scan mode and zero minimum and maximum mark counts.
        /// </summary>
        public CommodityMarkEditState(IBaseOrder order,
            IDishOrderEntry dishOrderEntry,
            IProductOrderItem? parentOrderItem,
            bool canBeIgnored,
            bool isDeleteMark,
            IProductTreeFilter productTreeFilter,
            IReadOnlyCollection<string>? intermediateMarkBarcodes,
            IBarcodeProductSearchController? barcodeProductSearchController, 
            bool isSingleScanMode = true,
            int minMarksCount = 0,
            int maxMarksCount = 0)
        {
            model = AddDisposable(
                ViewState.ModelFactory.GetCommodityMarkEditModel(order, dishOrderEntry, parentOrderItem,
                    canBeIgnored, isDeleteMark,
                    intermediateMarkBarcodes, isSingleScanMode, minMarksCount, maxMarksCount));

            this.productTreeFilter = productTreeFilter;
            this.barcodeProductSearchController = barcodeProductSearchController;
        }

        public CommodityMarkEditState(ICorrectionChequeItemModel correctionChequeItemModel,
            IBarcodeProductSearchController? barcodeProductSearchController,
            IReadOnlyList<ICorrectionChequeItemModel>? correctionChequeItems = null,
            bool isDeleteMark = false, 
            int minMarksCount = 0,
            int maxMarksCount = 0)
        {
            model = AddDisposable(
                ViewState.ModelFactory.GetCommodityMarkEditModel(correctionChequeItemModel, correctionChequeItems,
                    isDeleteMark, minMarksCount, maxMarksCount));
            this.barcodeProductSearchController = barcodeProductSearchController;
        }

        public CommodityMarkEditState(IClosedOrderBaseModel? order,
            IProduct returnProduct,
            IBarcodeProductSearchController barcodeProductSearchController)
        {
            model = AddDisposable(
                ViewState.ModelFactory.GetCommodityMarkEditModel(order, returnProduct));
            this.barcodeProductSearchController = barcodeProductSearchController;
        }

        public override View Enter(IPopup popup)
        {
            // Order_OTT is the default. The Ukraine flag is checked first, so it wins if both
            // regional features are allowed.
            var searchScope = BarcodeProductSearchScope.Order_OTT;
            if (ViewState.Services.License.IsRegionalFeatureAllowed(RegionalFeatureId.ENFORCE_UKRAINE_FISCALIZATION))
            {
                searchScope = BarcodeProductSearchScope.ReturnProducts;
            }
            else if (ViewState.Services.License.IsRegionalFeatureAllowed(RegionalFeatureId.ENFORCE_BELARUS_FISCALIZATION))
            {
                searchScope = BarcodeProductSearchScope.EmployeeAccount;
            }

            if (barcodeProductSearchController == null)
            {
                AddDisposable(ViewState.ControllerFactory.GetBarcodeProductSearch(productTreeFilter, searchScope));
            }
            else
            {
                // The old values must be saved before the overwrite below, or BeforeExit could not
                // restore them.
                prevGetFilteredProducts = barcodeProductSearchController.GetFilteredProducts;
                prevSearchScope = barcodeProductSearchController.SearchScope;
                // A lambda, so the search reads model.FilteredProducts each time it runs, not once
                // here.
                barcodeProductSearchController.GetFilteredProducts = () => model.FilteredProducts;
                barcodeProductSearchController.SearchScope = searchScope;
            }

            // InputEvents is passed so that the edit controller receives this popup's input.
            AddDisposable(ViewState.ControllerFactory.GetCommodityMarkEdit(model, popup, InputEvents));

            RegisterKeyboardController(ViewState.ControllerFactory
                .GetCommodityMarkKeyboard(popup, model));

            return ViewState.GetView<CommodityMarkEditView>(model);
        }

        protected override void BeforeExit()
        {
            // Nothing was borrowed, and the controller created in Enter belongs to this state.
            if (barcodeProductSearchController is null)
                return;

            barcodeProductSearchController.GetFilteredProducts = prevGetFilteredProducts;
            barcodeProductSearchController.SearchScope = prevSearchScope;
        }

        protected override
            (CommodityMarkState CommodityMarkState, ICommodityMarkInfo? CommodityMarkInfo, List<string>? Codes)
            ConvertResult(object result)
        {
            // A result that is not a DialogResult counts as no mark.
            if (result is not DialogResult dialogResult)
            {
                return (CommodityMarkState.None, null, null);
            }

            switch (dialogResult)
            {
                case DialogResult.OK:
                    // ScanSuccess and AttributesAdded both carry the model's current mark info and
                    // code list. Ignore and every other value carry nulls.
                    return (CommodityMarkState.ScanSuccess, model.CommodityMarkInfo, model.Codes);
                case DialogResult.Ignore:
                    return (CommodityMarkState.None, null, null);
                case DialogResult.Reset:
                    return (CommodityMarkState.AttributesAdded, model.CommodityMarkInfo, model.Codes);
                default:
                    return (CommodityMarkState.None, null, null);
            }
        }
    }
}
