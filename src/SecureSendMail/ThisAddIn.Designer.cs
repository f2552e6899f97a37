namespace SecureSendMail
{
    /// <summary>
    /// The generated part of the add-in: the members the VSTO lifecycle in ThisAddIn.cs reads.
    /// </summary>
    public sealed partial class ThisAddIn
    {
        internal Microsoft.Office.Tools.CustomTaskPaneCollection _taskPaneCollection;

        internal Microsoft.Office.Interop.Outlook.Application Application;

        /// <summary>
        /// Called by the VSTO runtime; the factory is kept for the ribbon and task pane collections.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        public ThisAddIn(global::Microsoft.Office.Tools.Outlook.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            global::Adapters.AddInGlobals.SetFactory(factory);
        }

        /// <summary>
        /// The add-in declares no form regions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        internal global::System.Collections.Generic.IList<global::Microsoft.Office.Tools.Outlook.IFormRegion> GetFormRegions()
        {
            return new global::System.Collections.Generic.List<global::Microsoft.Office.Tools.Outlook.IFormRegion>();
        }
    }
}

namespace Adapters
{
    internal sealed partial class AddInGlobals
    {
        private static global::SecureSendMail.ThisAddIn _addIn;

        private static global::Microsoft.Office.Tools.Outlook.Factory _factory;

        private static RibbonContextCollection _ribbons;

        private static FormRegionCollection _formRegions;
    }

    /// <summary>
    /// The add-in's form regions, as the generated code collects them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    internal sealed class FormRegionCollection : global::Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        internal FormRegionCollection(global::System.Collections.Generic.IList<global::Microsoft.Office.Tools.Outlook.IFormRegion> list) : base(list)
        {
        }
    }
}
