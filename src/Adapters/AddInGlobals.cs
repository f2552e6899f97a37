/*
 * Holds process-wide static references to the add-in instance and the Outlook factory, each
 * settable exactly once, with a second set throwing NotSupportedException. The ribbon and
 * form-region collections are built lazily on first request from those stored objects and then
 * cached. So SetFactory must run before GetRibbon and SetAddIn before GetFormRegions.
 */
using System;

namespace Adapters
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class AddInGlobals {

        private AddInGlobals() {
        }

        internal static global::SecureSendMail.ThisAddIn GetAddIn() {
            return _addIn;
        }

        internal static void SetAddIn(global::SecureSendMail.ThisAddIn value) {
            if ((_addIn == null)) {
                _addIn = value;
            }
            else {
                throw new global::System.NotSupportedException();
            }
        }

        internal static global::Microsoft.Office.Tools.Outlook.Factory GetFactory() {
            return _factory;
        }

        internal static void SetFactory(global::Microsoft.Office.Tools.Outlook.Factory value) {
            if ((_factory == null)) {
                _factory = value;
            }
            else {
                throw new global::System.NotSupportedException();
            }
        }

        internal static RibbonContextCollection GetRibbon() {
            if ((_ribbons == null)) {
                // If SetFactory has not run yet, _factory is null here and this call throws
                // instead of returning a collection.
                _ribbons = new RibbonContextCollection(_factory.GetRibbonFactory());
            }
            return _ribbons;
        }

        internal static FormRegionCollection GetFormRegions() {
            if ((_formRegions == null)) {
                // Built once from whatever the add-in returns on the first call; later calls reuse
                // this wrapper.
                _formRegions = new FormRegionCollection(GetAddIn().GetFormRegions());
            }
            return _formRegions;
        }
    }

}
