/*
 * Passes messages to NLog through a private LogFactory, using a logger named messageLogger for
 * info and one named errorLogger for exceptions. Where the output goes is decided by NLog's rules
 * for those two logger names.
 */
namespace WindowsUpdatesChecker
{
    using System;
    using NLog;

    public class NLogLoggerTarget : ILoggerTarget
    {
        private readonly LogFactory loggerFactory;
        private readonly NLog.Logger messageLogger;
        private readonly NLog.Logger errorLogger;

        public NLogLoggerTarget()
        {
            loggerFactory = new LogFactory();
            messageLogger = loggerFactory.GetLogger("messageLogger");
            errorLogger = loggerFactory.GetLogger("errorLogger");
        }

        public void WriteInfo(String info)
        {
            messageLogger.Info(info);
        }

        public void WriteError(Exception ex)
        {
            errorLogger.Error(ex);
        }
    }
}
