// Stand-in for the cash server's lock token: the objects a screen locks are released when it is disposed; not the
// real cash server code.
using System;

namespace Brarovo.CashServer.Services.Data.LockInfo
{
    public interface ILockedObjectsToken : IDisposable
    {
    }

    public sealed class LockedObjectsToken : ILockedObjectsToken
    {
        public int DisposeCount { get; private set; }

        public void Dispose()
        {
            DisposeCount++;
        }
    }
}
