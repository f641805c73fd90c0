using System;
using System.IO;
using System.Runtime.InteropServices;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn
{
    /// <summary>
    /// The class Outlook loads. Its ribbon puts the Foundation button on the mail tabs.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {
        protected override Office.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new Ribbon(this);
        }
    }

    /// <summary>
    /// Ribbon XML (Ribbon.xml) and its callbacks.
    /// </summary>
    [ComVisible(true)]
    public class Ribbon : Office.IRibbonExtensibility
    {
        private Office.IRibbonUI ribbon;
        private readonly ThisAddIn addIn;

        public Ribbon(ThisAddIn addIn)
        {
            this.addIn = addIn;
        }

        public string GetCustomUI(string ribbonID)
        {
            using (var stream = typeof(Ribbon).Assembly.GetManifestResourceStream("OutlookAddIn.Ribbon.xml"))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI;
        }

        /// <summary>
        /// Opens the form for the current mail: one being written (compose) from its window, a
        /// received one from its window or the one selected in the mail list.
        /// </summary>
        public void OnSaveToFoundation(Office.IRibbonControl control)
        {
            Outlook.MailItem mail = null;
            var inspector = control.Context as Outlook.Inspector ?? addIn.Application?.ActiveInspector();
            if (inspector != null)
                mail = inspector.CurrentItem as Outlook.MailItem;
            if (mail == null)
            {
                var explorer = control.Context as Outlook.Explorer ?? addIn.Application?.ActiveExplorer();
                if (explorer != null && explorer.Selection.Count > 0)
                    mail = explorer.Selection[1] as Outlook.MailItem;
            }
            if (mail == null)
                return;
            new SharedForm(mail, !mail.Sent).Show();
        }
    }
}
