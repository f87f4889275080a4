using System;
using log4net;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// Hands out log4net loggers, one per type.
    /// </summary>
    public sealed class LogFactory
    {
        public static LogFactory Instance { get; } = new LogFactory();

        private LogFactory()
        {
        }

        public ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }
    }
}
