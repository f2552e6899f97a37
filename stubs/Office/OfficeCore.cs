// Stands in for the Office core library (Microsoft.Office.Core) that the add-in compiles against:
// the ribbon interfaces Office uses to ask for the ribbon XML and call its callbacks, and the
// command bars of the main window. The host implements IRibbonUI and IRibbonControl itself to
// call the ribbon's callbacks.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// What an add-in's ribbon object offers Office: the ribbon XML for a ribbon id.
    /// </summary>
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>
    /// The loaded ribbon, handed to the ribbon's onLoad callback: Invalidate asks Office to call
    /// every control's get* callbacks again, InvalidateControl those of one control.
    /// </summary>
    public interface IRibbonUI
    {
        void Invalidate();

        void InvalidateControl(string ControlID);
    }

    /// <summary>
    /// The control a ribbon callback is called for: its id and tag from the ribbon XML, and the
    /// window it sits in (an Inspector or an Explorer).
    /// </summary>
    public interface IRibbonControl
    {
        string Id { get; }

        string Tag { get; }

        object Context { get; }
    }

    public class CommandBars
    {
        public CommandBar ActiveMenuBar { get; } = new CommandBar("Menu Bar");
    }

    public class CommandBar
    {
        internal CommandBar(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
