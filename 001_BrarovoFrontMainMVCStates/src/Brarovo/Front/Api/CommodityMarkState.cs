namespace Brarovo.Front.Api
{
    /// <summary>
    /// The outcome of scanning a goods mark.
    /// </summary>
    public enum CommodityMarkState
    {
        None,
        ScanSuccess,
        AttributesAdded
    }
}
