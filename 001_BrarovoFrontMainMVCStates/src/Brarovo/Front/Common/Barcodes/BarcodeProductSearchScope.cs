namespace Brarovo.Front.Common.Barcodes
{
    /// <summary>
    /// Where a scanned barcode is looked up.
    /// </summary>
    public enum BarcodeProductSearchScope
    {
        Order_OTT,
        ReturnProducts,
        EmployeeAccount
    }
}
