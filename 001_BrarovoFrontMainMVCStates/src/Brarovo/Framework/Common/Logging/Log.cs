using System;
using log4net;

namespace Brarovo.Framework.Common.Logging
{
    /// <summary>
    /// The front's log, written through log4net.
    /// </summary>
    public static class Log
    {
        private static readonly ILog log = LogFactory.Instance.GetLogger(typeof(Log));

        public static void Warn(string message, Exception exception)
        {
            log.Warn(message, exception);
        }
    }
}
