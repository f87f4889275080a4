using System.Globalization;

namespace Brarovo.Framework.Common.Barcodes
{
    /// <summary>
    /// The one layout of the product barcodes this system makes, in EAN-13 and in internal Code 128 alike: a prefix
    /// for the kind (weight or piece), the article padded to five digits, the amount (grams or pieces) and a GS1 check
    /// digit. EAN-13 holds five amount digits; Code 128 holds six and the article may be longer, so it always has at
    /// least 14 characters and is never taken for an EAN-13.
    /// </summary>
    internal static class ProductBarcodeLayout
    {
        public const string WeightPrefix = "21";
        public const string PiecePrefix = "22";
        public const int ArticleLength = 5;

        public static string Compose(string prefix, string article, long amount, int amountLength)
        {
            var body = prefix + article.PadLeft(ArticleLength, '0') +
                       amount.ToString(CultureInfo.InvariantCulture).PadLeft(amountLength, '0');
            return body + CheckDigit(body);
        }

        public static long ToGrams(decimal weight)
        {
            return (long) decimal.Round(weight * 1000m);
        }

        public static bool HasProductPrefix(string barcode)
        {
            return barcode.StartsWith(WeightPrefix) || barcode.StartsWith(PiecePrefix);
        }

        /// <summary>
        /// GS1 check digit: digits weighted 3, 1, 3, ... from the right; the check digit brings the sum up to a
        /// multiple of ten.
        /// </summary>
        public static char CheckDigit(string digits)
        {
            var sum = 0;
            for (var i = 0; i < digits.Length; i++)
                sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return (char) ('0' + (10 - sum % 10) % 10);
        }

        public static bool HasValidCheckDigit(string barcode)
        {
            foreach (var c in barcode)
                if (!char.IsAsciiDigit(c))
                    return false;
            return barcode[^1] == CheckDigit(barcode[..^1]);
        }
    }
}
