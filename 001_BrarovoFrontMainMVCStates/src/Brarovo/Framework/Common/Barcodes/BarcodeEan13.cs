using System.Linq;

namespace Brarovo.Framework.Common.Barcodes
{
    public sealed class BarcodeEan13 : IBarcode
    {
        public const int ProductPieceAmountMax = 99999;
        internal const int AmountLength = 5;

        public BarcodeEan13(string value)
        {
            Value = value;
        }

        public string Symbology => "EAN13";
        public string Value { get; }

        /// <summary>Thirteen digits whose last is the GS1 check digit of the others.</summary>
        public static bool IsValid(string barcode)
        {
            return barcode is { Length: 13 } && ProductBarcodeLayout.HasValidCheckDigit(barcode);
        }

        /// <summary>An article fits an EAN-13 product barcode when it has at most five digits.</summary>
        public static bool IsValidProductArticle(string article)
        {
            return !string.IsNullOrEmpty(article) && article.Length <= ProductBarcodeLayout.ArticleLength &&
                   article.All(char.IsAsciiDigit);
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
