/*
 * Lets a user pick a company, job, document type, document and sub-item from SQL Server lookups,
 * then files the open Outlook email, its attachments and their thumbnails into correspondence and
 * document tables. Each Populate method sets formData.SqlCommandString, reads rows through
 * GetListFromDatabase and binds them with PopulateDropdown, so each dropdown depends on the values
 * chosen in the ones before it. TestConnection has to succeed first, because every query opens a
 * connection from formData.ConnectionString. SaveEmailToDatabase then gathers the email into a
 * SaveEmailClass, builds and runs the insert in SaveProc, stores the attachments (held as JSON
 * text in AttClsList) against the new document collection, and deletes the temporary files. Most
 * errors are logged through ErrorLog and the event log rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Outlook;
using Interop = Microsoft.Office.Interop;
using System.IO;
using System.Drawing.Imaging;
using System.Diagnostics;
using Exception = System.Exception;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using Microsoft.Win32;
using System.Security.Principal;
using Application = System.Windows.Forms.Application;
using ProgressBar = System.Windows.Forms.ProgressBar;
using Button = System.Windows.Forms.Button;

namespace CALBETOR.Outlook.Library
{
    /// <summary>
    /// Holds per-instance state that the steps share: the temp folder paths set by
    /// CreateTempFolder, the regex used for file names, and the event log writer. Its virtual
    /// methods are the points a derived client class can replace.
    /// </summary>
    public class OLIClientTypeClassBASE
    {
        /// <summary>
        /// Starts as the application base directory. ValidFilePath adds a trailing backslash to it
        /// in place, and both errorlog.txt and TempFolder are placed under it.
        /// </summary>
        public string filePathBase = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Empty until CreateTempFolder succeeds. The save steps put it in front of file names, so
        /// while it is empty those files are written relative to the working directory.
        /// </summary>
        public string tempFolderPath = "";
        /// <summary>
        /// Holds the relative path set by the second half of CreateTempFolder. The fallback saves
        /// write the same relative "TempFolder\" text directly.
        /// </summary>
        public string tempFolderPath2 = "";
        /// <summary>
        /// Built from the static pattern declared at the end of the class. Static fields are set
        /// before any instance field, so the order of the declarations does not matter. It turns an
        /// email subject into a file name.
        /// </summary>
        public Regex regEx = new Regex(pattern);
        public Font font = new Font("Segoe UI Semibold", 11);

        public string safePW = "Cnx String";
        /// <summary>
        /// Writes to the "Application" source. ErrorLog(Exception), the SMTP lookups and the SQL
        /// helpers write here, while ErrorLog(string) writes only to the file.
        /// </summary>
        public EventLog _eventLog = new EventLog() { Source = "Application" };


        #region SQL Strings -- general docs
        protected static string _sqlStringSaasDbs = "SELECT [InstanceName], [DatabaseName] FROM ClientDatabasesSAAS WHERE [ClientNumber] = @param1;";
        protected static string _sqlStringSaasDbs_noInstance = "SELECT [ComputerName], [DatabaseName] FROM ClientDatabasesSAAS WHERE [ClientNumber] = @param1;";
        protected static string _sqlStringCompany = "SELECT c.[company_no], c.[name] FROM [dbo].[companies] c, [dbo].[users] u WHERE u.[user_no] = @username " +
            " AND ( (u.[system_administrator] = 'Y') OR (c.[company_no]  IN " +
            "(SELECT cu.[company_no]  FROM [dbo].[company_user] cu WHERE cu.[company_no] = c.[company_no] AND cu.[user_no] = u.[user_no] ) ) ) " +
            "ORDER BY c.[company_no] ASC, c.[name];";

        protected static string _sqlStringJob = @"" +
                " Declare @pmRequired varchar(10)                          SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username); " +
                "\t\t\t\t\t\tDeclare @fullAccess varchar(10)                                                    SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username);                                                                                        SELECT j.[job_no], j.[description]                                            FROM [dbo].[jobs] j                                          INNER JOIN [dbo].[company_user] cu                                            ON (cu.[company_no] = j.[company_no]                                                AND cu.[user_no] = @username                                                AND cu.[project_manager_security] = 'N' )                                            OR ( cu.[company_no] = j.[company_no]                                                AND cu.[user_no] = @username                                                       AND cu.[project_manager_security] = 'Y'                                                         AND j.[project_manager_no] is not null                                                          AND exists( SELECT 1 FROM [dbo].[company_user_proj_mgr] u                                                                    WHERE u.[company_no] = @param1                                                               AND u.[user_no] = @username                                                            AND u.[project_manager_no] = j.[project_manager_no] ) )                                            WHERE j.[company_no] = @param1                                               AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                               (                                               SELECT [project_manager_no]                                               FROM [dbo].[company_user_proj_mgr]                                               WHERE [user_no] = @username                                               AND [company_no] = @param1                                              ))                                                                                     ORDER BY j.[job_no], j.[description];  ";

        /// <summary>
        /// Uses the same visibility rules as the job query, narrowed to jobs with status 'A'.
        /// PopulateJobDropdown picks this query when ActiveJobsOnly is set.
        /// </summary>
        protected static string _sqlStringActiveJob = @"" +
                " Declare @pmRequired varchar(10)                          SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username);                                                                                        SELECT j.[job_no], j.[description]                                            FROM [dbo].[jobs] j                                          INNER JOIN [dbo].[company_user] cu                                            ON (cu.[company_no] = j.[company_no]                                                AND cu.[user_no] = @username                                                AND cu.[project_manager_security] = 'N' )                                            OR ( cu.[company_no] = j.[company_no]                                                AND cu.[user_no] = @username                                                       AND cu.[project_manager_security] = 'Y'                                                         AND j.[project_manager_no] is not null                                                          AND exists( SELECT 1 FROM [dbo].[company_user_proj_mgr] u                                                                    WHERE u.[company_no] = @param1                                                               AND u.[user_no] = @username                                                            AND u.[project_manager_no] = j.[project_manager_no] ) )  " +
                "                                          WHERE j.[company_no] = @param1                                              AND j.[job_status] = 'A'                                          AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                               (                                               SELECT [project_manager_no]                                               FROM [dbo].[company_user_proj_mgr]                                               WHERE [user_no] = @username                                               AND [company_no] = @param1                                              ))                                                                                     ORDER BY j.[job_no], j.[description];  ";

        protected static string _sqlStringDocType = @"IF Object_id ('[dbo].[dc_meeting_minutes_correspondences]') IS NOT NULL  AND  Object_id ('[dbo].[dc_field_log_correspondences]') IS NOT NULL
                    BEGIN
                     SELECT [doc_type_no], [description]
                    FROM [doc_types]
                    WHERE [company_no] = @param1
                      AND ltrim(rtrim([doc_type_no]))
                    NOT IN ('104','106') 
                    ORDER BY [doc_type_no], [description];  
                  END  
                  ELSE 
                  BEGIN
                  SELECT [doc_type_no], [description]
                    FROM [doc_types]
                    WHERE [company_no] = @param1
                      AND ltrim(rtrim([doc_type_no]))
                    NOT IN ('104','105','106', '109')  
                    ORDER BY [doc_type_no], [description];  
                  END 
                ";

        /// <summary>
        /// Static, so every instance shares it. PopulateDocListDropdown stores the query for the
        /// chosen document type here before copying it into formData.
        /// </summary>
        protected static string _sqlStringDocList = "";

        protected static string _sqlStringRfc = "SELECT [dc_rfc_no], [description] FROM [dc_rfcs] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 order by [description], [dc_rfc_no];";
        protected static string _sqlStringRfi = "SELECT [dc_rfi_no], [description] FROM [dc_rfis] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 order by [description], [dc_rfi_no];";
        protected static string _sqlStringTransmittal = "SELECT [dc_transmittal_no], [description] FROM [dc_transmittals] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 order by [description], [dc_transmittal_no];";
        /// <summary>
        /// Field logs have no description column, so the label is built from the trimmed log number
        /// and the log date cast to a date.
        /// </summary>
        protected static string _sqlStringFieldLog = "SELECT [dc_field_log_no], 'Field Log ' + LTRIM(RTRIM([dc_field_log_no])) + ' - ' + CAST(CAST(log_date AS date) as varchar(25))  FROM [dc_field_logs] WHERE [company_no] = @param1" +
                     " AND ltrim(rtrim([job_no])) = @param2 ORDER BY [dc_field_log_no]";
        /// <summary>
        /// Punch lists are labelled by their job area description, found through the area line
        /// number within the same company.
        /// </summary>
        protected static string _sqlStringPunchList = "SELECT  p.[dc_punch_list_no], 'Job Area: ' + j.[description] " +
                    "FROM [dbo].[dc_punch_lists] p " +
                    "INNER JOIN [dbo].[job_areas_d] j ON j.[line_no] = p.[job_area_line_no] AND p.[company_no] = j.[company_no] " +
                    "WHERE p.[company_no] = @param1 AND ltrim(rtrim(p.[job_no])) = @param2 order by [description], [dc_punch_list_no];  ";
        protected static string _sqlStringRfp = "SELECT [dc_rfp_no], [description] FROM [dc_rfps] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 order by [description], [dc_rfp_no];";
        protected static string _sqlStringSubmittal = "SELECT [dc_submittal_no], [description] FROM [dc_submittals] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 order by [description], [dc_submittal_no];";
        protected static string _sqlStringMinutes = @"SELECT  DISTINCT m.[meeting_type_no], t.[description] FROM
	 [dbo].[dc_meeting_minutes] m 
	INNER JOIN [dbo].[meeting_types] t ON t.[meeting_type_no] = m.[meeting_type_no] 
	WHERE
	m.[company_no] = @param1 AND ltrim(rtrim(m.[job_no])) = @param2 
	ORDER BY [meeting_type_no], t.[description];";
        /// <summary>
        /// The key joins the change order number and the sequence with '-': number "12" with
        /// sequence 3 gives "12-3". SqlForDocTypes later splits the saved value back on '-' into
        /// the two key columns.
        /// </summary>
        protected static string _sqlStringJCco = "SELECT [change_order_no] + '-' + CAST([change_order_seq] as varchar(20)), [comments] FROM [job_chg] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 order by [change_order_no], [change_order_seq];";
        /// <summary>
        /// Purchase orders are non-deleted headers of type 'B' or 'P', matched to the job through
        /// the view's job number. The subcontract and combined queries below match on the header's
        /// own job number instead.
        /// </summary>
        protected static string _sqlStringPurchaseOrder = @"SELECT DISTINCT h.[PO_Sub_No], h.[Description] FROM [dbo].[PO_Sub_H] AS h 
			INNER JOIN [dbo].[v_po_sub_by_job] AS d ON h.[Company_No] = d.[company_no] AND h.[PO_Sub_No] = d.[po_sub_no]
			WHERE h.[Record_Status] <> 'D' and h.[type] in ('B', 'P')
            and h.[company_no] = @param1 
            and ltrim(rtrim((d.[job_no]))) = @param2";
        protected static string _sqlStringSubcontract = @"SELECT DISTINCT h.[PO_Sub_No], h.[Description] FROM [dbo].[PO_Sub_H] AS h 
			INNER JOIN [dbo].[v_po_sub_by_job] AS d ON h.[Company_No] = d.[company_no] AND h.[PO_Sub_No] = d.[po_sub_no]
			WHERE h.[Record_Status] <> 'D' and h.[type] in ('C', 'S')
            and h.[company_no] = @param1 
            and ltrim(rtrim((h.[job_no]))) = @param2;";
        protected static string _sqlStringPOSub = @"SELECT DISTINCT h.[PO_Sub_No], h.[Description] FROM [dbo].[PO_Sub_H] AS h 
			INNER JOIN [dbo].[v_po_sub_by_job] AS d ON h.[Company_No] = d.[company_no] AND h.[PO_Sub_No] = d.[po_sub_no]
			WHERE h.[Record_Status] <> 'D'
            and h.[company_no] = @param1 
            and ltrim(rtrim((h.[job_no]))) = @param2;";

        protected static string _sqlStringMiscDocType = "SELECT [dc_misc_doc_no], [description] FROM [dc_misc_docs] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 AND ltrim(rtrim([misc_doc_type_no])) = @param3 order by [description];";

        /// <summary>
        /// Static and shared, like the doc-list slot. It holds the sub-list query for RFP,
        /// submittal or minutes, and keeps its last value when any other type is chosen.
        /// </summary>
        protected static string _sqlStringSubList = "";
        protected static string _sqlStringRfp_sl = @"SELECT DISTINCT d.[line_no], c.[company_name] + ' - ' + p.[first_name] + ' ' + p.[last_name]
                    FROM [dbo].[dc_rfp_activities] d
                    INNER JOIN [dbo].[cm_contacts] c ON c.[cm_contact_no] = d.[cm_contact_no]
                    INNER JOIN [dbo].[cm_contact_persons] p ON d.[cm_contact_no] = p.[cm_contact_no] AND d.[person_line_no] = p.[line_no]
                    WHERE d.[company_no] = @param1 AND ltrim(rtrim(d.[job_no])) = @param2 AND ltrim(rtrim(d.[dc_rfp_no])) = @param3 ORDER BY d.[line_no];";
        protected static string _sqlStringSubmittal_sl = "SELECT DISTINCT [revision_no], [description] FROM [dc_submittal_revisions] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 AND ltrim(rtrim([dc_submittal_no])) = @param3 order by [description], [revision_no];";
        protected static string _sqlStringMinutes_sl = @"SELECT DISTINCT [dc_meeting_minutes_no], 'Meeting on: ' + CAST(CAST([meeting_date] as date) AS varchar(32)) FROM [dc_meeting_minutes] 
                                                     WHERE [company_no] = @param1 
                                                     AND ltrim(rtrim([job_no])) = @param2 
                                                     AND ltrim(rtrim([meeting_type_no])) = @param3 
                                                     ORDER BY  [dc_meeting_minutes_no] DESC,'Meeting on: ' + CAST(CAST([meeting_date] as date) AS varchar(32)); ";
        #endregion SQL Strings -- general docs

        /// <summary>
        /// Collects the fixed lookup query texts in one array. Because it is an instance field, it
        /// reads static strings that are already set when any instance is built.
        /// </summary>
        public string[] validQueries = new[] { _sqlStringCompany ,
                                               _sqlStringJob,
                                               _sqlStringActiveJob,
                                               _sqlStringDocType,
                                               _sqlStringRfc,
                                               _sqlStringRfi,
                                               _sqlStringTransmittal,
                                               _sqlStringFieldLog,
                                               _sqlStringPunchList,
                                               _sqlStringRfp,
                                               _sqlStringSubmittal,
                                               _sqlStringMinutes,
                                               _sqlStringJCco,
                                               _sqlStringPurchaseOrder,
                                               _sqlStringSubcontract,
                                               _sqlStringPOSub,
                                               _sqlStringMiscDocType,
                                               _sqlStringRfp_sl,
                                               _sqlStringSubmittal_sl,
                                               _sqlStringMinutes_sl};

        #region PopulateDropdown methods

        /// <summary>
        /// Populates the Database dropdown
        /// </summary>
        public virtual FormDataClass PopulateDatabaseDropdown(FormDataClass formData, ComboBox Db_Dropdown)
        {
            // Builds the database rows from DatabasesClass.databases, numbered from 1 in the order
            // the collection enumerates. It binds them to the dropdown and copies the server list
            // that TestConnection later tries. Results go into formData, and the method itself
            // returns null.
            try
            {
                // serversList is only created here when it is missing; it is replaced at the end
                // by the database class's list.
                if (formData.serversList == null)
                    formData.serversList = new List<string>();

                // The list is recreated on every call, so the Count check just below always finds
                // it empty.
                formData.Db_List = new List<IDStruct>();
                IDStruct database;
                database = new IDStruct();
                if (formData.Db_List.Count != 0)
                {
                    formData.Db_List.Clear();
                }

                // DatabasesClass supplies both the database names used for the rows and the
                // servers that TestConnection tries.
                DatabasesClass databasesClass = new DatabasesClass();

                // The numbers are display ids only. Keys "A" and "B" become rows ("1","A") and
                // ("2","B").
                int i = 1;
                foreach (var pair in databasesClass.databases)
                {
                    database.idnum = i.ToString();
                    database.idname = pair.Key;
                    formData.Db_List.Add(database);
                    i++;
                }

                try
                {
                    string.Join("", formData.Db_List.SelectMany(x => x.idname + "; "));
                }
                catch (Exception ex)
                {
                    ErrorLog(ex);
                }

                // PopulateDropdown sorts the rows by number or by name, depending on
                // formData.ByNumber. It returns a map from display text to row, which is kept for
                // later lookups.
                formData.Db_Dictionary = PopulateDropdown(Db_Dropdown, formData, formData.Db_List);

                //This comes from the database class
                formData.serversList = databasesClass.serverList;                
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
            return null;
        }

        public virtual void PopulateCompanyDropdown(FormDataClass formData, ComboBox Company_Dropdown)
        {
            try
            {
                if (formData.Company_List != null)
                {
                    if (formData.Company_List.Count != 0)
                    {
                        formData.Company_List.Clear();
                    }
                }

                // GetListFromDatabase always runs formData.SqlCommandString, so the command slot
                // must be set before the read.
                formData.SqlCommandString = _sqlStringCompany;
                formData.Company_List = GetListFromDatabase(formData);
                formData.Company_Dictionary = PopulateDropdown(Company_Dropdown, formData, formData.Company_List);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
        }

        public virtual void PopulateJobDropdown(FormDataClass formData, ComboBox Job_Dropdown)
        {
            try
            {
                if (formData.Job_List != null)
                    if (formData.Job_List.Count != 0)
                    {
                        formData.Job_List.Clear();
                    }

                // Chooses between all jobs and active jobs only. Both queries need @param1
                // (company) and @username.
                if (formData.ActiveJobsOnly)
                    formData.SqlCommandString = _sqlStringActiveJob;
                else
                    formData.SqlCommandString = _sqlStringJob;

                try
                {
                    // The company value is passed untrimmed here, while the later lookups trim it.
                    formData.Job_List = GetListFromDatabase(formData, formData.CompanyDropdownValue);
                }
                catch (NullReferenceException)
                {
                    // handle initialization of list
                    formData.Job_List = new List<IDStruct>();
                    formData.Job_List = GetListFromDatabase(formData, formData.CompanyDropdownValue);
                }

                formData.Job_Dictionary = PopulateDropdown(Job_Dropdown, formData, formData.Job_List);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
        }

        public virtual void PopulateDocTypeDropdown(FormDataClass formData, ComboBox DocType_Dropdown)
        {

            // Builds the doc-type list in stages. It reads the company's types, appends PO and
            // SUB, and keeps only the types that have at least one record for the chosen company
            // and job. It then appends General Correspondence, which is always offered.
            // CompanyDropdownValue and JobDropdownValue must be set before this runs.
            try
            {
                if (formData.DocType_List != null)
                    if (formData.DocType_List.Count != 0)
                    {
                        formData.DocType_List.Clear();
                    }

                formData.SqlCommandString = _sqlStringDocType;

                try
                {
                    formData.DocType_List = GetListFromDatabase(formData, formData.CompanyDropdownValue);
                }
                catch (NullReferenceException)
                {
                    // handle initialization of list
                    formData.DocType_List = new List<IDStruct>();
                    formData.DocType_List = GetListFromDatabase(formData, formData.CompanyDropdownValue);
                }

                // PO and SUB are not rows in doc_types. They are added here so they go through the
                // same existence test, and PopulateDocListDropdown maps them to the purchase-order
                // and subcontract queries.
                IDStruct po_id = new IDStruct("PO", "Purchase Order");
                formData.DocType_List.Add(po_id);

                IDStruct subcontract_id = new IDStruct("SUB", "Subcontract");
                formData.DocType_List.Add(subcontract_id);

                List<IDStruct> rev_list = new List<IDStruct>();

                int i = 0;
                foreach (IDStruct dt in formData.DocType_List)
                {
                    try
                    {
                        i++;
                        string table_name = "";
                        string extra_sql = "";
                        // Derives a table name from the description. "Field Log" becomes
                        // "field_log" and then "dc_field_logs"; "Transmittals" already ends in s
                        // and becomes "dc_transmittals". Only spaces are replaced, so any other
                        // character stays in the name.
                        string doc_type_cleanup = Regex.Replace(dt.idname.Trim().ToLower(), " ", "_");
                        if (doc_type_cleanup.EndsWith("s"))
                            table_name = "dc_" + doc_type_cleanup;
                        else
                            table_name = "dc_" + doc_type_cleanup + "s";

                        // Derived names that are not real tables are remapped: the name derived as
                        // dc_j/c_cos goes to job_chg, and both PO kinds go to po_sub_h with a type
                        // filter.
                        switch (table_name)
                        {

                            case "dc_j/c_cos":
                                table_name = "job_chg";
                                break;
                            case "dc_purchase_orders":
                                table_name = "po_sub_h";
                                // The extra filter is appended after the job condition, so PO and
                                // SUB each see only their own header types, the same split the
                                // purchase-order and subcontract queries use.
                                extra_sql = "  AND ([type] = 'P' OR [type] = 'B')  ";
                                break;
                            case "dc_subcontracts":
                                table_name = "po_sub_h";
                                extra_sql = "  AND ([type] = 'C' OR [type] = 'S')  ";
                                break;
                        }

                        //This is so that the doctype list is populated by the tables that actually exists
                        formData.SqlCommandString = "SELECT 1 FROM information_schema.columns WHERE table_name = @param1;";

                        // ExistsInDatabase runs this query with the table name as @param1. It
                        // yields a 1 for each column of a matching table, so any match reads as
                        // existing.
                        if (ExistsInDatabase(formData, table_name))
                        {
                            // The table name is formatted into the text rather than passed as a
                            // parameter, because SQL parameters cannot name a table. The name
                            // comes from the derivation above.
                            formData.SqlCommandString = string.Format("SELECT 1 FROM [{0}] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 {1};", table_name, extra_sql);
                            // These checks only log. The Trim calls below still throw on a null
                            // value, and the per-type catch then keeps the type in the list.
                            if (string.IsNullOrEmpty(formData.CompanyDropdownValue))
                                ErrorLog("Company is null");
                            if (string.IsNullOrEmpty(formData.JobDropdownValue))
                                ErrorLog("Job is null");
                            if (ExistsInDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim()))
                            {
                                rev_list.Add(dt);
                            }
                        }
                        else // Misc DocTypes
                        {
                            // A type with no table of its own is treated as a miscellaneous
                            // document type. It is kept when dc_misc_docs has a row for this
                            // company, this job and the type's number.
                            formData.SqlCommandString = "SELECT 1 FROM [dc_misc_docs] WHERE [company_no] = @param1 AND ltrim(rtrim([job_no])) = @param2 AND ltrim(rtrim([misc_doc_type_no])) = @param3;";

                            // The type number is trimmed so a padded code from doc_types matches
                            // the trimmed stored value.
                            if (ExistsInDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim(), dt.idnum.Trim()))
                            {
                                // Records that at least one misc type has rows for the chosen job.
                                formData.MiscDocIsValid = true;
                                rev_list.Add(dt);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A type whose check throws is kept rather than dropped, so a lookup error
                        // shows an extra choice instead of hiding one.
                        ErrorLog(ex);
                        rev_list.Add(dt);
                    }
                }

                if (formData.DocType_List.Count != 0)
                {
                    formData.DocType_List.Clear();
                }

                // The full list is replaced by the kept types, still in the order they were read.
                formData.DocType_List = rev_list;

                // General Correspondence gets code "000" and is added after filtering, so it is
                // offered for every job.
                IDStruct gen_id = new IDStruct("000", "General Correspondence");
                formData.DocType_List.Add(gen_id);

                formData.DocType_Dictionary = PopulateDropdown(DocType_Dropdown, formData, formData.DocType_List);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
        }

        public virtual void PopulateDocListDropdown(FormDataClass formData, ComboBox DocList_Dropdown)
        {
            // Reset first, so only the default branch below marks a misc type.
            formData.MiscDocSelected = false;
            try
            {
                // DocList_List must already exist. Count on null throws, and the outer catch logs
                // it, leaving the dropdown as it was.
                if (formData.DocList_List.Count != 0)
                {
                    formData.DocList_List.Clear();
                }

                // Maps the chosen doc-type code to its list query: "102" goes to RFIs, "PO" to
                // purchase orders. Any code not listed is taken as a misc document type. Codes are
                // trimmed and upper-cased first, so "po" also matches.
                switch (formData.DocTypeDropdownValue.Trim().ToUpper())
                {
                    case "100":
                        _sqlStringDocList = _sqlStringTransmittal;
                        break;
                    case "101":
                        _sqlStringDocList = _sqlStringRfp;
                        break;
                    case "102":
                        _sqlStringDocList = _sqlStringRfi;
                        break;
                    case "103":
                        _sqlStringDocList = _sqlStringSubmittal;
                        break;
                    case "105":
                        _sqlStringDocList = _sqlStringFieldLog;
                        break;
                    case "106":
                        _sqlStringDocList = _sqlStringPunchList;
                        break;
                    case "107":
                        _sqlStringDocList = _sqlStringRfc;
                        break;
                    case "108":
                        _sqlStringDocList = _sqlStringJCco;
                        break;
                    case "109":
                        _sqlStringDocList = _sqlStringMinutes;
                        break;
                    case "PO":
                        _sqlStringDocList = _sqlStringPurchaseOrder;
                        break;
                    case "SUB":
                        _sqlStringDocList = _sqlStringSubcontract;
                        break;
                    // The doc-type query excludes 104 in both branches, so this case leaves the
                    // previous query text in place.
                    case "104":
                        break;
                    default:
                        _sqlStringDocList = _sqlStringMiscDocType;
                        formData.MiscDocSelected = true;
                        break;
                }


                // Copied into formData because ExecuteSqlCommand_List always runs
                // formData.SqlCommandString.
                formData.SqlCommandString = _sqlStringDocList;

                try
                {
                    // Misc types need the type code as a third parameter; the other types use only
                    // company and job.
                    if (formData.MiscDocSelected)
                        formData.DocList_List = GetListFromDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim(), formData.DocTypeDropdownValue.Trim());
                    else
                        formData.DocList_List = GetListFromDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim());
                }
                catch (NullReferenceException)
                {
                    formData.DocList_List = new List<IDStruct>();
                    try
                    {
                        if (formData.MiscDocSelected)
                            formData.DocList_List = GetListFromDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim(), formData.DocTypeDropdownValue.Trim());
                        else
                            formData.DocList_List = GetListFromDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim());
                    }
                    catch (Exception ex)
                    {
                        ErrorLog(ex);
                    }
                }

                // If every read failed, the list can be null, and PopulateDropdown then shows its
                // placeholder row.
                formData.DocList_Dictionary = PopulateDropdown(DocList_Dropdown, formData, formData.DocList_List);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
        }

        public virtual void PopulateSubListDropdown(FormDataClass formData, ComboBox SubList_Dropdown)
        {
            try
            {
                // As with the doc list, SubList_List must already exist before this runs.
                if (formData.SubList_List.Count != 0)
                {
                    formData.SubList_List.Clear();
                }

                // Only RFP, submittal and minutes have sub-lists. For any other code the static
                // query keeps its last value, which starts as an empty string.
                switch (formData.DocTypeDropdownValue.Trim())
                {
                    case "101":
                        _sqlStringSubList = _sqlStringRfp_sl;
                        break;
                    case "103":
                        _sqlStringSubList = _sqlStringSubmittal_sl;
                        break;
                    case "109":
                        _sqlStringSubList = _sqlStringMinutes_sl;
                        break;
                }

                formData.SqlCommandString = _sqlStringSubList;

                try
                {
                    // The third parameter is the chosen document number: the RFP number for its
                    // activities, or the meeting type for minutes.
                    formData.SubList_List = GetListFromDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim(), formData.DocListDropdownValue.Trim());
                }
                catch (NullReferenceException)
                {
                    // handle initialization of list
                    formData.SubList_List = new List<IDStruct>();
                    formData.SubList_List = GetListFromDatabase(formData, formData.CompanyDropdownValue.Trim(), formData.JobDropdownValue.Trim(), formData.DocListDropdownValue.Trim());
                }

                formData.SubList_Dictionary = PopulateDropdown(SubList_Dropdown, formData, formData.SubList_List);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
        }
        #endregion PopulateDropdown methods

        //this is so that the temp folder gets created in the client's _data directory - has appropriate ReadWriteAccess
        public virtual void CreateTempFolder()
        {
            // Creates TempFolder under the app base directory and records its path.
            // CreateDirectory does nothing if the folder already exists. On success it also writes
            // a start marker and the path to errorlog.txt.
            try
            {
                Directory.CreateDirectory(ValidFilePath() + @"TempFolder\");
                tempFolderPath = ValidFilePath() + @"TempFolder\";
                ErrorLog("********CALBETOR.Outlook.AddIn_START*******************************************************\r\n\r\n");
                ErrorLog("pathname: " + tempFolderPath);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }

            try
            {
                // Creates a second folder relative to the current working directory. The save
                // methods fall back to this relative path when Outlook cannot write to the first
                // one.
                Directory.CreateDirectory("TempFolder\\");
                tempFolderPath2 = @"TempFolder\";
                ErrorLog("pathname2: " + tempFolderPath2);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
        }

        public virtual void AddParamsToList(FormDataClass fd, string param1 = "", string param2 = "", string param3 = "", string param4 = "", string param5 = "", string param6 = "",
        string param7 = "", string param8 = "", string param9 = "", string param10 = "")
        {
            // Always leaves exactly ten entries, with unused ones as empty strings.
            // ExecuteSqlCommand_List reads the first five by index, so this must run before it.
            if (fd.paramList == null)
                fd.paramList = new List<string>();
            else
                fd.paramList.Clear();

            fd.paramList.Add(param1);
            fd.paramList.Add(param2);
            fd.paramList.Add(param3);
            fd.paramList.Add(param4);
            fd.paramList.Add(param5);
            fd.paramList.Add(param6);
            fd.paramList.Add(param7);
            fd.paramList.Add(param8);
            fd.paramList.Add(param9);
            fd.paramList.Add(param10);

            return;

        }

        #region Test Connection, Execute commands and readers

        public virtual string TestConnection(FormDataClass formData)
        {
            // Tries each server in serversList in order and stops at the first one that opens.
            // serversList must already be set, as PopulateDatabaseDropdown does.
            bool connected = false;

            foreach (var server in formData.serversList)
            {
                try
                {
                    DbConnectionStringBuilder csb = new DbConnectionStringBuilder();

                    //this connection string is built for each server in the list
                    csb.Add("Server", server);

                    csb.Add("Initial Catalog", formData.DbName);
                    // The DBA login uses the typed name and password as they are. Any other user
                    // logs in as the name plus "_A" ("user1" becomes "user1_A"), with the password
                    // passed through Encrypt.
                    if (formData.UsernameText.ToUpper() == "DBA")
                    {
                        csb.Add("Uid", formData.UsernameText.Trim());
                        csb.Add("Pwd", formData.PasswordText.Trim());
                    }
                    else
                    {
                        csb.Add("Uid", (formData.UsernameText.Trim()) + "_A");
                        // Encrypt returns an empty string if it fails, and the login is then tried
                        // with that value.
                        csb.Add("Pwd", Encrypt(formData.PasswordText.Trim()));
                    }

                    // Stored before the open, so after a full failure formData.ConnectionString
                    // still holds the string for the last server tried, even though null is
                    // returned.
                    formData.ConnectionString = csb.ConnectionString;
                    // Opening and closing only proves the login. Later commands each open their
                    // own connection from formData.ConnectionString.
                    SqlConnection connection = new SqlConnection(formData.ConnectionString);
                    connection.Open();
                    connection.Close();

                    connected = true;

                    if (connected)
                    {
                        // The working server is kept in ServerText, and it appears in the
                        // save-failure event entry.
                        formData.ServerText = server; //server that worked gets stored in ServerText

                        break; //break out of foreach loop
                    }
                }
                catch (SqlException ex)
                {
                    // A SqlException moves on to the next server and is logged as text only. Other
                    // exceptions go through ErrorLog(Exception), which also writes the event log.
                    ErrorLog(ex.ToString());
                    //if it can't connect it tries the next server in the foreach loop
                }
                catch (Exception ex)
                {
                    ErrorLog(ex);
                }
            }

            if (!connected)
            {
                // Shows the failure to the user and logs it. Callers must treat a null result as
                // not connected.
                EM(string.Format("Failed to connect to {0} database. Please check login credentials.\r\n\r\nDepending on your database settings, your account will lock after 5 attempts. If this occurs, please wait 5 minutes and try again.", formData.DbName));
                return null;
            }
            else
            {
                return formData.ConnectionString;
            }
        }

        public virtual List<IDStruct> GetListFromDatabase(FormDataClass formData, string param1 = "", string param2 = "", string param3 = "")
        {
            // Parameters are staged in formData.paramList. ExecuteSqlCommand_List then runs the
            // current SqlCommandString with the user name as @username.
            AddParamsToList(formData, param1, param2, param3);

            List<IDStruct> list = new List<IDStruct>();
            IDStruct row;
            row = new IDStruct();

            try
            {
                var result_list = ExecuteSqlCommand_List(formData, formData.UsernameText);

                if (result_list != null && result_list.Count > 0)
                {
                    // The flat result holds two entries per row, so entries are read in pairs:
                    // ["10","Main","20","Annex"] gives rows (10, Main) and (20, Annex). A list
                    // with one entry, which is how an SQL error comes back, gives no rows. A
                    // trailing odd entry is dropped.
                    for (int i = 0; i < result_list.Count() - 1; i += 2)
                    {
                        row.idnum = result_list[i];
                        row.idname = result_list[i + 1];
                        list.Add(row);
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                // Returns null rather than an empty list on failure; PopulateDropdown treats both
                // the same.
                return null;
            }
        }

        public virtual bool ExistsInDatabase(FormDataClass formData, string param1 = "", string param2 = "", string param3 = "", string param4 = "", string param5 = "")
        {
            var exists = false;

            try
            {
                // Always uses mode 3, which reads the first column of the last row returned. Only
                // a value of exactly 1 counts, so no rows, NULL, or any other number all give
                // false.
                int value = ExecuteSqlCommand_int(3, formData.SqlCommandString, formData, param1, param2, param3, param4, param5);

                if (value == 1) //true
                    exists = true;

                return exists;
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return false;
            }
        }

        public virtual Dictionary<string, IDStruct> PopulateDropdown(ComboBox Dropdown, FormDataClass formData, List<IDStruct> ListForDropdown)
        {

            // Both the binding and the items are cleared, because Items cannot be edited while
            // DataSource is set.
            Dropdown.DataSource = null;
            Dropdown.Items.Clear();
            Dictionary<string, IDStruct> dict = new Dictionary<string, IDStruct>();

            // A null or empty list becomes a single placeholder row with an empty id. Its display
            // text is " No items match this criteria.", with a leading space, and index 0 always
            // exists.
            if (ListForDropdown == null || ListForDropdown.Count == 0)
            {
                IDStruct placeholder;
                placeholder = new IDStruct();
                ListForDropdown = new List<IDStruct>();
                Dropdown.Items.Clear();

                placeholder.idnum = "";
                placeholder.idname = "No items match this criteria.";

                ListForDropdown.Add(placeholder);
            }

            try
            {
                Dropdown.DataSource = null;
                Dropdown.Items.Clear();
                List<IDStruct> ordered = new List<IDStruct>();


                // A single row is used as it is. Longer lists are sorted by formData's
                // ListByNumber or ListByName, depending on ByNumber.
                if (ListForDropdown.Count == 1)
                {

                    ordered = ListForDropdown;
                }
                else
                {

                    if (formData.ByNumber)
                        ordered = formData.ListByNumber(ListForDropdown);
                    else
                        ordered = formData.ListByName(ListForDropdown);

                    ListForDropdown = ordered;
                }


                foreach (IDStruct item in ordered)
                {
                    // The display text is id, space, name, as in "102 RFI". The same text is the
                    // dictionary key, so the caller can map the selected item back to its row. A
                    // repeated text makes dict.Add throw; the catch logs it, and the items after
                    // it are not added.
                    Dropdown.Items.Add(item.idnum + " " + item.idname);
                    dict.Add(item.idnum + " " + item.idname, item);
                }

                // Selects the first item, so the dropdown always shows a selection after it is
                // refilled.
                Dropdown.SelectedItem = Dropdown.Items[0];
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }

            return dict;
        }

        #endregion Test Connection, Execute commands and readers
        #region SaveEmail Steps 

        public virtual FormDataClass SaveEmailToDatabase(Microsoft.Office.Interop.Outlook.MailItem email, FormDataClass formData, ProgressBar progressBar1)
        {
            // The progress bar moves through fixed values as each stage ends. The stages run in
            // this order because each one reads what the one before stored in se.
            progressBar1.Value = 10;

            //creates a class object to hold all informaiton from email and to be used when the email is saved to the database
            SaveEmailClass se = new SaveEmailClass();
            se.AttClsList = new List<string>();

            progressBar1.Value = 20;

            //Loops through the email object and saves parts to _SaveEmailClass and returns the class object 
            se = WriteEmailDataToSaveEmailClass(email, formData, se);

            progressBar1.Value = 40;

            //saves email info to database -- main tables 
            SaveProc(formData, se);

            progressBar1.Value = 60;

            //saves email attachmnts and some email info to attachments and doc tyeps doc_imag_doc table
            SavePartsToDocImg(formData, se);

            progressBar1.Value = 80;

            //deletes saved files from the TempFolder
            DeleteSavedFiles(se);

            progressBar1.Value = 95;

            // Returns the same formData object, now with SuccessfulSave set.
            return formData;
        }

        //COLLECTS EMAIL INFO TO SAVE TO A CLASS OBJECT
        public virtual SaveEmailClass WriteEmailDataToSaveEmailClass(Microsoft.Office.Interop.Outlook.MailItem email, FormDataClass formData, SaveEmailClass saveEmail)
        {
            try
            {
                // With no mail item, only a log line is written, and saveEmail comes back without
                // email data.
                if (email == null)
                {
                    ErrorLog("Email is null. \r\n\r\nPlease make sure you are saving an email.");
                }
                else
                {
                    //saves whole email
                    saveEmail.email = email;

                    //SAVE DATE
                    saveEmail.SentOnDate = email.SentOn.ToString();
                    // A message still being composed has no real sent time, so the current time is
                    // used instead.
                    if (formData.Compose)
                        saveEmail.SentOnDate = DateTime.Now.ToString();

                    //SAVE BODY
                    saveEmail.emailBody = email.Body;

                    //SAVE SUBJECT
                    if (string.IsNullOrEmpty(email.Subject))
                    {
                        saveEmail.emailSubject = "No Subject";
                    }
                    else
                    {
                        saveEmail.emailSubject = email.Subject;
                    }

                    //SAVE WHOLE ATTACHMENT
                    saveEmail.AttachmentList = new List<Interop.Outlook.Attachment>();
                    // attachmentCount holds Outlook's count, which includes any attachment later
                    // left out because it failed to save.
                    saveEmail.attachmentCount = email.Attachments.Count;

                    // Outlook's Attachments collection is indexed from 1, hence i + 1.
                    for (int i = 0; i < email.Attachments.Count; i++)
                    {
                        saveEmail.AttachmentList.Add(email.Attachments[i + 1]);
                    }


                    //SAVE EMAIL AS A WHOLE ATTACHMENT
                    try
                    {
                        // The email itself is saved as a .msg file and becomes the first JSON
                        // entry, so it is stored like any attachment. The real attachments are
                        // appended after it.
                        saveEmail.AttClsList = SaveEmailPartsToSaveEmailClass(saveEmail, formData);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog(ex);
                    }

                    //SAVE ALL ATTACHMENT PARTS
                    try
                    {
                        // Runs after the .msg entry is made, so the attachment entries follow it
                        // in AttClsList.
                        SaveAttachmentPartsToSaveEmailClass(formData, saveEmail);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog(ex);
                    }

                    //SAVE RECIPIENT/SENDERS
                    saveEmail.recips = ResolveEmailToRecipients(formData, saveEmail);
                    // Recipients are resolved first because that call also builds
                    // OriginalRecipientList, which the header below prints. Each call sets a flag
                    // that SqlForSendersAndRecips later uses to choose the contact columns.
                    saveEmail.senders = ResolveEmailToSender(formData, saveEmail);


                    //SAVE ORIGINAL EMAIL INFO TO COLUMN E
                    saveEmail.emailSubAndBody = saveEmail.emailSubject + "\r\n\r\n--- Original Message --- ";
                    // Builds a plain-text copy of the message header and body for the
                    // correspondence text. The From line uses the SMTP address resolved just
                    // above.
                    if (!string.IsNullOrEmpty(email.SenderName))
                        saveEmail.emailSubAndBody += "\r\n\r\nFrom: " + email.SenderName + "\t<" + saveEmail.smtpSenderEmail + ">";

                    saveEmail.emailSubAndBody += "\r\nSent: " + email.SentOn;
                    // The resolved recipient list is preferred. Names and raw addresses from
                    // Recipients are used only when that list is empty.
                    if (!string.IsNullOrEmpty(saveEmail.OriginalRecipientList))
                        saveEmail.emailSubAndBody += "\r\nTo: " + saveEmail.OriginalRecipientList;
                    else if (email.Recipients != null)
                    {
                        saveEmail.emailSubAndBody += "\r\n\r\nTo: ";
                        // Each recipient is written as name, tab and address in angle brackets,
                        // appended one after another with no separator between them.
                        foreach (Microsoft.Office.Interop.Outlook.Recipient r in email.Recipients)
                        {
                            saveEmail.emailSubAndBody += r.Name + "\t<" + r.Address + ">";
                        }
                    }

                    if (!string.IsNullOrEmpty(email.CC))
                        saveEmail.emailSubAndBody += "\r\nCC: " + email.CC;
                    saveEmail.emailSubAndBody += "\r\nSubject: " + saveEmail.emailSubject + "\r\n\r\nMessage:\r\n";

                    // Removes angle-bracketed links from the body, each up to its own closing bracket.
                    string emailBody = Regex.Replace(saveEmail.emailBody, @"<(http|mailto|www)s?:/?/?.*?>", "", RegexOptions.Multiline);
                    saveEmail.emailSubAndBody += emailBody;
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }

            return saveEmail;
        }

        /// <summary>
        /// Checks if the sender is a resolved address
        /// </summary>
        public virtual bool ResolveEmailToSender(FormDataClass formData, SaveEmailClass saveEmail)
        {
            // Looks up the sender's SMTP address in cm_contact_persons. On a match it stores the
            // contact number and person line for the From columns. Returns whether a contact was
            // found.
            bool sender_bool = false;

            try
            {
                saveEmail.smtpSenderEmail = GetSMTPAddressForSender(saveEmail);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }

            // With TOP 1 and no ORDER BY, an address shared by several contacts resolves to
            // whichever matching row the server returns first.
            formData.SqlCommandString = "SELECT TOP 1 cm_contact_no, line_no FROM dbo.cm_contact_persons WHERE email_address = @param1";

            // Also clears any parameters left over from earlier queries.
            AddParamsToList(formData, saveEmail.smtpSenderEmail);

            try
            {
                var result_list = ExecuteSqlCommand_List(formData);
                
                try
                {
                    // The query returns one row as two entries: index 0 is the contact number and
                    // index 1 is the person line number. If the query failed, the list holds a
                    // single error text, and the sender stays unresolved.
                    if (result_list.Count > 1)
                    {
                        saveEmail.SenderContactNo = result_list[0];
                        saveEmail.sSenderContactPersonLineNo = result_list[1];
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog(ex);
                }

                // An unmatched sender gets empty strings, which ExecuteSqlCommand_int later sends
                // as NULL.
                if (saveEmail.SenderContactNo == null)
                {
                    saveEmail.SenderContactNo = "";
                    saveEmail.sSenderContactPersonLineNo = "";
                    return false;
                }
                else
                    sender_bool = true;

            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return false;
            }
            return sender_bool;
        }

        /// <summary>
        /// Resolves recipients in order and stops at the first one whose SMTP address matches a
        /// contact. Only that contact is stored in the To columns, and true is returned. With no
        /// match, the contact fields become empty strings and false is returned.
        /// </summary>
        protected virtual bool ResolveEmailToRecipients(FormDataClass formData, SaveEmailClass saveEmail)
        {
            bool recip_bool = false;

            try
            {
                // The addresses are read before RecipientsToString, which pairs them with names by
                // index.
                saveEmail.smtpRecipEmails = GetSMTPAddressForRecipients(saveEmail);
                formData.SqlCommandString = "SELECT TOP 1 cm_contact_no, line_no FROM dbo.cm_contact_persons WHERE email_address = @param1";
                RecipientsToString(saveEmail);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }

            int i = 0;

            foreach (var email in saveEmail.smtpRecipEmails)
            {
                try
                {
                    // Takes the address by index, and i advances before the query so it stays in
                    // step with the loop. A null address leaves @param1 undeclared, so the query
                    // fails and the single error text that comes back keeps this recipient
                    // unmatched.
                    AddParamsToList(formData, saveEmail.smtpRecipEmails[i]);
                    i++;

                    var result_list = ExecuteSqlCommand_List(formData);

                    try
                    {
                        // As for the sender: a failed query gives a single error text, not a contact.
                        if (result_list.Count > 1)
                        {
                            saveEmail.RecipientContactNo = result_list[0];
                            saveEmail.sRecipientContactPersonLineNo = result_list[1];
                            recip_bool = true;
                            return recip_bool;
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog(ex);
                    }

                    if (saveEmail.RecipientContactNo == null)
                    {
                        saveEmail.RecipientContactNo = "";
                        saveEmail.sRecipientContactPersonLineNo = "";
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog(ex);
                }
            }

            return recip_bool;
        }


        /// <summary>
        /// Parses information from the revant emails to return an smtp address for sender
        /// </summary>
        public string GetSMTPAddressForSender(SaveEmailClass saveEmail)
        {
            // Tries sources in order: the SMTP property on the sender's address entry. For
            // Exchange senders it then tries the Exchange user, a temporary reply's recipient, and
            // finally a recipient created from the sender alias. Unsent drafts use the sending
            // account's display name; other mail uses SenderEmailAddress. Each failure's text is
            // collected and written to the event log only when the method ends with no address.
            string errors = "";
            string smtpAddress = "";

            try
            {
                //try to get the SMTP from getting exchange users.
                Microsoft.Office.Interop.Outlook.PropertyAccessor propertyAccessor = saveEmail.email.Sender.PropertyAccessor;
                // The fallbacks below run only when this property read throws.
                smtpAddress = propertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E").ToString();

            }
            catch (Exception x)
            {
                errors += x;

                //if not found above and user is exchange, try to resolve email via exchange
                if (smtpAddress == "" && saveEmail.email.SenderEmailType == "EX")
                {
                    try
                    {
                        Microsoft.Office.Interop.Outlook.AddressEntry adEntry = saveEmail.email.Sender;
                        if (adEntry != null)
                        {
                            // Exchange users and remote users give PrimarySmtpAddress. Other entry
                            // types fall back to reading the same property from the entry's own
                            // accessor.
                            if (adEntry.AddressEntryUserType ==
                                Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry ||
                                adEntry.AddressEntryUserType ==
                                 Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
                            {
                                Microsoft.Office.Interop.Outlook.ExchangeUser exchangeUser = adEntry.GetExchangeUser();
                                if (exchangeUser != null)
                                {
                                    return exchangeUser.PrimarySmtpAddress;
                                }
                            }
                            else
                                return adEntry.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E");

                        }

                    }
                    catch (Exception y)
                    {
                        errors += "\r\n\r\n" + y;

                        //try to get SMTP from Recipient:Primary SMTP Address for Exchange Users
                        try
                        {
                            // A reply puts the sender into Recipients[1], and that recipient's
                            // Exchange user gives the primary address. The reply item is deleted
                            // after it is read.
                            Microsoft.Office.Interop.Outlook.MailItem reply = saveEmail.email.Reply();
                            string exchEmail = reply.Recipients[1].AddressEntry.GetExchangeUser().PrimarySmtpAddress;
                            reply.Delete();
                            return exchEmail;
                        }
                        catch (Exception z)
                        {
                            errors += "\r\n\r\n" + z;

                            //try creating recipient in email to resolve to smtp address
                            try
                            {
                                string strEmailAlias = saveEmail.email.SenderEmailAddress;
                                // Resolving the alias through the MAPI namespace gives an address
                                // entry whose Exchange user carries the primary address.
                                Microsoft.Office.Interop.Outlook.Recipient objRecipient = saveEmail.email.Application.GetNamespace("MAPI").CreateRecipient(strEmailAlias);
                                if (objRecipient.Resolved)
                                {
                                    return objRecipient.AddressEntry.GetExchangeUser().PrimarySmtpAddress;
                                }
                            }
                            catch (Exception w)
                            {
                                errors += "\r\n\r\n" + w;
                            }
                        }
                    }
                }
                //try to get the send account      
                else if (saveEmail.email.Sent == false && saveEmail.email.Submitted == false)
                {
                    try
                    {
                        // For a draft that is neither sent nor submitted, the sending account's
                        // display name is stored in place of an address.
                        smtpAddress = saveEmail.email.SendUsingAccount.DisplayName;
                    }
                    catch (Exception y)
                    {
                        errors += "\r\n\r\n" + y;
                    }
                }
                else
                {//only work with in bound emails

                    try
                    {
                        // For other inbound mail, the raw sender address is returned.
                        if (string.IsNullOrEmpty(smtpAddress))
                            return saveEmail.email.SenderEmailAddress;
                    }
                    catch (Exception y)
                    {
                        errors += "\r\n\r\n" + y;
                    }
                }
            }
            if (string.IsNullOrEmpty(smtpAddress))
            {
                // Event id 910 marks a failed sender lookup, and errors carries every exception
                // met along the way.
                _eventLog.WriteEntry("Sender SMTP address = null; \r\n" + errors, EventLogEntryType.Error, 910);
            }
            return smtpAddress;
        }


        /// <summary>
        /// Parses information from the revant Recipient emails to return an smtp address
        /// </summary>
        public List<string> GetSMTPAddressForRecipients(SaveEmailClass saveEmail)
        {
            string errors = "";
            // Returns one entry per recipient, in Recipients order. Each entry is the SMTP
            // property value, or null when it cannot be read. The list is empty when Recipients is
            // null.
            List<string> _recips = new List<string>();

            if (saveEmail.email.Recipients != null)
            {

                try
                {
                    //try to get the SMTP from getting exchange users.
                    foreach (Microsoft.Office.Interop.Outlook.Recipient recip in saveEmail.email.Recipients)
                    {

                        // A recipient whose address cannot be read gets a null entry, so the list
                        // stays in step with Recipients.
                        try
                        {
                            Microsoft.Office.Interop.Outlook.PropertyAccessor propertyAccessor = recip.PropertyAccessor;
                            _recips.Add(propertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E").ToString());
                        }
                        catch (Exception x)
                        {
                            errors = x.ToString();
                            _recips.Add(null);
                            _eventLog.WriteEntry("GetSMTP recip error: " + x.ToString(), EventLogEntryType.Information, 900);
                        }
                    }
                }
                catch (Exception x) { errors = errors + "\r\n\r\n" + x; };
            }
            else
            {
                _eventLog.WriteEntry("email.Recipients null", EventLogEntryType.Error, 900);
            }

            if (_recips == null)
            {
                _eventLog.WriteEntry("Recipients SMTP addresses = null; \r\n" + errors, EventLogEntryType.Error, 910);
            }

            return _recips;
        }

        /// <summary>
        /// Builds OriginalRecipientList with one line per recipient: the name and the SMTP address,
        /// separated by a tab. Recipients are paired with smtpRecipEmails by index, so that list
        /// must already be filled in the same order, as ResolveEmailToRecipients does.
        /// </summary>
        public void RecipientsToString(SaveEmailClass saveEmail)
        {
            int i = 0;

            try
            {
                if (saveEmail.email.Recipients != null)
                {
                    foreach (Microsoft.Office.Interop.Outlook.Recipient recip in saveEmail.email.Recipients)
                    {
                        try
                        {
                            //ADD RECIPIENT FIRST/LAST NAME
                            if (i == 0)
                                saveEmail.OriginalRecipientList += recip.Name + "\t" + saveEmail.smtpRecipEmails[i];
                            else
                                saveEmail.OriginalRecipientList += "\r\n" + recip.Name + "\t" + saveEmail.smtpRecipEmails[i];

                            i++;
                        }
                        catch (Exception ex) { ErrorLog(ex); };

                    }

                    // An empty result is replaced by a fixed notice, so the header always has some
                    // recipient text.
                    if (saveEmail.OriginalRecipientList.Trim() != "" && saveEmail.OriginalRecipientList.Trim().Length > 0)
                        saveEmail.OriginalRecipientList.Substring(0, (saveEmail.OriginalRecipientList.Length - 3));
                    else
                        saveEmail.OriginalRecipientList = "Recipients could not be saved.";
                }
                else
                {
                    saveEmail.OriginalRecipientList = "Recipients could not be saved.";
                }

            }
            catch (Exception ex) { ErrorLog(ex); };
        }
        /// <summary>
        /// Builds and runs the correspondence insert. The SqlFor steps run in this order because
        /// SqlForDocTypes edits the column and value fragments that SqlForSaveProcedures sets.
        /// GenerateSqlCmdString then formats all the fragments into one statement.
        /// </summary>
        public void SaveProc(FormDataClass formData, SaveEmailClass saveEmail)
        {
            // A DocTypeName of "RFI" becomes "rfi", which gives the table dc_rfi_correspondences.
            string docType = formData.DocTypeName.ToLower();

            SqlForSaveProcedures(formData, saveEmail, docType);
            SqlForRespondByDate(formData, saveEmail);
            SqlForSendersAndRecips(saveEmail);
            SqlForDocTypes(formData, saveEmail, docType);
            if (saveEmail.invalidDoctype)
            {
                ErrorLog("Invalid docType: " + docType);
                // An unknown type stops before the insert, so neither SaveEmail nor
                // SaveEmailMetadata runs.
                return;
            }
            GenerateSqlCmdString(formData, saveEmail);
            SaveEmail(formData, saveEmail);
            // No row, no collection: the documents are only kept with a saved correspondence row.
            if (saveEmail.rowUniqueId == 0)
                return;
            SaveEmailMetadata(saveEmail, formData);
        }

        /// <summary>
        /// Sets the defaults that fit most document types: table dc_&lt;type&gt;_correspondences,
        /// key column [dc_&lt;type&gt;_no], and fragments that insert the job and the document and
        /// match both in the WHERE text.
        /// </summary>
        private void SqlForSaveProcedures(FormDataClass formData, SaveEmailClass saveEmail, string docType)
        {
            saveEmail.sitColAVal = formData.DocListDropdownValue; //up here so sit_cola and b can be changed if the doc type is a jcco
            saveEmail.sitColBVal = formData.SubListDropdownValue;
            // For type "field_log" this gives table dc_field_log_correspondences and key column
            // [dc_field_log_no].
            saveEmail.SqlInsertTableName = string.Format("dc_{0}_correspondences", docType);
            saveEmail.SqlInsertTableColA = string.Format("[dc_{0}_no]", docType);
            saveEmail.SqlInsertTableColB = "";
            saveEmail.IndexAtOne = "[job_no], " + saveEmail.SqlInsertTableColA + ", ";

            // @param4 is the job and @param1 the chosen document, matching the parameter order
            // SaveEmail passes.
            saveEmail.IndexAtTwo = "@param4, @param1, ";
            saveEmail.IndexAtThree = string.Format("AND [job_no] = @param4 AND {0} = @param1", saveEmail.SqlInsertTableColA);
        }

        private void SqlForSendersAndRecips(SaveEmailClass saveEmail)
        {
            if (saveEmail.senders && saveEmail.recips)
            {
                saveEmail.IndexAtFour = " [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], ";
                saveEmail.IndexAtFive = " @param9, @param10, @param11, @param12, ";
            }
            else if (saveEmail.senders && !saveEmail.recips)
            {
                saveEmail.IndexAtFour = " [from_cm_contact_no], [from_person_line_no], ";
                saveEmail.IndexAtFive = " @param9, @param10, ";
            }
            else if (!saveEmail.senders && saveEmail.recips)
            {
                saveEmail.IndexAtFour = " [to_cm_contact_no], [to_person_line_no], ";
                saveEmail.IndexAtFive = " @param11, @param12, ";
            }
            else if (!saveEmail.senders && !saveEmail.recips)
            {
                saveEmail.IndexAtFour = " ";
                saveEmail.IndexAtFive = " ";

            }
        }

        private void SqlForRespondByDate(FormDataClass formData, SaveEmailClass saveEmail)
        {
            if (formData.RespondByDateCheck)
                saveEmail.RespondByDate = formData.RespondByDate;
            else saveEmail.RespondByDate = "";

            if (saveEmail.RespondByDate != "")
            {
                saveEmail.IndexAtSix = " [respond_by_date],";
                saveEmail.IndexAtSeven = " @param8,";
            }
            else
            {
                saveEmail.IndexAtSix = " ";
                saveEmail.IndexAtSeven = " ";
            }
        }

        /// <summary>
        /// Adjusts the defaults per type. Types whose table and key follow the default pattern
        /// (transmittal, rfi, field_log, punch_list, rfc) change nothing. Any name not listed sets
        /// invalidDoctype.
        /// </summary>
        private void SqlForDocTypes(FormDataClass formData, SaveEmailClass saveEmail, string docType)
        {
            switch (docType)
            {
                // General correspondence is stored per job only, so the document key is dropped
                // from all three fragments.
                case "general_correspondence":
                    saveEmail.SqlInsertTableName = "dc_job_correspondences";
                    saveEmail.IndexAtOne = "[job_no], ";
                    saveEmail.IndexAtTwo = "@param4,";
                    saveEmail.IndexAtThree = "AND [job_no] = @param4";
                    break;
                // RFP correspondence belongs to an activity, so the activity line from @param2,
                // the chosen sub-list row, is added as a third key.
                case "rfp": //101
                    saveEmail.SqlInsertTableName = "dc_rfp_activity_correspondences";
                    saveEmail.SqlInsertTableColB = "[act_line_no]";
                    saveEmail.IndexAtOne += saveEmail.SqlInsertTableColB + ", ";
                    saveEmail.IndexAtTwo += "@param2, ";
                    saveEmail.IndexAtThree += string.Format(" AND {0} = @param2", saveEmail.SqlInsertTableColB);
                    break;
                case "submittal": //103
                    // The revision comes from @param2, and the package number is written as a
                    // fixed padded literal. The WHERE fragment keeps its default.
                    saveEmail.SqlInsertTableColB = "[revision_no], [submittal_package_no],";
                    saveEmail.IndexAtOne = saveEmail.IndexAtOne + saveEmail.SqlInsertTableColB;
                    saveEmail.IndexAtTwo += "@param2, '               1', ";
                    break;
                case "job_chg": //108   --- change_order_no an eq_seq=no
                    saveEmail.SqlInsertTableName = "job_chg_correspondences";
                    saveEmail.SqlInsertTableColA = "[change_order_no]";
                    saveEmail.SqlInsertTableColB = "[change_order_seq]";
                    saveEmail.IndexAtOne = "[job_no], " + saveEmail.SqlInsertTableColA + ", " + saveEmail.SqlInsertTableColB + ", ";
                    // Adds @param2 for the sequence after the default job and number values.
                    saveEmail.IndexAtTwo += "@param2, ";
                    saveEmail.IndexAtThree = string.Format("AND [job_no] = @param4 AND {0} = @param1 AND {1} = @param2", saveEmail.SqlInsertTableColA, saveEmail.SqlInsertTableColB);
                    // The change-order query joined number and sequence with '-', so "12-3" splits
                    // into "12" for @param1 and "3" for @param2.
                    string[] jCoArr = saveEmail.sitColAVal.Split('-');
                    saveEmail.sitColAVal = jCoArr[0];
                    saveEmail.sitColBVal = jCoArr[1];
                    break;
                case "misc_doc":
                    // The default document-number column moves to the second key. The misc type
                    // code, bound to @param5 (the doc-type value), becomes the first key.
                    saveEmail.SqlInsertTableColB = saveEmail.SqlInsertTableColA;

                    saveEmail.SqlInsertTableColA = "[misc_doc_type_no] ";
                    saveEmail.IndexAtOne = "[job_no], " + saveEmail.SqlInsertTableColA + ", " + saveEmail.SqlInsertTableColB + ", ";
                    saveEmail.IndexAtTwo = "@param4, @param5, @param1, ";
                    saveEmail.IndexAtThree = string.Format("AND [job_no] = @param4 AND {0} = @param5 AND {1} = @param1", saveEmail.SqlInsertTableColA, saveEmail.SqlInsertTableColB);
                    break;
                case "meeting_minutes": //109
                    // Minutes are keyed by meeting type from the doc list (@param1) and meeting
                    // number from the sub list (@param2).
                    saveEmail.SqlInsertTableColA = "[meeting_type_no] ";
                    saveEmail.SqlInsertTableColB = "[dc_meeting_minutes_no] ";
                    saveEmail.IndexAtOne = "[job_no], " + saveEmail.SqlInsertTableColA + ", " + saveEmail.SqlInsertTableColB + ", ";
                    saveEmail.IndexAtTwo = "@param4, @param1, @param2, ";
                    saveEmail.IndexAtThree = string.Format("AND [job_no] = @param4 AND {0} = @param1 AND {1} = @param2", saveEmail.SqlInsertTableColA, saveEmail.SqlInsertTableColB);
                    break;

                case "po_sub":
                case "purchase_order": //110
                case "subcontract":
                    // Purchase orders and subcontracts share one table keyed by the PO or sub
                    // number alone, with no job column.
                    saveEmail.SqlInsertTableName = "po_sub_correspondences";
                    saveEmail.SqlInsertTableColA = "[po_sub_no]";
                    saveEmail.IndexAtOne = saveEmail.SqlInsertTableColA + ", ";
                    saveEmail.IndexAtTwo = "@param1, ";
                    saveEmail.IndexAtThree = string.Format(" AND {0} = @param1", saveEmail.SqlInsertTableColA);
                    break;

                case "transmittal": //100
                case "rfi": //102
                case "field_log": //105
                case "punch_list": //106
                case "rfc": //107
                    break;
                default:
                    // SaveProc checks this flag right after the switch.
                    saveEmail.invalidDoctype = true;
                    break;
            }
        }

        private void GenerateSqlCmdString(FormDataClass formData, SaveEmailClass saveEmail)
        {
            // Fills the insert template's placeholders {0} through {7} with the table name and the
            // seven fragments, in that order, so every fragment must already be set.
            formData.SqlCommandString = string.Format(saveEmail.GenericSqlInsertStatment, saveEmail.SqlInsertTableName, saveEmail.IndexAtOne, saveEmail.IndexAtTwo, saveEmail.IndexAtThree, saveEmail.IndexAtFour, saveEmail.IndexAtFive, saveEmail.IndexAtSix, saveEmail.IndexAtSeven);

        }

        public virtual void SaveEmail(FormDataClass formData, SaveEmailClass saveEmail)
        {
            try
            {
                // Parameters are positional: @param1 is document key A, @param2 key B, @param3 the
                // company, @param4 the job, @param5 the doc-type code, @param6 the sent date,
                // @param7 the header and body text, @param8 the respond-by date, @param9 through
                // @param12 the sender and recipient contacts and lines, and @param13 the recipient
                // list text. Mode 1 returns the insert's scalar as rowUniqueId, or 0 on any
                // failure.
                saveEmail.rowUniqueId = ExecuteSqlCommand_int(1, formData.SqlCommandString, formData,
                    saveEmail.sitColAVal, saveEmail.sitColBVal, formData.CompanyDropdownValue, formData.JobDropdownValue, formData.DocTypeDropdownValue, saveEmail.SentOnDate, saveEmail.emailSubAndBody, saveEmail.RespondByDate, saveEmail.SenderContactNo, saveEmail.sSenderContactPersonLineNo, saveEmail.RecipientContactNo, saveEmail.sRecipientContactPersonLineNo, saveEmail.OriginalRecipientList);

                if (saveEmail.rowUniqueId == 0)
                {
                    formData.SuccessfulSave = false;
                    // Event id 9961 records the failure with the first 30 characters of the
                    // command. A shorter command would make Substring throw, and the catch below
                    // would log that instead.
                    _eventLog.WriteEntry("Email failed to save: RowUniqueId is 0\r\nErrors:" + formData.ErrorLogFD + "\r\nWhen executing SqlCommandString:" + formData.SqlCommandString.Substring(0, 30) + "\r\nFor user:" + formData.UsernameText + "\r\nOn: " + formData.ServerText + "\r\n", EventLogEntryType.Error, 9961);
                }
                else
                    formData.SuccessfulSave = true;
            }
            catch (Exception ex)
            {
                _eventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error, 9961);
                formData.SuccessfulSave = false;
            }
        }

        /// <summary>
        /// Saves the mail item as a .msg file and gives it the shared placeholder thumbnail.
        /// Returns a new AttClsList whose first entry is that file's JSON, replacing any earlier
        /// list.
        /// </summary>
        public List<string> SaveEmailPartsToSaveEmailClass(SaveEmailClass saveEmail, FormDataClass formData)
        {
            AttachmentClass _attCls = new AttachmentClass();
            saveEmail.AttClsList = new List<string>();

            //the email is saved to 'TempFolder' as an attachment so it shows up like an attachment in the DMS.
            SaveEmailAsMSGFile(saveEmail, formData, _attCls);

            SaveMsgThumbNailData(_attCls);

            if (saveEmail.AttClsList == null)
                return saveEmail.AttClsList;
            else
            {
                saveEmail.AttClsList.Add(ConvertObjToJSON(_attCls));
                return saveEmail.AttClsList;
            }
        }

        /// <summary>
        /// Saves each attachment to the temp folder, reads its bytes and checksum, makes a
        /// thumbnail, and appends its JSON to AttClsList. One AttachmentClass is reused, and each
        /// JSON snapshot is taken after that attachment's fields are set.
        /// </summary>
        public virtual void SaveAttachmentPartsToSaveEmailClass(FormDataClass formData, SaveEmailClass saveEmail)
        {
            int i = 1;
            AttachmentClass _attCls = new AttachmentClass();
            _attCls.imgFile = false;

            foreach (Microsoft.Office.Interop.Outlook.Attachment attachment in saveEmail.AttachmentList)
            {
                try
                {
                    //the whole attachment is saved to 'TempFolder' and then uploaded with the attachments of the same document type
                    SaveWholeAttachment(attachment, _attCls);

                    SaveAttachmentMetadata(attachment, _attCls);

                    // Extensions listed in picExts get a 200 by 200 thumbnail of the file itself.
                    // PDF and MSG files get the embedded placeholder bitmap. Other types get no
                    // new thumbnail, and SavePartsToDocImg skips them.
                    if (saveEmail.picExts.Contains(_attCls.ext))
                    {
                        _attCls.imgFile = true;
                        //Save thumb nail for image attachments
                        SaveThumbNailData("noPath", _attCls);
                    }
                    else if (_attCls.ext == ".pdf" || _attCls.ext == ".msg")
                    {
                        //Save thumb nail for other attachments
                        SaveThumbNailData(@"CALBETOR.Outlook.Library.other.bmp", _attCls);
                    }

                    i++;

                    saveEmail.AttClsList.Add(ConvertObjToJSON(_attCls));

                }
                catch (SystemException ex)
                {
                    // The attachment that failed is left out, and the next one is not taken for an
                    // image.
                    ErrorLog(ex);
                    _attCls.imgFile = false;
                }
            }
        }

        /// <summary>
        /// Stores each JSON entry as a document: picExts images go to document pages, PDF and MSG
        /// files go to bound documents, and other extensions are skipped. A SystemException stops
        /// the loop and clears SuccessfulSave, and the entries stored before it stay.
        /// </summary>
        public virtual void SavePartsToDocImg(FormDataClass formData, SaveEmailClass saveEmail)
        {
            // Without a collection (an unknown document type or a failed insert) nothing is saved.
            if (saveEmail.collectionId == 0)
            {
                formData.SuccessfulSave = false;
                return;
            }
            try
            {
                foreach (var attClsJson in saveEmail.AttClsList)
                {
                    AttachmentClass _attCls = DeserializeJSONtoAC(attClsJson);

                    if (saveEmail.picExts.Contains(_attCls.ext))  //catches only doc types that display as images
                    {
                        InsertIntoDocumentPage(saveEmail, formData, _attCls);
                    }
                    else if (_attCls.ext == ".pdf" || _attCls.ext == ".msg")       //this catches only doc types that display as PDF
                    {
                        InsertIntoBoundDoc(saveEmail, formData, _attCls);
                    }
                }

                // Set after the loop ends without an exception.
                formData.SuccessfulSave = true;

            }
            catch (SystemException)
            {
                formData.SuccessfulSave = false;
                return;
            }


        }

        #endregion SaveEmail Steps
        #region Save Attachment to Database - Older Version

        /// <summary>
        /// GetThumbnailImage requires an abort callback. Returning false means the thumbnail is
        /// never cancelled.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Adds all the bytes, each as an unsigned value, into an int and masks the total before
        /// turning it into text. The bytes {1, 2, 3} give "6".
        /// </summary>
        private string CalculateChecksum(byte[] dataToCalculate)
        {
            int sum = 0;
            foreach (byte value in dataToCalculate)
                sum += value;

            return (sum & 268435455).ToString();
        }

        /// <summary>
        /// Creates the document collection for the table and row just inserted. Mode 1 returns its
        /// id; a 0 makes SavePartsToDocImg store nothing.
        /// </summary>
        public void SaveEmailMetadata(SaveEmailClass saveEmail, FormDataClass formData)
        {
            saveEmail.collectionId = ExecuteSqlCommand_int(1, saveEmail.disql_addDocumentCollectionId, formData, saveEmail.SqlInsertTableName, saveEmail.rowUniqueId.ToString());
        }

        public void InsertIntoBoundDoc(SaveEmailClass saveEmail, FormDataClass formData, AttachmentClass attCls)
        {
            //Add document to document collection and get next position.
            saveEmail.docPosition = (1 + ExecuteSqlCommand_int(3, saveEmail.disql_getNextDocumentPositionForCollection, formData, saveEmail.collectionId.ToString()));

            // Mode 1 returns the new document id, which keys the steps that follow.
            saveEmail.documentId = ExecuteSqlCommand_int(1, saveEmail.disql_executeInsertDocumentCommand, formData, saveEmail.collectionId.ToString(),
                                                                            attCls.caption_attDisplayName, DateTime.Now.ToString(), saveEmail.docPosition.ToString());

            // Mode 2 discards the scalar; only the insert itself is needed.
            ExecuteSqlCommand_int(2, saveEmail.disql_executeInsertBoundDocumentCommand, formData, saveEmail.documentId.ToString(), attCls.filename, "0", attCls.sizeThumb.ToString(), attCls.sizeFile.ToString(), attCls.fileChecksum, attCls.thumbChecksum);
            // The file and thumbnail bytes each go in their own command as @data, and the ints
            // they return are kept in the confirm fields.
            saveEmail.confirmBoundFileSave = ExecuteSqlCommand_data(saveEmail.disql_insertBoundDocFile2, formData.ConnectionString, attCls.fileBytes, saveEmail.documentId.ToString());
            saveEmail.confirmBoundThumbSave = ExecuteSqlCommand_data(saveEmail.disql_insertBoundDocThumb2, formData.ConnectionString, attCls.thumbBytes, saveEmail.documentId.ToString());

        }

        /// <summary>
        /// Takes the same first two steps as InsertIntoBoundDoc. It then adds a page row, and the
        /// page id, not the document id, keys the file and thumbnail bytes.
        /// </summary>
        public void InsertIntoDocumentPage(SaveEmailClass saveEmail, FormDataClass formData, AttachmentClass attCls)
        {
            //Add document to document collection and get next position.
            saveEmail.docPosition = (1 + ExecuteSqlCommand_int(3, saveEmail.disql_getNextDocumentPositionForCollection, formData, saveEmail.collectionId.ToString()));
            saveEmail.documentId = ExecuteSqlCommand_int(1, saveEmail.disql_executeInsertDocumentCommand, formData, saveEmail.collectionId.ToString(), attCls.caption_attDisplayName, DateTime.Now.ToString(), saveEmail.docPosition.ToString());

            //Create first DocumentPage record and populate variables for file and file thumb 
            saveEmail.documentPageId = ExecuteSqlCommand_int(1, saveEmail.disql_executeInsertDocumentPageCommand, formData, saveEmail.documentId.ToString(), attCls.filename, "0", DateTime.Now.ToString(), "1", attCls.sizeThumb, attCls.sizeFile, attCls.caption_attDisplayName, attCls.fileChecksum, attCls.thumbChecksum);
            saveEmail.confirmPageFileSave = ExecuteSqlCommand_data(saveEmail.disql_insertDocPageFile2, formData.ConnectionString, attCls.fileBytes, saveEmail.documentPageId.ToString());
            saveEmail.confirmPageThumbSave = ExecuteSqlCommand_data(saveEmail.disql_insertDocPageThumb2, formData.ConnectionString, attCls.thumbBytes, saveEmail.documentPageId.ToString());
        }

        public void SaveEmailAsMSGFile(SaveEmailClass saveEmail, FormDataClass formData, AttachmentClass attCls)
        {
            try
            {

                // The first 20 characters of the EntryID name the temp file. A shorter EntryID
                // makes Substring throw, and the outer catch logs it, so the .msg is not saved.
                string unique_string = saveEmail.email.EntryID.Substring(0, 20);

                try
                {
                    attCls.save_attachment_path = tempFolderPath + unique_string + ".msg";

                    attCls.ext = ".msg";
                    ErrorLog("Save Attachment Path: " + attCls.save_attachment_path);
                    // On a COMException the relative TempFolder path is tried, so
                    // save_attachment_path always names the place the save was last attempted.
                    saveEmail.email.SaveAs(attCls.save_attachment_path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                }
                catch (COMException)
                {
                    try
                    {
                        attCls.save_attachment_path = "TempFolder\\" + unique_string + ".msg";
                        attCls.ext = ".msg";
                        saveEmail.email.SaveAs(attCls.save_attachment_path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    }
                    catch (Exception ex2)
                    {
                        ErrorLog("Could not save email.\r\n" + ex2);
                    }
                }

                attCls.caption_attDisplayName = "Original E-mail Message";
                // The stored name is the subject with every pattern character replaced by "_":
                // "RE: Job #12" gives "RE__Job__12_email.msg".
                attCls.filename = regEx.Replace(saveEmail.emailSubject, "_") + "_email.msg";
                // The size is Outlook's reported item size, not the length of the bytes read
                // below.
                attCls.sizeFile = saveEmail.email.Size.ToString();

                // Reads whichever path the save used. If both saves failed, this throws and the
                // catch logs it.
                attCls.fileBytes = File.ReadAllBytes(attCls.save_attachment_path);

                attCls.fileChecksum = CalculateChecksum(attCls.fileBytes);

            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }

        }


        /// <summary>
        /// Gives the .msg entry the embedded placeholder bitmap as its thumbnail. The resource is
        /// re-encoded through ImageToFileStream, the stream's file name and length are kept, and
        /// the bytes are read back from that file.
        /// </summary>
        public void SaveMsgThumbNailData(AttachmentClass attCls)
        {
            var resourceName = "CALBETOR.Outlook.Library.other.bmp";
            // The using block disposes the resource image when it ends; the Bitmap copy is what
            // gets encoded.
            using (var imageTemp = attCls.img = GetImgFromResource(resourceName))
            {
                using (Bitmap image = new Bitmap(attCls.img))
                {
                    // The stream is disposed in finally so the file can be read below.
                    FileStream fs = attCls.imageFs = ImageToFileStream(image, ".bmp");
                    try
                    {
                        attCls.fsFileName = attCls.imageFs.Name;
                        attCls.fsFileLength = attCls.imageFs.Length;
                    }
                    finally
                    {
                        if (fs != null)
                            fs.Dispose();
                    }
                }
            }

            attCls.sizeThumb = attCls.fsFileLength.ToString();
            attCls.thumbBytes = new byte[attCls.fsFileLength];
            // The thumbnail bytes come from the shared Filestream.txt, which the next thumbnail
            // overwrites, so they must be read now.
            attCls.thumbBytes = File.ReadAllBytes(attCls.fsFileName);
            attCls.thumbChecksum = CalculateChecksum(attCls.thumbBytes);

            //Cleanup                                        
            attCls.img.Dispose();
            GC.Collect();
            // Reset so the next thumbnail call does not treat the entry as an image.
            attCls.imgFile = false;
        }

        /// <summary>
        /// Reads the attachment's saved bytes back from save_attachment_path, so
        /// SaveWholeAttachment must run first. A failed read is logged.
        /// </summary>
        public void SaveAttachmentMetadata(Microsoft.Office.Interop.Outlook.Attachment attachment, AttachmentClass attCls)
        {

            try
            {
                attCls.caption_attDisplayName = attachment.FileName;
                attCls.fileBytes = File.ReadAllBytes(attCls.save_attachment_path);
                attCls.sizeFile = attCls.fileBytes.Length.ToString();
                attCls.fileChecksum = CalculateChecksum(attCls.fileBytes);
                // The extension later decides whether the entry is stored as an image, stored as a
                // PDF or MSG, or skipped.
                attCls.ext = Path.GetExtension(attachment.FileName);
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
            }
        }

        /// <summary>
        /// Saves the attachment under its own file name in the temp folder, falling back to the
        /// relative TempFolder on a COMException. If reading FileName itself throws, the same two
        /// tries are made with "No_File_Name_" plus the display name.
        /// </summary>
        public void SaveWholeAttachment(Microsoft.Office.Interop.Outlook.Attachment attachment, AttachmentClass attCls)
        {
            try
            {
                attCls.filename = attachment.FileName;
                // GetFileName keeps only the last path part of the attachment name.
                string localFileName = Path.GetFileName(attCls.filename);
                attCls.save_attachment_path = tempFolderPath + localFileName;

                try
                {
                    attachment.SaveAsFile(attCls.save_attachment_path);
                }
                catch (COMException)
                {
                    try
                    {
                        attCls.save_attachment_path = "TempFolder\\" + localFileName;
                        attachment.SaveAsFile(attCls.save_attachment_path);
                    }
                    catch (Exception ex2)
                    {
                        ErrorLog("Could not save email. Problem saving attachment to: " + attCls.save_attachment_path + "\r\n" + ex2.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex);

                try
                {
                    attCls.filename = "No_File_Name_" + attachment.DisplayName;
                    ErrorLog("Whole Attachment Fileneame: " + attCls.filename);

                    string localFileName = Path.GetFileName(attCls.filename);
                    attCls.save_attachment_path = tempFolderPath + localFileName;

                    try
                    {
                        attachment.SaveAsFile(attCls.save_attachment_path);
                    }
                    catch (COMException)
                    {
                        try
                        {
                            attCls.save_attachment_path = "TempFolder\\" + localFileName;
                            attachment.SaveAsFile(attCls.save_attachment_path);
                        }
                        catch (Exception ex2)
                        {
                            ErrorLog("Could not save attachment. Problem saving attachment to: " + attCls.save_attachment_path + "\r\n" + ex2.ToString());
                        }
                    }
                }
                catch (Exception exc)
                {
                    ErrorLog(exc);
                }
            }
        }

        /// <summary>
        /// Makes the thumbnail: for an image attachment, a 200 by 200 version of the saved file;
        /// otherwise, the embedded bitmap named by sourceFilePath. The image is then written out as
        /// JPEG, and the bytes, length and checksum are read back from that file.
        /// </summary>
        public void SaveThumbNailData(string sourceFilePath, AttachmentClass attCls)
        {
            if (attCls.imgFile)
            {
                // GDI+ takes the path as it is, so the separators are the platform's own.
                attCls.img = Image.FromFile(attCls.save_attachment_path.Replace('\\', Path.DirectorySeparatorChar));
                // Set up the delegate for image.getthumbnailimage
                Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                // Coz the image can get quite large best to convert to thumbnail without loading the whole thing in memory as such
                using (Image fullImage = attCls.img)
                    attCls.img = fullImage.GetThumbnailImage(200, 200, myCallback, IntPtr.Zero);
            }
            else
            {
                attCls.img = GetImgFromResource(sourceFilePath);
                                 
            }
            using (attCls.img)
            {
                FileStream fs = attCls.imageFs = ImageToFileStream(attCls.img, attCls.ext);
                try
                {

                    attCls.fsFileName = attCls.imageFs.Name;
                    attCls.fsFileLength = attCls.imageFs.Length;
                }
                finally
                {
                    if (fs != null)
                        fs.Dispose();
                }
            }
            attCls.sizeThumb = attCls.fsFileLength.ToString();
            attCls.thumbBytes = new byte[attCls.fsFileLength];
            attCls.thumbBytes = File.ReadAllBytes(attCls.fsFileName);
            attCls.thumbChecksum = CalculateChecksum(attCls.thumbBytes);
            attCls.img.Dispose();
            attCls.imgFile = false;
        }

        /// <summary>
        /// Writes a copy of the image as JPEG to Filestream.txt in the temp folder, replacing any
        /// earlier copy. It returns the open stream, whose Length gives the byte count, and the
        /// caller must dispose it. Returns null if the save fails.
        /// </summary>
        public FileStream ImageToFileStream(System.Drawing.Image imageIn, string ext)
        {
            try
            {
                //Convert image to file stream
                Bitmap image = new Bitmap(imageIn);
                FileStream result = new FileStream(tempFolderPath + "Filestream.txt", FileMode.Create);
                image.Save(result, ImageFormat.Jpeg);
                image.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return null;
            }
            
        }

        /// <summary>
        /// Loads a bitmap embedded in this assembly by its manifest resource name. A missing name
        /// is logged, and the Bitmap constructor then throws to the caller.
        /// </summary>
        public System.Drawing.Image GetImgFromResource(string imgSrc)
        {
            var myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(imgSrc);
            using (myStream)
            {
                if (myStream == null)
                {
                    ErrorLog("myStream null in GetImgFromResource method.\r\n" + imgSrc);

                }
                return new Bitmap(myStream);
            }
        }

        /// <summary>
        /// Collects save_attachment_path from each JSON entry and deletes those files. When a
        /// delete fails, the file is opened and decoded as an image once, and the delete is tried
        /// again. A second failure is added to the fail list.
        /// </summary>
        public void DeleteSavedFiles(SaveEmailClass se)
        {
            List<String> list_of_paths = new List<string>();
            string success = "The following files were deleted successfully:\r\n\r\n";
            string fail = "The following files could not be deleted:\r\n\r\n";

            foreach (string attClsJson in se.AttClsList)
            {
                AttachmentClass _attCls = DeserializeJSONtoAC(attClsJson);
                list_of_paths.Add(_attCls.save_attachment_path);
            }

            int i = 0;
            foreach (var path in list_of_paths)
            {
                
                try
                {
                    // File.Delete does not throw for an absent file, so such a path is listed as
                    // deleted.
                    File.Delete(path);
                    success += path + "\r\n";
                }
                catch (Exception)
                {
                    try
                    {
                        using (var stream = File.OpenRead(path))
                        {
                            var returnImage = System.Drawing.Image.FromStream(stream);
                        }
                        try
                        {
                            File.Delete(path);
                            success += path + "\r\n";
                        }
                        catch (Exception)
                        {
                            try
                            {
                                // i tracks the position in list_of_paths, so this names the same
                                // file as path.
                                fail += list_of_paths[i] + "\r\n";
                            }
                            catch (Exception)
                            {

                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                i++;
            }
            // Logs which deletes succeeded and which failed.
            ErrorLog(success + "\r\n\r\n" + fail + "\r\n\r\nRemaining files can be found in: \r\n" + tempFolderPath);
        }

        #endregion Save Attachment to Database - Older Version
        #region Execute Method

        /// <summary>
        /// Runs the command on a new connection from formData with thirteen positional parameters,
        /// sending NULL for any empty one. Mode 1 returns the scalar cast to int. Mode 2 runs the
        /// scalar and returns 0. Mode 3 returns the first column of the last row read, parsed as an
        /// int. Any error is written to the event log and gives 0.
        /// </summary>
        public int ExecuteSqlCommand_int(int method, string command, FormDataClass formData, string param1 = "", string param2 = "", string param3 = "", string param4 = "",
           string param5 = "", string param6 = "", string param7 = "", string param8 = "", string param9 = "", string param10 = "", string param11 = "", string param12 = "", string param13 = "")
        {
            int id = 0;

            try
            {
                using (SqlConnection connection = new SqlConnection(formData.ConnectionString))
                {

                    using (SqlCommand cmd = new SqlCommand(command, connection))
                    {
                        connection.Open();

                        // Empty and null both map to DBNull, so no caller can send an empty string
                        // through this method.
                        if (!string.IsNullOrEmpty(param1))
                            cmd.Parameters.AddWithValue("@param1", param1);
                        else
                            cmd.Parameters.AddWithValue("@param1", DBNull.Value);

                        if (!string.IsNullOrEmpty(param2))
                            cmd.Parameters.AddWithValue("@param2", param2);
                        else
                            cmd.Parameters.AddWithValue("@param2", DBNull.Value);


                        if (!string.IsNullOrEmpty(param3))
                            cmd.Parameters.AddWithValue("@param3", param3);
                        else
                            cmd.Parameters.AddWithValue("@param3", DBNull.Value);


                        if (!string.IsNullOrEmpty(param4))
                            cmd.Parameters.AddWithValue("@param4", param4);
                        else
                            cmd.Parameters.AddWithValue("@param4", DBNull.Value);


                        if (!string.IsNullOrEmpty(param5))
                            cmd.Parameters.AddWithValue("@param5", param5);
                        else
                            cmd.Parameters.AddWithValue("@param5", DBNull.Value);


                        if (!string.IsNullOrEmpty(param6))
                            cmd.Parameters.AddWithValue("@param6", param6);
                        else
                            cmd.Parameters.AddWithValue("@param6", DBNull.Value);


                        if (!string.IsNullOrEmpty(param7))
                            cmd.Parameters.AddWithValue("@param7", param7);
                        else
                            cmd.Parameters.AddWithValue("@param7", DBNull.Value);


                        if (!string.IsNullOrEmpty(param8))
                            cmd.Parameters.AddWithValue("@param8", param8);
                        else
                            cmd.Parameters.AddWithValue("@param8", DBNull.Value);


                        if (!string.IsNullOrEmpty(param9))
                            cmd.Parameters.AddWithValue("@param9", param9);
                        else
                            cmd.Parameters.AddWithValue("@param9", DBNull.Value);

                        if (!string.IsNullOrEmpty(param10))
                            cmd.Parameters.AddWithValue("@param10", param10);
                        else
                            cmd.Parameters.AddWithValue("@param10", DBNull.Value);


                        if (!string.IsNullOrEmpty(param11))
                            cmd.Parameters.AddWithValue("@param11", param11);
                        else
                            cmd.Parameters.AddWithValue("@param11", DBNull.Value);


                        if (!string.IsNullOrEmpty(param12))
                            cmd.Parameters.AddWithValue("@param12", param12);
                        else
                            cmd.Parameters.AddWithValue("@param12", DBNull.Value);


                        if (!string.IsNullOrEmpty(param13))
                            cmd.Parameters.AddWithValue("@param13", param13);
                        else
                            cmd.Parameters.AddWithValue("@param13", DBNull.Value);




                        // Any other mode runs nothing and returns 0.
                        switch (method)
                        {
                            case 1:
                                // The cast needs an int scalar. NULL, no row, or another numeric
                                // type throws here and ends as 0.
                                id = (int)cmd.ExecuteScalar();
                                break;
                            case 2:
                                cmd.ExecuteScalar();
                                break;
                            case 3:
                                cmd.ExecuteNonQuery();
                                using (SqlDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        try
                                        {
                                            // TryParse sets id to 0 when the value is NULL or not
                                            // a number, and each later row overwrites the value
                                            // from the one before.
                                            Int32.TryParse(reader[0].ToString(), out id);
                                        }
                                        catch (Exception ex)
                                        {
                                            ErrorLog(ex);
                                        }
                                    }
                                }
                                break;
                        }



                        connection.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                _eventLog.WriteEntry("MethodName: ExecuteSqlCommand_int\r\n" + ex.ToString(), EventLogEntryType.Error, 9999);
            }

            return id;
        }

        public int ExecuteSqlCommand_data(string command, string conx, byte[] data, string param1 = "")
        {
            int id = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(conx))
                {

                    using (SqlCommand cmd = new SqlCommand(command, connection))
                    {
                        connection.Open();
                        if (param1 != "")
                            cmd.Parameters.AddWithValue("@param1", param1);
                        if (data != null)
                            cmd.Parameters.Add(new SqlParameter("@data", SqlDbType.VarBinary, 0, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Current, (System.Data.SqlTypes.SqlBinary)data));

                        id = (int)cmd.ExecuteScalar();

                        connection.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog(command + "  \r\n\r\n" + ex);
            }

            return id;
        }

        /// <summary>
        /// Runs formData.SqlCommandString and flattens each row's first two columns into one list,
        /// two entries per row, which GetListFromDatabase pairs back up. paramList must already
        /// hold at least five entries; null entries are left out, and empty ones are sent as empty
        /// strings.
        /// </summary>
        public List<string> ExecuteSqlCommand_List(FormDataClass formData, string username = "")
        {

            var result_List = new List<string>();


            try
            {

                using (SqlConnection connection = new SqlConnection(formData.ConnectionString))
                {

                    using (SqlCommand command = new SqlCommand(formData.SqlCommandString, connection))
                    {
                        connection.Open();
                        // @username is added only when a name is given; the company and job
                        // queries use it.
                        if (!string.IsNullOrEmpty(username))
                            command.Parameters.AddWithValue("@username", username);
                        if (formData.paramList[0] != null)
                            command.Parameters.AddWithValue("@param1", formData.paramList[0]);
                        if (formData.paramList[1] != null)
                            command.Parameters.AddWithValue("@param2", formData.paramList[1]);
                        if (formData.paramList[2] != null)
                            command.Parameters.AddWithValue("@param3", formData.paramList[2]);
                        if (formData.paramList[3] != null)
                            command.Parameters.AddWithValue("@param4", formData.paramList[3]);
                        if (formData.paramList[4] != null)
                            command.Parameters.AddWithValue("@param5", formData.paramList[4]);

                        SqlDataReader sql_reader = command.ExecuteReader();

                        if (sql_reader == null)
                        {
                            formData.ErrorLogFD += "--------------sql_reader is NULL--------------";
                        }


                        // Get the database info
                        using (sql_reader)
                        {
                            while (sql_reader.Read())
                            {
                                try
                                {
                                    result_List.Add(sql_reader[0].ToString());
                                    // Date values are shortened to a date; text is kept as it is.
                                    result_List.Add(sql_reader[1] is DateTime ? FormatItem(sql_reader[1].ToString()) : sql_reader[1].ToString());
                                }
                                catch (Exception ex)
                                {
                                    // A row that fails to read adds one error text in place of its
                                    // values and is reported to the event log and to ErrorLogFD.
                                    result_List.Add("IN SQL READER WHILE ExecSql_List\r\n\r\n" + ex);
                                    _eventLog.WriteEntry("IN SQL READER WHILE ExecSql_List\r\n\r\n" + ex, EventLogEntryType.Error, 9961);
                                    formData.ErrorLogFD += "IN SQL READER WHILE ExecSql_List 2039: " + ex;
                                }
                            }
                        }
                        connection.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                formData.ErrorLogFD += "In ExecSql_List 2051: " + ex;
                // On failure the list holds only the error text, so callers check for more than
                // one entry before reading a row.
                result_List.Add("In ExecSql_List 2073: " + ex);
                _eventLog.WriteEntry("In ExecSql_List\r\n\r\n" + ex, EventLogEntryType.Error, 9962);
            }

            return result_List;
        }

        #endregion
        #region UtilityMethods

        /// <summary>
        /// Enrypts the password
        /// </summary>
        protected string Encrypt(string sDecrypt)
        {
            // Turns the password into digits. Characters are reordered by taking pairs from the
            // two ends inward, with the middle one kept in place for odd lengths. Each is then
            // written as its three-digit character code after a fixed prefix. For "abcd" the order
            // is "dacb" and the digits are 100097099098; "abc" becomes "cba" and 099098097. A code
            // above 999 keeps only its last three digits.
            int n, sLen, sSkip, i;
            bool oddLength;
            string sMask = "o8-<";
            string sReverse = "";
            string sTemp = "";
            string sFin = "";
            string sReturnValue = "";

            n = sDecrypt.Length;
            try
            {
                // A single character skips the reordering: "a" gives 097 after the prefix. An
                // empty string makes the index throw, and the catch returns an empty string.
                if (n <= 1)
                {
                    sDecrypt = "000" + (int)sDecrypt[0];
                    sReturnValue = sMask + sDecrypt.Substring(sDecrypt.Length - 3, 3);
                    return sReturnValue;
                }

                sLen = n / 2;

                // When the length is odd, the middle character is put back in position sLen.
                oddLength = ((n % 2) != 0);
                // sSkip walks inward from both ends: for "abcd", the first step takes d then a,
                // and the second takes c then b.
                sSkip = 0;
                for (i = 0; i < sLen; i++)
                {
                    sReverse += sDecrypt[n - 1 - sSkip].ToString() + sDecrypt[sSkip].ToString();
                    sSkip++;
                }

                if (oddLength)
                {
                    sReverse = sReverse.Substring(0, sLen) + sDecrypt[sLen].ToString() + sReverse.Substring(sLen);
                }

                for (i = 0; i < n; i++)
                {
                    // Prefixing "000" and keeping the last three characters zero-pads the code:
                    // 'a' is 97, which gives "00097" and then "097".
                    sTemp = "000" + (int)sReverse[i];
                    sTemp = sTemp.Substring(sTemp.Length - 3);
                    sFin += sTemp;
                }

                sReturnValue = sMask + sFin;
            }
            catch (Exception)
            {
                sReturnValue = "";
            }

            return sReturnValue;
        }
        /// <summary>
        /// Masks the connection text after the last "Pwd=": "Server=s;Pwd=x" gives
        /// "Server=s;Pwd=***". With no "Pwd=" the index is -1, so the first three characters are
        /// kept before "***", and text shorter than three characters gives an empty string.
        /// </summary>
        public string SafePW(string conxStr)
        {
            string str = "";

            try
            {
                str = conxStr.Substring(0, conxStr.LastIndexOf("Pwd=") + 4) + "***";
            }
            catch (Exception)
            {

            }

            return str;
        }
        /// <summary>
        /// Serializes formData to JSON with the connection string and password masked, then puts
        /// both original values back on the caller's object. Any failure returns an empty string.
        /// </summary>
        public string SafePW(FormDataClass fd)
        {
            string str = "";

            try
            {
                string original = fd.ConnectionString;
                string originalP = fd.PasswordText;
                fd.ConnectionString = fd.ConnectionString.Substring(0, fd.ConnectionString.LastIndexOf("Pwd=") + 4) + "***";
                fd.PasswordText = "***";
                str = ConvertObjToJSON(fd);
                fd.ConnectionString = original;
                fd.PasswordText = originalP;
            }
            catch (Exception)
            {

            }

            return str;
        }

        /// <summary>
        /// Shortens date-time text to the current culture's short date form. Text that is not a
        /// date comes back unchanged.
        /// </summary>
        private string FormatItem(string item)
        {
            //format date for presentation
            try
            {
                var dt = Convert.ToDateTime(item);
                return dt.Date.ToShortDateString();

            }
            catch (Exception)
            {
                return item;
            }
        }
        /// <summary>
        /// Reads a JSON string literal back into its plain text, undoing the escaping added when it
        /// was serialized.
        /// </summary>
        public string CleanJson(string jsonInput)
        {
            //Use to make the json viewable as json and verifiable by humans (still base64)
            var settings = new JsonSerializerSettings
            {
                StringEscapeHandling = StringEscapeHandling.Default,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            return JsonConvert.DeserializeObject<string>(jsonInput, settings);
        }



        /// <summary>
        /// Use for converting full objets to JSON
        /// </summary>
        public virtual string ConvertObjToJSON(object convertObj)
        {
            // TypeNameHandling.Objects writes a $type entry for each object, so the JSON names the
            // concrete classes. The two caught error kinds give null.
            try
            {
                var settings = new JsonSerializerSettings
                {
                    StringEscapeHandling = StringEscapeHandling.Default,
                    TypeNameHandling = TypeNameHandling.Objects,//used when you need the object type name in the json.
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                };
                // Indented output makes each entry span several lines, and AttClsList stores these
                // texts as they are.
                return JsonConvert.SerializeObject(convertObj, Newtonsoft.Json.Formatting.Indented, settings);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return null;
            }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
            {
                return null;
            }
        }
        /// <summary>
        /// use for converting json to objects
        /// </summary>
        public AttachmentClass DeserializeJSONtoAC(string jsonInput)
        {

            //the same json settings that were used to creat the json should be used to recreate the object
            var settings = new Newtonsoft.Json.JsonSerializerSettings
            {
                StringEscapeHandling = StringEscapeHandling.Default,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            try
            {
                // Reads the JSON straight into an AttachmentClass. If that fails, string values
                // are decoded from Base64 first and the read is tried once more, giving null if it
                // fails again.
                return JsonConvert.DeserializeObject<AttachmentClass>(jsonInput, settings);
            }

            catch (Newtonsoft.Json.JsonException)
            {
                try
                {
                    jsonInput = Base64ValuesToJsonString(jsonInput);
                    return JsonConvert.DeserializeObject<AttachmentClass>(jsonInput, settings);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
            {
                return null;
            }
        }

        /// <summary>
        /// Re-encodes top-level string values as Base64 of their UTF-8 bytes, so "ab" becomes
        /// "YWI=", and returns indented JSON that keeps type names. If the text cannot be handled
        /// as an object, a second pass is tried; if that fails too, the input comes back unchanged.
        /// </summary>
        public virtual string JsonValuesToBase64(string jsonout)
        {

            var settings = new JsonSerializerSettings
            {
                StringEscapeHandling = StringEscapeHandling.Default,
                TypeNameHandling = TypeNameHandling.Objects,//used when you need the object type name in the json.
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            //For formdata.attclsList
            JObject jobj;
            try
            {
                jobj = JObject.Parse(jsonout);
                foreach (JProperty p in jobj.Properties())
                {
                    JTokenType tokenType = p.Value.Type;

                    // Token types are compared as text, so "Array" matches JTokenType.Array.
                    if (tokenType.ToString().Contains("Array"))//format that  is: attclslist> [{..},{..},..]
                    {
                        foreach (JToken a in p.ToArray())
                        {
                            foreach (JProperty p2 in ((JObject)a).Properties())
                            {
                                tokenType = p2.Value.Type;
                                if (tokenType.ToString().Contains("string"))
                                {
                                    byte[] arrByte = System.Text.Encoding.UTF8.GetBytes(p2.Value.ToString());
                                    p2.Value = Convert.ToBase64String(arrByte);
                                }
                            }
                        }
                    }
                    else
                    {
                        tokenType = p.Value.Type;
                        if (tokenType.ToString().Contains("String"))
                        {
                            byte[] arrByte = System.Text.Encoding.UTF8.GetBytes(p.Value.ToString());
                            p.Value = Convert.ToBase64String(arrByte);
                        }
                    }
                }
                jsonout = JsonConvert.SerializeObject(jobj, Newtonsoft.Json.Formatting.Indented, settings);
                return jsonout;
            }
            catch (Exception )
            {
                try
                {
                    JArray jarray = new JArray(jsonout);
                    foreach (JObject jscurs in jarray)
                    {
                        foreach (JProperty p in jscurs.Properties())
                        {
                            JTokenType tokenType = p.Value.Type;

                            if (tokenType.ToString().Contains("Array"))//format that  is: attclslist> [{..},{..},..]
                            {
                                foreach (JToken a in p.ToArray())
                                {
                                    foreach (JProperty p2 in ((JObject)a).Properties())
                                    {
                                        if (p2.Value.ToString().Contains("String"))
                                        {
                                            byte[] arrByte = System.Text.Encoding.UTF8.GetBytes(p2.Value.ToString());
                                            p2.Value = Convert.ToBase64String(arrByte);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                tokenType = p.Value.Type;
                                if (tokenType.ToString().Contains("String"))
                                {
                                    byte[] arrByte = System.Text.Encoding.UTF8.GetBytes(p.Value.ToString());
                                    p.Value = Convert.ToBase64String(arrByte);
                                }
                            }
                        }
                        jsonout = JsonConvert.SerializeObject(jscurs, Newtonsoft.Json.Formatting.Indented, settings);
                    }
                    return jsonout;
                }
                catch (Exception )
                {
                    return jsonout;
                }
            }
        }

        /// <summary>
        /// Reverses the Base64 encoding of values: any value that decodes is replaced by its UTF-8
        /// text, so "YWI=" becomes "ab", and values that do not decode are left as they are. The
        /// array form is tried first, then the object form, and the input comes back unchanged if
        /// both fail.
        /// </summary>
        public virtual string Base64ValuesToJsonString(string jsoninput)
        {
            JObject jobj = new JObject();

            var settings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };


            //for attclslist
            JProperty p;
            JTokenType tokenType;
            try
            {
                JArray jarray = new JArray(jsoninput);
                foreach (JObject scursor in jarray)
                {


                    foreach (JToken t in scursor.Properties())
                    {
                        p = (JProperty)t;
                        tokenType = p.Value.Type;
                        if (tokenType.ToString().Contains("Array"))
                        {
                            foreach (JToken a in p.ToArray())
                            {
                                foreach (JProperty p2 in ((JObject)a).Properties())
                                {
                                    try
                                    {
                                        byte[] bin = Convert.FromBase64String(p2.Value.ToString());
                                        p2.Value = System.Text.Encoding.UTF8.GetString(bin);


                                    }
                                    catch (Exception)//e.g. if theres and int in the json
                                    {
                                        continue;
                                    }

                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                byte[] bin = Convert.FromBase64String(p.Value.ToString());
                                p.Value = System.Text.Encoding.UTF8.GetString(bin);
                            }
                            catch (Exception) //e.g. if theres and int in the json
                            {
                            }
                        }
                    }
                    jsoninput = JsonConvert.SerializeObject(scursor, Newtonsoft.Json.Formatting.Indented, settings);

                }
                return jsoninput;
            }
            catch (Exception)
            {
                try
                {
                    jobj = JObject.Parse(jsoninput);
                    foreach (JToken t in jobj.Properties())
                    {
                        p = (JProperty)t;
                        tokenType = p.Value.Type;
                        if (tokenType.ToString().Contains("Array"))
                        {
                            foreach (JToken a in p.ToArray())
                            {
                                foreach (JProperty p2 in ((JObject)a).Properties())
                                {
                                    try
                                    {
                                        byte[] bin = Convert.FromBase64String(p2.Value.ToString());
                                        p2.Value = System.Text.Encoding.UTF8.GetString(bin);


                                    }
                                    catch (Exception exc)//e.g. if theres and int in the json
                                    {
                                        ErrorLog(exc);
                                        continue;
                                    }

                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                byte[] bin = Convert.FromBase64String(p.Value.ToString());
                                p.Value = System.Text.Encoding.UTF8.GetString(bin);

                            }
                            catch (Exception exc)
                            { ErrorLog(exc); } //e.g. if theres and int in the json
                        }
                    }
                    jsoninput = JsonConvert.SerializeObject(jobj, Newtonsoft.Json.Formatting.Indented, settings);
                    return jsoninput;
                }
                catch (Exception)
                {
                    return jsoninput;
                }

            }
        }

        /// <summary>
        /// Decodes each property value of a JSON object from Base64 and returns the result as a
        /// JObject. If any value does not decode, the object is returned as read, still encoded.
        /// Input that cannot be parsed gives null.
        /// </summary>
        public virtual Newtonsoft.Json.Linq.JObject Base64ValuesToJsonObject(string jsoninput)
        {

            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Objects,//used when you need the object type name in the json.
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            var settings2 = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
            try
            {
                JObject obj = JsonConvert.DeserializeObject<JObject>(jsoninput, settings2);
                JTokenType tokenType;
                tokenType = obj.Type;
                if (tokenType.ToString() == "JArray")
                {
                    try
                    {
                        JArray jarray;
                        jarray = new JArray(jsoninput);

                        foreach (JObject jsonCursor in jarray)
                        {
                            foreach (JProperty att in jsonCursor.Properties())
                            {
                                byte[] bin = Convert.FromBase64String(att.Value.ToString());
                                att.Value = System.Text.Encoding.UTF8.GetString(bin);
                            }
                        }

                        jsoninput = JsonConvert.SerializeObject(jarray, Newtonsoft.Json.Formatting.Indented, settings);
                        obj = JsonConvert.DeserializeObject<JObject>(jsoninput, settings2);
                        return obj;
                    }
                    catch (Exception)
                    {
                        return obj;
                    }
                }
                else
                {
                    JObject jobj;
                    try
                    {

                        jobj = JObject.Parse(jsoninput);
                        foreach (JProperty p in jobj.Properties())
                        {
                            byte[] bin = Convert.FromBase64String(p.Value.ToString());
                            p.Value = System.Text.Encoding.UTF8.GetString(bin);


                        }

                        jsoninput = JsonConvert.SerializeObject(jobj, Newtonsoft.Json.Formatting.Indented, settings);
                        obj = JsonConvert.DeserializeObject<JObject>(jsoninput, settings2);
                        return obj;
                    }
                    catch (Exception ex2)
                    {
                        ErrorLog(ex2);
                        return obj;
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return null;
            }


        }
        /// <summary>
        /// Appends the exception to errorlog.txt under the base directory, with the time, caller
        /// line and member name, and writes the same text to the event log. The caller attributes
        /// supply the line and member name.
        /// </summary>
        public virtual void ErrorLog(Exception excep, [CallerLineNumber] int lineNumber = 0, [CallerMemberName] string caller = null)
        {
            DateTime dt = DateTime.Now;
            string strEx = excep.ToString();
            // The file is opened in append mode and closed after each entry.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(ValidFilePath() + "errorlog.txt", true))
            {
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine(dt + " at line " + lineNumber + " (" + caller + ")");
                writer.WriteLine();
                writer.WriteLine(strEx);
            }
            _eventLog.WriteEntry(dt + " at line " + lineNumber + " (" + caller + ")" + "\r\n\r\n" + strEx);

        }

        /// <summary>
        /// Writes the same file entry as the exception overload, but not the event log.
        /// </summary>
        public void ErrorLog(string excep, [CallerLineNumber] int lineNumber = 0, [CallerMemberName] string caller = null)
        {
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(ValidFilePath() + "errorlog.txt", true))
            {
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine(DateTime.Now + " at line " + lineNumber + " (" + caller + ")");
                writer.WriteLine();
                writer.WriteLine(excep);
            }
        }

        /// <summary>
        /// Logs the message and shows it in a modal message box, so the calling thread waits for
        /// the user to close it.
        /// </summary>
        public void EM(string str)
        {

            ErrorLog(str);
            System.Windows.Forms.MessageBox.Show(str);
        }

        /// <summary>
        /// Logs formData as JSON with the password fields masked, after an optional message.
        /// </summary>
        public void SEL(FormDataClass formData, string msg = "")
        {
            // The masking is done on the caller's object and is undone afterwards.
            string originalConnectionString = formData.ConnectionString;
            string originalPassword = formData.PasswordText;
            formData.ConnectionString = formData.ConnectionString.Substring(0, formData.ConnectionString.LastIndexOf("Pwd=") + 4) + "***";
            formData.PasswordText = "111224";
            string jsonStr = ConvertObjToJSON(formData);
            formData.ConnectionString = originalConnectionString;
            formData.PasswordText = originalPassword;
            ErrorLog("\r\n" + msg + "\r\nformData:\r\n" + jsonStr);
        }

        /// <summary>
        /// If FilePathBase is a valid file path, this method will return an equal value.
        /// However, if FilePathBase is missing a "\" on the end of it, this method will return the
        /// correct file path.
        /// </summary>
        public string ValidFilePath()
        {
            // Appends a backslash when it is missing and stores the result back in filePathBase,
            // so later calls return the same text: "…\bin" becomes "…\bin\".
            if (filePathBase.Substring(filePathBase.Length - 1) != "\\")
                filePathBase = filePathBase + "\\";
            return filePathBase;
        }


        #endregion

        #region Class Objects
        /// <summary>
        /// Lists the characters replaced by "_" when a subject becomes a file name: hyphen, tilde,
        /// #, %, &amp;, *, braces, square brackets, forward slash, colon, angle brackets, ?, |,
        /// double quote, $, ^, space, tab and line breaks.
        /// </summary>
        private static string pattern = @"[-\~#%&*{}/:<>?|""\n\r\t\[\]$^ ]";
        #endregion Class Objects
    }
}
