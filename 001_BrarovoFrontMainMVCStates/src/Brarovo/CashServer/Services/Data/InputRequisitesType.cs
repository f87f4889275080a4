namespace Brarovo.CashServer.Services.Data
{
    /// <summary>Which requisites are entered for a VAT invoice.</summary>
    public enum InputRequisitesType
    {
        FILL_ON_GUEST_DETAILS,
        FILL_ON_ORGANIZATION_AND_GUEST_DETAILS
    }
}
