using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using App.Strings;
using Microsoft.Office.Core;
using Microsoft.Win32;
using SecureSendMail;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SecureSendMail.Tests
{
    /// <summary>
    /// The add-in loaded once for all tests, as the host does it: the add-in's globals can be set
    /// only once per process. Its settings start from none, as after an install, the install key
    /// holds the standard add-in type, and the backend stand-in runs on loopback.
    /// </summary>
    public static class AddInHost
    {
        public static readonly Outlook.Application App;
        public static readonly ThisAddIn AddIn;
        public static readonly IRibbonExtensibility Ribbon;
        public static readonly XDocument RibbonXml;
        public static readonly Backend.BackendServer Backend;
        public const string Sender = "alice@zorgpraktijk.example";

        static AddInHost()
        {
            // Deletes the same key SettingsKey opens, so every run starts with no settings; false
            // lets a missing key pass without an exception.
            Registry.CurrentUser.DeleteSubKeyTree(string.Format(StringTable.CachedString397(), StringTable.CachedString395()), false);
            // Written before RunStartup, so the startup reads type 1 from the install key.
            SetAddinType(1);
            // The upper bound is exclusive, so the port lies in 20000..39999.
            var port = new Random().Next(20000, 40000);
            Backend = new Backend.BackendServer(Path.Combine(RepositoryRoot, "stubs", "Backend", "data"));
            Backend.Start(port);
            Properties.Settings.Default.ApiUrlProd = "http://127.0.0.1:" + port + "/api";
            Properties.Settings.Default.ApiUrlNtaCompliancyProd = "http://127.0.0.1:" + port + "/nta/domain/";
            Properties.Settings.Default.ApiUrlNtaCompliancySafeRelayProd = "http://127.0.0.1:" + port + "/nta/verified";

            App = new Outlook.Application();
            App.AddAccount(Sender);
            var services = new ServiceContainer();
            services.AddService(typeof(Outlook.Application), App);
            // The add-in finds the Application through this container, the way the host hands it
            // over.
            AddIn = new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory(), services);
            AddIn.RunStartup();
            Ribbon = AddIn.RequestRibbon();
            // Only the compose ribbon is loaded, so CallRibbon can reach only controls declared in
            // this document.
            RibbonXml = XDocument.Parse(Ribbon.GetCustomUI("Microsoft.Outlook.Mail.Compose"));
            // Calls the method named by the root's onLoad attribute, passing a RibbonUI that
            // counts invalidations; the language test reads this instance back from the ribbon.
            Ribbon.GetType().GetMethod(RibbonXml.Root.Attribute("onLoad").Value).Invoke(Ribbon, new object[] { new RibbonUI() });
        }

        /// <summary>A service of the add-in's own container, once the add-in has started.</summary>
        public static T Resolve<T>() => Autofac.ResolutionExtensions.Resolve<T>(ThisAddIn.MainContainer);

        /// <summary>The messages the add-in logs while the action runs, whatever the logging setting.</summary>
        public static List<string> Logged(Action action)
        {
            var repository = (log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository();
            // Threshold and Configured are saved so the finally restores the logging setting the
            // action found.
            var threshold = repository.Threshold;
            var configured = repository.Configured;
            var memory = new log4net.Appender.MemoryAppender();
            repository.Root.AddAppender(memory);
            // Info threshold with Configured set makes Info messages reach the memory appender
            // even when logging is off; anything below Info is not captured.
            repository.Threshold = log4net.Core.Level.Info;
            repository.Configured = true;
            try
            {
                action();
            }
            finally
            {
                // Removed even when the action throws, so later calls collect nothing for this
                // one.
                repository.Root.RemoveAppender(memory);
                repository.Threshold = threshold;
                repository.Configured = configured;
            }
            return memory.GetEvents().Select(e => e.RenderedMessage).ToList();
        }

        /// <summary>
        /// Four folders above the folder the test binaries run from.
        /// </summary>
        public static string RepositoryRoot =>
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        /// <summary>
        /// CreateSubKey creates the key when it is missing, so reads work after the static
        /// constructor deleted it. The caller gets the open key.
        /// </summary>
        public static RegistryKey SettingsKey() =>
            Registry.CurrentUser.CreateSubKey(string.Format(StringTable.CachedString397(), StringTable.CachedString395()));

        /// <summary>Writes the installer's key with the add-in type and reads the add-in's values again.</summary>
        public static void SetAddinType(int type)
        {
            var key = Registry.CurrentUser.CreateSubKey(string.Format(StringTable.CachedString394(), StringTable.CachedString395()));
            key.SetValue(StringTable.CachedString402(), type);
            key.SetValue(StringTable.CachedString400(), StringTable.CachedString294());
            // Closed before the add-in is told, so its values are written first.
            key.Close();
            // Before startup only the registry is written, and startup reads it from there. The
            // int cast is unchecked, so any value reaches the add-in.
            if (ThisAddIn.MainContainer != null)
            {
                AddinRegistry.RegistryKeyUtils.AddinType = (Adapters.PhoneRequirement)type;
            }
        }

        /// <summary>A new compose window with the mail given, opened as the user opens one.</summary>
        public static Outlook.MailItem Compose(string to, string subject = "Subject", string cc = null, string bcc = null)
        {
            var mail = (Outlook.MailItem)App.CreateItem(Outlook.OlItemType.olMailItem);
            mail.To = to;
            mail.CC = cc;
            mail.BCC = bcc;
            mail.Subject = subject;
            // The fields are set before Display, so the add-in sees a finished mail when the
            // window opens.
            mail.Display();
            return mail;
        }

        public static object CallRibbon(string controlId, string callbackAttribute, params object[] arguments)
        {
            // First throws when no control has this id.
            var control = RibbonXml.Descendants().First(e => (string)e.Attribute("id") == controlId);
            var method = Ribbon.GetType().GetMethod(control.Attribute(callbackAttribute).Value);
            // The control comes first, then the arguments, as ribbon callbacks take them; a
            // checkbox's onAction gets (control, pressed).
            return method.Invoke(Ribbon, new object[] { new RibbonControl(controlId) }.Concat(arguments).ToArray());
        }

        /// <summary>
        /// The cast throws if the folder holds anything other than mail items.
        /// </summary>
        public static List<Outlook.MailItem> Folder(Outlook.OlDefaultFolders folder) =>
            App.Session.GetDefaultFolder(folder).Items.Cast<Outlook.MailItem>().ToList();

        public class RibbonUI : IRibbonUI
        {
            public int Invalidated;

            /// <summary>
            /// Full and per-control invalidations both count.
            /// </summary>
            public void Invalidate() => Invalidated++;

            public void InvalidateControl(string ControlID) => Invalidated++;
        }

        public class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id) => Id = id;

            public string Id { get; }

            public string Tag => string.Empty;

            public object Context => null;
        }
    }

    /// <summary>
    /// Answers the dialogs that an action opens, in order, by clicking the button with the given
    /// text, and records the texts each dialog showed.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Queue<string> _answers;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, as in a
        /// modal dialog's loop.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        public readonly List<string> Shown = new List<string>();

        public Dialogs(params string[] answers)
        {
            _answers = new Queue<string>(answers);
            _timer.Tick += (sender, e) => Answer();
            _timer.Start();
        }

        private void Answer()
        {
            // The most recently opened visible form that has not been answered yet; each form is
            // answered once, even if it stays open.
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !_answered.Contains(f));
            if (form == null)
            {
                return;
            }
            _answered.Add(form);
            // Texts are recorded before the click changes the form.
            Shown.Add(form.GetType().Name + ": " + string.Join(" | ", Texts(form)));
            // Once the answers run out the answer is null, which no button text equals, so the
            // form is closed.
            var answer = _answers.Count > 0 ? _answers.Dequeue() : null;
            // The button text must match exactly.
            var button = Controls(form).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text == answer);
            if (button != null)
            {
                button.PerformClick();
            }
            else
            {
                // Closing the form gives the same result as the close button.
                form.Close();
            }
        }

        /// <summary>
        /// Depth first, each control before its children.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// Joined with " | " in Shown, so tests split on that separator.
        /// </summary>
        private static IEnumerable<string> Texts(Form form) =>
            Controls(form).Where(c => c.Visible && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text);

        public void Dispose()
        {
            // Stopped first so no tick runs during disposal.
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
