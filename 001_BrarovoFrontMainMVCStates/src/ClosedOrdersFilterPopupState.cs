/*
 * Shows the closed orders filter popup and turns how it closed into a
 * ClosedOrdersFilterPopupResult. The model is created in the constructor from the current group
 * flag, order type and type options, and the view binds to it on Enter. OK returns the user's
 * selection, Ignore returns an empty result, and any other result returns null.
 */
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data;
using Brarovo.Front.Api;
using Brarovo.Front.Common;
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.CurrentOrders;
using Brarovo.Front.Controllers.Interfaces;
using Brarovo.Front.Localization.Resources;
using Brarovo.Front.MVC.ViewStates;
using Brarovo.Front.Views.ClosedOrders;

namespace Brarovo.Front.Main.MVC.States
{
    public sealed class ClosedOrdersFilterPopupState : PopupState<ClosedOrdersFilterPopupResult>
    {
        private readonly IClosedOrdersFilterModel model;

        public ClosedOrdersFilterPopupState(bool isCurrentGroup, OrderServiceTypes orderType,
            Dictionary<OrderServiceTypes, string> orderTypesFilterOptions)
        {
            // Built in the constructor, so the same model serves both the view and ConvertResult.
            model = ViewState.ModelFactory.GetClosedOrdersFilterModel(isCurrentGroup, orderType, orderTypesFilterOptions);
        }

        public override View Enter(IPopup popup)
        {
            return ViewState.GetView<ClosedOrdersFilterView>(model);
        }

        protected override ClosedOrdersFilterPopupResult ConvertResult(object? result)
        {
            if (IsDialogResultOk(result))
            {
                // The values are read from the model at close time, so they reflect the user's
                // edits in the view.
                return new ClosedOrdersFilterPopupResult
                {
                    IsCurrentGroup = model.IsCurrentGroup,
                    OrderType = model.SelectedServiceTypes
                };
            }

            if (IsDialogResultIgnore(result))
            {
                // A default-constructed result, which carries no group or type selection from the
                // model.
                return new ClosedOrdersFilterPopupResult();
            }

            // Covers cancel and every other dialog result.
            return null;
        }
    }
}
