using System.Collections.Generic;

namespace Brarovo.Front.Common.Ui.MvcFramework.Core
{
    /// <summary>
    /// A screen the navigator moves between.
    /// </summary>
    public interface IScreenState
    {
    }

    /// <summary>
    /// A state the navigator opens only when the licence allows all of its modules.
    /// </summary>
    public interface ILicensableState
    {
        IEnumerable<int> LicenseModuleIds { get; }
    }

    /// <summary>
    /// An open popup showing its view; its controllers close it with a result.
    /// </summary>
    public interface IPopup
    {
        View View { get; }

        void Close(object result);
    }
}
