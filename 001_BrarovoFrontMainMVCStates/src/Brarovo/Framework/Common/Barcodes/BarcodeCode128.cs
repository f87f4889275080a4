namespace Brarovo.Framework.Common.Barcodes
{
    public sealed class BarcodeCode128 : IBarcode
    {
        internal const int AmountLength = 6;

        public BarcodeCode128(string value)
        {
            Value = value;
        }

        public string Symbology => "CODE128";
        public string Value { get; }

        /// <summary>The largest amount the internal Code 128 holds: 999.999 kg by weight, else 999999 pieces.</summary>
        public static decimal GetMaxAmount(bool isWeight)
        {
            return isWeight ? 999.999m : 999999m;
        }

        /// <summary>
        /// True for a product barcode in this system's internal Code 128 layout: a weight or piece prefix, an
        /// article of five digits or more, six amount digits and a valid check digit.
        /// </summary>
        public static bool IsInternalCode128(string barcode)
        {
            return barcode != null &&
                   barcode.Length >= ProductBarcodeLayout.WeightPrefix.Length + ProductBarcodeLayout.ArticleLength + AmountLength + 1 &&
                   ProductBarcodeLayout.HasProductPrefix(barcode) && ProductBarcodeLayout.HasValidCheckDigit(barcode);
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
