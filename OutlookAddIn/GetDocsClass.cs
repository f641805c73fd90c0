/*
 * Runs document-list queries for the view classes, either directly against SQL Server or by
 * sending the same connection string, SQL text, parameters and user name to a web service as JSON.
 * GetDocsFromDatabase passes the work to ExecuteSqlCommand_GetDocList, which binds list entries to
 * positional @param0 to @param5 names, adds @username when one is given, and loads the rows into a
 * DataTable; errors there are logged and not rethrown. The SaaS path packs the same inputs into a
 * FormDataClass tagged with a method name and turns the reply back into a DataTable. The class
 * also holds the opening part of a query for document file data and converts stored bytes to an
 * Image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using CALBETOR.Outlook.Library;
using System.Diagnostics;

namespace OutlookAddIn
{
    public partial class GetDocsClass
    {
        /// <summary>
        /// Created in the constructor. GetDocsFromSAASDatabase sets its Source before doing its
        /// work.
        /// </summary>
        public EventLog _eventLog;

        /// <summary>
        /// Opening part of a query for file data. It ends inside an open IN list, so the caller
        /// must append id values and a closing parenthesis. Each row's id joins the file part id
        /// and the document id with "_", e.g. 12 and 5 become "12_5".
        /// </summary>
        public string _sqlStringGetData
        {
            get
            {
                return "SELECT filename,           CAST(f_id AS varchar(20)) + '_' + CAST(d_id AS varchar(20))  AS id,           data   FROM   (                      SELECT     p.[qualified_source_file_name] AS filename,    \t\t\t\t\t\t\t    f.[id]\t\t\t\t\t\t\tAS f_id,                                d.[id]\t\t\t\t\t\t\tAS d_id,                                   f.[data]                       AS data                      FROM       [dbo].[doc_img_document_page_file_part] f                      INNER JOIN [dbo].[doc_img_document_page] p                      ON         f.[page_id] = p.id                      INNER JOIN [dbo].[doc_img_document] d                      ON         p.[document_id] = d.id                      INNER JOIN [dbo].[doc_img_collection] c                      ON         d.[collection_id] = c.id                      UNION ALL                      SELECT     p.[qualified_source_file_name] AS filename,    \t\t\t\t\t\t\t f.[id]\t\t\t\t\t\t\tAS f_id,                                d.[id]\t\t\t\t\t\t\tAS d_id,                                  f.[data]                       AS data                      FROM       [dbo].[doc_img_bound_document_file_part] f                      INNER JOIN [dbo].[doc_img_bound_document] p                      ON         f.[document_id] = p.id                      INNER JOIN [dbo].[doc_img_document] d                      ON         p.[id] = d.[id]                      INNER JOIN [dbo].[doc_img_collection] c                      ON         d.[collection_id] = c.[id] ) a    WHERE CAST(f_id AS varchar(20)) + '_' + CAST(d_id AS varchar(20)) IN (  ";
            }
        }

        /// <summary>
        /// Every GetDocsClass, and so every view, builds its own base client, SaaS client and event
        /// log.
        /// </summary>
        public GetDocsClass()
        {
            newFormBase = new OLIClientTypeClassBASE();
            newFormSaas = new OLIClientTypeClassSAAS();
            _eventLog = new EventLog();
        }

        /// <summary>
        /// Retrieves a collection of documents from CALBETOR Evolution based on the parameters passed
        /// </summary>
        public virtual DataTable GetDocsFromDatabase(string ConnectionString, string SqlCommandString, List<string> ParamList, string username = "")
        {
            string paramDebug = "";
            // Builds a numbered listing of the parameters, e.g. {"A","B"} gives "\r\n  0.   A\r\n
            // 1.   B". A null ParamList throws here, before the try below, so that exception
            // reaches the caller.
            int i = 0;
            foreach (string s in ParamList) {
                paramDebug += "\r\n  " + i.ToString() + ".   " + s;
                i++;
            }

        try
        {
            // The inner method catches its own errors, so a failed query usually comes back as an
            // empty or partly filled table. Null is returned only from the catch below.
            return ExecuteSqlCommand_GetDocList(ConnectionString, SqlCommandString, ParamList, username);
        }
        catch (Exception)
        {
            return null;
        }
        }

        /// <summary>
        /// Because the old Transact SQL call differes from the newer EF methods, the calling method sends a list of parameters and not the actual parameter object
        /// </summary>
        public virtual DataTable GetDocsFromSAASDatabase(string ConnectionString, string SqlCommandString, List<string> ParamList, string username = "")
        {
            // Sets the event log source before the request is built.
            _eventLog.Source = "Application";

            //Create the the debug string that will be used when logging parameters
            string paramDebug = "";
            int i = 0;
            foreach (string s in ParamList) {
                paramDebug += "\r\n  " + i.ToString() + ".   " + s;
                i++;
            }

            // The SQL text and parameter list are sent as they are, so the server side binds them
            // by position just as ExecuteSqlCommand_GetDocList does.
            var formData = new FormDataClass();
            formData.ConnectionString = ConnectionString;
            formData.SqlCommandString = SqlCommandString;
            formData.paramList = ParamList;
            formData.UsernameText = username;
            // Tells the server which of its operations to run for this request.
            formData.SaasMethodCall = "GetDocsFromDB";

            //Call the web service the send the request to the server. The server will call the actual procedure and return a results datatable
            string json = newFormSaas.ConvertObjToJSON(formData);
            string response = newFormSaas.SendHttpPOSTRequestToAPI(json);
            // No try/catch wraps these three calls, so their failures surface to the caller.
            return newFormSaas.DeserializeJSONtoDataTable(response);
        }

        public DataTable ExecuteSqlCommand_GetDocList(string ConnectionString, string SqlCommandString, List<string> paramList, string username = "")
        {
            var dtbl = new DataTable();
            // Only six positional names exist, so a ParamList with more than six entries throws an
            // IndexOutOfRangeException inside the try, which is logged, and the method returns an
            // empty table.
            string[] paramsNames = new string[] { "@param0", "@param1", "@param2", "@param3", "@param4", "@param5" };

            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand(SqlCommandString, cnn))
                    {
                        cnn.Open();
                        //add the search parameters
                        for (int i = 0; i < paramList.Count; i++)
                        {
                            // A null entry is skipped but still uses up its position. For {"A",
                            // null, "J1"}, @param0 = "A" and @param2 = "J1", and @param1 is never
                            // added.
                            if (paramList[i] != null)
                                cmd.Parameters.AddWithValue(paramsNames[i], paramList[i]);
                        }
                        
                        // Only the exact empty string skips @username. Any other value, including
                        // whitespace, is bound.
                        if (username != "")
                            cmd.Parameters.AddWithValue("@username", username);

                        cmd.ExecuteNonQuery();

                        using (var reader = cmd.ExecuteReader())
                        {
                            dtbl.Load(reader);
                        }
                        cnn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception through the base client and returns dtbl anyway, so callers
                // cannot tell a failed query from one that matched no rows.
                newFormBase.ErrorLog(ex, 277, "ExecuteSqlCommand_GetDocList");
            }
            return dtbl;
        }

        /// <summary>
        /// Tries the bytes as a stream, then ImageConverter on the same bytes; when both fail, the
        /// add-in's blank placeholder image is returned.
        /// </summary>
        public Image byteToImage(byte[] bytes)
        {
            Image image = null;
            try
            {
                // The stream is never disposed, because GDI+ needs the stream to stay open for the
                // lifetime of an Image loaded from it.
                MemoryStream ms = new MemoryStream(bytes);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                ms.Position = 0;
                // The last argument turns on image-data validation, so bad bytes fail here and
                // fall through to the ImageConverter attempt.
                return Image.FromStream(ms, false, true);
            }
            catch (Exception)
            {
                try
                {
                    return (Image)new ImageConverter().ConvertFrom(bytes);
                }
                catch (Exception)
                {
                    // The image to show when both decoders reject the bytes. The caller never gets
                    // null unless this resource is null.
                    image = Properties.Resources.FOUNDATION_LogoHeader_V2;
                }
            }
            return image;
        }
    }
}
