using System;

namespace Adapters
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class AddInGlobals {

        private AddInGlobals() {
        }

        internal static global::SecureSendMail.ThisAddIn GetAddIn() {
            return ts;
        }

        /// <summary>
        /// The add-in may be set only once; a second call throws NotSupportedException.
        /// </summary>
        internal static void SetAddIn(global::SecureSendMail.ThisAddIn value) {
            if ((ts == null)) {
                ts = value;
            }
            else {
                throw new global::System.NotSupportedException();
            }
        }

        internal static global::Microsoft.Office.Tools.Outlook.Factory GetFactory() {
            return tt;
        }

        /// <summary>
        /// Write-once like SetAddIn; GetRibbon depends on this being set first.
        /// </summary>
        internal static void SetFactory(global::Microsoft.Office.Tools.Outlook.Factory value) {
            if ((tt == null)) {
                tt = value;
            }
            else {
                throw new global::System.NotSupportedException();
            }
        }

        /// <summary>
        /// Created on first use; calling it before SetFactory fails on the null factory.
        /// </summary>
        internal static RibbonContextCollection GetRibbon() {
            if ((tu == null)) {
                tu = new RibbonContextCollection(tt.GetRibbonFactory());
            }
            return tu;
        }

        /// <summary>
        /// Created on first use from the add-in, so SetAddIn must run first.
        /// </summary>
        internal static O GetFormRegions2() {
            if ((tv == null)) {
                tv = new O(GetAddIn().GetFormRegions());
            }
            return tv;
        }
    }

}
