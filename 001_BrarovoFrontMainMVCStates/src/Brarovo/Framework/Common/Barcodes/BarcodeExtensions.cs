/*
 * Builds weight and piece product barcodes from an article string, in EAN-13 or Code 128, through
 * ProductBarcodeLayout.Compose. Compose pads the article to five digits, pads the amount to the
 * target's amount length and appends the check digit. Weights are converted to whole grams first.
 */
namespace Brarovo.Framework.Common.Barcodes
{
    /// <summary>Makes product barcodes from an article, in the layout of <see cref="ProductBarcodeLayout"/>.</summary>
    public static class BarcodeExtensions
    {
        public static BarcodeEan13 CreateWeightProductBarcodeEan13(this string article, decimal weight)
        {
            // For example, article 123 with weight 0.25 gives 21, 00123, 00250 and a check digit,
            // thirteen digits in all. Gram rounding is decimal.Round's to-even rule, so 0.2505
            // becomes 250.
            return new BarcodeEan13(ProductBarcodeLayout.Compose(ProductBarcodeLayout.WeightPrefix, article,
                ProductBarcodeLayout.ToGrams(weight), BarcodeEan13.AmountLength));
        }

        public static BarcodeEan13 CreatePieceProductBarcodeEan13(this string article, int amount)
        {
            // A piece amount of 7 is padded to 00007 after the 22 prefix.
            return new BarcodeEan13(ProductBarcodeLayout.Compose(ProductBarcodeLayout.PiecePrefix, article, amount,
                BarcodeEan13.AmountLength));
        }

        /// <summary>
        /// Code 128 keeps six gram digits, so 1.5 becomes 001500.
        /// </summary>
        public static BarcodeCode128 CreateWeightProductBarcodeEan128(this string article, decimal weight)
        {
            return new BarcodeCode128(ProductBarcodeLayout.Compose(ProductBarcodeLayout.WeightPrefix, article,
                ProductBarcodeLayout.ToGrams(weight), BarcodeCode128.AmountLength));
        }

        public static BarcodeCode128 CreatePieceProductBarcodeEan128(this string article, int amount)
        {
            return new BarcodeCode128(ProductBarcodeLayout.Compose(ProductBarcodeLayout.PiecePrefix, article, amount,
                BarcodeCode128.AmountLength));
        }
    }
}
