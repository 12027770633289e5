/*
 * Wraps one log4net logger behind a single static instance, and each method forwards its message
 * at the matching level.
 */
using log4net;
using log4net.Config;

namespace MiveRix.Utils
{
    class LogService
    {
        public static LogService INSTANCE = new LogService();

        private ILog log;

        private LogService()
        {
            // Configure loads the log4net settings from the application configuration before the
            // logger named fileAppender is fetched. It runs once, when INSTANCE is first created.
            XmlConfigurator.Configure();
            log = LogManager.GetLogger("fileAppender");
        }

        public void Debug(string message)
        {
            log.Debug(message);
        }

        public void Info(string message)
        {
            log.Info(message);
        }

        public void Error(string message)
        {
            log.Error(message);
        }

        public void Warn(string message)
        {
            log.Warn(message);
        }

        public void Fatal(string message)
        {
            log.Fatal(message);
        }
    }
}
