using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using Adapters;
using App.Strings;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using SecureSendMail.Utils.Interfaces;
using Xunit;

namespace SecureSendMail.Tests
{
    public class RibbonSettingsTests
    {
        [Theory]
        [InlineData("automaticallyOverrideCheckBox")]
        [InlineData("loggingCheckBox")]
        public void CheckboxWritesItsSettingAndShowsIt(string controlId)
        {
            var name = controlId == "loggingCheckBox" ? StringTable.CachedString379() : StringTable.CachedString378();
            var before = (bool)AddInHost.CallRibbon(controlId, "getPressed");
            try
            {
                foreach (var pressed in new[] { true, false })
                {
                    AddInHost.CallRibbon(controlId, "onAction", pressed);
                    // The registry holds 1 or 0, not a bool.
                    Assert.Equal(pressed ? 1 : 0, AddInHost.SettingsKey().GetValue(name));
                    Assert.Equal(pressed, AddInHost.CallRibbon(controlId, "getPressed"));
                }
            }
            finally
            {
                AddInHost.CallRibbon(controlId, "onAction", before);
            }
        }

        [Fact]
        public void LoggingOnWritesTheSendAndItsSettingsToTheLogFileAndLoggingOffWritesNothing()
        {
            // The Guid makes the marker unique, so the search finds only this run's lines.
            var marker = "RibbonSettingsTests " + Guid.NewGuid();
            var before = (bool)AddInHost.CallRibbon("loggingCheckBox", "getPressed");
            try
            {
                // Turned off first, so the switch-on path runs even if logging was already on.
                AddInHost.CallRibbon("loggingCheckBox", "onAction", false);
                AddInHost.CallRibbon("loggingCheckBox", "onAction", true);
                DiagnosticsLogger.LogInfo(marker);
                // Mono never raises FirstChanceException, so it is raised here as the runtime does.
                var firstChance = typeof(AppDomain).GetField("FirstChanceException", BindingFlags.NonPublic | BindingFlags.Instance);
                ((EventHandler<FirstChanceExceptionEventArgs>)firstChance.GetValue(AppDomain.CurrentDomain))(null, new FirstChanceExceptionEventArgs(new InvalidOperationException(marker)));
                SecureSend("Logging on");
                // Single: exactly one cleaning file appender is configured.
                var file = LogManager.GetRepository().GetAppenders().OfType<CleaningRollingFileAppender>().Single().File;
                Assert.Equal(".log", Path.GetExtension(file));
                var text = Read(file);
                // Lines before the marker, including earlier runs', are ignored.
                var logged = text.Substring(text.IndexOf(marker));
                Assert.Contains(StringTable.CachedString369(), logged);
                Assert.Contains(string.Format(StringTable.CachedString150(), StringTable.CachedString379(), StringTable.CachedString30()), logged);
                Assert.Contains($"SecureSendMail version {AddInHost.Resolve<IAssemblyUtils>().GetVersion()} ({AddInHost.App.Version})", logged);
                // The first-chance exception must be logged exactly once.
                Assert.Single(Regex.Matches(logged, Regex.Escape("Exception: " + marker + ",")));

                AddInHost.CallRibbon("loggingCheckBox", "onAction", false);
                SecureSend("Logging off");
                // With logging off, a send leaves the file unchanged.
                Assert.Equal(text, Read(file));
            }
            finally
            {
                AddInHost.CallRibbon("loggingCheckBox", "onAction", before);
            }
        }

