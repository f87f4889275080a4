namespace Brarovo.CashServer.Reports
{
    /// <summary>The documents a custom report template can be set for.</summary>
    public enum StiReportType
    {
        DELIVERY_STICKER,
        DELIVERY_STICKER_FOR_REGULAR_ORDER,
        COOKING_COMPLETE_STICKER,
        PRICE_TICKET
    }
}
