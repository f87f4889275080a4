namespace Brarovo.Framework.Common.Barcodes
{
    public interface IBarcode
    {
        /// <summary>The symbology the barcode is printed in, e.g. EAN13 or CODE128.</summary>
        string Symbology { get; }

        /// <summary>The encoded digits, check digit included.</summary>
        string Value { get; }
    }
}
