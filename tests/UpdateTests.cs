using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinRegistry;
using App.Strings;
using SecureSendMail.AutoUpdater.Interfaces;
using SecureSendMail.Forms.AutoUpdate;
using SecureSendMail.Forms.AutoUpdate.Interfaces;
using SecureSendMail.Utils.Interfaces;
using Xunit;

namespace SecureSendMail.Tests
{
    public class UpdateTests
    {
        private static readonly FieldInfo UserInstall = typeof(RegistryKeyUtils).GetField("isUserInstall", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// The backend's version (99.0.0.0 in stubs/Backend/data) is newer than the add-in's: Yes
        /// downloads and unpacks the update, and the installer starts with the package of the
        /// add-in's type for a user install.
        /// </summary>
        [Fact]
        public void NewerVersionAnsweredYesInstallsThePackageOfTheAddinType()
        {
            var version = AddInHost.Resolve<IAssemblyUtils>().GetVersion();
            var (shown, installed) = Install(1, true, () => AddInHost.Resolve<IUpdater>().CheckForUpdates(version),
                Properties.Resources.YesButton, StringTable.CachedString46());

            Assert.Equal(2, shown.Count);
            Assert.Contains(Properties.Resources.NewVersionText, shown[0]);
            Assert.Contains(Properties.Resources.AutoUpdateCompletedText, shown[1]);
            Assert.Equal(new[] { Expected("type1-user", true) }, installed);
        }

        /// <summary>
        /// Against the backend's 99.0.0.0 only an older add-in asks (No ends it there); an equal
        /// or newer one shows nothing; a failing version request shows the update error.
        /// </summary>
        [Theory]
        [InlineData("98.9.9.9", false, "NewVersionText", "NoButton")]
        [InlineData("99.0.0.0", false, null, null)]
        [InlineData("99.0.0.1", false, null, null)]
        [InlineData("1.0.0.0", true, "UpdateErrorText", "OkButton")]
        public void OnlyAnOlderAddinIsAskedAndAFailedCheckShowsTheUpdateError(string current, bool versionError, string message, string answer)
        {
            Func<string, string> text = name => (string)typeof(Properties.Resources).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            List<string> shown;
            AddInHost.Backend.VersionError = versionError;
            try
            {
                using (var dialogs = new Dialogs(answer == null ? null : text(answer)))
                {
                    AddInHost.Resolve<IUpdater>().CheckForUpdates(new Version(current));
                    shown = dialogs.Shown;
                }
            }
            finally
            {
                AddInHost.Backend.VersionError = false;
            }

            Assert.Equal(message == null ? 0 : 1, shown.Count);
            if (message != null)
            {
                Assert.Contains(text(message), shown[0]);
            }
        }

        /// <summary>
        /// The download form installs the package whose properties match the add-in type and the
        /// install (user or machine), with that install's arguments; a download that fails (null
        /// package: nothing listens) shows cancelled and installs nothing.
        /// </summary>
        [Theory]
        [InlineData(1, false, "type1-machine")]
        [InlineData(2, true, "type2-user")]
        [InlineData(3, false, "type3-machine")]
        [InlineData(4, true, "type4-user")]
        [InlineData(2, true, null)]
        public void TheFormInstallsThePackageOfTheAddinTypeAndInstall(int type, bool user, string package)
        {
            var dialog = AddInHost.Resolve<IDownloadAndInstallFormDialog>();
            var headerUtils = AddInHost.Resolve<IHeaderUtils>();
            var registryKeyUtils = AddInHost.Resolve<IRegistryKeyUtils>();
            var apiUrl = Properties.Settings.Default.ApiUrlProd;
            if (package == null)
            {
                Properties.Settings.Default.ApiUrlProd = "http://127.0.0.1:1/api";
            }
            List<string> shown;
            string[] installed;
            try
            {
                (shown, installed) = Install(type, user, () =>
                {
                    dialog.Initialize(headerUtils, registryKeyUtils);
                    dialog.ShowDialog();
                }, StringTable.CachedString46());
            }
            finally
            {
                Properties.Settings.Default.ApiUrlProd = apiUrl;
            }

            Assert.Contains(package == null ? Properties.Resources.AutoUpdateCancelText : Properties.Resources.AutoUpdateCompletedText, shown.Single());
            Assert.Equal(package == null ? new string[0] : new[] { Expected(package, user) }, installed);
        }

        /// <summary>
        /// The installer stand-in's record of a package's install: the form's arguments for the
        /// install, without the quotes that the argument parsing takes off.
        /// </summary>
        private static string Expected(string package, bool user)
        {
            var folder = (string)typeof(DownloadAndInstallForm).GetField("DownloadFolder", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var msi = Path.Combine(Path.GetTempPath(), folder, StringTable.CachedString31().Replace("*", package));
            return string.Format(user ? StringTable.CachedString35() : StringTable.CachedString34(), msi).Replace("\"", string.Empty);
        }

        /// <summary>
        /// Runs the action with the add-in type and install given and the installer stand-in on
        /// PATH under the program name the form starts, logging to a temp file. Each dialog is
        /// answered by its button once that button shows (the download form shows its own when it
        /// is done). Returns the texts each dialog showed and the installer's command lines.
        /// </summary>
        private static (List<string> Shown, string[] Installed) Install(int type, bool user, Action action, params string[] answers)
        {
            var bin = Path.Combine(Path.GetTempPath(), "update-tests-bin");
            var link = Path.Combine(bin, StringTable.CachedString36());
            Directory.CreateDirectory(bin);
            Process.Start("ln", "-sf \"" + Path.Combine(AddInHost.RepositoryRoot, "stubs", "Installer", "installer.sh") + "\" \"" + link + "\"").WaitForExit();
            var log = Path.GetTempFileName();
            var path = Environment.GetEnvironmentVariable("PATH");
            var addinType = RegistryKeyUtils.AddinType;
            var userInstall = UserInstall.GetValue(null);
            var shown = new List<string>();
            var answered = new HashSet<Form>();
            var queue = new Queue<string>(answers);
            var watch = Stopwatch.StartNew();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !answered.Contains(f));
                    var button = form == null || queue.Count == 0 ? null : Controls(form).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text == queue.Peek());
                    if (button == null)
                    {
                        if (form != null && watch.Elapsed > TimeSpan.FromSeconds(30))
                        {
                            form.Close();
                        }
                        return;
                    }
                    answered.Add(form);
                    queue.Dequeue();
                    shown.Add(string.Join(" | ", Controls(form).Where(c => c.Visible && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text)));
                    button.PerformClick();
                };
                Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
                Environment.SetEnvironmentVariable("INSTALLER_STANDIN_LOG", log);
                RegistryKeyUtils.AddinType = (Adapters.PhoneRequirement)type;
                UserInstall.SetValue(null, user);
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    Environment.SetEnvironmentVariable("INSTALLER_STANDIN_LOG", null);
                    RegistryKeyUtils.AddinType = addinType;
                    UserInstall.SetValue(null, userInstall);
                }
            }
            var installed = File.ReadAllLines(log);
            File.Delete(log);
            return (shown, installed);
        }

        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
    }
}
