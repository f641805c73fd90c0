/*
 * Runs the add-in's start path: it creates ThisAddIn with an application object, starts it, gets
 * the ribbon service, checks that the ribbon XML wires the button to OnSaveToFoundation, and calls
 * that handler with a control whose Context is an explorer or an inspector. The handler must leave
 * exactly one SharedForm open, holding the mail. A mail selected in an explorer gives Compose
 * false, and a mail shown in an inspector gives Compose true.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using OutlookAddIn;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>The add-in's start: the ribbon button opens SharedForm for the current mail.</summary>
    public class StartTests
    {
        /// <summary>
        /// The handler receives only this control, and the explorer or inspector it reads comes
        /// from Context.
        /// </summary>
        private class Control : IRibbonControl
        {
            public Control(object context) { Context = context; }
            public string Id => "SaveToFoundationButton";
            public object Context { get; }
            public string Tag => "";
        }

        private static SharedForm Press(StandInMailItem mail, object context, StandInApplication app)
        {
            var addIn = new ThisAddIn { Application = app };
            addIn.OnStartup();
            var ribbon = (IRibbonExtensibility)addIn.RequestService(typeof(IRibbonExtensibility).GUID);
            Assert.Contains("onAction=\"OnSaveToFoundation\"", ribbon.GetCustomUI("Microsoft.Outlook.Explorer"));
            ((Ribbon)ribbon).OnSaveToFoundation(new Control(context));
            // Single requires that exactly one SharedForm be open, so each test closes its form
            // before the next press.
            return System.Windows.Forms.Application.OpenForms.OfType<SharedForm>().Single();
        }

        [Fact]
        public void Ribbon_button_opens_the_form_for_a_received_or_a_composed_mail()
        {
            var received = new StandInMailItem { Subject = "Received", Sent = true };
            var app = new StandInApplication();
            var explorer = new StandInExplorer();
            explorer.SelectedItems.Items.Add(received);
            app.Explorer = explorer;
            using (var form = Press(received, explorer, app))
            {
                Assert.Same(received, form.email);
                Assert.False(form.formData.Compose);
                Assert.StartsWith("Save To Foundation Database", form.Text);
                form.Close();
            }

            var composed = new StandInMailItem { Subject = "Being written" };
            var inspector = new StandInInspector(composed);
            // This application object has only an inspector and no explorer, so the mail can reach
            // the form only through the inspector given as Context.
            using (var form = Press(composed, inspector, new StandInApplication { Inspector = inspector }))
            {
                Assert.Same(composed, form.email);
                Assert.True(form.formData.Compose);
                form.Close();
            }
        }
    }
}
