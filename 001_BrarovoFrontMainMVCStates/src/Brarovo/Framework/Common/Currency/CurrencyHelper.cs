using System.Globalization;

namespace Brarovo.Framework.Common.Currency
{
    public static class CurrencyHelper
    {
        /// <summary>The currency name shown next to sums; the front sets it from its settings.</summary>
        public static string GuiCurrencyName { get; set; } = NumberFormatInfo.CurrentInfo.CurrencySymbol;
    }
}
