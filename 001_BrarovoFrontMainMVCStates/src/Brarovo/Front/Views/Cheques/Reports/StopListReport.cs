/*
 * Builds print markup for the stop list. It writes a localized title, then a two-column table from
 * the model's items sorted by localized product name; each item gives its name and either its
 * balance or the stopped text.
 */
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Brarovo.CashServer.Services.Extensions;
using Brarovo.Framework.Common.Print.Tags.Xml;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Localization.Resources;

namespace Brarovo.Front.Views.Cheques.Reports
{
    /// <summary>The stop list: its products by name, each with the amount left or marked stopped.</summary>
    public sealed class StopListReport
    {
        private readonly IStopListEditModel model;

        public StopListReport(IStopListEditModel model)
        {
            this.model = model;
        }

        public XElement GetMarkup()
        {
            // Each entry adds two cells, one per column. A balance above zero prints with up to
            // three decimals in the current culture (2.5 gives "2.5", 3 gives "3", 0.1234 gives
            // "0.123"); zero or less prints the stopped text.
            return new Doc(
                new Left(CashPageLocalResources.StopList),
                new Np(),
                new Table(new Columns(new Column(AlignAttr.Left), new Column(AlignAttr.Right)),
                    new Cells(model.Items
                        .OrderBy(entry => entry.Product.GetLocalizedName())
                        .SelectMany(entry => new[]
                        {
                            new Cell(entry.Product.GetLocalizedName()),
                            new Cell(entry.Balance > 0
                                ? entry.Balance.ToString("0.###", CultureInfo.CurrentCulture)
                                : CashPageLocalResources.StopListProductStopped)
                        }))));
        }
    }
}
