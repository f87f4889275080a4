/*
 * The answers a message box can return.
 */
namespace Brarovo.Front.Common.MessageBox
{
    public enum DialogResult
    {
        OK,
        Cancel,
        Ignore,
        Reset
    }
}
