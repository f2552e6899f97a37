// Stand-in for Outlook as the add-in's host: builds the in-memory Outlook from the command line,
// loads ThisAddIn through the VSTO lifecycle, loads the compose ribbon and calls its callbacks by
// the names in the ribbon XML, opens a compose window, performs the user's actions in order and
// prints what came of them. The backend stand-in runs in this process on 127.0.0.1; dialogs show
// on the display and are answered there.
//
// Usage: mono OutlookHost.exe [options] [actions]
//   --account smtp            an account (repeatable; the first is the default)
//   --contact name;email;mobile   a contact of the default account
//   --type N                  write the install key with add-in type N (values from the add-in's code)
//   --set Name=N              an int setting under the add-in's settings key (RegistrySettingNames)
//   --from smtp --to a;b --cc a --bcc a --subject text --attach name:bytes   the mail to compose
//   --port N                  the backend's port (default 8765); --version-error makes its version fail
// Actions: send | save | close | click:ID | toggle:ID:true|false | select:ID:index | ribbon
//   | inline:to-addresses (a reply sent in the reading pane) | wait (for a background resend)
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Win32;
using App.Strings;
using SecureSendMail;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Program
    {
        private static readonly XNamespace Ui = "http://schemas.microsoft.com/office/2009/07/customui";
        private static IRibbonExtensibility _ribbon;
        private static XDocument _ribbonXml;

        [STAThread]
        public static int Main(string[] args)
        {
            var app = new Outlook.Application();
            var mail = (Outlook.MailItem)app.CreateItem(Outlook.OlItemType.olMailItem);
            var actions = new List<string>();
            var port = 8765;
            var versionError = false;
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--account": app.AddAccount(args[++i]); break;
                    case "--contact":
                        var contact = args[++i].Split(';');
                        app.AddContact(contact[0], contact[1], contact.Length > 2 ? contact[2] : null);
                        break;
                    case "--type": WriteInstallKey(int.Parse(args[++i])); break;
                    case "--set":
                        var setting = args[++i].Split('=');
                        SettingsKey().SetValue(setting[0], int.Parse(setting[1]));
                        break;
                    case "--from": mail.SendUsingAccount = app.Session.Accounts.Cast<Outlook.Account>().First(a => a.SmtpAddress == args[i + 1]); i++; break;
                    case "--to": mail.To = args[++i]; break;
                    case "--cc": mail.CC = args[++i]; break;
                    case "--bcc": mail.BCC = args[++i]; break;
                    case "--subject": mail.Subject = args[++i]; break;
                    case "--attach":
                        var attachment = args[++i].Split(':');
                        var file = Path.Combine(Path.GetTempPath(), "outlookhost", attachment[0]);
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        File.WriteAllBytes(file, new byte[long.Parse(attachment[1])]);
                        mail.Attachments.Add(file);
                        break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--version-error": versionError = true; break;
                    default: actions.Add(args[i]); break;
                }
            }

            var backend = new Backend.BackendServer(Path.Combine(root, "stubs", "Backend", "data")) { VersionError = versionError };
            backend.Start(port);
            PointSettingsAt("http://127.0.0.1:" + port);
            PutInstallerOnPath(root);

            var services = new ServiceContainer();
            services.AddService(typeof(Outlook.Application), app);
            var addIn = new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory(), services);
            addIn.RunStartup();
            Console.WriteLine("Add-in started.");
            _ribbon = addIn.RequestRibbon();
            _ribbonXml = XDocument.Parse(_ribbon.GetCustomUI("Microsoft.Outlook.Mail.Compose"));
            Call(_ribbonXml.Root.Attribute("onLoad").Value, new RibbonUI());

            mail.Display();
            PrintRibbon();
            foreach (var action in actions)
            {
                Perform(app, mail, action);
            }

            PrintFolders(app);
            addIn.RunShutdown();
            backend.Stop();
            Console.WriteLine("Add-in shut down.");
            return 0;
        }

        private static void Perform(Outlook.Application app, Outlook.MailItem mail, string action)
        {
            Console.WriteLine("> " + action);
            var part = action.Split(new[] { ':' }, 2);
            var rest = part.Length > 1 ? part[1].Split(':') : new string[0];
            try
            {
                switch (part[0])
                {
                    case "send":
                        mail.Send();
                        Console.WriteLine(mail.Sent ? "Sent." : "Send cancelled.");
                        break;
                    case "save": mail.Save(); Console.WriteLine("Saved as " + mail.EntryID); break;
                    case "close": mail.Close(Outlook.OlInspectorClose.olPromptForSave); break;
                    case "click": Call(Control(rest[0]).Attribute("onAction").Value, new RibbonControl(rest[0])); break;
                    case "toggle": Call(Control(rest[0]).Attribute("onAction").Value, new RibbonControl(rest[0]), bool.Parse(rest[1])); break;
                    case "select":
                        var items = Control(rest[0]).Elements(Ui + "item").ToList();
                        var index = int.Parse(rest[1]);
                        Call(Control(rest[0]).Attribute("onAction").Value, new RibbonControl(rest[0]), items[index].Attribute("id").Value, index);
                        break;
                    case "ribbon": PrintRibbon(); break;
                    case "inline":
                        var reply = (Outlook.MailItem)app.CreateItem(Outlook.OlItemType.olMailItem);
                        reply.To = part[1];
                        reply.Subject = "RE: reading pane reply";
                        app.SetInlineResponse(reply);
                        reply.Send();
                        Console.WriteLine(reply.Sent ? "Inline reply sent." : "Inline reply send cancelled.");
                        break;
                    case "wait":
                        // Outlook stays idle on its thread, handling what is posted to it.
                        for (var until = DateTime.Now.AddSeconds(3); DateTime.Now < until; Thread.Sleep(50))
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("  " + exception.GetType().Name + ": " + exception.Message);
            }
        }

        /// <summary>Each control of the ribbon with what its callbacks return, as Office shows it.</summary>
        private static void PrintRibbon()
        {
            foreach (var control in _ribbonXml.Descendants().Where(e => e.Attribute("id") != null && e.Name != Ui + "item" && e.Name != Ui + "group"))
            {
                var id = control.Attribute("id").Value;
                var line = control.Name.LocalName + " " + id;
                foreach (var callback in new[] { "getLabel", "getPressed", "getSelectedItemID", "getScreentip", "getSupertip", "getImage" })
                {
                    if (control.Attribute(callback) != null)
                    {
                        var value = Call(control.Attribute(callback).Value, new RibbonControl(id));
                        line += " | " + callback + ": " + (value is System.Drawing.Bitmap bitmap ? bitmap.Width + "x" + bitmap.Height + " image" : value);
                    }
                }
                Console.WriteLine(line);
            }
        }

        private static XElement Control(string id)
        {
            return _ribbonXml.Descendants().First(e => (string)e.Attribute("id") == id);
        }

        private static object Call(string callback, params object[] arguments)
        {
            return _ribbon.GetType().GetMethod(callback).Invoke(_ribbon, arguments);
        }

        private static void PrintFolders(Outlook.Application app)
        {
            foreach (Outlook.MAPIFolder store in app.Session.Folders)
            {
                foreach (Outlook.MAPIFolder folder in store.Folders)
                {
                    if (folder.DefaultItemType != Outlook.OlItemType.olMailItem || folder.Items.Count == 0)
                    {
                        continue;
                    }
                    Console.WriteLine(folder.FolderPath + ":");
                    foreach (var item in folder.Items)
                    {
                        if (item is Outlook.MailItem mailItem)
                        {
                            Console.WriteLine("  To: " + mailItem.To + " | CC: " + mailItem.CC + " | BCC: " + mailItem.BCC + " | Subject: " + mailItem.Subject + " | Sensitivity: " + mailItem.Sensitivity);
                            foreach (var property in mailItem.PropertyAccessor.Values)
                            {
                                Console.WriteLine("    " + property.Key + " = " + property.Value);
                            }
                        }
                    }
                }
            }
            foreach (Outlook.ContactItem contact in app.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts).Items)
            {
                Console.WriteLine("Contact: " + contact.FullName + " <" + contact.Email1Address + "> " + contact.MobileTelephoneNumber);
            }
        }

        /// <summary>The installer's key with the add-in type, at the path the add-in reads it from.</summary>
        private static void WriteInstallKey(int type)
        {
            var key = Registry.CurrentUser.CreateSubKey(string.Format(StringTable.CachedString394(), StringTable.CachedString395()));
            key.SetValue(StringTable.CachedString402(), type);
            key.SetValue(StringTable.CachedString400(), StringTable.CachedString294());
            key.Close();
        }

        private static RegistryKey SettingsKey()
        {
            return Registry.CurrentUser.CreateSubKey(string.Format(StringTable.CachedString397(), StringTable.CachedString395()));
        }

        /// <summary>Mono's configuration keeps the defaults, so the server settings are set here.</summary>
        private static void PointSettingsAt(string backend)
        {
            var settings = SecureSendMail.Properties.Settings.Default;
            settings.ApiUrlProd = backend + "/api";
            settings.ApiUrlNtaCompliancyProd = backend + "/nta/domain/";
            settings.ApiUrlNtaCompliancySafeRelayProd = backend + "/nta/verified";
        }

        /// <summary>
        /// The installer the update form starts, by the program name the add-in gives, as a link to
        /// the installer stand-in in a folder put first on PATH.
        /// </summary>
        private static void PutInstallerOnPath(string root)
        {
            var bin = Path.Combine(Path.GetTempPath(), "installer-standin-bin");
            Directory.CreateDirectory(bin);
            var link = Path.Combine(bin, StringTable.CachedString36());
            Process.Start("ln", "-sf \"" + Path.Combine(root, "stubs", "Installer", "installer.sh") + "\" \"" + link + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        private class RibbonUI : IRibbonUI
        {
            public void Invalidate()
            {
            }

            public void InvalidateControl(string ControlID)
            {
            }
        }

        private class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id)
            {
                Id = id;
            }

            public string Id { get; }

            public string Tag => string.Empty;

            public object Context => null;
        }
    }
}
