// Stand-in for the cash server's print agent. Printers are devices, so it prints nothing: it keeps each document it
// is handed with its section or cash register, where a caller can read (and print as text) what was sent, and
// answers CanPrintSticker from the section's own setting. Not the real cash server code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Brarovo.CashServer.Data;
using Brarovo.CashServer.Services.Data;

namespace Brarovo.CashServer.Agent.Print
{
    public sealed class PrintedDocument
    {
        public string Kind { get; init; }
        public IRestaurantSection Section { get; init; }
        public ICashRegister CashRegister { get; init; }
        public XElement Document { get; init; }
        public bool SaveToFile { get; init; }
        public bool AllowTerminalOverride { get; init; }

        public override string ToString()
        {
            return $"{Kind} -> {Section?.Name ?? CashRegister?.Name ?? "terminal"}{Environment.NewLine}{Document}";
        }
    }

    public static class PrintManager
    {
        private static readonly List<PrintedDocument> documents = new();

        public static IReadOnlyList<PrintedDocument> Documents
        {
            get { lock (documents) return documents.ToArray(); }
        }

        public static void Clear()
        {
            lock (documents)
                documents.Clear();
        }

        /// <summary>Waits until at least <paramref name="count"/> documents were handed over (some are sent from pool threads).</summary>
        public static bool WaitForDocuments(int count, TimeSpan timeout)
        {
            var deadline = DateTime.UtcNow + timeout;
            lock (documents)
            {
                while (documents.Count < count)
                {
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(documents, left))
                        return documents.Count >= count;
                }
                return true;
            }
        }

        public static bool CanPrintSticker(IRestaurantSection section)
        {
            return section != null && section.CanPrintStickers;
        }

        public static Task<AgentPostResult[]> PrintBill(IRestaurantSection section, XElement documentRoot, bool saveToFile, bool allowTerminalOverride)
        {
            return Keep(new PrintedDocument { Kind = "Bill", Section = section, Document = documentRoot, SaveToFile = saveToFile, AllowTerminalOverride = allowTerminalOverride });
        }

        public static Task<AgentPostResult[]> PrintSticker(IRestaurantSection section, XElement documentRoot, bool saveToFile)
        {
            return Keep(new PrintedDocument { Kind = "Sticker", Section = section, Document = documentRoot, SaveToFile = saveToFile });
        }

        /// <summary>Prints on the terminal's barcode printer.</summary>
        public static Task<AgentPostResult[]> PrintDocumentItemBarcode(XElement documentRoot)
        {
            return Keep(new PrintedDocument { Kind = "Barcode", Document = documentRoot });
        }

        public static Task<AgentPostResult[]> PrintReceiptCheque(ICashRegister cashRegister, XElement documentRoot)
        {
            return Keep(new PrintedDocument { Kind = "Receipt", CashRegister = cashRegister, Document = documentRoot });
        }

        public static Task<AgentPostResult[]> PrintReport(ICashRegister cashRegister, XElement documentRoot)
        {
            return Keep(new PrintedDocument { Kind = "Report", CashRegister = cashRegister, Document = documentRoot });
        }

        private static Task<AgentPostResult[]> Keep(PrintedDocument document)
        {
            lock (documents)
            {
                documents.Add(document);
                Monitor.PulseAll(documents);
            }
            return Task.FromResult(new[] { new AgentPostResult(true, null) });
        }
    }
}
