/*
 * Holds a form's input values and choices: username, password, client number, server, database,
 * company, job, document type, list selections, date options and save results. Only the plain
 * values, the database dictionaries and list, the connections dictionary and the server and
 * parameter lists go into JSON. The company, job, document-type and list entries and the WinForms
 * controls are marked JsonIgnore. ListByNumber and ListByName return reordered copies of an
 * IDStruct list, one by id number and the other by name and then number.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALBETOR.Outlook.Library {
    public class FormDataClass {//  FORM DATA
        //Form input values
        public String UsernameText { get; set; }
        public String PasswordText { get; set; }
        public String ClientNoText { get; set; }
        public String ServerText { get; set; }
        public String DbDropdownValue { get; set; }
        public String DbName { get; set; }
        public String CompanyDropdownValue { get; set; }
        public String CompanyName { get; set; }
        public String JobDropdownValue { get; set; }
        public String JobName { get; set; }
        public String DocTypeDropdownValue { get; set; }
        public String DocTypeName { get; set; }
        public String DocListDropdownValue { get; set; }
        public String SubListDropdownValue { get; set; }
        public String SqlCommandString { get; set; }
        public String ConnectionString { get; set; }
        public String RespondByDate { get; set; }
        public String RecipEmail { get; set; }
        public String SenderEmail { get; set; }
        public String ErrorLogFD { get; set; }
        public String SaasMethodCall { get; set; }
        public bool isSaas { get; set; }
        public bool ByNumber { get; set; }
        public bool ActiveJobsOnly { get; set; }
        public bool RespondByDateCheck { get; set; }
        public bool MiscDocSelected { get; set; }
        public bool MiscDocIsValid { get; set; }
        public bool Compose { get; set; }
        public bool SaveHistory { get; set; }
        public bool SuccessfulSave { get; set; }
        public bool[] SortSelex { get; set; }


        //json for connection objects for the db dropdown  
        public Dictionary<String, IDStruct> Db_Dictionary { get; set; }
        public Dictionary<String, String> Connections_Dictionary { get; set; }
        public List<IDStruct> Db_List { get; set; }
        public List<String> serversList { get; set; }
        public List<String> paramList { get; set; }



        //Non-Json for display objects
        [JsonIgnore]
        public Dictionary<String, IDStruct> Company_Dictionary { get; set; }
        /// <summary>
        /// These are excluded from JSON, so after deserialization they hold the constructor's
        /// values: the lists and ComboBoxes are new and empty, and the rest are null.
        /// </summary>
        [JsonIgnore]
        public List<IDStruct> Company_List { get; set; }
        [JsonIgnore]
        public Dictionary<String, IDStruct> Job_Dictionary { get; set; }
        [JsonIgnore]
        public List<IDStruct> Job_List { get; set; }
        [JsonIgnore]
        public Dictionary<String, IDStruct> DocType_Dictionary { get; set; }
        [JsonIgnore]
        public List<IDStruct> DocType_List { get; set; }
        [JsonIgnore]
        public Dictionary<String, IDStruct> DocList_Dictionary { get; set; }
        [JsonIgnore]
        public List<IDStruct> DocList_List { get; set; }
        [JsonIgnore]
        public Dictionary<String, IDStruct> SubList_Dictionary { get; set; }
        [JsonIgnore]
        public List<IDStruct> SubList_List { get; set; }
        [JsonIgnore]
        public TextBox Username_TextBox { get; set; }
        [JsonIgnore]
        public TextBox Password_TextBox { get; set; }
        [JsonIgnore]
        public TextBox ClientNo_TextBox { get; set; }
        [JsonIgnore]
        public ComboBox Db_Dropdown { get; set; }
        [JsonIgnore]
        public ComboBox Company_Dropdown { get; set; }
        [JsonIgnore]
        public ComboBox Job_Dropdown { get; set; }
        [JsonIgnore]
        public ComboBox DocType_Dropdown { get; set; }
        [JsonIgnore]
        public ComboBox DocList_Dropdown { get; set; }
        [JsonIgnore]
        public ComboBox SubList_Dropdown { get; set; }
        [JsonIgnore]
        public List<IDStruct> ListForDropdown { get; set; }



        //constructor
        public FormDataClass() {
            // Only the IDStruct lists and the six ComboBoxes are created here. The dictionaries,
            // the TextBoxes, serversList, paramList, SortSelex and ListForDropdown start null, and
            // every string property except ErrorLogFD starts null.
            Db_List = new List<IDStruct>();
            Company_List = new List<IDStruct>();
            Job_List = new List<IDStruct>();
            DocType_List = new List<IDStruct>();
            DocList_List = new List<IDStruct>();
            SubList_List = new List<IDStruct>();
            ErrorLogFD = "";
            SuccessfulSave = false;
            Db_Dropdown = new ComboBox();
            Company_Dropdown = new ComboBox();
            Job_Dropdown = new ComboBox();
            DocType_Dropdown = new ComboBox();
            DocList_Dropdown = new ComboBox();
            SubList_Dropdown = new ComboBox();
        }//end constructor

        /// <summary>
        /// Returns a new list holding every input entry, ordered by idnum in natural order through
        /// SortNatural, with entries of equal idnum kept in input order. Example: [("10","A"),
        /// ("2","B"), ("10","C")] gives keys "10","2", sorted to "2","10", and the result
        /// [("2","B"), ("10","A"), ("10","C")]. Each key rescans the whole input, so the work grows
        /// with distinct keys times entries. An empty input returns an empty list.
        /// </summary>
        public List<IDStruct> ListByNumber(List<IDStruct> listid) {

            List<IDStruct> tempList = new List<IDStruct>();
            IDStruct tempStruct = new IDStruct();

            List<String> tempStringList = new List<String>();
            foreach (IDStruct idpair in listid) {
                // Each key once: the loop below adds every entry with that key.
                if (!tempStringList.Contains(idpair.idnum))
                    tempStringList.Add(idpair.idnum);
            }
            tempStringList.SortNatural();

            foreach (string str in tempStringList) {
                foreach (IDStruct idpair in listid) {
                    if (idpair.idnum == str) {
                        // tempStruct is a struct, so Add stores a copy, and reusing the one
                        // variable does not make the added entries share values.
                        tempStruct.idnum = idpair.idnum;
                        tempStruct.idname = idpair.idname;
                        tempList.Add(tempStruct);
                    }
                }
            }

            return tempList;
        }//end ListByNumber

        /// <summary>
        /// Orders entries by the key idname + " " + idnum, built the same way in both loops so the
        /// match is exact. Entries with the same name and number stay together in input order.
        /// Example: ("2","Beta") and ("10","Alpha") give keys "Beta 2" and "Alpha 10", and after
        /// sorting the result is ("10","Alpha") then ("2","Beta").
        /// </summary>
        public List<IDStruct> ListByName(List<IDStruct> listid) {

            List<IDStruct> tempList = new List<IDStruct>();
            IDStruct tempStruct = new IDStruct();

            List<String> tempStringList = new List<String>();
            foreach (IDStruct idpair in listid) {
                if (!tempStringList.Contains(idpair.idname + " " + idpair.idnum))
                    tempStringList.Add(idpair.idname + " " + idpair.idnum);
            }
            // This uses the default string Sort, not SortNatural, so digits inside the key compare
            // one character at a time and "Job 10" sorts before "Job 2".
            tempStringList.Sort();

            foreach (string str in tempStringList) {
                foreach (IDStruct idpair in listid) {
                    if (idpair.idname + " " + idpair.idnum == str) {
                        tempStruct.idnum = idpair.idnum;
                        tempStruct.idname = idpair.idname;
                        tempList.Add(tempStruct);
                    }
                }
            }

            return tempList;
        }//end ListByName
    }//end FormDataClass class

}
