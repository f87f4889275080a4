// Stand-in for the front's stop list edit model: plain data holder, not the real front code.
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces
{
    public interface IStopListEditModel
    {
        IReadOnlyList<StopListEntry> Items { get; }
    }

    public sealed class StopListEditModel : IStopListEditModel
    {
        public IReadOnlyList<StopListEntry> Items { get; set; } = new List<StopListEntry>();
    }

    public sealed class StopListEntry
    {
        public IProduct Product { get; set; }
        /// <summary>The amount left to sell; zero when the product is stopped.</summary>
        public decimal Balance { get; set; }
    }
}
