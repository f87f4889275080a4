namespace Brarovo.Front.Common.Core
{
    /// <summary>The corporation's details that printed documents show.</summary>
    public interface IFrontCorporatedProperties
    {
        string CompanyName { get; }
        string LegalName { get; }
    }

    /// <summary>The front's corporation settings; the front fills them from the server at its start.</summary>
    public sealed class FrontCorporatedProperties : IFrontCorporatedProperties
    {
        public static FrontCorporatedProperties Instance { get; } = new FrontCorporatedProperties();

        public string CompanyName { get; set; }
        public string LegalName { get; set; }
    }
}
