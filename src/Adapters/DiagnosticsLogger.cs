namespace Adapters
{
    using AddinRegistry;
    using App.Strings;
    using Autofac;
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using SecureSendMail;
    using SecureSendMail.Utils.Interfaces;
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// The DiagnosticsLogger is a static class that contains methods for logging in the Addin.
    /// The logging mechanism is log4net.
    /// </summary>
    public static class DiagnosticsLogger
    {
        // the class that is going to write the logs
        private static readonly ILog LoggingInstance = LogManager.GetLogger(typeof(ThisAddIn));
        /// <summary>
        /// Kept in a field so the same delegate instance is reused across Initialize calls instead
        /// of creating a new one each time.
        /// </summary>
        private static EventHandler<FirstChanceExceptionEventArgs> firstChanceExceptionEventHandler;

        /// <summary>
        /// This is the function to initialize the logging settings and do logging.
        /// It is called during Startup of the Addin.
        /// </summary>
        public static void Initialize()
        {
            InitLogFile();

            // set static exception handler to log all thrown exceptions
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Created and subscribed only once, so a second call (as EnableLogging makes) does not
            // log each exception twice.
            if (firstChanceExceptionEventHandler == null)
            {
                firstChanceExceptionEventHandler = new EventHandler<FirstChanceExceptionEventArgs>(OnFirstChanceException);
                currentDomain.FirstChanceException += firstChanceExceptionEventHandler;
            }

            // this is after initializing the logging settings, to ensure that also this is write to log
            IRegistryKeyUtils registryKeyUtils = ThisAddIn.MainContainer.Resolve<IRegistryKeyUtils>();

            // Disable logging based on the setting value in the registry key
            if (!registryKeyUtils.GetLoggingSetting())
            {
                // This runs after the file appender is attached and the handler is hooked, so
                // turning logging off resets the configuration that InitLogFile just built.
                DisableLogging();
            }
        }

        /// <summary>
        /// This is the function to disable logging by setting thelog4net to Off.
        /// </summary>
        public static void DisableLogging()
        {
            // ResetConfiguration removes the appenders, so after this call nothing is written even
            // when a later threshold lets messages through.
            LoggingInstance.Logger.Repository.ResetConfiguration();
            LoggingInstance.Logger.Repository.Threshold = log4net.Core.Level.Off;
        }

        /// <summary>
        /// When logging is disabled from registry entry,
        /// you can use this method from the ribbon button to enable logging again.
        /// </summary>
        public static void EnableLogging()
        {
            // The threshold has to be raised before Initialize, because DisableLogging left it at
            // Off and InitLogFile does not change the repository threshold.
            LoggingInstance.Logger.Repository.Threshold = log4net.Core.Level.Info;
            // Initialize builds a new file appender, and it may call DisableLogging once more if
            // the registry setting is still off.
            Initialize();
        }

        /// <summary>
        /// This is the log function to write a warning to log
        /// </summary>
        /// <param name="message"></param>
        public static void LogWarning(string message)
        {
            // The message is passed as a format argument, so braces inside it are not read as
            // placeholders.
            LoggingInstance.WarnFormat(StringTable.CachedString147(), message);
        }

        /// <summary>
        /// This is the log function to write to log
        /// </summary>
        /// <param name="message"></param>
        public static void LogInfo(string message)
        {
            // Unlike LogWarning, the message is logged as it is, with no format string applied.
            LoggingInstance.Info(message);
        }

        /// <summary>
        /// This is the function to write the version and registry settings to log.
        /// </summary>
        public static void LogSettings()
        {
            // Do not log registry keys and version, when the log threshold is Off, so when logging is disabled
            if (LoggingInstance.Logger.Repository.Threshold == log4net.Core.Level.Off)
            {
                // The check is on the repository threshold, so it only skips work when logging was
                // turned off through DisableLogging.
                return;
            }

            LoggingInstance.InfoFormat(StringTable.CachedString148());

            // The utilities are resolved from the container here rather than kept in fields,
            // because this class is static.
            IRegistryKeyUtils registryKeyUtils = ThisAddIn.MainContainer.Resolve<IRegistryKeyUtils>();
            IAssemblyUtils assemblyUtils = ThisAddIn.MainContainer.Resolve<IAssemblyUtils>();

            // This is the version of the host mail application, logged in the brackets after the
            // add-in's own version.
            string outlookVersion = AddInGlobals.GetAddIn().Application.Version;
            string settingsMethod = registryKeyUtils.GetAddinTypeString(RegistryKeyUtils.AddinType);
            string addinVersion = assemblyUtils.GetVersion().ToString();
            string settingsOsVersion = Environment.OSVersion.ToString();

            LoggingInstance.InfoFormat("SecureSendMail version {0} ({1}), method: {2}, OS version: {3}", addinVersion, outlookVersion, settingsMethod, settingsOsVersion);

            // get all the Addin registry key settings and their values in a string
            var keyValues = registryKeyUtils.GetRegistrySettings();
            // All registry settings are joined into one string so they appear as a single log
            // entry.
            var keyValueBuilder = new System.Text.StringBuilder();
            foreach (var keyValue in keyValues)
            {
                keyValueBuilder.Append(string.Format(StringTable.CachedString150(), keyValue.Key, keyValue.Value));
            }

            LoggingInstance.InfoFormat("Core registry settings: {0}", keyValueBuilder.ToString());
        }

        /// <summary>
        /// This is the function to initialize the logging settings.
        /// </summary>
        private static void InitLogFile()
        {
            // PatternString expands any log4net pattern tokens in the path before it is given to
            // the appender as the file name. The name ends in the log folder, so ".log" is added for
            // the extension the rolled names keep and the retention cleanup looks for.
            string logfilelocation = new log4net.Util.PatternString(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.CachedString152() + ".log")).Format();
            var logRepositor = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository();
            var layout = new PatternLayout("%d [%t] %-5p %m%n");
            layout.ActivateOptions();
            // The custom appender type is needed so that old log files are deleted and the first
            // OpenFile call is skipped.
            RollingFileAppender roller = new CleaningRollingFileAppender();
            roller.Name = "FileAppender";
            roller.File = logfilelocation;
            roller.PreserveLogFileNameExtension = true;
            // With StaticLogFileName false and PreserveLogFileNameExtension true, the date and
            // backup number go before the extension, for example a name of the form
            // base.20240101.1.log.
            roller.StaticLogFileName = false;
            roller.AppendToFile = true;
            // Composite rolls the file both when the date changes and when it reaches the size
            // limit.
            roller.RollingStyle = RollingFileAppender.RollingMode.Composite;
            roller.DatePattern = "yyyyMMdd";
            // Up to 5 size backups are kept per date; the 14-day retention cleanup is a separate
            // rule on top of this.
            roller.MaxSizeRollBackups = 5;          // File keep times
            roller.MaximumFileSize = "1MB";         // File maximum storage size
            ((CleaningRollingFileAppender)roller).SetRetentionDays(14);
            roller.Layout = layout;
            // ActivateOptions must run after all properties are set, because that is when the
            // appender applies them and opens the file.
            roller.ActivateOptions();
            logRepositor.Root.AddAppender(roller);
            logRepositor.Root.Level = log4net.Core.Level.Info;
            // Marking the repository as configured stops log4net from reporting that no
            // configuration was found.
            logRepositor.Configured = true;
        }

        /// <summary>
        /// This fires for every exception thrown in the AppDomain, including ones that are caught
        /// later, so it can produce a lot of log output.
        /// </summary>
        private static void OnFirstChanceException(object source, FirstChanceExceptionEventArgs e)
        {
            // Null checks are kept so the handler itself cannot throw while it is handling an
            // exception.
            string message = e != null && e.Exception != null ? e.Exception.Message : "Exception is not initialized";
            string stackTrace = e != null && e.Exception != null ? e.Exception.StackTrace : "StackTrace is not initialized";
            LoggingInstance.ErrorFormat("WHITELISTED URL LOGGING:\nException has been thrown and caught:\nException: {0},\nStacktrace: {1}", message, stackTrace);
        }
    }
}
