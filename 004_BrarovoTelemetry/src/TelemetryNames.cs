/*
 * Defines the string keys shared by the telemetry code, grouped by region: span operation names,
 * metric names, event names, tag keys, resource attribute keys and the OpenTelemetry exception
 * event keys. Custom names start with "brarovo." and use dots between levels and lowercase
 * snake_case within them; the keys borrowed from OpenTelemetry have no prefix. AssertValidName
 * checks a name against the lowercase, no-whitespace part of that rule, in DEBUG builds only.
 * ActivityExtensions turns a tag dictionary, or a single key and value, into an ActivityEvent on a
 * BrarovoActivity stamped with the current UTC time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Brarovo.Telemetry
{
    /// <summary>
    /// Every member here is const, so C# copies each value into each assembly that uses it at
    /// compile time; a changed value reaches other assemblies only after they are rebuilt. Several
    /// values repeat across regions, such as a span and a metric with the same string.
    /// </summary>
    public static class TelemetryNames
    {
        // Общий префикс для пользовательских имён каталога Brarovo.
        public const string Prefix = "brarovo.";

    #region Span-операции

        /// <summary>
        /// Span names for traced front-end operations. They are passed as operation names to
        /// BrarovoActivity.TryStartActivity.
        /// </summary>
        public const string SpanFront = "brarovo.front";
        /// <summary>
        /// Front-end span names sit one level below the prefix as brarovo.&lt;operation&gt;,
        /// whereas the Card51 spans below add a card51 level.
        /// </summary>
        public const string SpanEditOrder = "brarovo.edit_order";
        public const string SpanPayOrder = "brarovo.pay_order";
        public const string SpanCopyOrderItem = "brarovo.copy_order_item";
        public const string SpanPayButtonClick = "brarovo.pay_button_click";
        public const string SpanCreateDelivery = "brarovo.create_delivery";
        public const string SpanCloseDelivery = "brarovo.close_delivery";
        public const string SpanShowKitchenScreen = "brarovo.show_kitchen_screen";
        public const string SpanNavigateToOrderEdit = "brarovo.navigate_to_order_edit";
        public const string SpanShowDiscountPopup = "brarovo.show_discount_popup";
        public const string SpanCalculateServeTime = "brarovo.calculate_serve_time";
        public const string SpanDumpPluginsMetadata = "brarovo.dump_plugins_metadata";
        /// <summary>
        /// Plugin spans use the flat form, while the plugin tag keys further down nest under
        /// brarovo.plugin.
        /// </summary>
        public const string SpanPluginHostExited = "brarovo.plugin_host_exited";

        // Card51 spans.
        public const string SpanCard51ActivateCertificate = "brarovo.card51.activate_certificate";
        /// <summary>
        /// Many Card51 span names are the exact strings of Card51 metric names. For example,
        /// SpanCard51Authorize and MetricCard51Authorize are both brarovo.card51.authorize, so the
        /// value alone does not tell a span from a metric.
        /// </summary>
        public const string SpanCard51Authorize = "brarovo.card51.authorize";
        public const string SpanCard51BindCardToPhone = "brarovo.card51.bind_card_to_phone";
        public const string SpanCard51BindCertificate = "brarovo.card51.bind_certificate";
        public const string SpanCard51CheckGuestHasFindFaceId = "brarovo.card51.check_guest_has_find_face_id";
        public const string SpanCard51ForceSynchronize = "brarovo.card51.force_synchronize";
        public const string SpanCard51GetCertificateInfo = "brarovo.card51.get_certificate_info";
        /// <summary>
        /// This span and several others here, such as get_pos_state, send_verification_code and the
        /// on_*_cheque_printed names, have no metric constant with the same value.
        /// </summary>
        public const string SpanCard51GetCheckinResultWithoutOrderChanges = "brarovo.card51.get_checkin_result_without_order_changes";
        /// <summary>
        /// The combo price metric uses a different string,
        /// brarovo.card51.check_and_get_combo_price, so the span and metric for combo prices do not
        /// share a name.
        /// </summary>
        public const string SpanCard51GetComboPrice = "brarovo.card51.get_combo_price";
        public const string SpanCard51GetComboSpecification = "brarovo.card51.get_combo_specification";
        public const string SpanCard51GetCustomerReferrerInfo = "brarovo.card51.get_customer_referrer_info";
        public const string SpanCard51GetMaxPaymentSum = "brarovo.card51.get_max_payment_sum";
        public const string SpanCard51GetOptimalCombos = "brarovo.card51.get_optimal_combos";
        public const string SpanCard51GetPayments = "brarovo.card51.get_payments";
        public const string SpanCard51GetPosState = "brarovo.card51.get_pos_state";
        public const string SpanCard51GetWalletPayments = "brarovo.card51.get_wallet_payments";
        public const string SpanCard51GetWalletsBalances = "brarovo.card51.get_wallets_balances";
        public const string SpanCard51OnBillChequePrinted = "brarovo.card51.on_bill_cheque_printed";
        public const string SpanCard51OnCashRegisterChequePrinted = "brarovo.card51.on_cash_register_cheque_printed";
        public const string SpanCard51OnDeliveryBillChequePrinted = "brarovo.card51.on_delivery_bill_cheque_printed";
        public const string SpanCard51Pay = "brarovo.card51.pay";
        public const string SpanCard51Refund = "brarovo.card51.refund";
        public const string SpanCard51RegisterGuest = "brarovo.card51.register_guest";
        public const string SpanCard51SendVerificationCode = "brarovo.card51.send_verification_code";
        /// <summary>
        /// The referrer metric is brarovo.card51.set_guest_customer_referrer, a different string
        /// from this span and from the by_id span below.
        /// </summary>
        public const string SpanCard51SetCustomerReferrer = "brarovo.card51.set_customer_referrer";
        public const string SpanCard51SetCustomerReferrerById = "brarovo.card51.set_customer_referrer_by_id";
        public const string SpanCard51SetGuestFindFaceId = "brarovo.card51.set_guest_find_face_id";
        public const string SpanCard51SetLimitInPaymentItem = "brarovo.card51.set_limit_in_payment_item";
        public const string SpanCard51TryFindGuest = "brarovo.card51.try_find_guest";
        public const string SpanCard51TryGetMaxBonusesSum = "brarovo.card51.try_get_max_bonuses_sum";
        /// <summary>
        /// The matching metrics carry a from_order suffix (unbind_all_coupons_from_order,
        /// unbind_guest_from_order), so these two span names differ from them.
        /// </summary>
        public const string SpanCard51UnbindAllCoupons = "brarovo.card51.unbind_all_coupons";
        public const string SpanCard51UnbindGuest = "brarovo.card51.unbind_guest";
        public const string SpanCard51UpdateOrder = "brarovo.card51.update_order";
        /// <summary>
        /// Its metric counterpart is brarovo.card51.validate_order_coupons, while the started event
        /// for the same step is brarovo.validate_coupons_started.
        /// </summary>
        public const string SpanCard51ValidateCoupons = "brarovo.card51.validate_coupons";

    #endregion

    #region Метрики

        /// <summary>
        /// Metric names follow "brarovo.&lt;area&gt;.&lt;action&gt;", with dots separating levels
        /// and snake_case inside each level.
        /// </summary>
        public const string MetricFrontInitialized = "brarovo.front.initialized";
        /// <summary>
        /// This metric and the cash_page, reserves and documents navigation metrics add a sub-area
        /// level. That gives four dot-separated parts, e.g. brarovo, front, tabs, navigate, instead
        /// of a single area and action.
        /// </summary>
        public const string MetricFrontTabsNavigate = "brarovo.front.tabs.navigate";
        public const string MetricFrontCashPageNavigate = "brarovo.front.cash_page.navigate";
        public const string MetricFrontReservesNavigate = "brarovo.front.reserves.navigate";
        public const string MetricFrontPayFromTab = "brarovo.front.pay_from_tab";
        public const string MetricFrontDocumentsNavigate = "brarovo.front.documents.navigate";
        /// <summary>
        /// The two connection failure metrics differ only in their third level, main_cash versus
        /// server.
        /// </summary>
        public const string MetricCashMainCashConnectionFailed = "brarovo.cash.main_cash.connection_failed";
        public const string MetricCashServerConnectionFailed = "brarovo.cash.server.connection_failed";
        public const string MetricDocumentsSave = "brarovo.documents.save";
        public const string MetricDocumentsSendToServer = "brarovo.documents.send_to_server";
        /// <summary>
        /// Area names may themselves be snake_case, as fast_menu here and upload_queue below show;
        /// underscores never replace the dots between levels.
        /// </summary>
        public const string MetricFastMenuProductSelected = "brarovo.fast_menu.product_selected";
        public const string MetricOrderItemPlus = "brarovo.order.item_plus";
        public const string MetricOrderProductFastSelected = "brarovo.order.product_fast_selected";
        public const string MetricBanquetCreateFromOrderEdit = "brarovo.banquet.create_from_order_edit";
        public const string MetricBanquetCreate = "brarovo.banquet.create";
        public const string MetricBanquetGuestCameDialog = "brarovo.banquet.guest_came_dialog";
        public const string MetricReserveCreate = "brarovo.reserve.create";
        public const string MetricReserveGuestCameDialog = "brarovo.reserve.guest_came_dialog";
        public const string MetricReserveConvertToBanquet = "brarovo.reserve.convert_to_banquet";
        public const string MetricUploadQueueRestoredAfterCacheReset = "brarovo.upload_queue.restored_after_cache_reset";

        // Card51 метрики.
        public const string MetricCard51Abort = "brarovo.card51.abort";
        public const string MetricCard51ActivateCertificate = "brarovo.card51.activate_certificate";
        public const string MetricCard51Authorize = "brarovo.card51.authorize";
        public const string MetricCard51BindCardToPhone = "brarovo.card51.bind_card_to_phone";
        public const string MetricCard51BindCertificate = "brarovo.card51.bind_certificate";
        /// <summary>
        /// Abort, cancel_pay, close, reset and get_user_wallets exist only as Card51 metrics; no
        /// span constant in this class has these values.
        /// </summary>
        public const string MetricCard51CancelPay = "brarovo.card51.cancel_pay";
        public const string MetricCard51CheckAndGetComboPrice = "brarovo.card51.check_and_get_combo_price";
        public const string MetricCard51CheckGuestHasFindFaceId = "brarovo.card51.check_guest_has_find_face_id";
        public const string MetricCard51Close = "brarovo.card51.close";
        public const string MetricCard51ForceSynchronize = "brarovo.card51.force_synchronize";
        public const string MetricCard51GetCertificateInfo = "brarovo.card51.get_certificate_info";
        public const string MetricCard51GetComboSpecification = "brarovo.card51.get_combo_specification";
        public const string MetricCard51GetCustomerReferrerInfo = "brarovo.card51.get_customer_referrer_info";
        public const string MetricCard51GetOptimalCombos = "brarovo.card51.get_optimal_combos";
        public const string MetricCard51GetPayments = "brarovo.card51.get_payments";
        public const string MetricCard51GetUserWallets = "brarovo.card51.get_user_wallets";
        public const string MetricCard51Pay = "brarovo.card51.pay";
        public const string MetricCard51Refund = "brarovo.card51.refund";
        public const string MetricCard51RegisterGuest = "brarovo.card51.register_guest";
        public const string MetricCard51Reset = "brarovo.card51.reset";
        public const string MetricCard51SetGuestCustomerReferrer = "brarovo.card51.set_guest_customer_referrer";
        public const string MetricCard51SetGuestFindFaceId = "brarovo.card51.set_guest_find_face_id";
        public const string MetricCard51TryFindGuest = "brarovo.card51.try_find_guest";
        public const string MetricCard51UnbindAllCouponsFromOrder = "brarovo.card51.unbind_all_coupons_from_order";
        public const string MetricCard51UnbindGuestFromOrder = "brarovo.card51.unbind_guest_from_order";
        public const string MetricCard51UpdateOrder = "brarovo.card51.update_order";
        public const string MetricCard51ValidateOrderCoupons = "brarovo.card51.validate_order_coupons";

    #endregion

    #region События

        /// <summary>
        /// Event names are flat, brarovo.&lt;event&gt;, with no area level. The Card51 events below
        /// also omit card51, so an event name alone does not show its component.
        /// </summary>
        public const string EventEventsScanMark = "brarovo.events_scan_mark";
        public const string EventOnFindProductPopup = "brarovo.on_find_product_popup";
        public const string EventOnFastFindProduct = "brarovo.on_fast_find_product";
        public const string EventEventsOnModifierSelectedMouseHold = "brarovo.events_on_modifier_selected_mouse_hold";
        public const string EventViewManagerScreenChanged = "brarovo.view_manager_screen_changed";
        public const string EventActionOnNewOrder = "brarovo.action_on_new_order";
        public const string EventDisposeCore = "brarovo.dispose_core";
        public const string EventOrderItemDelete = "brarovo.order_item_delete";
        /// <summary>
        /// brarovo.button_pay_click is distinct from the span SpanPayButtonClick,
        /// brarovo.pay_button_click, which orders the words the other way.
        /// </summary>
        public const string EventButtonPayClick = "brarovo.button_pay_click";

        // Card51 события.
        public const string EventActivateCertificateCompleted = "brarovo.activate_certificate_completed";
        /// <summary>
        /// Most Card51 steps come as a _started and _completed pair, and the Completed constant of
        /// each pair sits just above its Started one.
        /// </summary>
        public const string EventActivateCertificateStarted = "brarovo.activate_certificate_started";
        public const string EventAuthorizeCompleted = "brarovo.authorize_completed";
        public const string EventAuthorizeStarted = "brarovo.authorize_started";
        public const string EventBillChequeGenerated = "brarovo.bill_cheque_generated";
        public const string EventBillChequeRequested = "brarovo.bill_cheque_requested";
        public const string EventBindCardToPhoneCompleted = "brarovo.bind_card_to_phone_completed";
        public const string EventBindCardToPhoneStarted = "brarovo.bind_card_to_phone_started";
        public const string EventBindCertificateCompleted = "brarovo.bind_certificate_completed";
        public const string EventBindCertificateStarted = "brarovo.bind_certificate_started";
        /// <summary>
        /// Calculation steps use a verb form for the step and a past participle for the result,
        /// e.g. calculate_bonuses_sum and then bonuses_sum_calculated, rather than a _started and
        /// _completed pair.
        /// </summary>
        public const string EventBonusesSumCalculated = "brarovo.bonuses_sum_calculated";
        public const string EventCalculateBonusesSum = "brarovo.calculate_bonuses_sum";
        public const string EventCalculateMaxPaymentSum = "brarovo.calculate_max_payment_sum";
        public const string EventCallPayApi = "brarovo.call_pay_api";
        public const string EventCancelPaymentCompleted = "brarovo.cancel_payment_completed";
        /// <summary>
        /// Only some steps have a _failed event: cancel_payment, coupons_validation,
        /// get_customer_referrer_info, get_pos_state and payment_distribution.
        /// </summary>
        public const string EventCancelPaymentFailed = "brarovo.cancel_payment_failed";
        public const string EventCancelPaymentStarted = "brarovo.cancel_payment_started";
        public const string EventCashRegisterChequeGenerated = "brarovo.cash_register_cheque_generated";
        public const string EventCashRegisterChequeRequested = "brarovo.cash_register_cheque_requested";
        public const string EventCheckGuestHasFindFaceIdCompleted = "brarovo.check_guest_has_find_face_id_completed";
        public const string EventCheckGuestHasFindFaceIdStarted = "brarovo.check_guest_has_find_face_id_started";
        /// <summary>
        /// Event stems do not always match within a step. Validation ends as
        /// coupons_validation_completed or coupons_validation_failed but starts as
        /// validate_coupons_started, further down.
        /// </summary>
        public const string EventCouponsValidationCompleted = "brarovo.coupons_validation_completed";
        public const string EventCouponsValidationFailed = "brarovo.coupons_validation_failed";
        public const string EventDeliveryBillChequeGenerated = "brarovo.delivery_bill_cheque_generated";
        public const string EventDeliveryBillChequeRequested = "brarovo.delivery_bill_cheque_requested";
        public const string EventDistributePaymentToWallets = "brarovo.distribute_payment_to_wallets";
        public const string EventForceSynchronizeCompleted = "brarovo.force_synchronize_completed";
        public const string EventForceSynchronizeStarted = "brarovo.force_synchronize_started";
        public const string EventGetCertificateInfoCompleted = "brarovo.get_certificate_info_completed";
        public const string EventGetCertificateInfoStarted = "brarovo.get_certificate_info_started";
        public const string EventGetCheckinResultCompleted = "brarovo.get_checkin_result_completed";
        public const string EventGetCheckinResultStarted = "brarovo.get_checkin_result_started";
        public const string EventGetComboPriceCompleted = "brarovo.get_combo_price_completed";
        public const string EventGetComboPriceStarted = "brarovo.get_combo_price_started";
        public const string EventGetComboSpecificationCompleted = "brarovo.get_combo_specification_completed";
        public const string EventGetComboSpecificationStarted = "brarovo.get_combo_specification_started";
        public const string EventGetCustomerReferrerInfoCompleted = "brarovo.get_customer_referrer_info_completed";
        public const string EventGetCustomerReferrerInfoFailed = "brarovo.get_customer_referrer_info_failed";
        public const string EventGetCustomerReferrerInfoStarted = "brarovo.get_customer_referrer_info_started";
        /// <summary>
        /// get_optimal_combos has only this started event in the region.
        /// </summary>
        public const string EventGetOptimalCombosStarted = "brarovo.get_optimal_combos_started";
        public const string EventGetPaymentsCompleted = "brarovo.get_payments_completed";
        public const string EventGetPaymentsInfo = "brarovo.get_payments_info";
        public const string EventGetPaymentsStarted = "brarovo.get_payments_started";
        public const string EventGetPosStateCompleted = "brarovo.get_pos_state_completed";
        public const string EventGetPosStateFailed = "brarovo.get_pos_state_failed";
        public const string EventGetPosStateStarted = "brarovo.get_pos_state_started";
        public const string EventGetWalletsBalancesCompleted = "brarovo.get_wallets_balances_completed";
        public const string EventGetWalletsBalancesStarted = "brarovo.get_wallets_balances_started";
        public const string EventInitializePaymentLimit = "brarovo.initialize_payment_limit";
        public const string EventMarketingCampaignsResolved = "brarovo.marketing_campaigns_resolved";
        public const string EventMaxPaymentSumCalculated = "brarovo.max_payment_sum_calculated";
        public const string EventNoBonusWallets = "brarovo.no_bonus_wallets";
        public const string EventNoMarketingCampaigns = "brarovo.no_marketing_campaigns";
        public const string EventNoPaymentItem = "brarovo.no_payment_item";
        public const string EventPayApiCompleted = "brarovo.pay_api_completed";
        public const string EventPaymentCompleted = "brarovo.payment_completed";
        public const string EventPaymentDistributed = "brarovo.payment_distributed";
        public const string EventPaymentDistributionFailed = "brarovo.payment_distribution_failed";
        public const string EventPaymentLimitSet = "brarovo.payment_limit_set";
        public const string EventPaymentStarted = "brarovo.payment_started";
        public const string EventPaymentsInfoReceived = "brarovo.payments_info_received";
        public const string EventPaymentsReceived = "brarovo.payments_received";
        public const string EventRefundCompleted = "brarovo.refund_completed";
        public const string EventRefundStarted = "brarovo.refund_started";
        public const string EventRegisterGuestCompleted = "brarovo.register_guest_completed";
        public const string EventRegisterGuestStarted = "brarovo.register_guest_started";
        public const string EventSendVerificationCodeCompleted = "brarovo.send_verification_code_completed";
        public const string EventSendVerificationCodeStarted = "brarovo.send_verification_code_started";
        public const string EventSetCustomerReferrerByIdCompleted = "brarovo.set_customer_referrer_by_id_completed";
        public const string EventSetCustomerReferrerByIdStarted = "brarovo.set_customer_referrer_by_id_started";
        public const string EventSetCustomerReferrerCompleted = "brarovo.set_customer_referrer_completed";
        public const string EventSetCustomerReferrerStarted = "brarovo.set_customer_referrer_started";
        public const string EventSetGuestFindFaceIdCompleted = "brarovo.set_guest_find_face_id_completed";
        public const string EventSetGuestFindFaceIdStarted = "brarovo.set_guest_find_face_id_started";
        public const string EventTryFindGuestCompleted = "brarovo.try_find_guest_completed";
        public const string EventTryFindGuestStarted = "brarovo.try_find_guest_started";
        public const string EventUnbindAllCouponsCompleted = "brarovo.unbind_all_coupons_completed";
        public const string EventUnbindAllCouponsStarted = "brarovo.unbind_all_coupons_started";
        public const string EventUnbindGuestCompleted = "brarovo.unbind_guest_completed";
        public const string EventUnbindGuestStarted = "brarovo.unbind_guest_started";
        public const string EventUpdateOrderCompleted = "brarovo.update_order_completed";
        public const string EventUpdateOrderStarted = "brarovo.update_order_started";
        public const string EventValidateCouponsStarted = "brarovo.validate_coupons_started";
        public const string EventWalletsCalculated = "brarovo.wallets_calculated";
        /// <summary>
        /// The only event with a dotted sub-level, brarovo.plugin.dumped, which shares the
        /// brarovo.plugin level with the plugin tag keys.
        /// </summary>
        public const string EventPluginDumped = "brarovo.plugin.dumped";

    #endregion

    #region Теги (теги вна сабитии, события и метрики)

        /// <summary>
        /// Like TagCodeFunction, this key keeps the OpenTelemetry form without the brarovo. prefix.
        /// </summary>
        public const string TagProcessPid = "process.pid";

        // Каноничный тег OpenTelemetry.
        public const string TagCodeFunction = "code.function";

        /// <summary>
        /// Tag keys carry only names; the value type is whatever the caller passes, since SetTag
        /// and AddMetricEvent take object values. Some names state a unit or format, as _utc here
        /// and _bytes and _ms below.
        /// </summary>
        public const string TagStartDateTimeUtc = "brarovo.start_date_time_utc";
        public const string TagComponent = "brarovo.component";

        /// <summary>
        /// Plugin keys nest under brarovo.plugin, as do the plugin tags from TagPluginApiVersion
        /// on. TagPluginsCount is the one plugin key at the flat level.
        /// </summary>
        public const string TagPluginName = "brarovo.plugin.name";
        public const string TagPluginModuleId = "brarovo.plugin.module_id";
        public const string TagPluginExitCode = "brarovo.plugin.exit_code";

        /// <summary>
        /// brarovo.order_id, brarovo.order_number (TagOrderNumber) and brarovo.has_order_id are
        /// three separate keys.
        /// </summary>
        public const string TagOrderId = "brarovo.order_id";
        public const string TagSelectedItemId = "brarovo.selected_item_id";
        public const string TagOrderTotalSum = "brarovo.order_total_sum";
        public const string TagOrderItemSelectCourse = "brarovo.order_item_select_course";
        public const string TagDeliveryTime = "brarovo.delivery_time";
        public const string TagKitchenDefaultScreen = "brarovo.kitchen_default_screen";
        public const string TagVisibleDocumentsCount = "brarovo.visible_documents_count";
        public const string TagProductName = "brarovo.product_name";
        public const string TagDbSizeBytes = "brarovo.db_size_bytes";
        public const string TagRestoredItemsCount = "brarovo.restored_items_count";

        // Shared tags.
        public const string TagAmount = "brarovo.amount";
        /// <summary>
        /// Several keys here differ only in meaning by name, such as amount, final_amount,
        /// total_amount, total_sum and result_sum. Each is a separate key, so values recorded under
        /// one are not found under another.
        /// </summary>
        public const string TagAvailablePaymentSum = "brarovo.available_payment_sum";
        public const string TagBalance = "brarovo.balance";
        public const string TagBonusWalletsCount = "brarovo.bonus_wallets_count";
        public const string TagBonusesSum = "brarovo.bonuses_sum";
        public const string TagCampaignsCount = "brarovo.campaigns_count";
        public const string TagChequeGenerationMode = "brarovo.cheque_generation_mode";
        public const string TagComboSourceActionId = "brarovo.combo_source_action_id";
        public const string TagCount = "brarovo.count";
        public const string TagCouponsCount = "brarovo.coupons_count";
        public const string TagDiscountsApplied = "brarovo.discounts_applied";
        public const string TagDiscountsMode = "brarovo.discounts_mode";
        /// <summary>
        /// Holds an error description as a plain tag. The status and exception event are set
        /// separately through BrarovoActivity.
        /// </summary>
        public const string TagError = "brarovo.error";
        public const string TagFinalAmount = "brarovo.final_amount";
        public const string TagGroupsCount = "brarovo.groups_count";
        /// <summary>
        /// Some flags use bare forms (guest_found, phone_verified, is_online, need_verify_guest),
        /// while another group uses the has_ form.
        /// </summary>
        public const string TagGuestFound = "brarovo.guest_found";
        public const string TagHasAuthData = "brarovo.has_auth_data";
        public const string TagHasBirthday = "brarovo.has_birthday";
        public const string TagHasCard = "brarovo.has_card";
        public const string TagHasCardNumber = "brarovo.has_card_number";
        public const string TagHasCheque = "brarovo.has_cheque";
        public const string TagHasChequeFooter = "brarovo.has_cheque_footer";
        public const string TagHasEmail = "brarovo.has_email";
        public const string TagHasFindFaceId = "brarovo.has_find_face_id";
        public const string TagHasOrderId = "brarovo.has_order_id";
        public const string TagHasPaymentItem = "brarovo.has_payment_item";
        public const string TagHasPhone = "brarovo.has_phone";
        public const string TagHasReferrer = "brarovo.has_referrer";
        public const string TagHasSize = "brarovo.has_size";
        public const string TagHasSpecification = "brarovo.has_specification";
        public const string TagHasUserData = "brarovo.has_user_data";
        public const string TagIncludeNotProcessedPayments = "brarovo.include_not_processed_payments";
        /// <summary>
        /// Coupon counts come as three keys: coupons_count, valid_coupons_count and
        /// invalid_coupons_count.
        /// </summary>
        public const string TagInvalidCouponsCount = "brarovo.invalid_coupons_count";
        public const string TagIsOnline = "brarovo.is_online";
        public const string TagIsPosServerAvailable = "brarovo.is_pos_server_available";
        public const string TagMarketingCampaignsCount = "brarovo.marketing_campaigns_count";
        public const string TagMaxPaymentSum = "brarovo.max_payment_sum";
        public const string TagMaxSum = "brarovo.max_sum";
        public const string TagNeedVerifyGuest = "brarovo.need_verify_guest";
        public const string TagOrderNumber = "brarovo.order_number";
        public const string TagPaymentTypeName = "brarovo.payment_type_name";
        public const string TagPaymentsCount = "brarovo.payments_count";
        public const string TagPhoneVerified = "brarovo.phone_verified";
        public const string TagPrice = "brarovo.price";
        public const string TagProgramsCount = "brarovo.programs_count";
        public const string TagReferrerId = "brarovo.referrer_id";
        public const string TagReferrersCount = "brarovo.referrers_count";
        public const string TagRefillsCount = "brarovo.refills_count";
        public const string TagRefundedAmount = "brarovo.refunded_amount";
        public const string TagRefundedWalletsCount = "brarovo.refunded_wallets_count";
        public const string TagResultSum = "brarovo.result_sum";
        public const string TagSavedWalletsCount = "brarovo.saved_wallets_count";
        public const string TagSearchScope = "brarovo.search_scope";
        public const string TagSumRemaining = "brarovo.sum_remaining";
        public const string TagTotalAmount = "brarovo.total_amount";
        public const string TagTotalDistributed = "brarovo.total_distributed";
        public const string TagTotalSum = "brarovo.total_sum";
        public const string TagTransactionId = "brarovo.transaction_id";
        public const string TagValidCouponsCount = "brarovo.valid_coupons_count";
        public const string TagWalletPaymentsCount = "brarovo.wallet_payments_count";
        public const string TagWalletsCount = "brarovo.wallets_count";   
        public const string TagWalletsProcessed = "brarovo.wallets_processed";
        public const string TagWalletsUsed = "brarovo.wallets_used";
        public const string TagPluginsCount = "brarovo.plugins_count";
        public const string TagPluginApiVersion = "brarovo.plugin.api_version";
        public const string TagPluginIsSingleInstance = "brarovo.plugin.is_single_instance";
        public const string TagPluginVersion = "brarovo.plugin.version";
        public const string TagPluginAssembly = "brarovo.plugin.assembly";
        public const string TagPluginType = "brarovo.plugin.type";
        public const string TagPluginFileSizeBytes = "brarovo.plugin.file_size_bytes";
        public const string TagPluginSignatureStatus = "brarovo.plugin.signature_status";
        /// <summary>
        /// The _ms suffix gives this time in milliseconds, as _bytes does for
        /// TagPluginFileSizeBytes.
        /// </summary>
        public const string TagPluginSignatureCheckTimeMs = "brarovo.plugin.signature_check_time_ms";
        public const string TagPluginSignatureCheckDescription = "brarovo.plugin.signature_check_description";
        public const string TagPluginLicenseStatus = "brarovo.plugin.license_status";
        /// <summary>
        /// brarovo.selected_item is a separate key from brarovo.selected_item_id
        /// (TagSelectedItemId), and both may be set independently.
        /// </summary>
        public const string TagProductTreeNode = "brarovo.product_tree_node";
        public const string TagCurrentScreenCategory = "brarovo.current_screen_category";
        public const string TagSelectedItem = "brarovo.selected_item";
        public const string TagCanDelete = "brarovo.can_delete";

    #endregion

    #region Атрибуты ресурса

        /// <summary>
        /// The keys from os.version through process.executable.path keep OpenTelemetry resource key
        /// names without a prefix, and the rest use brarovo. All are lowercase, so AssertValidName
        /// accepts them.
        /// </summary>
        public const string AttrOsVersion = "os.version";
        public const string AttrProcessRuntimeName = "process.runtime.name";
        public const string AttrProcessRuntimeVersion = "process.runtime.version";
        public const string AttrDeploymentEnvironment = "deployment.environment";
        public const string AttrHostName = "host.name";
        public const string AttrProcessCommandArgs = "process.command_args";
        public const string AttrProcessExecutablePath = "process.executable.path";
        public const string AttrCpuModel = "brarovo.cpu_model";
        public const string AttrRamGb = "brarovo.ram_gb";
        public const string AttrDisks = "brarovo.disks";
        public const string AttrTimezone = "brarovo.timezone";
        public const string AttrTimeUtcOffset = "brarovo.time_utc_offset";
        public const string AttrDisplayResolution = "brarovo.display_resolution";
        public const string AttrDisplayDpi = "brarovo.display_dpi";
        public const string AttrFrameworkDescription = "brarovo.framework_description";
        public const string AttrCulture = "brarovo.culture";
        /// <summary>
        /// The CRM id, terminal id and brand are brarovo.-prefixed resource keys, unlike host.name
        /// above.
        /// </summary>
        public const string AttrCrmId = "brarovo.crm_id";
        public const string AttrTerminalId = "brarovo.terminal_id";
        public const string AttrBrand = "brarovo.brand";

    #endregion

    #region Exception event attributes

        /// <summary>
        /// OpenTelemetry exception event name and attribute keys. BrarovoActivity.RecordException
        /// writes them when it receives only strings instead of an Exception.
        /// </summary>
        public const string ExceptionEventName = "exception";
        /// <summary>
        /// These keys follow the OpenTelemetry exception convention, so the string form of
        /// RecordException yields an event keyed the same way as one built from an Exception
        /// object.
        /// </summary>
        public const string ExceptionType = "exception.type";
        public const string ExceptionMessage = "exception.message";
        public const string ExceptionStackTrace = "exception.stacktrace";

    #endregion

        /// <summary>
        /// [Conditional("DEBUG")] makes the compiler drop every call when the calling build lacks
        /// the DEBUG symbol, so builds without it run no check and never throw from here.
        /// </summary>
        [Conditional("DEBUG")]
        internal static void AssertValidName(string name)
        {
            // Null, empty and whitespace-only names are rejected first, so the character scan
            // below never sees null.
            if (string.IsNullOrWhiteSpace(name))
                throw new InvalidOperationException("Telemetry name must not be null or whitespace.");

            // Only upper-case letters and whitespace are rejected; the prefix is not checked. For
            // example, "brarovo.Pay" throws, while "process.pid" and "brarovo.pay" pass.
            if (name.Any(c => char.IsUpper(c) || char.IsWhiteSpace(c)))
                throw new InvalidOperationException(
                    $"Telemetry name '{name}' violates naming rules: " +
                    "use lowercase snake_case with 'brarovo.' prefix for custom names.");
        }
    }

    // Helper-методы для добавления событий с тегами в BrarovoActivity.
    public static class ActivityExtensions
    {
        /// <summary>
        /// activity must not be null. Unlike BrarovoActivity's own members, this calls AddEvent on
        /// it directly, so a null returned by TryStartActivity throws NullReferenceException here.
        /// </summary>
        public static void AddMetricEvent(this BrarovoActivity activity, string eventName, Dictionary<string, object> tags = null)
        {
            // Each entry is copied into a new KeyValuePair. With null tags the Select is skipped
            // and pairs stays null until the next line replaces it with an empty array, which
            // gives an event with no tags.
            IEnumerable<KeyValuePair<string, object>> pairs = tags?.Select(t => new KeyValuePair<string, object>(t.Key, t.Value));
            pairs = pairs ?? Array.Empty<KeyValuePair<string, object>>();
            var tagsCollection = new ActivityTagsCollection(pairs);
            // The event time is taken at this call, not when the activity ends.
            activity.AddEvent(new ActivityEvent(eventName, DateTimeOffset.UtcNow, tagsCollection));
        }

        /// <summary>
        /// Builds a one-entry dictionary for the general overload; a null tagKey throws
        /// ArgumentNullException from Dictionary before any event is added.
        /// </summary>
        public static void AddMetricEvent(this BrarovoActivity activity, string eventName, string tagKey, object tagValue)
        {
            activity.AddMetricEvent(eventName, new Dictionary<string, object> { { tagKey, tagValue } });
        }
    }
}
