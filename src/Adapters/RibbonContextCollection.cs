/*
 * Looks up the ribbon collection tied to one Outlook window. It is built from a ribbon factory
 * passed to the base class, and each GetRibbonContext overload hands an inspector or explorer
 * window to the base generic lookup.
 */
namespace Adapters
{
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Ribbon;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    internal sealed class RibbonContextCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal RibbonContextCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }

        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal RibbonContextCollection GetRibbonContext(Microsoft.Office.Interop.Outlook.Inspector inspector)
        {
            // The type argument is this class, so callers get the typed collection for that window
            // with no cast.
            return base.GetRibbonContextCollection<RibbonContextCollection>(inspector);
        }
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal RibbonContextCollection GetRibbonContext(Microsoft.Office.Interop.Outlook.Explorer explorer)
        {
            // Same lookup as the inspector overload; only the window type passed in differs.
            return base.GetRibbonContextCollection<RibbonContextCollection>(explorer);
        }
    }
}
