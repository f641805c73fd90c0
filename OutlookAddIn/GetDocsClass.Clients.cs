using CALBETOR.Outlook.Library;

namespace OutlookAddIn
{
    public partial class GetDocsClass
    {
        /// <summary>Logs errors and runs the on-premise queries.</summary>
        public OLIClientTypeClassBASE newFormBase;

        /// <summary>Sends the SaaS requests to the web API.</summary>
        public OLIClientTypeClassSAAS newFormSaas;
    }
}
