/*
 * Fans each message or exception out to every registered target, in the order passed to the
 * constructor. The loops catch nothing, so a target that throws stops delivery to the targets
 * after it.
 */
namespace WindowsUpdatesChecker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Logger : ILogger
    {
        private readonly List<ILoggerTarget> targets;

        public Logger(params ILoggerTarget[] targets)
        {
            // A null array yields an empty list, making both write methods do nothing.
            this.targets = targets?.ToList() ?? new List<ILoggerTarget>();
        }

        public void WriteInfo(String info)
        {
            foreach (var target in targets)
            {
                target.WriteInfo(info);
            }
        }

        public void WriteError(Exception ex)
        {
            foreach (var target in targets)
            {
                target.WriteError(ex);
            }
        }
    }
}
