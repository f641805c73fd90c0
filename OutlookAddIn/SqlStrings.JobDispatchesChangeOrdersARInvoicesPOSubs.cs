/*
 * Supplies T-SQL batch text that lists the document-image files attached to the records of one
 * job, with one batch per record kind: dispatches, change orders, receivable invoices, and
 * purchase orders or subcontracts. Each batch links files to a record through doc_img_collection
 * by matching its foundation row id and a record-type literal. Each uses UNION ALL to stack a
 * branch over page images and a branch over bound documents. The caller binds @param0 as the
 * company and @param2 as the job number; every batch except the dispatch one also reads @username
 * to apply project-manager security. The properties share no state and can be read in any order.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {


        #region JOBS SECTION

        public static string sJobsDispatches_4_2
        {
            // The getter reads no state and returns the same text on every call, so the batch can
            // be fetched as often as needed. Neither branch filters by file extension, so every
            // file part linked to a matching dispatch is returned, whatever its type.
            get
            {
                // Column names come from the first SELECT, so Dispatch# and SiteName in the second
                // branch are ignored, and both branches must keep the same ten columns in the same
                // order. p.[date_added] is in the GROUP BY, so Max over each group yields that
                // same date and 'Last Updated' equals DateAdded in every row. The bound branch
                // does the same with d.[date_created]. The id joins the file-part and document
                // ids, so f.id 17 with d.id 42 gives '17_42'. Trimming the stored job number lets
                // a padded value such as ' 1001 ' match '1001', but @param2 itself is not trimmed.
                return " SELECT a.[dispatch_number]                    AS 'Dispatch ID', " +
                        "            v.[name]                               AS 'Site Name', " +
                        "            Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', " +
                        "            ' '                                    AS 'Size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           ' ', " +
                        "            Cast(p.[date_added] AS DATE)           AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_document_page_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_document_page] p " +
                        "                    ON f.[page_id] = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[document_id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].[sd_dispatch] a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'sd_disptach' = c.[foundation_record_type] " +
                        "            INNER JOIN [dbo].[sd_sites] v " +
                        "                    ON a.[site_number] = v.[site_number] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_number])) = @param2 " +
                        "     GROUP  BY a.[dispatch_number] , " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               p.[date_added], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "     UNION ALL " +
                        "     SELECT a.[dispatch_number]                    AS Dispatch#, " +
                        "            v.[name]                               AS SiteName, " +
                        "            Max(Cast(d.[date_created] AS DATE))    AS 'Last Updated', " +
                        "            ' '                                    AS 'Size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           ' ', " +
                        "            Cast(d.[date_created] AS DATE)         AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_bound_document_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_bound_document] p " +
                        "                    ON f.[document_id]  = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].[sd_dispatch] a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'sd_disptach' = c.[foundation_record_type] " +
                        "            INNER JOIN [dbo].[sd_sites] v " +
                        "                    ON a.[site_number] = v.[site_number] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_number])) = @param2 " +
                        "     GROUP  BY a.[dispatch_number] , " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               d.[date_created], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        " ; ";
            }
        }

        #endregion





        #region CHANGE ORDERS SECTION

        /// <summary>
        /// Builds the change-order document list for one job in four UNION ALL branches:
        /// change-order page images, change-order bound documents, then page images and bound
        /// documents of change-order correspondence. Both record kinds are matched on their own
        /// trimmed job_no and must join a jobs row on job_no and company_no, so a record whose job
        /// row is missing lists nothing. Only the bound-document branches keep just names ending in
        /// .pdf or .msg; page-image branches keep any file. Rows carry eight columns with no blank
        /// spacer, so code that reads these rows by position cannot reuse the offsets of the other
        /// batches.
        /// </summary>
        public static string sJobsJCChangeOrders_4_2
        {
            // @pmRequired is read once at the top of the batch and reused by all four branches.
            // When it is 'N', every change order of the job is listed. When it is any other value,
            // or NULL because the user has no company_user row for @param0, a row is kept only if
            // its job's project_manager_no appears among the user's rows in company_user_proj_mgr.
            // A user mapped to no managers then sees nothing.
            get
            {
                // Column names come only from the first branch, so CO# and 'last updated' below
                // are ignored, and every branch must keep the same eight columns in order. Each
                // branch's GROUP BY includes the date it takes Max of, so 'Last Updated' always
                // equals DateAdded. The size column divides file_size by 1024 before the cast; if
                // file_size is an integer column, 5000 bytes shows as 4KB and anything under 1024
                // as 0KB. LIKE '%.pdf' matches only a name ending in that suffix, so 'plan.pdf'
                // passes and 'plan.pdf.bak' does not.
                return "  Declare @pmRequired varchar(10) " +
                        "     SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0); " +
                        "         " +
                        "         DECLARE @sysAdmin varchar(10) " +
                        "      SET @sysAdmin = ( " +
                        "      	SELECT TOP 1 [system_administrator]  " +
                        "      	FROM [dbo].[users] " +
                        "      	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y')); " +
                        "          " +
                        "          " +
                        "      		 " +
                        "      	Declare @fullAccess varchar(10) " +
                        " 	 " +
                        " SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0); " +
                        "        SELECT a.[change_order_no]                    AS 'Change Order ID', " +
                        "            Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', " +
                        "            ' '                                    AS 'Size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           Cast(p.[date_added] AS DATE)           AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_document_page_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_document_page] p " +
                        "                    ON f.[page_id] = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[document_id]  = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].[job_chg] a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'change_order' = c.[foundation_record_type] " +
                        " " +
                        " INNER JOIN  [dbo].[jobs] j " +
                        " ON         a.[job_no]  = j.[job_no]  " +
                        " AND        a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_no])) = @param2 " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   ))" +
                        "   GROUP  BY a.[change_order_no] , " +
                        "               p.[qualified_source_file_name], " +
                        "               p.[date_added], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "     UNION ALL " +
                        "     SELECT a.[change_order_no]                    AS CO#, " +
                        "            Max(Cast(d.[date_created] AS DATE))    AS 'last updated', " +
                        "            ' '                                    AS 'size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           Cast(d.[date_created] AS DATE)         AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_bound_document_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_bound_document] p " +
                        "                    ON f.[document_id]  = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].[job_chg] a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'change_order' = c.[foundation_record_type] " +
                        " " +
                        " INNER JOIN  [dbo].[jobs] j " +
                        " ON         a.[job_no]  = j.[job_no]  " +
                        " AND        a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_no])) = @param2 " +
                        "            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   ))" +
                        "   GROUP  BY a.[change_order_no], " +
                        "               p.[qualified_source_file_name], " +
                        "               d.[date_created], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "  " +
                        "     UNION ALL " +
                        "     SELECT a.[change_order_no]                    AS CO#, " +
                        "            Max(Cast(p.[date_added] AS DATE))      AS 'last updated', " +
                        "            ' '                                    AS 'size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           Cast(p.[date_added] AS DATE)           AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_document_page_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_document_page] p " +
                        "                    ON f.[page_id] = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[document_id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].[job_chg_correspondences] a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'job_chg_correspondences' = c.[foundation_record_type] " +
                        " INNER JOIN  [dbo].[jobs] j " +
                        " ON         a.[job_no]  = j.[job_no]  " +
                        " AND        a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_no])) = @param2 " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   ))" +
                        "   GROUP  BY a.[change_order_no] , " +
                        "               p.[qualified_source_file_name], " +
                        "               p.[date_added], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "     UNION ALL " +
                        "     SELECT a.[change_order_no]                    AS CO#, " +
                        "            Max(Cast(d.[date_created] AS DATE))    AS 'last updated', " +
                        "            ' '                                    AS 'size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           Cast(d.[date_created] AS DATE)         AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_bound_document_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_bound_document] p " +
                        "                    ON f.[document_id]  = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].[job_chg_correspondences] a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'job_chg_correspondences' = c.[foundation_record_type] " +
                        " INNER JOIN  [dbo].[jobs] j " +
                        " ON         a.[job_no]  = j.[job_no]  " +
                        " AND        a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_no])) = @param2 " +
                        "            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   ))" +
                        "   GROUP  BY a.[change_order_no] , " +
                        "               p.[qualified_source_file_name], " +
                        "               d.[date_created], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        " ; ";
            }
        }

        #endregion



        #region AR INVOICES SECTION

        /// <summary>
        /// Builds the receivable-invoice document list for one job. Invoices are reached through
        /// doc_img_collection and must have a customers row with the same customer_no and
        /// company_no, since that join is INNER. Each row has twelve columns: invoice id, customer
        /// id, customer name, last updated, a blank size, filename, caption, two unnamed blanks,
        /// date added, size in KB and the composite id of file part and document, such as '17_42'.
        /// This layout matches the purchase-order batch position for position, with customer fields
        /// where that batch has vendor fields.
        /// </summary>
        public static string sJobsARInvoice_4_2
        {
            // Each group includes p.[date_added], or d.[date_created] in the bound branch, so Max
            // returns that same date and 'Last Updated' equals DateAdded. The @pmRequired test
            // reads j.[project_manager_no] from the same jobs row that the job match uses, so the
            // security check and the job filter always agree on which job an invoice belongs to. A
            // stored job number of ' 1001 ' is trimmed and matches @param2 '1001'.
            get
            {
                // Only @pmRequired is declared here. 'N' disables the project-manager filter, and
                // any other value or NULL enforces it. There are two UNION ALL branches: page
                // images, then bound documents. Neither branch filters by file extension. jobs is
                // reached by a LEFT JOIN, but the WHERE clause compares j.[job_no] with @param2,
                // so an invoice with no matching job row has a NULL job number and is dropped. The
                // result is that only invoices tied to an existing job are listed. The job is
                // matched on the jobs table's own job_no, not the invoice's. The two ' ' columns
                // keep the column count at twelve in both branches. Column names come from the
                // first branch, so 'Invoice Id' and Customer# in the second branch are ignored.
                // The GROUP BY lists every non-aggregated column. Adding a column to the SELECT
                // requires adding it to both GROUP BY lists, otherwise SQL Server rejects the
                // batch.
                // Ends the batch with a semicolon.
                return "  Declare @pmRequired varchar(10) " +
                        "    SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0); " +
                        "  SELECT a.[invoice_no]                         AS 'Invoice ID', " +
                        "            a.[customer_no]                        AS 'Customer ID', " +
                        "            v.[name]                               AS 'Customer Name', " +
                        "            Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', " +
                        "            ' '                                    AS 'Size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           ' ', " +
                        "            ' ', " +
                        "            Cast(p.[date_added] AS DATE)           AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'  AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_document_page_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_document_page] p " +
                        "                    ON f.[page_id] = p.[id]" +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[document_id] = d.[id]" +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id]" +
                        "            INNER JOIN [dbo].[ar_invoice] a" +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'ar_invoice' = c.[foundation_record_type]" +
                        "            INNER JOIN [dbo].[customers] v " +
                        "                    ON a.[customer_no] = v.[customer_no] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "             LEFT JOIN [dbo].[jobs] j " +
                        "                    ON a.[job_no] = j.[job_no]  " +
                        "                        AND a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(j.[job_no] )) = @param2 " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   )) " +
                        "   GROUP  BY a.[invoice_no], " +
                        "               a.[customer_no], " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               p.[date_added], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "     UNION ALL " +
                        "     SELECT a.[invoice_no]                         AS 'Invoice Id', " +
                        "            a.[customer_no]                        AS Customer#, " +
                        "            v.[name]                               AS 'Customer Name', " +
                        "            Max(Cast(d.[date_created] AS DATE))    AS 'Last Updated', " +
                        "            ' '                                    AS 'size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           ' ', " +
                        "            ' ', " +
                        "            Cast(d.[date_created] AS DATE)         AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_bound_document_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_bound_document] p " +
                        "                    ON f.[document_id]  = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[id] = d.[id]" +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id]" +
                        "            INNER JOIN [dbo].[ar_invoice] a" +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'ar_invoice' = c.[foundation_record_type]" +
                        "            INNER JOIN [dbo].[customers] v " +
                        "                    ON a.[customer_no] = v.[customer_no] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "             LEFT JOIN [dbo].[jobs] j " +
                        "                    ON a.[job_no]  = j.[job_no] " +
                        "                        AND a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(j.[job_no] )) = @param2 " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   )) " +
                        "   GROUP  BY a.[invoice_no], " +
                        "               a.[customer_no], " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               d.[date_created], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        " ; ";
            }
        }

        #endregion



        #region PURCHASE ORDERS and SUBCONTRACTS SECTION

        /// <summary>
        /// Builds the purchase-order and subcontract document list for one job in four UNION ALL
        /// branches: header page images, header bound documents, then page images and bound
        /// documents of correspondence. Records link to a job through a derived table that pairs
        /// each header with every job_no found on the header or on its detail lines, so a document
        /// shows under each job the order touches. The vendor is taken from the header and must
        /// exist in vendors for the same company. Only the bound-document branches restrict names
        /// to .pdf or .msg.
        /// </summary>
        public static string sJobsPOSubs_4_2
        {
            // Suppose order 500 has a header that names job 1001 and detail lines that charge 1001
            // and 1002. That gives three rows in x, and DISTINCT keeps two rows for order 500, one
            // for 1001 and one for 1002, so @param2 '1002' still finds the order's files. The join
            // on x uses only PO_Sub_No and Company_No, so each header row pairs with every job
            // recorded for that number in that company.
            get
            {
                // jobs is a LEFT JOIN, but the job match reads the derived table's job_no, so an
                // order charged to a job number with no jobs row is still found. Its
                // j.[project_manager_no] is then NULL, so it is listed only when @pmRequired is
                // 'N'; otherwise the IN test fails. Correspondence branches join the derived table
                // again on po_sub_no and company_no and take vendor and job from it, so a
                // correspondence appears under every job its order touches. Column names come from
                // the first branch, so POSub# and the lowercase names below are ignored.
                return "  Declare @pmRequired varchar(10) " +
                        "     SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0); " +
                        "         " +
                        "         DECLARE @sysAdmin varchar(10) " +
                        "      SET @sysAdmin = ( " +
                        "      	SELECT TOP 1 [system_administrator]  " +
                        "      	FROM [dbo].[users] " +
                        "      	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y')); " +
                        "          " +
                        "          " +
                        "      		 " +
                        "      	Declare @fullAccess varchar(10) " +
                        " 	 " +
                        " SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0); " +
                        "        SELECT a.[po_sub_no]                          AS 'PO OR Sub ID', " +
                        "            a.[vendor_no]                          AS 'Vendor ID', " +
                        "            v.[name]                               AS 'Vendor Name', " +
                        "            Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', " +
                        "            ' '                                    AS 'Size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           ' ', " +
                        "            ' ', " +
                        "            Cast(p.[date_added] AS DATE)           AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_document_page_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_document_page] p " +
                        "                    ON f.[page_id] = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[document_id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN " +
                        "          ( " +
                        "       SELECT DISTINCT x.[job_no], h.[vendor_no], h.[Row_Unique_Id], h.[Company_No], h.[PO_Sub_No] " +
                        "       FROM [dbo].[PO_Sub_H] h " +
                        "       INNER JOIN " +
                        "       	( " +
                        "       	SELECT  [job_no], [company_no], [po_sub_no] " +
                        "       	FROM [dbo].[po_sub_h]  " +
                        "       	UNION ALL  " +
                        "       	SELECT [job_no], [company_no], [po_sub_no] " +
                        "       	FROM [dbo].[po_sub_d]  " +
                        "       ) x " +
                        "       ON x.[PO_Sub_No] = h.[PO_Sub_No] AND x.[Company_No] = h.[Company_No] " +
                        "       ) a " +
                        "                  ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'ps_general' = c.[foundation_record_type] " +
                        "            INNER JOIN [dbo].[vendors] v " +
                        "                    ON a.[vendor_no] = v.[vendor_no] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "            LEFT JOIN [dbo].[jobs] j " +
                        "                   ON a.[job_no] = j.[job_no] " +
                        "                       AND a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_no])) = @param2 " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   )) " +
                        "   GROUP  BY a.[po_sub_no], " +
                        "               a.[vendor_no], " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               p.[date_added], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "     UNION ALL " +
                        "     SELECT a.[po_sub_no]                          AS POSub#, " +
                        "            a.[vendor_no]                          AS 'vendor id', " +
                        "            v.[name]                               AS 'vendor NAME', " +
                        "            Max(Cast(d.[date_created] AS DATE))    AS 'last updated', " +
                        "            ' '                                    AS 'size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "           ' ', " +
                        "            ' ', " +
                        "            Cast(d.[date_created] AS DATE)         AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'  AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_bound_document_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_bound_document] p " +
                        "                    ON f.[document_id]  = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN " +
                        "				  ( " +
                        "			SELECT DISTINCT x.[job_no], h.[vendor_no], h.[Row_Unique_Id], h.[Company_No], h.[PO_Sub_No] " +
                        "			FROM [dbo].[PO_Sub_H] h " +
                        "			INNER JOIN " +
                        "				  ( " +
                        "				  SELECT  [job_no], [company_no], [po_sub_no] " +
                        "				  FROM [dbo].[po_sub_h]  " +
                        "				  UNION ALL  " +
                        "				  SELECT [job_no], [company_no], [po_sub_no] " +
                        "				  FROM [dbo].[po_sub_d]  " +
                        "				) x " +
                        "			ON x.[PO_Sub_No] = h.[PO_Sub_No] AND x.[Company_No] = h.[Company_No] " +
                        "			) a " +
                        "                  ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'ps_general' = c.[foundation_record_type] " +
                        "            INNER JOIN [dbo].[vendors] v " +
                        "                    ON a.[vendor_no] = v.[vendor_no] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "            LEFT JOIN [dbo].[jobs] j " +
                        "                   ON a.[job_no]  = j.[job_no] " +
                        "                       AND a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(a.[job_no])) = @param2 " +
                        "            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   )) " +
                        "   GROUP  BY a.[po_sub_no], " +
                        "               a.[vendor_no], " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               d.[date_created], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "  " +
                        "     UNION ALL " +
                        "     SELECT a.[po_sub_no]                          AS POSub#, " +
                        "            h.[vendor_no]                          AS 'vendor id', " +
                        "            v.[name]                               AS 'vendor NAME', " +
                        "            Max(Cast(p.[date_added] AS DATE))      AS 'last updated', " +
                        "            ' '                                    AS 'size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "			' ', " +
                        "			' ', " +
                        "            Cast(p.[date_added] AS DATE)           AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "    FROM    [dbo].[doc_img_document_page_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_document_page] p " +
                        "                    ON f.[page_id] = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[document_id]  = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].po_sub_correspondences a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'po_sub_correspondences' = c.[foundation_record_type] " +
                        "            INNER JOIN " +
                        "		    ( " +
                        "		  SELECT DISTINCT x.[job_no], h.[vendor_no], h.[Row_Unique_Id], h.[Company_No], h.[PO_Sub_No] " +
                        "		  FROM [dbo].[PO_Sub_H] h " +
                        "		  INNER JOIN " +
                        "			( " +
                        "			SELECT  [job_no], [company_no], [po_sub_no] " +
                        "			FROM [dbo].[po_sub_h]  " +
                        "			UNION ALL  " +
                        "			SELECT [job_no], [company_no], [po_sub_no] " +
                        "			FROM [dbo].[po_sub_d]  " +
                        "		  ) x " +
                        "		  ON x.[PO_Sub_No] = h.[PO_Sub_No] AND x.[Company_No] = h.[Company_No] " +
                        "		  ) h " +
                        "                  ON a.[po_sub_no] = h.[po_sub_no] " +
                        "                       AND a.[company_no] = h.[company_no] " +
                        "            INNER JOIN [dbo].[vendors] v " +
                        "                    ON h.[vendor_no] = v.[vendor_no] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "            LEFT JOIN [dbo].[jobs] j " +
                        "                   ON h.[job_no]  = j.[job_no] " +
                        "                       AND a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(h.[job_no] )) = @param2 " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   )) " +
                        "   GROUP  BY a.[po_sub_no], " +
                        "               h.[vendor_no], " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               p.[date_added], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        "     UNION ALL " +
                        "     SELECT a.[po_sub_no]                          AS POSub#, " +
                        "            h.[vendor_no]                          AS 'vendor id', " +
                        "            v.[name]                               AS 'vendor NAME', " +
                        "            Max(Cast(d.[date_created] AS DATE))    AS 'last updated', " +
                        "            ' '                                    AS 'size', " +
                        "               p.[qualified_source_file_name]  AS filename, " +
                        "              d.[caption]  AS caption, " +
                        "			' ', " +
                        "			' ', " +
                        "            Cast(d.[date_created] AS DATE)         AS DateAdded, " +
                        "            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, " +
                        "            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id " +
                        "     	 " +
                        "    FROM    [dbo].[doc_img_bound_document_file_part] f " +
                        "            INNER JOIN [dbo].[doc_img_bound_document] p " +
                        "                    ON f.[document_id]  = p.[id] " +
                        "            INNER JOIN [dbo].[doc_img_document] d " +
                        "                    ON p.[id] = d.[id] " +
                        "            INNER JOIN [dbo].[doc_img_collection] c " +
                        "                    ON d.[collection_id] = c.[id] " +
                        "            INNER JOIN [dbo].po_sub_correspondences a " +
                        "                    ON a.[row_unique_id] = c.[foundation_row_unique_id] " +
                        "                       AND 'po_sub_correspondences' = c.[foundation_record_type] " +
                        "            INNER JOIN " +
                        "		    ( " +
                        "		  SELECT DISTINCT x.[job_no], h.[vendor_no], h.[Row_Unique_Id], h.[Company_No], h.[PO_Sub_No] " +
                        "		  FROM [dbo].[PO_Sub_H] h " +
                        "		  INNER JOIN " +
                        "			( " +
                        "			SELECT  [job_no], [company_no], [po_sub_no] " +
                        "			FROM [dbo].[po_sub_h]  " +
                        "			UNION ALL  " +
                        "			SELECT [job_no], [company_no], [po_sub_no] " +
                        "			FROM [dbo].[po_sub_d]  " +
                        "		  ) x " +
                        "		  ON x.[PO_Sub_No] = h.[PO_Sub_No] AND x.[Company_No] = h.[Company_No] " +
                        "		  ) h " +
                        "                  ON a.[po_sub_no] = h.[po_sub_no] " +
                        "                       AND a.[company_no] = h.[company_no] " +
                        "            INNER JOIN [dbo].[vendors] v " +
                        "                    ON h.[vendor_no] = v.[vendor_no] " +
                        "                       AND a.[company_no] = v.[company_no] " +
                        "            LEFT JOIN [dbo].[jobs] j " +
                        "                   ON h.[job_no]  = j.[job_no] " +
                        "                       AND a.[company_no] = j.[company_no] " +
                        "     WHERE  a.[company_no] = @param0 " +
                        "            AND Ltrim(Rtrim(h.[job_no] )) = @param2 " +
                        "            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') " +
                        " AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
                        "    ( " +
                        "    SELECT [project_manager_no] " +
                        "    FROM [dbo].[company_user_proj_mgr] " +
                        "    WHERE [user_no] = @username " +
                        "    AND [company_no] = @param0 " +
                        "   )) " +
                        "   GROUP  BY a.[po_sub_no], " +
                        "               h.[vendor_no], " +
                        "               v.[name], " +
                        "               p.[qualified_source_file_name], " +
                        "               d.[date_created], " +
                        "               p.[file_size], " +
                        "               d.[caption], " +
                        "         f.[id], d.[id] " +
                        " ; ";
            }
        }

        #endregion

    }
}
