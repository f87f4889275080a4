// Stand-in for the front's correction cheque views (WPF, not rebuilt here): plain classes carrying their model.
using Brarovo.Front.Common.Ui.MvcFramework;

namespace Brarovo.Front.Views.Hardware
{
    public sealed class CorrectionChequeFfd10View : View
    {
    }

    public sealed class CorrectionChequeView : View
    {
    }
}
