/*
 * Carries the state of saving one Outlook email to a SQL Server database: sender and recipient
 * flags and addresses, subject and body, form input as JSON, index values, insert target names,
 * document and page ids, and the SQL text. The document statements form a chain. A collection row
 * is tied to a foundation record, a document row sits at a position in that collection, and
 * bound-document or page rows follow, each with separate file and thumbnail data parts. Inserts
 * ending in SELECT CAST(scope_identity() AS int) return the new identity as an int.
 */
using Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CALBETOR.Outlook.Library {
    public class SaveEmailClass {

        //    ~~ SAVE EMAIL CLASS ~~
        public bool senders;
        public bool recips;
        public string sitColAVal;
        public string sitColBVal;
        public int attachmentCount;
        public int methodCall;
        public int rowUniqueId;
        public string emData;
        public string emailSubject;
        public string emailBody;
        public string emailSubAndBody;
        public string smtpSenderEmail;
        public List<string> smtpRecipEmails;
        public int collectionId;
        public int collectionLinkId;
        public int docPosition;
        public int documentId;
        public int confirmBoundFileSave;
        public int confirmBoundThumbSave;
        public int documentPageId;
        public int confirmPageFileSave;
        public int confirmPageThumbSave;
        public bool invalidDoctype;

        /// <summary>
        /// The MailItem and Attachment objects are Outlook COM interop objects and are kept out of
        /// JSON. AttClsList, a list of strings, is serialized.
        /// </summary>
        [JsonIgnore]
        public MailItem email { get; set; }

        [JsonIgnore]
        public List<Attachment> AttachmentList { get; set; }
        public List<String> AttClsList { get; set; }

        //form data string fom user input
        public String FormDataAsJSON { get; set; }

        //custom value data queries
        public String IndexAtOne { get; set; }
        public String IndexAtTwo { get; set; }
        public String IndexAtThree { get; set; }
        public String IndexAtFour { get; set; }
        public String IndexAtFive { get; set; }
        public String IndexAtSix { get; set; }
        public String IndexAtSeven { get; set; }

        public string SqlInsertTableName { get; set; }
        public string SqlInsertTableColA { get; set; }
        public string SqlInsertTableColB { get; set; }
        public string SqlInsertWhereColA { get; set; }
        public string SqlInsertWhereColB { get; set; }

        //email data - fields
        public string SentOnDate { get; set; }
        public string RespondByDate { get; set; }
        public string SenderContactNo { get; set; }
        public string sSenderContactPersonLineNo { get; set; }
        public string RecipientContactNo { get; set; }
        public string sRecipientContactPersonLineNo { get; set; }
        public string OriginalRecipientList { get; set; }

        public string DocumentFileName { get; set; }
        public string Documentcaption { get; set; }


        /// <summary>
        /// Insert template whose placeholders are filled as follows. {0} is the table name and
        /// appears in both INSERT and FROM. {1}/{2}, {6}/{7} and {4}/{5} are optional column and
        /// value pairs, each either empty or ending in a comma. {3} is text appended to the WHERE
        /// clause. line_no becomes the largest matching line_no plus 1, or 1 when there is none. An
        /// aggregate without GROUP BY returns one row even when nothing matches, so exactly one row
        /// is inserted.
        /// </summary>
        public string GenericSqlInsertStatment = "INSERT INTO [dbo].[{0}] ([company_no], {1} [line_no], [description], [corr_date], {6} {4} [original_recipient_list]) " +
            "SELECT @param3, {2}IsNull(MAX([line_no]), 0) + 1, @param7, @param6,{7} {5} @param13 FROM {0} " +
            "\tWHERE [company_no] = @param3 " +
            "\t{3}; SELECT CAST(scope_identity() AS int);";

        /// <summary>
        /// Entries are lowercase with a leading dot. List.Contains is case-sensitive, so ".PNG"
        /// only matches after it is lowercased.
        /// </summary>
        public List<string> msDoxExts = new List<string> { ".ppt", ".pptx", ".doc", ".docx", ".xls", ".xlsx" };
        public List<string> picExts = new List<string> { ".png", ".jpg", ".tif", ".tiff", ".jpeg", ".gif", ".bmp" };

        //sql: all document attachment saving sql elements
        public string disql_addDocumentCollectionId = "INSERT INTO [dbo].[doc_img_collection] ([foundation_record_type], [foundation_row_unique_id]) " +
            "VALUES (@param1, @param2); SELECT CAST(scope_identity() AS int);";

        public string disql_addDocumentCollectionLinkId = "INSERT INTO [dbo].[doc_img_collection_link] ([collection_id], [foundation_record_type], [foundation_row_unique_id]) " +
        "VALUES (@param1, @param2, @param3); SELECT CAST(scope_identity() AS int);";

        public string disql_getDocumentCollectionIDQuery = "SELECT id FROM [dbo].[doc_img_collection] " +
    "WHERE [foundation_record_type] = @param1 AND [foundation_row_unique_id] = @param2;";

        /// <summary>
        /// COALESCE gives -1 instead of NULL when the collection has no documents yet, so the query
        /// always yields a number.
        /// </summary>
        public string disql_getNextDocumentPositionForCollection = "SELECT COALESCE (max(document_position), -1) as mxp " +
    "FROM [dbo].[doc_img_document] WHERE [collection_id] = @param1;";

        public string disql_executeInsertDocumentCommand = "INSERT INTO [dbo].[doc_img_document] ([collection_id], [caption], [date_created], [document_position]) " +
    "VALUES ( @param1, @param2, @param3, @param4); SELECT CAST(scope_identity() AS int);";

        public string disql_executeInsertBoundDocumentCommand = "INSERT INTO [dbo].[doc_img_bound_document] ([id], [qualified_source_file_name], [source_batch_id], [thumb_size], [file_size], [file_check_sum], [thumb_check_sum]) " +
    "VALUES (@param1, @param2, @param3, @param4, @param5, @param6, @param7);";

        public string disql_executeInsertDocumentPageCommand = "INSERT INTO [dbo].[doc_img_document_page] " +
    "([document_id], [qualified_source_file_name], [source_batch_id], [date_added], [page_number], [thumb_size], [file_size], " +
    "[caption], [file_check_sum], [thumb_check_sum]) " +
    "VALUES (@param1, @param2, @param3, @param4, @param5, @param6, @param7, @param8, @param9, @param10 ); SELECT CAST(scope_identity() AS int);";

        /// <summary>
        /// CONVERT turns the parameter into VARBINARY(max) for the data column. The file and
        /// thumbnail part statements differ only in their target table and parameter name.
        /// </summary>
        public string disql_insertBoundDocFile = "INSERT INTO [dbo].[doc_img_bound_document_file_part] ([document_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @param2)); SELECT CAST(scope_identity() AS int);";

        public string disql_insertBoundDocThumb = "INSERT INTO [dbo].[doc_img_bound_document_thumb_part] ([document_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @param2)); SELECT CAST(scope_identity() AS int);";

        public string disql_insertBoundDocFile2 = "INSERT INTO [dbo].[doc_img_bound_document_file_part] ([document_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @data)); SELECT CAST(scope_identity() AS int);";

        public string disql_insertBoundDocThumb2 = "INSERT INTO [dbo].[doc_img_bound_document_thumb_part] ([document_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @data)); SELECT CAST(scope_identity() AS int);";

        public string disql_insertDocPageFile = "INSERT INTO [dbo].[doc_img_document_page_file_part] ([page_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @param2)); SELECT CAST(scope_identity() AS int);";

        public string disql_insertDocPageThumb = "INSERT INTO [dbo].[doc_img_document_page_thumb_part] ([page_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @param2)); SELECT CAST(scope_identity() AS int);";

        public string disql_insertDocPageFile2 = "INSERT INTO [dbo].[doc_img_document_page_file_part] ([page_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @data)); SELECT CAST(scope_identity() AS int);";

        public string disql_insertDocPageThumb2 = "INSERT INTO [dbo].[doc_img_document_page_thumb_part] ([page_id], [data]) " +
    "VALUES ( @param1, CONVERT(VARBINARY(max), @data)); SELECT CAST(scope_identity() AS int);";

        /// <summary>
        /// Removes every file part row for one document id, however many there are. The other three
        /// deletes do the same for thumbnails and page parts.
        /// </summary>
        public string disql_deleteBoundDocFile = "DELETE FROM [dbo].[doc_img_bound_document_file_part] WHERE [document_id] = @param1;";

        public string disql_deleteBoundDocThumb = "DELETE FROM [dbo].[doc_img_bound_document_thumb_part] WHERE [document_id] = @param1;";

        public string disql_deleteDocPageFile = "DELETE FROM [dbo].[doc_img_document_page_file_part] WHERE [page_id] = @param1;";

        public string disql_deleteDocPageThumb = "DELETE FROM [dbo].[doc_img_document_page_thumb_part] WHERE [page_id] = @param1;";

        /// <summary>
        /// The fields set here already hold these values by default. The other ints are 0, and
        /// smtpRecipEmails, AttachmentList and AttClsList stay null until they are assigned.
        /// </summary>
        public SaveEmailClass() {
            senders = false;
            recips = false;
            sitColAVal = null;
            sitColBVal = null;
            SentOnDate = null;
            RespondByDate = null;
            SenderContactNo = null;
            sSenderContactPersonLineNo = null;
            RecipientContactNo = null;
            sRecipientContactPersonLineNo = null;
            OriginalRecipientList = null;
            emData = null;
        }
    }
}
