namespace Brarovo.CashServer.Services.Core
{
    /// <summary>How the cash server works: table service or fast food.</summary>
    public enum CashServerRoutine
    {
        FastFood,
        Restaurant
    }
}
