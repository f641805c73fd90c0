/*
 * Declares a subtype of OLIClientTypeClassBASE that inherits everything and adds no behaviour of
 * its own.
 */
using System.Web;

namespace CALBETOR.Outlook.Library
{
    public class OLIClientTypeClassPREM : OLIClientTypeClassBASE
    {
        public OLIClientTypeClassPREM() : base()
        {

        }
    }
}
