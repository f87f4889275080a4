using System.Xml.Linq;
using Brarovo.CashServer.Services.Data;

namespace Brarovo.CashServer.Data
{
    /// <summary>A document ready for the print agent, with the section whose printer gets it.</summary>
    public sealed class PrintItem
    {
        public PrintItem(IRestaurantSection restaurantSection, XElement documentRoot, bool saveToFile)
        {
            RestaurantSection = restaurantSection;
            DocumentRoot = documentRoot;
            SaveToFile = saveToFile;
        }

        public IRestaurantSection RestaurantSection { get; }
        public XElement DocumentRoot { get; }
        public bool SaveToFile { get; }
    }

    /// <summary>The print agent's answer for one document.</summary>
    public sealed class AgentPostResult
    {
        public AgentPostResult(bool success, string errorMessage)
        {
            Success = success;
            ErrorMessage = errorMessage;
        }

        public bool Success { get; }
        public string ErrorMessage { get; }
    }
}
