namespace Brarovo.Front.Controllers.Core.Input
{
    /// <summary>
    /// The input (keys, scanned codes) of one popup, handed to the controllers that listen to it.
    /// </summary>
    public sealed class InputEvents
    {
    }
}
