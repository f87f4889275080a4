// Stand-in for the front's additional operations screen: an empty screen the navigator can land on; not the real
// front code.
using Brarovo.Front.Common.Ui.MvcFramework.Core;

namespace Brarovo.Front.MVC.ViewStates
{
    public sealed class AdditionalOperationsState : ScreenState
    {
        public override void Enter()
        {
        }
    }
}
