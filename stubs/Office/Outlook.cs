// Stands in for the Outlook object model (Microsoft.Office.Interop.Outlook) that the add-in
// compiles against and runs with: an in-memory Outlook with accounts, their stores and default
// folders, mail and contact items, recipients resolved against an address book, property
// accessors, compose windows (inspectors) and the main window (explorer) with its reading-pane
// reply. Written from the add-in's calls, not from the real interop.
//
// The host builds it: new Application() (one explorer open), AddAccount, AddContact,
// AddExchangeUser, AddContactGroup, CreateItem(OlItemType.olMailItem), MailItem.Display() to open
// a compose window (raises NewInspector), SetInlineResponse for a reply in the reading pane; the
// user's actions are MailItem.Send(), Inspector.Close(mode), Explorer.Activate(), and the result
// is read from Session.Folders (each folder's Items) and PropertyAccessor.Values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The COM errors Outlook answers with.
    /// </summary>
    internal static class OutlookErrors
    {
        internal static COMException NotFound(string what)
        {
            return new COMException("The " + what + " could not be found.", unchecked((int)0x8004010F));
        }

        internal static COMException Moved()
        {
            return new COMException("The item has been moved or deleted.", unchecked((int)0x8004010A));
        }

        internal static COMException Failed(string message)
        {
            return new COMException(message, unchecked((int)0x80004005));
        }
    }

    /// <summary>
    /// The shape Outlook's collections share: Count, an index that is 1-based or a name, and
    /// foreach over a snapshot, so an item may be removed while the caller enumerates.
    /// </summary>
    public abstract class OutlookCollection<T> : IEnumerable where T : class
    {
        internal readonly List<T> List = new List<T>();

        public int Count
        {
            get { lock (List) return List.Count; }
        }

        public T this[object Index]
        {
            get
            {
                lock (List)
                {
                    if (Index is int position && position >= 1 && position <= List.Count)
                    {
                        return List[position - 1];
                    }
                    var name = Index as string;
                    var found = name == null ? null : List.FirstOrDefault(x => string.Equals(NameOf(x), name, StringComparison.OrdinalIgnoreCase));
                    if (found != null)
                    {
                        return found;
                    }
                }
                throw OutlookErrors.NotFound("object \"" + Index + "\"");
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (List) return List.ToArray().GetEnumerator();
        }

        internal virtual string NameOf(T item)
        {
            return null;
        }

        internal void Append(T item)
        {
            lock (List) List.Add(item);
        }

        internal bool Drop(T item)
        {
            lock (List) return List.Remove(item);
        }

        internal T[] Snapshot()
        {
            lock (List) return List.ToArray();
        }
    }

    public class Application : ApplicationEvents_11_Event
    {
        private readonly NameSpace _session;
        /// <summary>Exchange users and contact groups of the address book.</summary>
        private readonly List<AddressEntry> _directory = new List<AddressEntry>();
        /// <summary>Open windows, most recently activated last.</summary>
        private readonly List<object> _windows = new List<object>();
        private object _activeWindow;

        /// <summary>
        /// An Outlook with no accounts yet and its main window (one explorer) open and active.
        /// </summary>
        public Application()
        {
            _session = new NameSpace(this);
            Inspectors = new Inspectors();
            Explorers = new Explorers();
            var explorer = new Explorer(this);
            Explorers.Append(explorer);
            Activate(explorer);
        }

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        public string Version => "16.0.0.0";

        public NameSpace Session => _session;

        public Inspectors Inspectors { get; }

        public Explorers Explorers { get; }

        public NameSpace GetNamespace(string Type)
        {
            if (!string.Equals(Type, "MAPI", StringComparison.OrdinalIgnoreCase))
            {
                throw OutlookErrors.Failed("The namespace type \"" + Type + "\" is not supported.");
            }
            return _session;
        }

        /// <summary>The topmost open compose window, or null.</summary>
        public Inspector ActiveInspector()
        {
            lock (_windows) return _windows.OfType<Inspector>().LastOrDefault();
        }

        /// <summary>The topmost open main window, or null.</summary>
        public Explorer ActiveExplorer()
        {
            lock (_windows) return _windows.OfType<Explorer>().LastOrDefault();
        }

        /// <summary>The active window: an Inspector or an Explorer, or null when none is open.</summary>
        public object ActiveWindow()
        {
            return _activeWindow;
        }

        public object CreateItem(OlItemType ItemType)
        {
            switch (ItemType)
            {
                case OlItemType.olMailItem:
                    return new MailItem(this);
                case OlItemType.olContactItem:
                    return new ContactItem(this);
                default:
                    throw OutlookErrors.Failed("The item type is not supported.");
            }
        }

        /// <summary>
        /// Host: adds a mail account with its own store (named after the address, as Outlook names
        /// it, or after storeName as a data file may be) holding Inbox, Drafts, Sent Items, Deleted
        /// Items, Outbox and Contacts. The display name defaults to the address, as in Outlook. The
        /// first account is the default one.
        /// </summary>
        public Account AddAccount(string smtpAddress, string displayName = null, string storeName = null)
        {
            var store = new Store(this, storeName ?? smtpAddress);
            var account = new Account(this, smtpAddress, displayName ?? smtpAddress, store);
            _session.Accounts.Append(account);
            _session.Stores.Append(store);
            _session.Folders.Append(store.Root);
            return account;
        }

        /// <summary>
        /// Host: saves a contact in the default account's Contacts folder.
        /// </summary>
        public ContactItem AddContact(string fullName, string email, string mobileNumber = null)
        {
            var contact = (ContactItem)CreateItem(OlItemType.olContactItem);
            contact.FullName = fullName;
            contact.Email1Address = email;
            contact.MobileTelephoneNumber = mobileNumber;
            contact.Save();
            return contact;
        }

        /// <summary>
        /// Host: adds an Exchange user to the address book; recipients with this address or name
        /// resolve to an entry of type "EX".
        /// </summary>
        public AddressEntry AddExchangeUser(string smtpAddress, string name)
        {
            var entry = AddressEntry.Exchange(name, smtpAddress);
            lock (_directory) _directory.Add(entry);
            return entry;
        }

        /// <summary>
        /// Host: adds a contact group to the address book; a recipient with this name resolves to
        /// an entry of type "MAPIPDL" whose Members are the given addresses, resolved as Lookup
        /// does (Exchange users as their "EX" entries).
        /// </summary>
        public AddressEntry AddContactGroup(string name, params string[] memberAddresses)
        {
            var members = new AddressEntries();
            foreach (var address in memberAddresses)
            {
                members.Append(Lookup(address));
            }
            var entry = AddressEntry.Group(name, members);
            lock (_directory) _directory.Add(entry);
            return entry;
        }

        /// <summary>
        /// Host: starts a reply in the active explorer's reading pane: it becomes
        /// ActiveInlineResponse and the explorer raises InlineResponse with it.
        /// </summary>
        public void SetInlineResponse(MailItem item)
        {
            var explorer = ActiveExplorer() ?? throw OutlookErrors.Failed("There is no open explorer.");
            explorer.ShowInlineResponse(item);
        }

        internal Account DefaultAccount => _session.Accounts.Snapshot().FirstOrDefault();

        internal void RaiseItemSend(object item, ref bool cancel)
        {
            ItemSend?.Invoke(item, ref cancel);
        }

        /// <summary>
        /// Brings the window to the top; when it was not active, the previous window raises
        /// Deactivate and this one Activate.
        /// </summary>
        internal void Activate(object window)
        {
            lock (_windows)
            {
                _windows.Remove(window);
                _windows.Add(window);
            }
            if (ReferenceEquals(_activeWindow, window))
            {
                return;
            }
            var previous = _activeWindow;
            _activeWindow = window;
            (previous as Inspector)?.OnDeactivate();
            (previous as Explorer)?.OnDeactivate();
            (window as Inspector)?.OnActivate();
            (window as Explorer)?.OnActivate();
        }

        /// <summary>
        /// Forgets a closed window; when it was the active one, the next window down is activated.
        /// </summary>
        internal void WindowClosed(object window)
        {
            object next;
            lock (_windows)
            {
                _windows.Remove(window);
                next = _windows.LastOrDefault();
            }
            if (window is Inspector inspector)
            {
                Inspectors.Drop(inspector);
            }
            if (window is Explorer explorer)
            {
                Explorers.Drop(explorer);
            }
            if (ReferenceEquals(_activeWindow, window))
            {
                _activeWindow = null;
                if (next != null)
                {
                    Activate(next);
                }
            }
        }

        internal IEnumerable<ContactItem> Contacts()
        {
            return _session.Stores.Snapshot()
                .SelectMany(s => s.GetDefaultFolder(OlDefaultFolders.olFolderContacts).Items.Snapshot())
                .OfType<ContactItem>();
        }

        internal ContactItem FindContact(string address)
        {
            return Contacts().FirstOrDefault(c => string.Equals(c.Email1Address, address, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Resolves what was typed in an address line ("name", "address" or "name &lt;address&gt;")
        /// the way Outlook's check names does: Exchange users first, then contacts and contact
        /// groups; any other address becomes a one-off SMTP entry. Null when nothing matches.
        /// </summary>
        internal AddressEntry Lookup(string text)
        {
            string name = null;
            var address = text.Trim();
            var named = Regex.Match(address, "^\"?(?<name>[^\"<]*?)\"?\\s*<(?<address>[^>]+)>$");
            if (named.Success)
            {
                name = named.Groups["name"].Value.Trim();
                address = named.Groups["address"].Value.Trim();
            }
            AddressEntry[] directory;
            lock (_directory) directory = _directory.ToArray();
            if (address.Contains("@"))
            {
                var user = directory.FirstOrDefault(e => string.Equals(e.SmtpAddress, address, StringComparison.OrdinalIgnoreCase));
                if (user != null)
                {
                    return user;
                }
                var contact = FindContact(address);
                return AddressEntry.Smtp(contact?.FullName ?? (string.IsNullOrEmpty(name) ? address : name), address, contact);
            }
            var entry = directory.FirstOrDefault(e => string.Equals(e.Name, address, StringComparison.OrdinalIgnoreCase));
            if (entry != null)
            {
                return entry;
            }
            var byName = Contacts().FirstOrDefault(c => string.Equals(c.FullName, address, StringComparison.OrdinalIgnoreCase)
                                                        && !string.IsNullOrEmpty(c.Email1Address));
            return byName == null ? null : AddressEntry.Smtp(byName.FullName, byName.Email1Address, byName);
        }
    }

    public class NameSpace
    {
        private readonly Application _application;

        internal NameSpace(Application application)
        {
            _application = application;
        }

        public Application Application => _application;

        public Accounts Accounts { get; } = new Accounts();

        public Stores Stores { get; } = new Stores();

        /// <summary>The top folder of every store, each named after its store.</summary>
        public Folders Folders { get; } = new Folders();

        public Store DefaultStore => _application.DefaultAccount?.DeliveryStore;

        public Recipient CurrentUser => _application.DefaultAccount?.CurrentUser;

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            var store = DefaultStore ?? throw OutlookErrors.NotFound("default store");
            return store.GetDefaultFolder(FolderType);
        }

        /// <summary>
        /// The saved item with this EntryID in any folder of any store.
        /// </summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore = null)
        {
            foreach (var store in Stores.Snapshot())
            {
                var item = store.Root.FindItem(EntryIDItem);
                if (item != null)
                {
                    return item;
                }
            }
            throw OutlookErrors.NotFound("item with EntryID \"" + EntryIDItem + "\"");
        }
    }

    public class Accounts : OutlookCollection<Account>
    {
        internal override string NameOf(Account item) => item.DisplayName;
    }

    public class Account
    {
        private readonly Application _application;

        internal Account(Application application, string smtpAddress, string displayName, Store deliveryStore)
        {
            _application = application;
            SmtpAddress = smtpAddress;
            DisplayName = displayName;
            UserName = displayName;
            DeliveryStore = deliveryStore;
            CurrentUser = new Recipient(application, null, displayName, (int)OlMailRecipientType.olOriginator,
                AddressEntry.Smtp(displayName, smtpAddress, null));
        }

        public string SmtpAddress { get; }

        public string DisplayName { get; }

        public string UserName { get; }

        /// <summary>The account's own address as a resolved recipient.</summary>
        public Recipient CurrentUser { get; }

        public Store DeliveryStore { get; }
    }

    public class Stores : OutlookCollection<Store>
    {
        internal override string NameOf(Store item) => item.DisplayName;
    }

    public class Store
    {
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> _defaultFolders = new Dictionary<OlDefaultFolders, MAPIFolder>();

        internal Store(Application application, string displayName)
        {
            Application = application;
            DisplayName = displayName;
            Root = new Folder(this, null, displayName, OlItemType.olMailItem);
            AddDefault(OlDefaultFolders.olFolderInbox, "Inbox", OlItemType.olMailItem);
            AddDefault(OlDefaultFolders.olFolderDrafts, "Drafts", OlItemType.olMailItem);
            AddDefault(OlDefaultFolders.olFolderSentMail, "Sent Items", OlItemType.olMailItem);
            AddDefault(OlDefaultFolders.olFolderDeletedItems, "Deleted Items", OlItemType.olMailItem);
            AddDefault(OlDefaultFolders.olFolderOutbox, "Outbox", OlItemType.olMailItem);
            AddDefault(OlDefaultFolders.olFolderContacts, "Contacts", OlItemType.olContactItem);
        }

        public Application Application { get; }

        public string DisplayName { get; }

        internal Folder Root { get; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            if (!_defaultFolders.TryGetValue(FolderType, out var folder))
            {
                throw OutlookErrors.NotFound("default folder " + FolderType);
            }
            return folder;
        }

        private void AddDefault(OlDefaultFolders type, string name, OlItemType itemType)
        {
            var folder = new Folder(this, Root, name, itemType);
            Root.Folders.Append(folder);
            _defaultFolders[type] = folder;
        }
    }

    public class Folders : OutlookCollection<MAPIFolder>
    {
        internal override string NameOf(MAPIFolder item) => item.Name;
    }

    public class MAPIFolder
    {
        internal MAPIFolder(Store store, MAPIFolder parent, string name, OlItemType defaultItemType)
        {
            Store = store;
            Parent = parent;
            Name = name;
            DefaultItemType = defaultItemType;
            Items = new Items(this);
        }

        public string Name { get; }

        public OlItemType DefaultItemType { get; }

        /// <summary>As Outlook writes it: \\store\folder\subfolder.</summary>
        public string FolderPath => Parent == null ? "\\\\" + Name : Parent.FolderPath + "\\" + Name;

        public MAPIFolder Parent { get; }

        public Store Store { get; }

        public Folders Folders { get; } = new Folders();

        public Items Items { get; }

        internal void File(OutlookItem item)
        {
            item.Folder = this;
            Items.Append(item);
        }

        internal void Unfile(OutlookItem item)
        {
            Items.Drop(item);
            item.Folder = null;
        }

        internal OutlookItem FindItem(string entryId)
        {
            return Items.Snapshot().OfType<OutlookItem>().FirstOrDefault(i => string.Equals(i.EntryIdValue, entryId, StringComparison.OrdinalIgnoreCase))
                   ?? Folders.Snapshot().Select(f => f.FindItem(entryId)).FirstOrDefault(i => i != null);
        }
    }

    public sealed class Folder : MAPIFolder
    {
        internal Folder(Store store, MAPIFolder parent, string name, OlItemType defaultItemType) : base(store, parent, name, defaultItemType)
        {
        }
    }

    public class Items : OutlookCollection<object>
    {
        private readonly MAPIFolder _folder;
        private object[] _found;
        private int _next;

        internal Items(MAPIFolder folder)
        {
            _folder = folder;
        }

        /// <summary>
        /// A new, unsaved item of the given OlItemType (the folder's DefaultItemType when omitted)
        /// that Save files in this folder.
        /// </summary>
        public object Add(object Type = null)
        {
            var type = Type == null ? _folder.DefaultItemType : (OlItemType)Convert.ToInt32(Type);
            var item = (OutlookItem)_folder.Store.Application.CreateItem(type);
            item.SaveFolder = _folder;
            return item;
        }

        /// <summary>
        /// The first item matching a filter such as "[Email1Address] = 'a@b.nl'": conditions
        /// [Property] = 'value' or &lt;&gt; 'value' joined by AND / OR, compared case-insensitively.
        /// Null when none matches.
        /// </summary>
        public object Find(string Filter)
        {
            _found = Snapshot().Where(ParseFilter(Filter)).ToArray();
            _next = 0;
            return FindNext();
        }

        public object FindNext()
        {
            return _found != null && _next < _found.Length ? _found[_next++] : null;
        }

        public Items Restrict(string Filter)
        {
            var result = new Items(_folder);
            result.List.AddRange(Snapshot().Where(ParseFilter(Filter)));
            return result;
        }

        private static Func<object, bool> ParseFilter(string filter)
        {
            var condition = new Regex("\\G\\s*\\[(?<property>[^\\]]+)\\]\\s*(?<operator>=|<>)\\s*(?:'(?<value>(?:[^']|'')*)'|\"(?<value>(?:[^\"]|\"\")*)\")\\s*(?<join>AND\\b|OR\\b|$)",
                RegexOptions.IgnoreCase);
            var alternatives = new List<List<Func<object, bool>>> { new List<Func<object, bool>>() };
            var position = 0;
            while (position < filter.Length)
            {
                var match = condition.Match(filter, position);
                if (!match.Success || match.Length == 0)
                {
                    throw OutlookErrors.Failed("Cannot parse condition. Error at \"" + filter.Substring(position) + "\".");
                }
                var property = match.Groups["property"].Value.Trim();
                var value = match.Groups["value"].Value.Replace("''", "'").Replace("\"\"", "\"");
                var equal = match.Groups["operator"].Value == "=";
                alternatives.Last().Add(item =>
                {
                    var info = item.GetType().GetProperty(property) ?? throw OutlookErrors.Failed("The property \"" + property + "\" is unknown.");
                    var actual = Convert.ToString(info.GetValue(item)) ?? string.Empty;
                    return string.Equals(actual, value, StringComparison.OrdinalIgnoreCase) == equal;
                });
                if (match.Groups["join"].Value.Equals("OR", StringComparison.OrdinalIgnoreCase))
                {
                    alternatives.Add(new List<Func<object, bool>>());
                }
                position = match.Index + match.Length;
            }
            return item => alternatives.Any(all => all.Count > 0 && all.All(test => test(item)));
        }
    }

    /// <summary>
    /// What mail and contact items share: EntryID, folder, saving, deleting and the property
    /// accessor. An item that was sent, moved or deleted is gone: using it throws, as in Outlook.
    /// </summary>
    public abstract class OutlookItem
    {
        internal readonly Application App;
        internal MAPIFolder Folder;
        internal MAPIFolder SaveFolder;
        internal bool Gone;
        private string _entryId;
        private bool _saved;

        protected OutlookItem(Application application)
        {
            App = application;
            PropertyAccessorValue = new PropertyAccessor(this);
        }

        public Application Application => App;

        public NameSpace Session => App.Session;

        public abstract OlObjectClass Class { get; }

        /// <summary>Empty until the item is saved; a moved item gets a new one.</summary>
        public string EntryID => Read(_entryId);

        /// <summary>The folder the item is saved in, or null.</summary>
        public object Parent => Read(Folder);

        public bool Saved => _saved;

        public PropertyAccessor PropertyAccessor => Read(PropertyAccessorValue);

        internal PropertyAccessor PropertyAccessorValue { get; }

        internal string EntryIdValue => _entryId;

        /// <summary>
        /// Gives the item an EntryID and files it, when it is in no folder yet, in the folder it
        /// was added to (Items.Add) or else its default folder.
        /// </summary>
        public void Save()
        {
            Alive();
            if (Folder == null)
            {
                var folder = SaveFolder ?? (StoreForSave() ?? throw OutlookErrors.Failed("There is no account to save the item in."))
                    .GetDefaultFolder(DefaultFolder);
                _entryId = NewEntryId();
                folder.File(this);
            }
            _saved = true;
        }

        /// <summary>
        /// Moves the item to its store's Deleted Items; deleting it there removes it for good.
        /// </summary>
        public void Delete()
        {
            Alive();
            CloseViews();
            var folder = Folder;
            if (folder == null)
            {
                Gone = true;
                return;
            }
            var deletedItems = folder.Store.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            folder.Unfile(this);
            Gone = true;
            if (folder != deletedItems)
            {
                deletedItems.File(CopyAs(NewEntryId()));
            }
        }

        protected abstract OlDefaultFolders DefaultFolder { get; }

        protected virtual Store StoreForSave()
        {
            return App.Session.DefaultStore;
        }

        /// <summary>A saved copy of the item under a new EntryID (Outlook's move).</summary>
        internal abstract OutlookItem CopyAs(string entryId);

        internal virtual void CloseViews()
        {
        }

        internal void CopyCommonTo(OutlookItem copy, string entryId)
        {
            copy._entryId = entryId;
            copy._saved = true;
            copy.PropertyAccessorValue.CopyFrom(PropertyAccessorValue);
        }

        internal void Alive()
        {
            if (Gone)
            {
                throw OutlookErrors.Moved();
            }
        }

        internal void Touch()
        {
            _saved = false;
        }

        protected T Read<T>(T value)
        {
            Alive();
            return value;
        }

        protected void Write<T>(ref T field, T value)
        {
            Alive();
            field = value;
            Touch();
        }

        internal static string NewEntryId()
        {
            return "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant();
        }
    }

    public class MailItem : OutlookItem, ItemEvents_10_Event
    {
        private ItemEvents_10_SendEventHandler _send;
        private ItemEvents_10_CloseEventHandler _close;
        private string _subject;
        private string _body;
        private string _htmlBody;
        private OlSensitivity _sensitivity;
        private Account _sendUsingAccount;
        private string _sentOnBehalfOfName = string.Empty;
        private AddressEntry _sender;
        private MAPIFolder _saveSentMessageFolder;
        private string _senderEmailAddress = string.Empty;
        private string _senderName = string.Empty;
        private bool _sent;
        private DateTime _sentOn;
        private Inspector _inspector;

        internal MailItem(Application application) : base(application)
        {
            Recipients = new Recipients(application, this);
            Attachments = new Attachments(this);
        }

        event ItemEvents_10_SendEventHandler ItemEvents_10_Event.Send
        {
            add { _send += value; }
            remove { _send -= value; }
        }

        event ItemEvents_10_CloseEventHandler ItemEvents_10_Event.Close
        {
            add { _close += value; }
            remove { _close -= value; }
        }

        public override OlObjectClass Class => OlObjectClass.olMail;

        /// <summary>
        /// The display names of the To recipients joined by "; ", or null when there are none.
        /// Setting it replaces the To recipients by the names or addresses given (separated by
        /// ';'), each resolved as Outlook's compose window does.
        /// </summary>
        public string To
        {
            get => GetLine(OlMailRecipientType.olTo);
            set => SetLine(OlMailRecipientType.olTo, value);
        }

        public string CC
        {
            get => GetLine(OlMailRecipientType.olCC);
            set => SetLine(OlMailRecipientType.olCC, value);
        }

        public string BCC
        {
            get => GetLine(OlMailRecipientType.olBCC);
            set => SetLine(OlMailRecipientType.olBCC, value);
        }

        public string Subject
        {
            get => Read(_subject);
            set => Write(ref _subject, value);
        }

        /// <summary>The plain text; derived from HTMLBody when only that was set.</summary>
        public string Body
        {
            get => Read(_body ?? (_htmlBody == null ? null : HtmlToText(_htmlBody)));
            set
            {
                Write(ref _body, value);
                _htmlBody = null;
            }
        }

        /// <summary>The HTML text; derived from Body when only that was set.</summary>
        public string HTMLBody
        {
            get => Read(_htmlBody ?? (_body == null ? null : "<html><body>" + WebUtility.HtmlEncode(_body).Replace("\n", "<br>") + "</body></html>"));
            set
            {
                Write(ref _htmlBody, value);
                _body = null;
            }
        }

        public Recipients Recipients { get; }

        public Attachments Attachments { get; }

        public OlSensitivity Sensitivity
        {
            get => Read(_sensitivity);
            set => Write(ref _sensitivity, value);
        }

        /// <summary>Null until an account is chosen; sending then uses the default account.</summary>
        public Account SendUsingAccount
        {
            get => Read(_sendUsingAccount);
            set => Write(ref _sendUsingAccount, value);
        }

        public string SentOnBehalfOfName
        {
            get => Read(_sentOnBehalfOfName);
            set => Write(ref _sentOnBehalfOfName, value);
        }

        public AddressEntry Sender
        {
            get => Read(_sender);
            set => Write(ref _sender, value);
        }

        /// <summary>Empty until the mail is sent.</summary>
        public string SenderEmailAddress => Read(_senderEmailAddress);

        public string SenderName => Read(_senderName);

        /// <summary>
        /// Where the sent copy goes; unless set, the Sent Items of the sending account (the
        /// default account while none is chosen).
        /// </summary>
        public MAPIFolder SaveSentMessageFolder
        {
            get => Read(_saveSentMessageFolder ?? (_sendUsingAccount ?? App.DefaultAccount)?.DeliveryStore.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
            set => Write(ref _saveSentMessageFolder, value);
        }

        /// <summary>True for the copy in Sent Items, and for the item Send() sent.</summary>
        public bool Sent => _sent;

        public DateTime SentOn => Read(_sentOn);

        /// <summary>The item's compose window, made (not shown) when it has none.</summary>
        public Inspector GetInspector => Read(_inspector ?? (_inspector = new Inspector(App, this)));

        protected override OlDefaultFolders DefaultFolder => OlDefaultFolders.olFolderDrafts;

        /// <summary>
        /// Checks the names as Outlook does before sending (throws when there is no recipient or
        /// one does not resolve), raises the item's Send event, then the application's ItemSend;
        /// when neither cancels, a sent copy is filed in SaveSentMessageFolder, the item leaves
        /// its folder (Drafts) and its window or reading-pane reply closes. The item is then gone.
        /// </summary>
        public void Send()
        {
            Alive();
            if (_sent)
            {
                throw OutlookErrors.Moved();
            }
            CheckNames();
            var cancel = false;
            _send?.Invoke(ref cancel);
            if (cancel)
            {
                return;
            }
            App.RaiseItemSend(this, ref cancel);
            if (cancel)
            {
                return;
            }
            Alive();
            CheckNames();
            var account = _sendUsingAccount ?? App.DefaultAccount ?? throw OutlookErrors.Failed("There is no account to send with.");
            var target = _saveSentMessageFolder ?? account.DeliveryStore.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);
            var copy = (MailItem)CopyAs(NewEntryId());
            copy._sent = true;
            copy._sentOn = DateTime.Now;
            copy._sendUsingAccount = account;
            copy._senderEmailAddress = account.SmtpAddress;
            copy._senderName = account.DisplayName;
            Folder?.Unfile(this);
            _sent = true;
            CloseViews();
            Gone = true;
            target.File(copy);
        }

        protected override Store StoreForSave()
        {
            return (_sendUsingAccount ?? App.DefaultAccount)?.DeliveryStore;
        }

        /// <summary>Opens the item in a compose window (see Inspector.Display).</summary>
        public void Display(object Modal = null)
        {
            Alive();
            GetInspector.Display(Modal);
        }

        /// <summary>
        /// Closes the item's window as Inspector.Close does; without a window, raises the Close
        /// event and saves when asked to.
        /// </summary>
        public void Close(OlInspectorClose SaveMode)
        {
            Alive();
            if (_inspector != null && _inspector.IsOpen)
            {
                _inspector.Close(SaveMode);
                return;
            }
            if (RaiseClose() && SaveMode == OlInspectorClose.olSave)
            {
                Save();
            }
        }

        internal Explorer InlineExplorer { get; set; }

        internal Inspector InspectorValue
        {
            get => _inspector;
            set => _inspector = value;
        }

        /// <summary>Raises the Close event; false when a handler cancelled.</summary>
        internal bool RaiseClose()
        {
            var cancel = false;
            _close?.Invoke(ref cancel);
            return !cancel;
        }

        internal override void CloseViews()
        {
            if (_inspector != null && _inspector.IsOpen)
            {
                _inspector.CloseWindow();
            }
            InlineExplorer?.EndInlineResponse(this);
        }

        internal override OutlookItem CopyAs(string entryId)
        {
            var copy = new MailItem(App)
            {
                _subject = _subject,
                _body = _body,
                _htmlBody = _htmlBody,
                _sensitivity = _sensitivity,
                _sendUsingAccount = _sendUsingAccount,
                _sentOnBehalfOfName = _sentOnBehalfOfName,
                _sender = _sender,
                _saveSentMessageFolder = _saveSentMessageFolder,
                _senderEmailAddress = _senderEmailAddress,
                _senderName = _senderName,
                _sent = _sent,
                _sentOn = _sentOn
            };
            foreach (var recipient in Recipients.Snapshot())
            {
                copy.Recipients.Append(recipient.CopyFor(copy));
            }
            foreach (var attachment in Attachments.Snapshot())
            {
                copy.Attachments.Append(attachment);
            }
            CopyCommonTo(copy, entryId);
            return copy;
        }

        /// <summary>
        /// What Outlook checks before it lets a mail go: a recipient at all, and every name resolved.
        /// </summary>
        private void CheckNames()
        {
            if (Recipients.Count == 0)
            {
                throw OutlookErrors.Failed("There must be at least one name or contact group in the To, Cc, or Bcc box.");
            }
            if (!Recipients.ResolveAll())
            {
                throw OutlookErrors.Failed("Outlook does not recognize one or more names.");
            }
        }

        private string GetLine(OlMailRecipientType type)
        {
            Alive();
            var names = Recipients.Snapshot().Where(r => r.Type == (int)type).Select(r => r.Name).ToArray();
            return names.Length == 0 ? null : string.Join("; ", names);
        }

        private void SetLine(OlMailRecipientType type, string line)
        {
            Alive();
            foreach (var recipient in Recipients.Snapshot().Where(r => r.Type == (int)type))
            {
                Recipients.Drop(recipient);
            }
            foreach (var part in (line ?? string.Empty).Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                var recipient = new Recipient(App, this, part, (int)type, null);
                recipient.Resolve();
                Recipients.Append(recipient);
            }
            Touch();
        }

        private static string HtmlToText(string html)
        {
            var text = Regex.Replace(html, "<br\\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
        }
    }

    public class ContactItem : OutlookItem
    {
        private string _fullName;
        private string _email1Address;
        private string _mobileTelephoneNumber;

        internal ContactItem(Application application) : base(application)
        {
        }

        public override OlObjectClass Class => OlObjectClass.olContact;

        public string FullName
        {
            get => Read(_fullName);
            set => Write(ref _fullName, value);
        }

        public string Email1Address
        {
            get => Read(_email1Address);
            set => Write(ref _email1Address, value);
        }

        public string MobileTelephoneNumber
        {
            get => Read(_mobileTelephoneNumber);
            set => Write(ref _mobileTelephoneNumber, value);
        }

        protected override OlDefaultFolders DefaultFolder => OlDefaultFolders.olFolderContacts;

        internal override OutlookItem CopyAs(string entryId)
        {
            var copy = new ContactItem(App)
            {
                _fullName = _fullName,
                _email1Address = _email1Address,
                _mobileTelephoneNumber = _mobileTelephoneNumber
            };
            CopyCommonTo(copy, entryId);
            return copy;
        }
    }

    /// <summary>
    /// Reads and writes an item's properties by schema name (a MAPI proptag, id or string name
    /// under http://schemas.microsoft.com/mapi/, or a urn:schemas name). A missing property
    /// throws, as in Outlook. Enum values are stored as their number, as COM passes them.
    /// </summary>
    public class PropertyAccessor
    {
        internal const string PrSmtpAddress = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        internal const string PrProxyAddresses = "http://schemas.microsoft.com/mapi/proptag/0x800F101E";

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly OutlookItem _owner;

        internal PropertyAccessor(OutlookItem owner)
        {
            _owner = owner;
        }

        /// <summary>Host: every property set, by schema name.</summary>
        public IDictionary<string, object> Values
        {
            get { lock (_values) return new Dictionary<string, object>(_values, StringComparer.OrdinalIgnoreCase); }
        }

        public dynamic GetProperty(string SchemaName)
        {
            _owner?.Alive();
            lock (_values)
            {
                if (_values.TryGetValue(CheckName(SchemaName), out var value))
                {
                    return value;
                }
            }
            throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.", unchecked((int)0x8004010F));
        }

        public void SetProperty(string SchemaName, object Value)
        {
            _owner?.Alive();
            if (Value is Enum)
            {
                Value = Convert.ChangeType(Value, Enum.GetUnderlyingType(Value.GetType()));
            }
            lock (_values) _values[CheckName(SchemaName)] = Value;
            _owner?.Touch();
        }

        public void DeleteProperty(string SchemaName)
        {
            _owner?.Alive();
            bool removed;
            lock (_values) removed = _values.Remove(CheckName(SchemaName));
            if (!removed)
            {
                throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.", unchecked((int)0x8004010F));
            }
            _owner?.Touch();
        }

        internal void Seed(string schemaName, object value)
        {
            lock (_values) _values[schemaName] = value;
        }

        internal void CopyFrom(PropertyAccessor other)
        {
            foreach (var pair in other.Values)
            {
                Seed(pair.Key, pair.Value);
            }
        }

        private static string CheckName(string schemaName)
        {
            if (schemaName == null
                || !(schemaName.StartsWith("http://schemas.microsoft.com/mapi/", StringComparison.OrdinalIgnoreCase)
                     || schemaName.StartsWith("urn:schemas", StringComparison.OrdinalIgnoreCase)))
            {
                throw new COMException("The property \"" + schemaName + "\" does not support this operation.", unchecked((int)0x80020009));
            }
            return schemaName;
        }
    }

    public class Recipients : OutlookCollection<Recipient>
    {
        private readonly Application _application;
        private readonly MailItem _mail;

        internal Recipients(Application application, MailItem mail)
        {
            _application = application;
            _mail = mail;
        }

        internal override string NameOf(Recipient item) => item.Name;

        /// <summary>Adds an unresolved To recipient; Resolve or ResolveAll resolves it.</summary>
        public Recipient Add(string Name)
        {
            _mail.Alive();
            var recipient = new Recipient(_application, _mail, Name, (int)OlMailRecipientType.olTo, null);
            Append(recipient);
            _mail.Touch();
            return recipient;
        }

        public void Remove(int Index)
        {
            _mail.Alive();
            Drop(this[Index]);
            _mail.Touch();
        }

        /// <summary>Resolves every unresolved recipient; true when all are resolved.</summary>
        public bool ResolveAll()
        {
            _mail.Alive();
            return Snapshot().Aggregate(true, (all, r) => (r.Resolved || r.Resolve()) && all);
        }
    }

    public class Recipient
    {
        private readonly Application _application;
        private readonly MailItem _mail;
        private int _type;

        internal Recipient(Application application, MailItem mail, string name, int type, AddressEntry entry)
        {
            _application = application;
            _mail = mail;
            _type = type;
            Name = name;
            PropertyAccessor = new PropertyAccessor(mail);
            if (entry != null)
            {
                Take(entry);
            }
        }

        /// <summary>The display name; what was typed while unresolved.</summary>
        public string Name { get; private set; }

        /// <summary>The entry's address (an SMTP address, or an X500 DN for "EX"); null while unresolved.</summary>
        public string Address { get; private set; }

        /// <summary>An OlMailRecipientType value.</summary>
        public int Type
        {
            get => _type;
            set
            {
                _type = value;
                _mail?.Touch();
            }
        }

        public bool Resolved => AddressEntry != null;

        /// <summary>Null while unresolved.</summary>
        public AddressEntry AddressEntry { get; private set; }

        /// <summary>Holds the SMTP address (proptag 0x39FE001E) once resolved to an SMTP or EX entry.</summary>
        public PropertyAccessor PropertyAccessor { get; }

        public bool Resolve()
        {
            var entry = _application.Lookup(Name ?? Address ?? string.Empty);
            if (entry != null)
            {
                Take(entry);
            }
            return entry != null;
        }

        public void Delete()
        {
            _mail?.Recipients.Drop(this);
            _mail?.Touch();
        }

        internal Recipient CopyFor(MailItem mail)
        {
            var copy = new Recipient(_application, mail, Name, _type, null)
            {
                Address = Address,
                AddressEntry = AddressEntry
            };
            copy.PropertyAccessor.CopyFrom(PropertyAccessor);
            return copy;
        }

        private void Take(AddressEntry entry)
        {
            AddressEntry = entry;
            Name = entry.Name;
            Address = entry.Address;
            if (entry.SmtpAddress != null)
            {
                PropertyAccessor.Seed(PropertyAccessor.PrSmtpAddress, entry.SmtpAddress);
            }
        }
    }

    public class AddressEntries : OutlookCollection<AddressEntry>
    {
        internal override string NameOf(AddressEntry item) => item.Name;
    }

    /// <summary>
    /// An address-book entry: Type "SMTP" (an address or a contact), "EX" (an Exchange user,
    /// Address an X500 DN) or "MAPIPDL" (a contact group with Members).
    /// </summary>
    public class AddressEntry
    {
        private readonly ContactItem _contact;

        private AddressEntry(string name, string address, string type, string smtpAddress, ContactItem contact, AddressEntries members)
        {
            Name = name;
            Address = address;
            Type = type;
            SmtpAddress = smtpAddress;
            _contact = contact;
            Members = members;
            PropertyAccessor = new PropertyAccessor(null);
        }

        public string Name { get; }

        public string Address { get; }

        public string Type { get; }

        /// <summary>The group's members; null for anything but a contact group.</summary>
        public AddressEntries Members { get; }

        /// <summary>
        /// Holds the SMTP address (proptag 0x39FE001E) and, for "EX", the proxy addresses
        /// (proptag 0x800F101E, "SMTP:..." first).
        /// </summary>
        public PropertyAccessor PropertyAccessor { get; }

        internal string SmtpAddress { get; }

        /// <summary>The contact this entry came from, or null.</summary>
        public ContactItem GetContact()
        {
            return _contact;
        }

        internal static AddressEntry Smtp(string name, string address, ContactItem contact)
        {
            var entry = new AddressEntry(name, address, "SMTP", address, contact, null);
            entry.PropertyAccessor.Seed(PropertyAccessor.PrSmtpAddress, address);
            return entry;
        }

        internal static AddressEntry Exchange(string name, string smtpAddress)
        {
            var dn = "/o=ExchangeLabs/ou=Exchange Administrative Group/cn=Recipients/cn=" + smtpAddress.Split('@')[0];
            var entry = new AddressEntry(name, dn, "EX", smtpAddress, null, null);
            entry.PropertyAccessor.Seed(PropertyAccessor.PrSmtpAddress, smtpAddress);
            entry.PropertyAccessor.Seed(PropertyAccessor.PrProxyAddresses, new object[] { "SMTP:" + smtpAddress, "X500:" + dn });
            return entry;
        }

        internal static AddressEntry Group(string name, AddressEntries members)
        {
            return new AddressEntry(name, null, "MAPIPDL", null, null, members);
        }
    }

    public class Attachments : OutlookCollection<Attachment>
    {
        private readonly MailItem _mail;

        internal Attachments(MailItem mail)
        {
            _mail = mail;
        }

        /// <summary>
        /// Attaches the file at Source (a path); Type is an OlAttachmentType, olByValue when
        /// omitted; Size is the file's length.
        /// </summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            _mail.Alive();
            var file = new FileInfo(Source as string ?? throw OutlookErrors.Failed("The attachment source is not supported."));
            if (!file.Exists)
            {
                throw OutlookErrors.Failed("Cannot find this file. Verify the path and file name are correct.");
            }
            var attachment = new Attachment(
                Type == null ? OlAttachmentType.olByValue : (OlAttachmentType)Convert.ToInt32(Type),
                file.Name, DisplayName as string ?? file.Name, (int)file.Length);
            Append(attachment);
            _mail.Touch();
            return attachment;
        }

        public void Remove(int Index)
        {
            _mail.Alive();
            Drop(this[Index]);
            _mail.Touch();
        }
    }

    public class Attachment
    {
        internal Attachment(OlAttachmentType type, string fileName, string displayName, int size)
        {
            Type = type;
            FileName = fileName;
            DisplayName = displayName;
            Size = size;
        }

        public OlAttachmentType Type { get; }

        public string FileName { get; }

        public string DisplayName { get; }

        /// <summary>In bytes.</summary>
        public int Size { get; }
    }

    public class Inspectors : OutlookCollection<Inspector>, InspectorsEvents_Event
    {
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        internal void RaiseNewInspector(Inspector inspector)
        {
            NewInspector?.Invoke(inspector);
        }
    }

    /// <summary>
    /// A compose window showing one item.
    /// </summary>
    public class Inspector : InspectorEvents_10_Event
    {
        private readonly Application _application;
        private InspectorEvents_10_ActivateEventHandler _activate;
        private InspectorEvents_10_CloseEventHandler _close;

        internal Inspector(Application application, object item)
        {
            _application = application;
            CurrentItem = item;
        }

        event InspectorEvents_10_ActivateEventHandler InspectorEvents_10_Event.Activate
        {
            add { _activate += value; }
            remove { _activate -= value; }
        }

        event InspectorEvents_10_CloseEventHandler InspectorEvents_10_Event.Close
        {
            add { _close += value; }
            remove { _close -= value; }
        }

        public event InspectorEvents_10_DeactivateEventHandler Deactivate;

        public object CurrentItem { get; }

        internal bool IsOpen { get; private set; }

        /// <summary>
        /// Opens the window: it joins Inspectors, which raises NewInspector, then becomes the
        /// active window (Activate).
        /// </summary>
        public void Display(object Modal = null)
        {
            if (IsOpen)
            {
                Activate();
                return;
            }
            IsOpen = true;
            _application.Inspectors.Append(this);
            _application.Inspectors.RaiseNewInspector(this);
            _application.Activate(this);
        }

        public void Activate()
        {
            if (IsOpen)
            {
                _application.Activate(this);
            }
        }

        /// <summary>
        /// Closes the window as Outlook does: the item's Close event first (a handler may cancel,
        /// and the window stays open); then, for an item with unsaved changes, the save stage by
        /// SaveMode (olPromptForSave asks Yes / No / Cancel in a message box); then Deactivate,
        /// the window's Close event, and the next window is activated.
        /// </summary>
        public void Close(OlInspectorClose SaveMode)
        {
            if (!IsOpen)
            {
                return;
            }
            var mail = CurrentItem as MailItem;
            if (mail != null)
            {
                if (!mail.RaiseClose())
                {
                    return;
                }
                if (!mail.Gone && !mail.Saved)
                {
                    var save = SaveMode == OlInspectorClose.olSave;
                    if (SaveMode == OlInspectorClose.olPromptForSave)
                    {
                        var answer = System.Windows.Forms.MessageBox.Show(
                            "Do you want to save changes to \"" + mail.Subject + "\"?", "Outlook",
                            System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                        if (answer == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                        save = answer == System.Windows.Forms.DialogResult.Yes;
                    }
                    if (save)
                    {
                        mail.Save();
                    }
                }
            }
            CloseWindow();
        }

        internal void OnActivate()
        {
            _activate?.Invoke();
        }

        internal void OnDeactivate()
        {
            Deactivate?.Invoke();
        }

        /// <summary>Closes the window without the item's events (after a send or delete).</summary>
        internal void CloseWindow()
        {
            IsOpen = false;
            if (ReferenceEquals(_application.ActiveWindow(), this))
            {
                OnDeactivate();
            }
            _close?.Invoke();
            if (CurrentItem is MailItem mail && mail.InspectorValue == this)
            {
                mail.InspectorValue = null;
            }
            _application.WindowClosed(this);
        }
    }

    public class Explorers : OutlookCollection<Explorer>
    {
    }

    /// <summary>
    /// The main window, with its reading-pane reply (ActiveInlineResponse).
    /// </summary>
    public class Explorer : ExplorerEvents_10_Event
    {
        private readonly Application _application;
        private ExplorerEvents_10_ActivateEventHandler _activate;
        private ExplorerEvents_10_CloseEventHandler _close;
        private bool _closed;

        internal Explorer(Application application)
        {
            _application = application;
        }

        event ExplorerEvents_10_ActivateEventHandler ExplorerEvents_10_Event.Activate
        {
            add { _activate += value; }
            remove { _activate -= value; }
        }

        event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close
        {
            add { _close += value; }
            remove { _close -= value; }
        }

        public event ExplorerEvents_10_DeactivateEventHandler Deactivate;

        public event ExplorerEvents_10_InlineResponseEventHandler InlineResponse;

        public event ExplorerEvents_10_InlineResponseCloseEventHandler InlineResponseClose;

        /// <summary>The reply being written in the reading pane, or null.</summary>
        public object ActiveInlineResponse { get; private set; }

        public CommandBars CommandBars { get; } = new CommandBars();

        public NameSpace Session => _application.Session;

        public void Activate()
        {
            if (!_closed)
            {
                _application.Activate(this);
            }
        }

        /// <summary>Closes the window: Deactivate when active, then its Close event.</summary>
        public void Close()
        {
            if (_closed)
            {
                return;
            }
            _closed = true;
            if (ReferenceEquals(_application.ActiveWindow(), this))
            {
                OnDeactivate();
            }
            _close?.Invoke();
            _application.WindowClosed(this);
        }

        internal void OnActivate()
        {
            _activate?.Invoke();
        }

        internal void OnDeactivate()
        {
            Deactivate?.Invoke();
        }

        internal void ShowInlineResponse(MailItem item)
        {
            if (ActiveInlineResponse is MailItem previous)
            {
                EndInlineResponse(previous);
            }
            ActiveInlineResponse = item;
            item.InlineExplorer = this;
            InlineResponse?.Invoke(item);
        }

        internal void EndInlineResponse(MailItem item)
        {
            if (!ReferenceEquals(ActiveInlineResponse, item))
            {
                return;
            }
            ActiveInlineResponse = null;
            item.InlineExplorer = null;
            InlineResponseClose?.Invoke();
        }
    }
}
