/*
 * Carries Outlook add-in data to a web API as JSON and turns the replies back into objects. It
 * also holds methods that run the same kinds of work against SQL Server directly and answer with
 * JSON strings. On the client path, a FormDataClass or SaveEmailClass is serialized with
 * ConvertObjToJSON, and SaasMethodCall names the requested operation. The result is posted with
 * SendHttpPOSTRequestToAPI and read back by the DeserializeJSONto* methods, which URL-decode
 * repeatedly and most of which retry once through CleanJson. A SaveEmailClass carries its
 * FormDataClass as a JSON string in FormDataAsJSON, so each round trip packs and unpacks twice.
 * GetSaasDbList, ExistsInSaasDatabase, SaveSaasEmail and ExecuteSqlCommand_GetDocListFromSaas
 * query the database themselves, taking SqlCommandString and parameters from the FormDataClass
 * they receive.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using System.Configuration;
using System.Diagnostics;
using System.Data.Common;

using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Outlook;
using Microsoft.VisualBasic;
using System.Web;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;


namespace CALBETOR.Outlook.Library
{
    /// <summary>
    /// Overrides the base client-type members so that database work goes through the web API named
    /// by the apiUrl setting, and adds methods that run SQL directly and return their results as
    /// JSON strings.
    /// </summary>
    public class OLIClientTypeClassSAAS : OLIClientTypeClassBASE
    {
        public JsonReader reader;


        public OLIClientTypeClassSAAS() : base()
        {
        }

        /// <summary>
        /// Serializes with indented layout and TypeNameHandling.Objects, which writes a $type entry
        /// for every object so the concrete types can be rebuilt on reading. Reference loops are
        /// skipped instead of throwing. A JsonException or RuntimeBinderException gives null
        /// instead of an exception, so callers receive null in place of JSON.
        /// </summary>
        public override string ConvertObjToJSON(object convertObj)
        {
            try
            {
                var settings = new JsonSerializerSettings
                {
                    StringEscapeHandling = StringEscapeHandling.Default,
                    TypeNameHandling = TypeNameHandling.Objects,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                };
                // "%" is written as \u0025, the same JSON string, so that the UrlDecode loop of the
                // receiving side stops at the JSON instead of decoding its text once more.
                return (JsonConvert.SerializeObject(convertObj, Newtonsoft.Json.Formatting.Indented, settings).Replace("%", "\\u0025"));
            }
            catch(JsonException) { return null; }
            catch(Microsoft.CSharp.RuntimeBinder.RuntimeBinderException) { return null; }
        }

        /// <summary>
        /// Turns an API reply into a FormDataClass. Null input gives null; otherwise the text is
        /// URL-decoded until stable and then parsed. If parsing throws anything but
        /// ArgumentNullException, the text goes through CleanJson and is parsed once more. Every
        /// failure ends in null, so callers use ?? to keep their existing object.
        /// </summary>
        public FormDataClass DeserializeJSONtoFD(string jsonInput)
        {
            var settings = new JsonSerializerSettings
            {
                StringEscapeHandling = StringEscapeHandling.Default,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            FormDataClass formData = null;
            if (jsonInput == null) { return formData; }

            jsonInput = UrlDecode(jsonInput); //FIRST decode. THEN need to handle # and + symbols as a userid or doctype could contain them, and they fail the UrlDecode method.
            // The send methods write # and + as %23 and %2B; any of these sequences still present
            // after decoding are turned back into the characters here.
            jsonInput = jsonInput.Replace("%23", "#");
            jsonInput = jsonInput.Replace("%2B", "+");

            try
            {
                formData = JsonConvert.DeserializeObject<FormDataClass>(jsonInput, settings);
                return formData;
            }
            catch (ArgumentNullException) { return formData; }
            catch (Exception)
            {
                try
                {
                    // CleanJson is reached only after the first parse has failed, so a reply that
                    // parses directly is used exactly as decoded.
                    jsonInput = CleanJson(jsonInput);
                    formData = JsonConvert.DeserializeObject<FormDataClass>(jsonInput, settings);
                    return formData;
                }
                catch (Exception) { return formData; }
            }
        }
        /// <summary>
        /// Uses the same decode-then-parse steps as DeserializeJSONtoFD, but the CleanJson retry
        /// follows only a JsonException; any other exception from the first parse returns null at
        /// once.
        /// </summary>
        public SaveEmailClass DeserializeJSONtoSaveEmail(string jsonInput)
        {
            var settings = new JsonSerializerSettings
            {
                StringEscapeHandling = StringEscapeHandling.Default,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            SaveEmailClass saveEmailJSON = null;
            if (jsonInput == null) { return saveEmailJSON; }

            jsonInput = UrlDecode(jsonInput); //FIRST decode. THEN need to handle # and + symbols as a userid or doctype could contain them, and they fail the UrlDecode method.
            jsonInput = jsonInput.Replace("%23", "#");
            jsonInput = jsonInput.Replace("%2B", "+");
            try
            {
                saveEmailJSON = JsonConvert.DeserializeObject<SaveEmailClass>(jsonInput, settings);

                return saveEmailJSON;
            }
            catch (JsonException)
            {
                try
                {
                    jsonInput = CleanJson(jsonInput);
                    saveEmailJSON = JsonConvert.DeserializeObject<SaveEmailClass>(jsonInput, settings);
                    return saveEmailJSON;
                }
                catch(Exception) { }
                // Reached when the retry also fails; saveEmailJSON is still null because neither
                // assignment completed.
                return saveEmailJSON;
            }
            catch (Exception) { return saveEmailJSON; }
        }
        /// <summary>
        /// Decodes and parses into a JObject with no CleanJson retry: null input or any failure
        /// returns null.
        /// </summary>
        public JObject DeserializeJSONtoObject(string jsonInput)
        {
            try
            {
                if (jsonInput == null) { return null; }

                jsonInput = UrlDecode(jsonInput); //FIRST decode. THEN need to handle # and + symbols as a userid or doctype could contain them, and they fail the UrlDecode method.
                jsonInput = jsonInput.Replace("%23", "#");
                jsonInput = jsonInput.Replace("%2B", "+");

                var settings = new JsonSerializerSettings{StringEscapeHandling = StringEscapeHandling.Default,ReferenceLoopHandling = ReferenceLoopHandling.Ignore};
                return JsonConvert.DeserializeObject<JObject>(jsonInput, settings);
            }
            catch (Exception) { return null; }
        }
        /// <summary>
        /// Tries three ways in order: the decoded text as a DataTable, the CleanJson result as a
        /// DataTable, and finally a table built by hand from a JSON array of objects. Null input
        /// returns null before decoding, and a failure of the last way also returns null.
        /// </summary>
        public DataTable DeserializeJSONtoDataTable(string jsonInput)
        {
            DataTable resultSetDataTable = new DataTable();
            var settings = new JsonSerializerSettings
            {
                StringEscapeHandling = StringEscapeHandling.Default,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            try
            {
                if (jsonInput == null) { return null; }

                jsonInput = UrlDecode(jsonInput); //FIRST decode. THEN need to handle # and + symbols as a userid or doctype could contain them, and they fail the UrlDecode method.
                jsonInput = jsonInput.Replace("%23", "#");
                jsonInput = jsonInput.Replace("%2B", "+");
                resultSetDataTable = JsonConvert.DeserializeObject<DataTable>(jsonInput, settings);
                return resultSetDataTable;
            }
            catch (Exception)
            {
                jsonInput = CleanJson(jsonInput);
                try
                {
                    resultSetDataTable = JsonConvert.DeserializeObject<DataTable>(jsonInput, settings);
                    return resultSetDataTable;
                }
                catch (Exception)
                {
                    try
                    {
                        // resultSetDataTable is still the empty table made at the top, because
                        // both failed deserializations threw before assigning, so the three
                        // columns below are added to a blank table.
                        JArray jsonArray = JsonConvert.DeserializeObject<JArray>(jsonInput, settings);
                        resultSetDataTable.Columns.Add("filename");
                        resultSetDataTable.Columns.Add("id");
                        resultSetDataTable.Columns.Add("data");
                        // The column type is set before any row exists; a DataColumn's DataType
                        // cannot be changed once the column holds data.
                        resultSetDataTable.Columns["data"].DataType = typeof(byte[]);

                        foreach (JObject obj in jsonArray)
                        {
                            DataRow row = resultSetDataTable.NewRow();
                            // Properties are placed by position, not by name, so each object must
                            // list filename, id and data in that order. A fourth property makes
                            // row[3] throw, and the catch below returns null. Example: an object
                            // with filename a.pdf, id 7 and a data value fills columns 0, 1 and 2.
                            int index = 0;
                            foreach (KeyValuePair<String, Newtonsoft.Json.Linq.JToken> property in obj)
                            {
                                if (index == 2)
                                {
                                    // Only the third property is parsed again from its text into a
                                    // byte array for the data column; the first two are stored as
                                    // their JToken values.
                                    byte[] deserializedValue = JsonConvert.DeserializeObject<byte[]>(property.Value.ToString(), settings);
                                    row[index] = deserializedValue;
                                }
                                else
                                {
                                    row[index] = property.Value;
                                }
                                index++;
                            }
                            resultSetDataTable.Rows.Add(row);

                        }
                        return resultSetDataTable;
                    }
                    catch (Exception) { return null; }
                }
            }
        }
        /// <summary>
        /// Expects a JSON string literal whose content is itself a JSON array, so two parses are
        /// needed: JavaScriptSerializer unwraps the quoted string, then JArray.Parse reads the
        /// array inside it. Each array element must carry idname and idnum keys.
        /// </summary>
        public List<IDStruct> DeserializeJSONtoList(string jsonInput)
        {
            try
            {
                var serializer = new JavaScriptSerializer();
                var jString = serializer.Deserialize<string>(jsonInput);

                IDStruct idstruct = new IDStruct();
                List<IDStruct> output = new List<IDStruct>();

                foreach (var row in JArray.Parse(jString))
                {
                    // Value<string> gives null for a missing key, and ToString on it then throws;
                    // that lands in the last catch and returns null for the whole list.
                    idstruct.idname = row.Value<string>("idname").ToString();
                    idstruct.idnum = row.Value<string>("idnum").ToString();
                    output.Add(idstruct);
                }
                return output;
            }
            catch (Newtonsoft.Json.JsonSerializationException)
            {
                // Only a JsonSerializationException leads to this CleanJson retry, which repeats
                // the same two parses; any other exception returns null.
                jsonInput = CleanJson(jsonInput);
                try
                {
                    var serializer = new JavaScriptSerializer();
                    var jString = serializer.Deserialize<string>(jsonInput);

                    IDStruct idstruct = new IDStruct();
                    List<IDStruct> output = new List<IDStruct>();

                    foreach (var row in JArray.Parse(jString))
                    {
                        idstruct.idname = row.Value<string>("idname").ToString();
                        idstruct.idnum = row.Value<string>("idnum").ToString();
                        output.Add(idstruct);
                    }
                    return output;
                }
                catch (Exception) { return null; }
            }
            catch (Exception) { return null; }
        }


        /// <summary>
        /// Decodes repeatedly until a pass leaves the length unchanged, which removes several
        /// stacked layers of escaping. Example: "%2541" becomes "%41" (5 to 3 characters), then "A"
        /// (3 to 1); the next pass changes nothing, so "A" is returned. A pass that would only turn
        /// + into spaces keeps the length and is therefore not applied. Callers test for null
        /// first, since text.Length would throw on null.
        /// </summary>
        public string UrlDecode(string text)
        {
            while (true) //endless loop to ensure it's decoded completely
            {
                if (HttpUtility.UrlDecode(text).Length == text.Length) { break; }
                text = HttpUtility.UrlDecode(text);
            }
            return text;
        }

        /// <summary>
        /// Sends jsonInput as the jsonInput query value of a GET to the apiUrl setting and returns
        /// the response body. An HTTP error status still returns the server's error body, because
        /// the WebException's response is read just like a normal one.
        /// </summary>
        public string SendHttpGETRequestToAPI_List(string jsonInput)
        {
            // In a URL, # would start a fragment and + would be read as a space, so both are
            // written as escape sequences before the URI is built.
            jsonInput = jsonInput.Replace("#", "%23");
            jsonInput = jsonInput.Replace("+", "%2B");

            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(string.Format(ConfigurationManager.AppSettings.Get("apiUrl") + "?jsonInput={0}", jsonInput)));
            // HttpWebRequest.Timeout is in milliseconds, so the request waits up to 10 seconds.
            wr.Timeout = 10000; 
            wr.Method = "GET";
            try
            {
                HttpWebResponse webResponse;
                try { webResponse = (HttpWebResponse)wr.GetResponse(); }
                catch (WebException webEx) { webResponse = webEx.Response as HttpWebResponse; }
                using (var response = webResponse)
                using (var stream = new StreamReader(response.GetResponseStream())){return stream.ReadToEnd();}
            }
            catch (WebException ex)
            {
                using (HttpWebResponse response = ex.Response as HttpWebResponse)
                using (var stream = new StreamReader(response.GetResponseStream())) {stream.ReadToEnd();return null;}
            }
            catch (SystemException exc)
            {
                _eventLog.WriteEntry(exc.ToString(), System.Diagnostics.EventLogEntryType.Information, 990);
                return null;
            }
        }

        /// <summary>
        /// Posts jsonOutput as an application/x-www-form-urlencoded body to apiUrl plus a trailing
        /// slash and returns the reply text. A WebException without a response returns "false "
        /// plus the exception text, and one with a response returns the error body. Other system
        /// exceptions are logged and give null.
        /// </summary>
        public string SendHttpPOSTRequestToAPI(string jsonOutput)
        {
            string baseUrl = ConfigurationManager.AppSettings.Get("apiUrl") + "/";
            try
            {
                using (WebClient webclient = new WebClient())
                {
                    baseUrl = Uri.EscapeUriString(baseUrl);
                    
                    // Same # and + escaping as the GET path, applied before the other escaping
                    // layers.
                    jsonOutput = jsonOutput.Replace("#", "%23");
                    jsonOutput = jsonOutput.Replace("+", "%2B");

                    // The body is escaped twice, first by UriEscapeLongDataString and then by
                    // UrlEncode, and is prefixed with "=" so it forms a single form field with an
                    // empty name. The UrlDecode loop in this class removes any number of such
                    // layers.
                    jsonOutput = "=" + HttpUtility.UrlEncode(UriEscapeLongDataString(jsonOutput));

                    webclient.Timeout = 10000;
                    webclient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return webclient.UploadString(baseUrl, "POST", jsonOutput);
                }
            }
            catch (System.Net.WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response == null) return "false " + e.ToString();
                else using (response)
                {
                    return new StreamReader(response.GetResponseStream()).ReadToEnd();
                }
            }
            catch (SystemException exc)
            {
                _eventLog.WriteEntry("SendHttpPOSTRequestToAPI: " + exc.ToString(), System.Diagnostics.EventLogEntryType.Information, 990);
                return null;
            }
        }

        /// <summary>
        /// For strings of 30000 characters or more, escapes the text in 30000-character pieces so
        /// that no single Uri.EscapeDataString call gets an overlong string, then joins the pieces.
        /// Example: 65000 characters give iterations = 2; pieces 0-29999 and 30000-59999 are full
        /// size, and the last pass takes the 5000 characters left from 60000. At exactly 60000
        /// characters the last pass escapes an empty string and adds nothing.
        /// </summary>
        public string UriEscapeLongDataString(string json)
        {
            // for strings longer than UriEscapeLongDataLength, break down the string, then escape. Solves the 65,000 character limit. 
            if (json.Length < 30000){Uri.EscapeDataString(json); return json;}
            StringBuilder urlEncodedJson = new StringBuilder(json.Length);
            int chunkSize = 30000; //chunk size limit
            int iterations = json.Length / chunkSize;
            for (int index = 0; index <= iterations; index++)
            {
                if (index < iterations)
                {
                    urlEncodedJson.Append(Uri.EscapeDataString(json.Substring(chunkSize * index, chunkSize)));
                }
                else
                {
                    urlEncodedJson.Append(Uri.EscapeDataString(json.Substring(chunkSize * index)));
                }
            }
            return urlEncodedJson.ToString();
        }

        /// <summary>
        /// Clears SqlCommandString and posts formData. When the reply contains "true" in any letter
        /// case, it returns the connection string stored under formData.DbName in
        /// Connections_Dictionary. A missing key returns the exception text instead, and a null
        /// reply or one without true returns null.
        /// </summary>
        public override string TestConnection(FormDataClass formData)
        {
            formData.SqlCommandString = "";

            string getDbListJSON = "";
            try
            {
                string jsonOutput = ConvertObjToJSON(formData); //contains ONLY strings
                // This marker is appended after serialization, so it stays on the local formData
                // and is not part of the JSON that is sent.
                formData.ErrorLogFD += "\r\nfd json in test conx: \r\n";
                getDbListJSON = SendHttpPOSTRequestToAPI(jsonOutput);
            }
            catch (Exception ex) { formData.ErrorLogFD += "\r\n375: " + ex.ToString(); }

            //store Db list returned
            if (getDbListJSON != null && getDbListJSON.ToLower().Contains("true"))
            {
                try { formData.ConnectionString = formData.Connections_Dictionary[formData.DbName]; }
                catch(Exception ex) { return ex.ToString(); }
                return formData.ConnectionString;
            }
            return null;
        }

        /// <summary>
        /// Returns the constant "true" without reading or changing formData.
        /// </summary>
        public string TestSaasConnection(FormDataClass formData)
        {
            return "true";
        }

        /// <summary>
        /// Builds the list of reachable databases for formData.ClientNoText. It queries pairs of
        /// server and database names, tries a connection to each pair and records the ones that
        /// open. Each stage logs its own failure and carries on, so the method ends by returning
        /// ConvertObjToJSON(formData), with an empty Db_List when nothing worked.
        /// </summary>
        public String GetSaasDbList(FormDataClass formData)
        {
            try
            {
                formData.Connections_Dictionary = new Dictionary<string, string>();
                formData.Db_List = new List<IDStruct>();
                formData.serversList = new List<String>();
                formData.ServerText = "";
                IDStruct idstruct = new IDStruct();
                int incrementer = 1;
                if (formData.Db_List.Count != 0) formData.Db_List.Clear();
                if (formData.serversList.Count != 0) formData.serversList.Clear();
                formData.DbName = "";

                try
                {
                    // If DefaultConnection cannot be read, the error is logged and
                    // ConnectionString keeps the value it had before.
                    formData.ConnectionString = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;
                }
                catch (Exception ex)
                {
                    _eventLog.WriteEntry("Failed to get connectionstring from config manager.  " + ex.ToString(), System.Diagnostics.EventLogEntryType.Error, 9949);
                }

                formData.SqlCommandString = _sqlStringSaasDbs;
                AddParamsToList(formData, formData.ClientNoText.Trim(), "", "", "", "", "", "", "", "", "");
                // The result is a flat list that alternates server name and database name.
                List<string> instanceHostDbPairs = ExecuteSqlCommand_List(formData, "");

                try
                {
                    // A null or an empty result repeats the lookup with
                    // _sqlStringSaasDbs_noInstance, using the parameters already added for the
                    // first query.
                    if (instanceHostDbPairs == null)
                    {
                        formData.ErrorLogFD += "\r\n line 590: list empty.";
                        formData.SqlCommandString = _sqlStringSaasDbs_noInstance;
                        instanceHostDbPairs = ExecuteSqlCommand_List(formData, "");
                    }
                    else if (instanceHostDbPairs != null && instanceHostDbPairs.Count == 0)
                    {
                        formData.ErrorLogFD += "\r\n line 596: list empty.";
                        formData.SqlCommandString = _sqlStringSaasDbs_noInstance;
                        instanceHostDbPairs = ExecuteSqlCommand_List(formData, "");
                    }
                }
                catch (Exception ex)
                {
                    _eventLog.WriteEntry("GetSaasDbList" + ex.ToString(), System.Diagnostics.EventLogEntryType.Information, 995);
                }

                try
                {
                    if (instanceHostDbPairs != null)
                    {
                        if (instanceHostDbPairs.Count == 1)
                        {
                            // A single entry starting with this text is treated as an error
                            // message and only logged; one entry forms no pair, so no servers are
                            // added.
                            if (instanceHostDbPairs[0].StartsWith("In ExecSql_List 2073"))
                            {
                                formData.ErrorLogFD += "\r\n SQL Error";
                                _eventLog.WriteEntry(formData.ErrorLogFD, System.Diagnostics.EventLogEntryType.Information, 996);
                            }
                        }
                        if (instanceHostDbPairs.Count > 1)
                        {
                            // Joins neighbouring entries as server?database. Example: [hostA, db1,
                            // hostB, db2] gives hostA?db1 and hostB?db2; with three entries the
                            // loop runs only for i = 0 and the odd last entry is dropped.
                            for (int i = 0; i <= instanceHostDbPairs.Count - 2; i += 2)
                            {
                                formData.serversList.Add(instanceHostDbPairs[i] + "?" + instanceHostDbPairs[i + 1]);
                            }
                            formData.ErrorLogFD += "\r\n found server: " + formData.serversList[0];
                        }
                    }
                }
                catch(Exception ex)
                {
                    _eventLog.WriteEntry("Index Exception Handling: " + ex.ToString(), System.Diagnostics.EventLogEntryType.Information, 997);
                }

                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                foreach (string serverInfo in formData.serversList)
                {
                    try
                    {
                        // Step 1. Create a connection string builder.
                        builder = new DbConnectionStringBuilder();

                        // Step 2. Use indexer properties to add key/value pairs.
                        builder.Add("Server", serverInfo.Split('?')[0]);
                        // The ? joiner is split apart again here, so server and database names
                        // must not themselves contain a ?.
                        builder.Add("Database", serverInfo.Split('?')[1]);
                        // Only the user name DBA, in any letter case, connects with the
                        // credentials as typed. Any other user connects as its name plus _A, with
                        // the password passed through Encrypt.
                        if (formData.UsernameText.ToUpper() == "DBA")
                        {
                            builder.Add("Uid", formData.UsernameText.Trim());
                            builder.Add("Pwd", formData.PasswordText.Trim());
                        }
                        else
                        {
                            builder.Add("Uid", formData.UsernameText.Trim() + "_A");
                            builder.Add("Pwd", Encrypt(formData.PasswordText.Trim()));
                        }

                        // Step 3. Get the resulting connection string.
                        formData.ConnectionString = builder.ConnectionString;

                        //test the connection
                        var conn = new SqlConnection(formData.ConnectionString);
                        // Opening and closing the connection is the reachability test: a
                        // SqlException skips to the catch below, and that database is left out of
                        // both lists.
                        conn.Open();
                        conn.Close();

                        formData.ServerText = serverInfo.Split('?')[0];
                        // idnum counts successful connections from 1, so the numbers stay gapless
                        // even when some servers fail.
                        idstruct.idnum = incrementer.ToString(); 
                        incrementer++;
                        idstruct.idname = serverInfo.Split('?')[1];
                        formData.Db_List.Add(idstruct);
                        // Keys are database names. A repeated name makes Add throw an
                        // ArgumentException, which is not a SqlException, so it ends the whole
                        // loop in the outer catch after the entry has already gone into Db_List.
                        formData.Connections_Dictionary.Add(idstruct.idname, formData.ConnectionString);
                    }
                    catch (SqlException e)
                    {
                        _eventLog.WriteEntry(e.ToString(), System.Diagnostics.EventLogEntryType.Error, 9951);
                    }
                }

            }catch(Exception e)
            {
                _eventLog.WriteEntry(e.ToString(), System.Diagnostics.EventLogEntryType.Error, 9952);
            }

            if (formData.Db_List == null || formData.Db_List.Count == 0) { _eventLog.WriteEntry("Failed to find databases.\r\n" + formData.ErrorLogFD, System.Diagnostics.EventLogEntryType.Error, 9952); }
            return ConvertObjToJSON(formData);
        }

        /// <summary>
        /// Asks the API for the database list by posting formData with its server, SQL and
        /// connection fields cleared. It replaces formData with the parsed reply when one arrives,
        /// then fills the given ComboBox from Db_List. An empty list shows the login-failure
        /// message and a single placeholder item instead.
        /// </summary>
        public override FormDataClass PopulateDatabaseDropdown(FormDataClass formData, ComboBox Db_Dropdown)
        {
            string getDbListJSON = "";
            try
            {
                formData.Db_List = new List<IDStruct>();
                formData.serversList = new List<String>();
                formData.ServerText = "";   
                formData.SqlCommandString = "";
                formData.ConnectionString = "";

                string jsonOutput = ConvertObjToJSON(formData); //contains ONLY strings
                getDbListJSON = SendHttpPOSTRequestToAPI(jsonOutput);

                // SendHttpPOSTRequestToAPI gives this prefix when no HTTP response arrived; it is
                // logged, and the next test skips parsing for any reply starting with false. A
                // null reply throws at StartsWith and is logged by the outer catch, leaving
                // formData as cleared above.
                if (getDbListJSON.StartsWith("false System.Net.WebException")) { _eventLog.WriteEntry(getDbListJSON, System.Diagnostics.EventLogEntryType.Error, 9971); }
                if (!getDbListJSON.ToLower().StartsWith("false"))
                {
                    try
                    {
                        // ?? keeps the local formData when parsing returns null.
                        formData = DeserializeJSONtoFD(getDbListJSON) ?? formData;
                    }
                    catch (Exception)
                    {
                        if (formData == null || formData.Db_List == null || formData.Db_List.Count == 0)
                        {
                            try{getDbListJSON = CleanJson(getDbListJSON); formData = DeserializeJSONtoFD(getDbListJSON) ?? formData;}
                            catch (Exception e) { _eventLog.WriteEntry(e.ToString(), System.Diagnostics.EventLogEntryType.Error, 9971); }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                _eventLog.WriteEntry(exc.ToString(), System.Diagnostics.EventLogEntryType.Error, 9971);
            }

            try
            {
                formData.Db_Dropdown = Db_Dropdown;
                // Db_List is empty here when the reply failed, did not parse, or listed no
                // databases.
                if (formData.Db_List.Count == 0)
                {
                    EM("Failed to connect to database. Please check login credentials.\r\n\r\nDepending on your database settings, your account will lock after 5 attempts. If this occurs, please wait 5 minutes and try again.");
                    formData.Db_Dropdown.DataSource = null;
                    formData.Db_Dropdown.Items.Clear();
                    IDStruct placeholderItem = new IDStruct("", "No items returned.");
                    formData.Db_List.Add(placeholderItem);
                    formData.Db_Dictionary = PopulateDropdown(Db_Dropdown, formData, formData.Db_List);
                }
                else
                {
                    formData.Db_Dictionary = PopulateDropdown(Db_Dropdown, formData, formData.Db_List);
                }
            }
            catch (NullReferenceException e)
            {
                // A NullReferenceException, such as one from a null ComboBox, is retried on a new,
                // separate ComboBox. This path always appends the placeholder item, and it shows
                // the message only when the list was empty.
                _eventLog.WriteEntry(e.ToString() + "\r\n\r\n trying again", System.Diagnostics.EventLogEntryType.Error, 9981);
                formData.Db_Dropdown = Db_Dropdown = new ComboBox();
                if (formData.Db_List.Count == 0) {EM("Failed to connect to database. Please check login credentials.\r\n\r\nDepending on your database settings, your account will lock after 5 attempts. If this occurs, please wait 5 minutes and try again.");}
                formData.Db_Dropdown.DataSource = null;
                formData.Db_Dropdown.Items.Clear();
                IDStruct placeholderItem = new IDStruct("", "No items returned.");
                formData.Db_List.Add(placeholderItem);
                formData.Db_Dictionary = PopulateDropdown(Db_Dropdown, formData, formData.Db_List);
            }

            return formData;
        }

        /// <summary>
        /// Fills the parameters, names getdocsfromdb as the operation, posts formData and reads the
        /// reply with DeserializeJSONtoList. The list is stored in ListForDropdown and returned,
        /// and it is null when the reply cannot be parsed.
        /// </summary>
        public override List<IDStruct> GetListFromDatabase(FormDataClass formData, string param1 = "", string param2 = "", string param3 = "")
        {
            AddParamsToList(formData, param1, param2, param3, "", "", "", "", "", "", "");
            // ErrorLogFD is cleared before serializing so that earlier log text is not sent with
            // the request.
            formData.ErrorLogFD = "";
            formData.SaasMethodCall = "getdocsfromdb";
            string jsonOutput = ConvertObjToJSON(formData); //contains ONLY strings
            formData.ListForDropdown = DeserializeJSONtoList(SendHttpPOSTRequestToAPI(jsonOutput));
            return formData.ListForDropdown;
        }

        /// <summary>
        /// Runs formData's current SQL with the user name and pairs the flat result as idnum then
        /// idname. Example: ["12", "Main", "15"] gives one item, 12/Main, and drops the odd last
        /// entry. On any failure it returns a one-item list whose idname holds the exception text
        /// and whose idnum holds the error note.
        /// </summary>
        public List<IDStruct> GetListFromSaaSDatabase(FormDataClass formData)
        {
            //used for the ctc single instance. Selects all instances rather than a single user's instance.
            List<IDStruct> output = new List<IDStruct>();
            IDStruct idstruct = new IDStruct();
            try
            {
                List<string> list = ExecuteSqlCommand_List(formData, formData.UsernameText);
                for (int i = 0; i < list.Count() - 1; i += 2)
                {
                    idstruct.idnum = list[i]; //user num
                    idstruct.idname = list[i + 1];
                    output.Add(idstruct);
                }
                return output;
            }
            catch (Exception e)
            {
                idstruct.idname = e.ToString();
                idstruct.idnum = "An error has occured.";
                output.Add(idstruct);
                _eventLog.WriteEntry("MethodName: GetListFromSaaSDatabase\r\n" + e.ToString(), System.Diagnostics.EventLogEntryType.Error, 9901);
                return output;
            }
        }

        /// <summary>
        /// Sends an ExistsInSaasDatabase request and returns true when the reply contains true in
        /// any letter case; a null reply from a failed post counts as false.
        /// </summary>
        public override bool ExistsInDatabase(FormDataClass formData, string param1 = null, string param2 = null, string param3 = null, string param4 = null, string param5 = null)
        {
            AddParamsToList(formData, param1, param2, param3, param4, param5, "", "", "", "", "");
            bool exists = false;
            // The log entry records ErrorLogFD before it is cleared for the request.
            _eventLog.WriteEntry("MethodName: ExistsInDatabase\r\n" + formData.ErrorLogFD, System.Diagnostics.EventLogEntryType.Information, 9990);
            formData.SaasMethodCall = "ExistsInSaasDatabase";
            formData.ErrorLogFD = "";
            string jsonOutput = ConvertObjToJSON(formData); //contains ONLY strings
            string streamResult = SendHttpPOSTRequestToAPI(jsonOutput);
            if (streamResult != null && streamResult.ToLower().Contains("true")) { exists = true; }
            else { exists = false; }
            // SaasMethodCall is reset so that a later serialization of formData does not carry
            // this request name.
            formData.SaasMethodCall = "";
            return exists;
        }

        /// <summary>
        /// Runs formData.SqlCommandString with the first five paramList entries. It returns "True"
        /// only when ExecuteSqlCommand_int gives 1 and "False" for any other count.
        /// ExistsInDatabase lowercases the reply, so the capital T from bool.ToString still
        /// matches. An exception is logged and gives "false".
        /// </summary>
        public virtual string ExistsInSaasDatabase(FormDataClass formData)
        {
            bool exists = false;
            string param1 = "";
            string param2 = "";
            string param3 = "";
            string param4 = "";
            string param5 = "";
            // paramList needs at least five entries: these reads run before the try, so a shorter
            // list throws to the caller. Null entries become empty strings.
            if (formData.paramList[0] != null) { param1 = formData.paramList[0]; }
            if (formData.paramList[1] != null) { param2 = formData.paramList[1]; }
            if (formData.paramList[2] != null) { param3 = formData.paramList[2]; }
            if (formData.paramList[3] != null) { param4 = formData.paramList[3]; }
            if (formData.paramList[4] != null) { param5 = formData.paramList[4]; }
            try
            {
                if (ExecuteSqlCommand_int(3, formData.SqlCommandString, formData, param1, param2, param3, param4, param5, "", "", "", "", "", "", "", "") == 1) { exists = true; }
                return exists.ToString();
            }
            catch (Exception e)
            {
                _eventLog.WriteEntry("MethodName: ExistsInSaasDatabase\r\n" + e.ToString(), System.Diagnostics.EventLogEntryType.Information, 9001);
                return "false";
            }
        }

        /// <summary>
        /// Runs SqlCommandString on its own connection and returns the rows as JSON from a
        /// DataTable, or a text starting with "An error has occured." on any failure.
        /// </summary>
        public string ExecuteSqlCommand_GetDocListFromSaas(string ConnectionString, string SqlCommandString, List<string> paramList, string username = "")
        { //used by ctc for single instance. 
            DataTable resultSetDataTable = new DataTable();
            string[] parms = { "@param0", "@param1", "@param2", "@param3", "@param4", "@param5", "@param6", "@param7", "@param8", "@param9" };
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                using (SqlCommand cmd = new SqlCommand(SqlCommandString, cn))
                {
                    cn.Open();
                    int incr = 0;
                    // Binds parameters by position, so entry n becomes @paramn. A null entry is
                    // skipped but still uses up its slot, so later entries keep their names. More
                    // than ten entries run past the names array and end in the error text.
                    foreach (string parm in paramList)
                    {
                        if (parm != null) { cmd.Parameters.AddWithValue(parms[incr], parm); }
                        incr++;
                    }

                    // @username is bound only when a non-empty name is given.
                    if (username != "") { cmd.Parameters.AddWithValue("@username", username); }

                    cmd.ExecuteNonQuery();
                    using (System.Data.SqlClient.SqlDataReader result = cmd.ExecuteReader())
                        resultSetDataTable.Load(result);

                    cn.Close();
                }
            }
            catch (Exception e)
            {
                _eventLog.WriteEntry("MethodName: ExecuteSqlCommand_GetDocListFromSaas\r\n" + e.ToString(), System.Diagnostics.EventLogEntryType.Error, 9901);
                return "An error has occured.  \r\n\r\n" + e.ToString();
            }
            return ConvertObjToJSON(resultSetDataTable);
        }

        /// <summary>
        /// Gathers the email into a SaveEmailClass, which already posts a Resolve request, then
        /// posts the whole SaveEmailClass with formData embedded as ProcessSaveEmail. The reply is
        /// unpacked twice, first the SaveEmailClass and then its FormDataAsJSON, and each step
        /// falls back to the local object when parsing fails. Success is judged only by a non-zero
        /// rowUniqueId.
        /// </summary>
        public override FormDataClass SaveEmailToDatabase(MailItem email, FormDataClass formData, ProgressBar progressBar1)
        {
            SaveEmailClass saveEmail = new SaveEmailClass();
            progressBar1.Value = 20;
            saveEmail = WriteEmailDataToSaveEmailClass(email, formData, saveEmail);
            formData.SaasMethodCall = "ProcessSaveEmail";
            // formData is serialized into the SaveEmailClass before that object is serialized, so
            // the outer JSON carries formData as an inner string.
            saveEmail.FormDataAsJSON = ConvertObjToJSON(formData); //contains ONLY strings
            string jsonString = ConvertObjToJSON(saveEmail); //send entire saveEmailClass to API
            var result = SendHttpPOSTRequestToAPI(jsonString);
            saveEmail = DeserializeJSONtoSaveEmail(result) ?? saveEmail;
            formData = DeserializeJSONtoFD(saveEmail.FormDataAsJSON) ?? formData;
            formData.SaasMethodCall = "";
            if (saveEmail.rowUniqueId == 0) { formData.SuccessfulSave = false; } else { formData.SuccessfulSave = true; }
            return formData;
        }

        /// <summary>
        /// Runs SaveProc and then SavePartsToDocImg on the given objects. formData is packed into
        /// the SaveEmailClass only after both have run, so the returned JSON carries whatever they
        /// changed.
        /// </summary>
        public string SaveEmailToSaasDatabase(SaveEmailClass saveEmail, FormDataClass formData)
        {
            SaveProc(formData, saveEmail);
            SavePartsToDocImg(formData, saveEmail);

            saveEmail.FormDataAsJSON = ConvertObjToJSON(formData);

            return ConvertObjToJSON(saveEmail);
        }

        /// <summary>
        /// Tries the insert directly through ExecuteSqlCommand_int with thirteen values; a
        /// rowUniqueId of 0 marks the save as failed and logs the context. If the direct call
        /// throws, the same save is sent to the API as SaveSaasEmail, and the reply's rowUniqueId
        /// decides success.
        /// </summary>
        public override void SaveEmail(FormDataClass formData, SaveEmailClass saveEmail)
        {
            try
            {
                saveEmail.rowUniqueId = ExecuteSqlCommand_int(1, formData.SqlCommandString, formData, saveEmail.sitColAVal, saveEmail.sitColBVal, formData.CompanyDropdownValue, formData.JobDropdownValue, formData.DocTypeDropdownValue, saveEmail.SentOnDate, saveEmail.emailSubAndBody, saveEmail.RespondByDate, saveEmail.SenderContactNo, saveEmail.sSenderContactPersonLineNo, saveEmail.RecipientContactNo, saveEmail.sRecipientContactPersonLineNo, saveEmail.OriginalRecipientList);
                formData.SuccessfulSave = true;
                if (saveEmail.rowUniqueId == 0)
                {
                    formData.SuccessfulSave = false;
                    // Math.Min keeps Substring inside the string, so at most the first 30
                    // characters of the SQL are logged.
                    _eventLog.WriteEntry("Email failed to save: RowUniqueId is 0" +
                    "\r\nErrors:" + formData.ErrorLogFD +
                    "\r\nWhen executing SqlCommandString:" + formData.SqlCommandString.Substring(0, Math.Min(30, formData.SqlCommandString.Length)) +
                    "\r\nFor user:" + formData.UsernameText +
                    "\r\nOn: " + formData.ServerText +
                    "\r\n", System.Diagnostics.EventLogEntryType.Error, 9961);
                }
                else { formData.SuccessfulSave = true; }
            }
            catch (Exception e)
            {
                try
                {
                    formData.SaasMethodCall = "SaveSaasEmail";
                    saveEmail.FormDataAsJSON = ConvertObjToJSON(formData);
                    string jsonString = ConvertObjToJSON(saveEmail); //send entire saveEmailClass to API
                    string sendHttpResult = SendHttpPOSTRequestToAPI(jsonString);
                    try
                    {
                        // A null parse result makes the next line throw, which is logged; the null
                        // test below then leaves SuccessfulSave as it was.
                        saveEmail = DeserializeJSONtoSaveEmail(sendHttpResult);
                        formData = DeserializeJSONtoFD(saveEmail.FormDataAsJSON) ?? formData;
                    }
                    catch (Exception ex) { _eventLog.WriteEntry("in saveemail try after post: " + e.ToString() + "\r\n\r\n" + ex.ToString(), System.Diagnostics.EventLogEntryType.Error, 1984); }
                    if (saveEmail != null && formData != null && saveEmail.rowUniqueId != 0) { formData.SuccessfulSave = true; }
                }
                catch (Exception) { formData.SuccessfulSave = false; }

                formData.SaasMethodCall = "";
            }

        }

        /// <summary>
        /// Runs the same thirteen-value insert as SaveEmail and returns the SaveEmailClass as JSON
        /// with formData embedded. A non-zero rowUniqueId sets SuccessfulSave to true, an exception
        /// sets it to false, and a zero result leaves it as received.
        /// </summary>
        public string SaveSaasEmail(SaveEmailClass saveEmail, FormDataClass formData)
        {
            try
            {
                saveEmail.rowUniqueId = ExecuteSqlCommand_int(1, formData.SqlCommandString, formData,
                    saveEmail.sitColAVal,
                    saveEmail.sitColBVal,
                    formData.CompanyDropdownValue,
                    formData.JobDropdownValue,
                    formData.DocTypeDropdownValue,
                    saveEmail.SentOnDate,
                    saveEmail.emailSubAndBody,
                    saveEmail.RespondByDate,
                    saveEmail.SenderContactNo,
                    saveEmail.sSenderContactPersonLineNo,
                    saveEmail.RecipientContactNo,
                    saveEmail.sRecipientContactPersonLineNo,
                    saveEmail.OriginalRecipientList);

                if (saveEmail.rowUniqueId != 0)
                {
                    formData.SuccessfulSave = true;
                }
            }
            catch(Exception e)
            {
                formData.SuccessfulSave = false;
                _eventLog.WriteEntry("SAAS failed to save email: " + e.ToString(), System.Diagnostics.EventLogEntryType.Error, 9962);
            }
            saveEmail.FormDataAsJSON = ConvertObjToJSON(formData);
            return ConvertObjToJSON(saveEmail);
        }

        /// <summary>
        /// Copies an Outlook MailItem into saveEmail, posts it as a Resolve request and takes the
        /// parsed reply. It then builds emailSubAndBody as a forwarded-message style header
        /// followed by the body. A null email is only logged and saveEmail comes back unchanged;
        /// any later exception is logged and the partly filled object is returned.
        /// </summary>
        public override SaveEmailClass WriteEmailDataToSaveEmailClass(MailItem email, FormDataClass formData, SaveEmailClass saveEmail)
        {
            try
            {
                if (email == null)
                {
                    ErrorLog("Email is null. \r\n\r\nPlease make sure you are saving an email.", 925, "WriteEmailDataToSaveEmailClass");
                }
                else
                {
                    saveEmail.email = email;
                    saveEmail.SentOnDate = email.SentOn.ToString();
                    // When formData.Compose is set, the current time replaces SentOn as the date
                    // to store.
                    if (formData.Compose) { saveEmail.SentOnDate = DateTime.Now.ToString(); }
                    saveEmail.emailBody = email.Body;
                    if (String.IsNullOrEmpty(email.Subject)) { saveEmail.emailSubject = "No Subject"; }
                    else { saveEmail.emailSubject = email.Subject; }

                    saveEmail.AttachmentList = new List<Attachment>();
                    saveEmail.attachmentCount = email.Attachments.Count; //get count before we filter any of the attachments out.
                    // Outlook collections are 1-based, hence Attachments[i + 1].
                    for (int i = 0; i < email.Attachments.Count; i++)
                    {
                        saveEmail.AttachmentList.Add(email.Attachments[i + 1]);
                    }

                    // Each part-gathering step has its own try, so a failure in one is logged and
                    // the rest of the email is still processed.
                    try { saveEmail.AttClsList = SaveEmailPartsToSaveEmailClass(saveEmail, formData); } 
                    catch (Exception AttClsListException) { ErrorLog(AttClsListException, 952, "WriteEmailDataToSaveEmailClass");  }
                    

                    try { SaveAttachmentPartsToSaveEmailClass(formData, saveEmail); }
                    catch (Exception SaveAttachmentPartsToSaveEmailClassException){ ErrorLog(SaveAttachmentPartsToSaveEmailClassException, 956, "WriteEmailDataToSaveEmailClass"); }

                    //pass a [] with all recipients saved.
                    saveEmail.smtpRecipEmails = GetSMTPAddressForRecipients(saveEmail);
                    saveEmail.smtpSenderEmail = GetSMTPAddressForSender(saveEmail);
                    RecipientsToString(saveEmail);

                    formData.SaasMethodCall = "Resolve";
                    saveEmail.FormDataAsJSON = ConvertObjToJSON(formData);//contains ONLY strings
                    string jsonString = ConvertObjToJSON(saveEmail); //send entire saveEmailClass to API
                    string postReturnString = SendHttpPOSTRequestToAPI(jsonString);
                    try
                    {
                        // The reply replaces saveEmail only when it parses. formData is reassigned
                        // only inside this method and may become null here; the caller's reference
                        // is not affected.
                        saveEmail = DeserializeJSONtoSaveEmail(postReturnString) ?? saveEmail;
                        formData = DeserializeJSONtoFD(saveEmail.FormDataAsJSON);
                    }
                    catch (Exception e) { _eventLog.WriteEntry("WriteEmailDataToSaveEmailClass: " + e.ToString(), System.Diagnostics.EventLogEntryType.Error, 1984); }

                    // The header is built after the Resolve post, so that request carried whatever
                    // emailSubAndBody held before this point.
                    saveEmail.emailSubAndBody = saveEmail.emailSubject + "\r\n\r\n--- Original Message --- ";
                    if (!string.IsNullOrEmpty(email.SenderName)) { saveEmail.emailSubAndBody += "\r\n\r\nFrom: " + email.SenderName + "\t<" + saveEmail.smtpSenderEmail + ">"; }
                    saveEmail.emailSubAndBody += "\r\nSent: " + email.SentOn;
                    // The recipient line prefers OriginalRecipientList; only when it is empty are
                    // the Outlook recipients listed one by one as name and address.
                    if (!string.IsNullOrEmpty(saveEmail.OriginalRecipientList)) { saveEmail.emailSubAndBody += "\r\nTo: " + saveEmail.OriginalRecipientList; }
                    else if (email.Recipients != null) { saveEmail.emailSubAndBody += "\r\n\r\nTo: "; foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in email.Recipients) { saveEmail.emailSubAndBody += recipient.Name + "\t<" + recipient.Address + ">"; } }
                    if (!string.IsNullOrEmpty(email.CC)) { saveEmail.emailSubAndBody += "\r\nCC: " + email.CC; }
                    saveEmail.emailSubAndBody += "\r\nSubject: " + saveEmail.emailSubject + "\r\n\r\nMessage:\r\n";
                    var emailBody = Regex.Replace(saveEmail.emailBody, "<(http|mailto|www)s?:/?/?.*?>", "", RegexOptions.Multiline);
                    saveEmail.emailSubAndBody += emailBody;
                }
            }
            catch (Exception ex) { _eventLog.WriteEntry(ex.ToString(), System.Diagnostics.EventLogEntryType.Error, 1980); }
            return saveEmail;
        }

        /// <summary>
        /// Looks up the sender's SMTP address among contact persons and stores the first match's
        /// contact number and line number on saveEmail. The null checks only log, and execution
        /// goes on to use both objects. Found means SenderContactNo is non-null after the query;
        /// when it is still null, both fields become empty and false is returned.
        /// </summary>
        public bool ResolveEmailToSaasSender(FormDataClass formData, SaveEmailClass saveEmail)
        {
            bool sendercontactfound = false;
            if (formData == null) { _eventLog.WriteEntry("Null reference: formData", System.Diagnostics.EventLogEntryType.Error, 9090); }
            if (saveEmail == null) { _eventLog.WriteEntry("Null reference: saveemail", System.Diagnostics.EventLogEntryType.Error, 9090); }
            else if (saveEmail.smtpRecipEmails == null) { _eventLog.WriteEntry("Null reference: smtpRecipEmails", System.Diagnostics.EventLogEntryType.Error, 9090); }
            formData.SqlCommandString = "SELECT TOP 1 cm_contact_no, line_no FROM dbo.cm_contact_persons WHERE email_address = @param1";
            AddParamsToList(formData, saveEmail.smtpSenderEmail, "", "", "", "", "", "", "", "", "");

            try
            {
                List<string> returnList = ExecuteSqlCommand_List(formData, "");
                // The query returns at most one row of two columns, read from the flat list as
                // contact number then line number; fewer than two entries means no match.
                if (returnList.Count > 1)
                {
                    saveEmail.SenderContactNo = returnList[0];
                    saveEmail.sSenderContactPersonLineNo = returnList[1];
                }
                if (saveEmail.SenderContactNo == null)
                {
                    saveEmail.SenderContactNo = "";
                    saveEmail.sSenderContactPersonLineNo = "";
                    _eventLog.WriteEntry("Sender " + saveEmail.smtpSenderEmail + " does not exist in Foundation Contacts.", System.Diagnostics.EventLogEntryType.Error, 9090);
                    return false;
                }
                else { sendercontactfound = true; }
            }
            catch (Exception e) { ErrorLog(e, 1048, "ResolveEmailToSaasSender"); return false; }

            return sendercontactfound;
        }

        /// <summary>
        /// Tries each recipient address in order and stops at the first one that matches a contact
        /// person, storing its contact and line numbers. An exception for one address is logged and
        /// the next address is tried. With no match, false is returned and null fields are set to
        /// empty.
        /// </summary>
        public bool ResolveEmailToSaasRecipients(FormDataClass formData, SaveEmailClass saveEmail)
        {
            bool contactfound = false;
            if (formData == null) { _eventLog.WriteEntry("Null reference: formData", System.Diagnostics.EventLogEntryType.Error, 9090); }
            if (saveEmail == null) { _eventLog.WriteEntry("Null reference: saveemail", System.Diagnostics.EventLogEntryType.Error, 9090); }
            if (saveEmail.smtpRecipEmails == null) { _eventLog.WriteEntry("Null reference: smtpRecipEmails", System.Diagnostics.EventLogEntryType.Error, 9090); }
            formData.SqlCommandString = "SELECT TOP 1 cm_contact_no, line_no FROM dbo.cm_contact_persons WHERE email_address = @param1";
            int i = 0;
            foreach (string x in saveEmail.smtpRecipEmails)
            {
                try
                {
                    // i advances alongside the foreach and is incremented before the query, so a
                    // throwing query still moves on to the next address.
                    AddParamsToList(formData, saveEmail.smtpRecipEmails[i], "", "", "", "", "", "", "", "", "");
                    i++;
                    List<string> returnList = ExecuteSqlCommand_List(formData, "");
                    if (returnList.Count > 1)
                    {
                        saveEmail.RecipientContactNo = returnList[0];
                        saveEmail.sRecipientContactPersonLineNo = returnList[1];
                        contactfound = true;
                        return contactfound;
                    }
                    if (saveEmail.RecipientContactNo == null)
                    {
                        saveEmail.RecipientContactNo = "";
                        saveEmail.sRecipientContactPersonLineNo = "";
                    }
                }
                catch (Exception e) { _eventLog.WriteEntry("Resolve execute exception: " + e.ToString(), System.Diagnostics.EventLogEntryType.Error, 9090); }
            }
            return contactfound;
        }

        /// <summary>
        /// Shifts every character forward in a fixed alphabet by an amount set by the input's
        /// length, wrapping at the end; DecryptString reverses it.
        /// </summary>
        public string EncryptString(string input)
        {
            return Encrypter(input);
        }
        private string Encrypter(string input)
        {
            string output = "";
            // The alphabet has 97 characters, and the input must use only these for the round trip
            // to hold. Example: "AB" has length 2, so the shift is 2 and the result is "CD". A
            // length that is a multiple of 97 gives a shift of 0 and returns the text unchanged.
            string encabc = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789 +-'`<>=~!?@#$%^&*;/\":_(){}[],.\\\r\n\t";
            int encLength = encabc.Length;
            int locOrig;
            // Both directions derive the shift from the length, and the output keeps the input's
            // length, so the reverse finds the same shift without it being stored.
            int shiftAmount = input.Length % encLength;
            foreach(char chara in input)
            {
                locOrig = (encabc.IndexOf(chara) + shiftAmount);
                // Index and shift are each at most 96, so subtracting 97 once is enough to wrap.
                if (locOrig > (encLength - 1)) { locOrig = locOrig - encLength; }
                output += encabc[locOrig];
            }
            return output;
        }

        /// <summary>
        /// Undoes EncryptString: the same length gives the same shift, which is subtracted.
        /// Example: "CD" has length 2, so each character moves back 2 and the result is "AB".
        /// </summary>
        public string DecryptString(string input)
        {
            return Decrypter(input);
        }
        private string Decrypter(string input)
        {
            string output = "";
            string decabc = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789 +-'`<>=~!?@#$%^&*;/\":_(){}[],.\\\r\n\t";
            int decLength = decabc.Length;
            int locEnc;
            int shiftAmount = input.Length % decLength;
            foreach (char chara in input)
            {
                locEnc = (decabc.IndexOf(chara) - shiftAmount);
                // Wraps below zero by adding the alphabet length once; one addition suffices
                // because the shift is at most 96.
                if (locEnc < 0) { locEnc = locEnc + decLength; }
                output += decabc[locEnc];
            }
            return output;
        }
    }
}
