// Stands in for the Outlook object model's enums, event interfaces and event delegates
// (Microsoft.Office.Interop.Outlook): the Ol* enums the add-in uses and the *_Event interfaces
// through which Outlook raises window, item and send events. Names and signatures follow the
// add-in's calls and Outlook's event names; the objects raising them are in Outlook.cs.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlMailRecipientType
    {
        olOriginator = 0,
        olTo = 1,
        olCC = 2,
        olBCC = 3
    }

    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderContacts = 10,
        olFolderDrafts = 16
    }

    public enum OlSensitivity
    {
        olNormal = 0,
        olPersonal = 1,
        olPrivate = 2,
        olConfidential = 3
    }

    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1,
        olPromptForSave = 2
    }

    public enum OlAttachmentType
    {
        olByValue = 1,
        olByReference = 4,
        olEmbeddeditem = 5,
        olOLE = 6
    }

    public enum OlItemType
    {
        olMailItem = 0,
        olContactItem = 2
    }

    public enum OlObjectClass
    {
        olContact = 40,
        olMail = 43
    }

    /// <summary>
    /// Item events. MailItem implements this explicitly, because Send and Close are also methods
    /// of the item: hook them through a cast, ((ItemEvents_10_Event)mail).Send += ...
    /// </summary>
    public interface ItemEvents_10_Event
    {
        /// <summary>Raised by Send() before the mail goes; setting Cancel keeps it unsent.</summary>
        event ItemEvents_10_SendEventHandler Send;

        /// <summary>Raised when the item's window closes, before the save stage; Cancel keeps it open.</summary>
        event ItemEvents_10_CloseEventHandler Close;
    }

    public delegate void ItemEvents_10_SendEventHandler(ref bool Cancel);

    public delegate void ItemEvents_10_CloseEventHandler(ref bool Cancel);

    /// <summary>
    /// Compose window events. Activate and Close are also methods of Inspector, so those two are
    /// reached through a cast to this interface; Deactivate is on Inspector itself too.
    /// </summary>
    public interface InspectorEvents_10_Event
    {
        event InspectorEvents_10_ActivateEventHandler Activate;

        event InspectorEvents_10_DeactivateEventHandler Deactivate;

        event InspectorEvents_10_CloseEventHandler Close;
    }

    public delegate void InspectorEvents_10_ActivateEventHandler();

    public delegate void InspectorEvents_10_DeactivateEventHandler();

    public delegate void InspectorEvents_10_CloseEventHandler();

    public interface InspectorsEvents_Event
    {
        event InspectorsEvents_NewInspectorEventHandler NewInspector;
    }

    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    /// <summary>
    /// Main window events. Activate and Close are also methods of Explorer, so those two are
    /// reached through a cast to this interface; the others are on Explorer itself too.
    /// </summary>
    public interface ExplorerEvents_10_Event
    {
        event ExplorerEvents_10_ActivateEventHandler Activate;

        event ExplorerEvents_10_DeactivateEventHandler Deactivate;

        event ExplorerEvents_10_CloseEventHandler Close;

        /// <summary>Raised when a reply is started in the reading pane; Item is the reply.</summary>
        event ExplorerEvents_10_InlineResponseEventHandler InlineResponse;

        /// <summary>Raised when the reading-pane reply goes away (sent, deleted or replaced).</summary>
        event ExplorerEvents_10_InlineResponseCloseEventHandler InlineResponseClose;
    }

    public delegate void ExplorerEvents_10_ActivateEventHandler();

    public delegate void ExplorerEvents_10_DeactivateEventHandler();

    public delegate void ExplorerEvents_10_CloseEventHandler();

    public delegate void ExplorerEvents_10_InlineResponseEventHandler(object Item);

    public delegate void ExplorerEvents_10_InlineResponseCloseEventHandler();

    public interface ApplicationEvents_11_Event
    {
        /// <summary>Raised by Send() after the item's own Send event, when that did not cancel.</summary>
        event ApplicationEvents_11_ItemSendEventHandler ItemSend;
    }

    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
}
