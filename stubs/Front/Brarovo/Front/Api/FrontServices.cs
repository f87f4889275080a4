// Stand-in for the front's services as the states reach them (cafe sessions, licence, API notifications, front
// entities); not the real front code.
using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Front.Api.Data.CashRegisters;
using Brarovo.Front.Api.Extensions;

namespace Brarovo.Front.Api
{
    public sealed class FrontServices
    {
        public CafeSessions CafeSessions { get; } = new CafeSessions();
        public License License { get; } = new License();
        public ApiExtensions ApiExtensions { get; } = new ApiExtensions();
        public FrontEntities FrontEntities { get; } = new FrontEntities();
    }

    /// <summary>
    /// The licence allows nothing: no module, no regional feature. No key or setting changes that.
    /// </summary>
    public sealed class License
    {
        public bool IsModuleAllowed(int moduleId)
        {
            return false;
        }

        public bool IsRegionalFeatureAllowed(RegionalFeatureId featureId)
        {
            return false;
        }
    }

    /// <summary>The entities the front knows, by id.</summary>
    public sealed class FrontEntities
    {
        private readonly Dictionary<Guid, object> entities = new Dictionary<Guid, object>();

        public void Add(Guid id, object entity)
        {
            entities[id] = entity;
        }

        public T Get<T>(Guid id)
        {
            return (T)entities[id];
        }
    }
}