        /// <summary>Index order of the dropdown: Dutch (the neutral resources), German, English.</summary>
        [Theory]
        [InlineData(0, "")]
        [InlineData(1, "de")]
        [InlineData(2, "en")]
        public void LanguageDropDownSwitchesTheTextsAtOnceAndKeepsTheLanguage(int index, string cultureName)
        {
            var culture = CultureInfo.GetCultureInfo(cultureName);
            // In dropdown index order.
            var selectedIds = new Func<string>[] { StringTable.CachedString383, StringTable.CachedString382, StringTable.CachedString381 };
            var before = AddInHost.SettingsKey().GetValue(StringTable.CachedString393());
            // The ribbon's static field holds the RibbonUI given at onLoad.
            var ribbonUI = (AddInHost.RibbonUI)typeof(SecureSendRibbon).GetField("ribbon", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            try
            {
                var invalidated = ribbonUI.Invalidated;
                // The index-th item element in the whole ribbon XML.
                var item = AddInHost.RibbonXml.Descendants().Where(e => e.Name.LocalName == "item").ElementAt(index);
                AddInHost.CallRibbon("languageDropDown", "onAction", item.Attribute("id").Value, index);
                Assert.True(ribbonUI.Invalidated > invalidated);
                invalidated = ribbonUI.Invalidated;
                Assert.Equal(selectedIds[index](), AddInHost.CallRibbon("languageDropDown", "getSelectedItemID"));
                // Reading the selection while the ribbon renders asks for no new rendering.
                Assert.Equal(invalidated, ribbonUI.Invalidated);
                Assert.Equal(Properties.Resources.ResourceManager.GetString("CheckBoxText", culture), AddInHost.CallRibbon("automaticallyOverrideCheckBox", "getLabel"));
                AddInHost.Compose("carol@huisarts-centrum.example", "Language " + index);
                using (var dialogs = new Dialogs(Properties.Resources.CancelButton))
                {
                    AddInHost.CallRibbon("secureSendButton", "onAction");
                    Assert.Contains(Properties.Resources.ResourceManager.GetString("DontAskAgainText", culture), dialogs.Shown.Single());
                }

                // The next start reads the language from the registry again.
                Properties.Resources.Culture = null;
                // With Culture null, SetLanguage takes the language from the registry.
                ThisAddIn.SetLanguage();
                Assert.Equal(Properties.Resources.ResourceManager.GetString("LoggingOptionText", culture), AddInHost.CallRibbon("loggingCheckBox", "getLabel"));
            }
            finally
            {
                AddInHost.SettingsKey().SetValue(StringTable.CachedString393(), before);
                // Reapplies the restored language for later tests.
                ThisAddIn.SetLanguage();
            }
        }

        [Theory]
        [InlineData(14, 20, "20200101.log", false)]
        [InlineData(14, 10, "20200101.log", true)]
        [InlineData(0, 1, "20200101.1.log", false)]
        [InlineData(14, 20, "notes.txt", true)]
        public void AppendRemovesLogFilesOlderThanTheRetentionDays(int retentionDays, int ageDays, string name, bool kept)
        {
            // A fresh folder, so only this case's files are there.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "retention-" + Guid.NewGuid())).FullName;
            var old = Path.Combine(folder, name);
            File.WriteAllText(old, "old");
            // Both times are aged, whichever of them the cleanup reads.
            File.SetCreationTimeUtc(old, DateTime.UtcNow.AddDays(-ageDays));
            File.SetLastWriteTimeUtc(old, DateTime.UtcNow.AddDays(-ageDays));
            // With StaticLogFileName false and the extension preserved, the date goes before
            // ".log", matching names like "20200101.log". A 20-day-old file goes under 14
            // retention days, and a 1-day-old one under 0; notes.txt always stays.
            var appender = new CleaningRollingFileAppender
            {
                File = Path.Combine(folder, ".log"),
                StaticLogFileName = false,
                PreserveLogFileNameExtension = true,
                RollingStyle = RollingFileAppender.RollingMode.Composite,
                DatePattern = "yyyyMMdd",
                Layout = new PatternLayout("%m%n"),
            };
            try
            {
                // Set before ActivateOptions.
                appender.SetRetentionDays(retentionDays);
                appender.ActivateOptions();
                // A single append is enough to run the cleanup.
                appender.DoAppend(new LoggingEvent(typeof(RibbonSettingsTests), null, "test", Level.Info, "line", null));
                Assert.Equal(kept, File.Exists(old));
            }
            finally
            {
                appender.Close();
                Directory.Delete(folder, true);
            }
        }

        private static void SecureSend(string subject)
        {
            AddInHost.Compose("bob@huisarts-centrum.example", subject);
            using (var dialogs = new Dialogs(Properties.Resources.OkButton))
            {
                AddInHost.CallRibbon("secureSendButton", "onAction");
            }
        }

        private static string Read(string file)
        {
            // The appender keeps the file open for writing, so reads must share ReadWrite.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
