/*
 * Base for closed-order screens. It funnels server failures during entry into one recovery path.
 * Subclasses supply EnterBody. Enter is sealed, so any BrarovoServiceConnectionException or
 * BrarovoServiceException thrown there is logged and shown as a warning, and the app then moves to
 * additional operations with go-back disabled. Subclasses can reuse the same handlers from their
 * own entry checks, and TryLoadPastOrderReturnData gives them the same handling for loading return
 * data.
 */
#nullable enable

using System;
using Brarovo.CashServer.Services.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common.Logging;
using Brarovo.Front.Common;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Api;
using Brarovo.Front.Localization.Resources;
using Brarovo.Framework.Common;

namespace Brarovo.Front.Main.MVC.States
{
    public abstract class ClosedOrdersScreenState : ScreenState
    {
        protected abstract void EnterBody();
        
        public sealed override void Enter()
        {
            try
            {
                // The connection exception is caught before the general service exception. It has
                // its own catch clause and message, which suggests it is the more specific type.
                EnterBody();
            }
            catch (BrarovoServiceConnectionException exception)
            {
                HandleServerUnavailable(exception);
            }
            catch (BrarovoServiceException exception)
            {
                HandleServerError(exception);
            }
        }

        /// <summary>
        /// Shows the server-unavailable message together with the message that past orders can't be
        /// returned.
        /// </summary>
        protected void HandleServerUnavailable(BrarovoServiceConnectionException exception)
        {
            Log.Warn("Failed to enter closed orders screen: server is unavailable.", exception);
            ViewState.MessageBox.ShowWarning(
                $"{PastOrdersLocalResources.ServerIsUnavailableErrorMessage}{Environment.NewLine}{PastOrdersLocalResources.UnableReturnPastOrdersWarningMessage}");
            RecoverToAdditionalOperations();
        }


        protected void HandleServerError(BrarovoServiceException exception)
        {
            Log.Warn("Failed to enter closed orders screen: server error.", exception);
            ViewState.MessageBox.ShowWarning(CommonLocalResources.ServerError);
            RecoverToAdditionalOperations();
        }

        protected void LoadPastOrderReturnData(IClosedOrderBaseModel? order)
        {
            // Only past orders need this. Any other order, or null, returns at once.
            if (order is not IPastOrderModel pastOrder)
            {
                return;
            }
            
            // Reads AmountReturned of every item and discards the value. The read runs under a
            // progress bar with the retrieving message, and any service exception from it is
            // handled by TryLoadPastOrderReturnData.
            ViewState.ViewManager.ExecuteWithProgressBar(() =>
            {
                foreach (var pastOrderItem in pastOrder.Items)
                {
                    _ = pastOrderItem.AmountReturned;
                }
            },
            PastOrdersLocalResources.RetrievingPastOrdersFromServer);
        }
        
        protected bool TryLoadPastOrderReturnData(IClosedOrderBaseModel? order)
        {
            try
            {
                LoadPastOrderReturnData(order);
                return true;
            }
            catch (BrarovoServiceConnectionException exception)
            {
                HandleServerUnavailable(exception);
                return false;
            }
            catch (BrarovoServiceException exception)
            {
                HandleServerError(exception);
                return false;
            }
        }

        /// <summary>
        /// Navigation is queued through UiDispatcher.ExecuteAsync instead of running inside the
        /// failing Enter or BeforeEnter. Go-back is then disabled, so the user can't return to the
        /// screen that failed.
        /// </summary>
        private void RecoverToAdditionalOperations()
        {
            UiDispatcher.ExecuteAsync(() =>
            {
                ViewState.ViewManager.NavigateToAdditionalOperations();
                ViewState.ViewManager.DisableGoBack();
            });
        }
    }
}
