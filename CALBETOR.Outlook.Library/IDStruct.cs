/*
 * Pairs an id string with a display name, and Json.NET fills it through the constructor by
 * matching parameter names.
 */
using Newtonsoft.Json;

namespace CALBETOR.Outlook.Library {
    public struct IDStruct {
        public string idnum;
        public string idname;

        [JsonConstructor]
        public IDStruct (string idnum, string idname) {

            this.idnum = idnum;
            this.idname = idname;

        }//end constructor
    }//end IDStruct
}
