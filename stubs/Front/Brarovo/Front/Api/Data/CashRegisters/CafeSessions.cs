// Stand-in for the cash server's cafe sessions: open or closed per register, and the uses taken of open ones;
// not the real cash server code.
using System;
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data;

namespace Brarovo.Front.Api.Data.CashRegisters
{
    public sealed class CafeSessions
    {
        private readonly HashSet<ICashRegister> openOn = new HashSet<ICashRegister>();
        private readonly List<CafeSessionUse> uses = new List<CafeSessionUse>();

        public IReadOnlyList<CafeSessionUse> Uses => uses;

        public void Open(ICashRegister cashRegister)
        {
            openOn.Add(cashRegister);
        }

        /// <summary>A use of the register's open session, held until disposed; null when the session is closed.</summary>
        public CafeSessionUse TryUseCafeSession(ICashRegister cashRegister)
        {
            if (!openOn.Contains(cashRegister))
            {
                return null;
            }

            var use = new CafeSessionUse(cashRegister);
            uses.Add(use);
            return use;
        }
    }

    public sealed class CafeSessionUse : IDisposable
    {
        public CafeSessionUse(ICashRegister cashRegister)
        {
            CashRegister = cashRegister;
        }

        public ICashRegister CashRegister { get; }
        public int DisposeCount { get; private set; }

        public void Dispose()
        {
            DisposeCount++;
        }
    }
}
