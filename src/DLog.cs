/*
 * Provides debug- and info-level logging through a single NLog logger that is created on first
 * use; on Android it first loads the NLog configuration from an XML asset file. Each call prefixes
 * the message with the caller's file name, member name and line number, which the compiler's
 * caller-info attributes fill in.
 */
using System.IO;
using System.Runtime.CompilerServices;

using NLog;
using NLog.Config;
using Xamarin.Forms;

namespace WristBall
{
    public static class DLog
    {
        private static LoggingConfiguration _config;

        private static Logger _logger;

        /// <summary>
        /// 로그 남기기용 객체.
        /// </summary>
        private static Logger Logger
        {
            get
            {
                if (_logger == null)
                {
                    if ("Android" == Device.RuntimePlatform)
                    {
                        // The configuration is assigned before the logger is fetched so that the
                        // logger uses these targets and rules.
                        LogManager.Configuration = new XmlLoggingConfiguration("assets/WristBall.config");
                    }
                    _logger = LogManager.GetCurrentClassLogger();
                }
                return _logger;
            }
        }

        /// <summary>
        /// 디버그 로그
        /// </summary>
        /// <param name="message"></param>
        /// <param name="callerName"></param>
        /// <param name="line"></param>
        public static void D(string message, [CallerFilePath] string path = "", [CallerMemberName] string callerName = "", [CallerLineNumber] int line = 0)
        {
            Logger.Debug($"{Path.GetFileName(path)} {callerName}({line}): {message}");
        }

        /// <summary>
        /// 로그
        /// </summary>
        /// <param name="message"></param>
        /// <param name="callerName"></param>
        /// <param name="line"></param>
        public static void L(string message, [CallerFilePath] string path = "", [CallerMemberName] string callerName = "", [CallerLineNumber] int line = 0)
        {
            Logger.Info($"{Path.GetFileName(path)} {callerName}({line}): {message}");
        }

    }
}
