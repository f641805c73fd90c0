/*
 * Supplies SQL Server batch text as static string properties of the partial SqlStrings class; each
 * getter just returns a concatenated literal, so calls share no state. Every batch first loads
 * per-user access values into T-SQL variables and then runs one query that reads them, so the
 * declarations must stay ahead of the query. The text uses @username, @param0 and @param2 without
 * declaring them, so the executing command must bind them; @param0 is matched to company numbers
 * and @param2 to trimmed job numbers. The queries either list document files attached to a job,
 * its correspondences or its RFP records, or summarise per category when a job's document-bearing
 * records last changed.
 */
using System;

namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        /// <summary>
        /// Returns a batch listing each document file part attached to one job, covering files
        /// whose collection belongs directly to the job record and files on the job's
        /// correspondences. Each row carries the job number, a date, a display size, the stored
        /// source file name, the document caption and a composite id. The text has no ORDER BY, so
        /// the caller gets rows in no defined order.
        /// </summary>
        public static String sJobsJobRecords_4_2
        {
            // The getter has no side effects and returns equal text on every call, so the property
            // can be read repeatedly without coordination.
            get
            {
                // The four DECLARE/SET pairs run before the query, and each takes TOP 1 from a
                // lookup filtered by @username and @param0. When no row matches, the variable
                // stays NULL. @sysAdmin is only ever 'Y' or NULL because its WHERE already
                // requires 'Y', and @jobCenterView is only '742' or NULL because it requires
                // secured_item_id 742 with enable_flag 2. A NULL makes every equality test against
                // it unknown, so that access path simply stays closed.
                return
                "  Declare @pmRequired varchar(10)     "+
                "  SET @pmRequired = (SELECT TOP 1 [project_manager_security]     "+
                "         FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);     "+
                "     "+
                " DECLARE @sysAdmin varchar(10)     "+
                "  SET @sysAdmin = (     "+
                " 	SELECT TOP 1 [system_administrator]     "+
                " 	FROM [dbo].[users]     "+
                " 	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y'));     "+
                "  "+
                "		 "+
                "			 "+
                "				 "+
                " 	 "+
                " Declare @fullAccess varchar(10)     "+
                " 	 "+
                " SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);     "+
                "  "+
                " DECLARE @jobCenterView varchar(10)     "+
                "  SET @jobCenterView  = (     "+
                " 	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))     "+
                " 	FROM [dbo].[company_user_security]     "+
                " 	WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 742 AND  [enable_flag] = 2)     "+
                " 	); SELECT j.[job_no]                             AS 'File Name',  "+
                "        Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',  "+
                "        ' '                                    AS 'size',     "+
                "           p.[qualified_source_file_name]  AS filename,    "+
                "          d.[caption]  AS caption, "+
                "       Cast(p.[date_added] AS DATE)           AS DateAdded,  "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,  "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id  "+
                "FROM    [dbo].[doc_img_document_page_file_part] f  "+
                "        INNER JOIN [dbo].[doc_img_document_page] p  "+
                "                ON f.[page_id] = p.[id]  "+
                "        INNER JOIN [dbo].[doc_img_document] d  "+
                "                ON p.[document_id] = d.[id]  "+
                "        INNER JOIN [dbo].[doc_img_collection] c  "+
                "                ON d.[collection_id] = c.[id]  "+
                "        INNER JOIN [dbo].[jobs] j  "+
                "                ON c.[foundation_row_unique_id] = j.[row_unique_id]  "+
                "                   AND 'job' = c.[foundation_record_type] "+
                " WHERE  j.[company_no] = @param0  "+
                "        AND Ltrim(Rtrim(j.[job_no] )) = @param2  "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY j.[job_no] , "+
                "           p.[qualified_source_file_name], "+
                "           p.[date_added], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] "+
                " UNION ALL "+
                " SELECT j.[job_no] ,  "+
                "        Max(Cast(d.[date_created] AS DATE))    AS 'last updated', "+
                "        ' '                                    AS 'size',  "+
                "           p.[qualified_source_file_name]  AS filename, "+
                "          d.[caption]  AS caption, "+
                "       Cast(d.[date_created] AS DATE)         AS DateAdded,  "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,  "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id  "+
                "FROM    [dbo].[doc_img_bound_document_file_part] f  "+
                "        INNER JOIN [dbo].[doc_img_bound_document] p  "+
                "                ON f.[document_id] = p.[id]  "+
                "        INNER JOIN [dbo].[doc_img_document] d  "+
                "                ON p.[id] = d.[id]  "+
                "        INNER JOIN [dbo].[doc_img_collection] c  "+
                "                ON d.[collection_id] = c.[id]  "+
                "        INNER JOIN [dbo].[jobs] j  "+
                "                ON c.[foundation_row_unique_id] = j.[row_unique_id]  "+
                "                   AND 'job' = c.[foundation_record_type] "+
                " WHERE  j.[company_no] = @param0  "+
                "        AND Ltrim(Rtrim(j.[job_no] )) = @param2  "+
                "        AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY j.[job_no] , "+
                "           p.[qualified_source_file_name], "+
                "           D.[date_created], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] "+
                "  "+
                " UNION ALL "+
                " SELECT j.[job_no] ,  "+
                "        Max(Cast(p.[date_added] AS DATE))      AS 'last updated',  "+
                "        ' '                                    AS 'size',  "+
                "           p.[qualified_source_file_name]  AS filename, "+
                "          d.[caption]  AS caption, "+
                "       Cast(p.[date_added] AS DATE)           AS DateAdded,  "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,  "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id  "+
                "FROM    [dbo].[doc_img_document_page_file_part] f  "+
                "        INNER JOIN [dbo].[doc_img_document_page] p  "+
                "                ON f.[page_id] = p.[id]  "+
                "        INNER JOIN [dbo].[doc_img_document] d  "+
                "                ON p.[document_id] = d.[id]  "+
                "        INNER JOIN [dbo].[doc_img_collection] c  "+
                "                ON d.[collection_id] = c.[id]  "+
                "        INNER JOIN [dbo].[dc_job_correspondences] jc  "+
                "                ON c.[foundation_row_unique_id] = jc.[row_unique_id]  "+
                "                   AND 'dc_job_correspondences' = c.[foundation_record_type]  "+
                "        INNER JOIN [dbo].[jobs] j  "+
                "                ON jc.[job_no]  = j.[job_no]  "+
                "                    AND j.[company_no] = jc.[company_no] "+
                " WHERE  j.[company_no] = @param0 "+
                " AND (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "     AND Ltrim(Rtrim(j.[job_no] )) = @param2 "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY j.[job_no] , "+
                "           p.[qualified_source_file_name], "+
                "           p.[date_added], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] "+
                " UNION ALL "+
                " SELECT j.[job_no] ,  "+
                "        Max(Cast(d.[date_created] AS DATE))    AS 'last updated', "+
                "        ' '                                    AS 'size',  "+
                "           p.[qualified_source_file_name]  AS filename, "+
                "          d.[caption]  AS caption, "+
                "       Cast(d.[date_created] AS DATE)         AS DateAdded,  "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,  "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id  "+
                "FROM    [dbo].[doc_img_bound_document_file_part] f  "+
                "        INNER JOIN [dbo].[doc_img_bound_document] p  "+
                "                ON f.[document_id]  = p.[id]  "+
                "        INNER JOIN [dbo].[doc_img_document] d  "+
                "                ON p.[id] = d.[id]  "+
                "        INNER JOIN [dbo].[doc_img_collection] c  "+
                "                ON d.[collection_id] = c.[id]  "+
                "        INNER JOIN [dbo].[dc_job_correspondences] jc  "+
                "                ON c.[foundation_row_unique_id] = jc.[row_unique_id]  "+
                "                   AND 'dc_job_correspondences' = c.[foundation_record_type]  "+
                "        INNER JOIN [dbo].[jobs] j  "+
                "                ON jc.[job_no]  = j.[job_no]  "+
                "                    AND j.[company_no] = jc.[company_no] "+
                " WHERE  j.[company_no] = @param0 "+
                " AND (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "     AND Ltrim(Rtrim(j.[job_no] )) = @param2 "+
                "        AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY j.[job_no] , "+
                "           p.[qualified_source_file_name], "+
                "           d.[date_created], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] ; ";
            }
        }

        /// <summary>
        /// Returns a batch that summarises, for one job, when each category of project records last
        /// changed. It yields one row per category label, holding the latest record modification
        /// date among records that own a document collection. Categories with no such records are
        /// left out, and there is no ORDER BY, so row order is not defined.
        /// </summary>
        public static String sJobsPMDocs_4_2
        {
            // Like the other getters, it only returns literal text and keeps no state.
            get
            {
                // Besides the project manager, administrator and secured values, this batch loads
                // several company_user_security flags. Each flag is set to its secured_item_id as
                // text only when a row with that id and enable_flag 2 exists for the user and
                // company, and is NULL otherwise. @jobCenterView '742', @sysAdmin 'Y' or
                // @fullAccess 'Y' opens every record source below. @coView '624' additionally
                // opens job_chg, and @poSubView '265' additionally opens PO_Sub_H. When none of
                // these checks hold, every source returns nothing and the batch returns no rows.
                return
                "  Declare @pmRequired varchar(10)     "+
                "  SET @pmRequired = (SELECT TOP 1 [project_manager_security]     "+
                "         FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);     "+
                "     "+
                "     "+
                " DECLARE @sysAdmin varchar(10)     "+
                "  SET @sysAdmin = (     "+
                " 	SELECT TOP 1 [system_administrator]     "+
                " 	FROM [dbo].[users]     "+
                " 	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y'));     "+
                "  "+
                "		 "+
                "			 "+
                "				 "+
                " 	 "+
                " Declare @fullAccess varchar(10)     "+
                " 	 "+
                " SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);     "+
                "   "+
                " Declare @securedAccess varchar(10)     "+
                " SET @securedAccess = (SELECT TOP 1 [payroll_access] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);     "+
                "  "+
                "  "+
                " 	DECLARE @coView varchar(10)     "+
                "  SET @coView  = (     "+
                " 	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))     "+
                " 	FROM [dbo].[company_user_security]     "+
                " 	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 624)     "+
                " 	);     "+
                "  "+
                " DECLARE @poSubView varchar(10)     "+
                "  SET @poSubView  = (     "+
                " 	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))     "+
                " 	FROM [dbo].[company_user_security]     "+
                " 	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 265)     "+
                " 	);     "+
                "  "+
                " DECLARE @jobCenterView varchar(10)     "+
                "  SET @jobCenterView  = (     "+
                " 	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))     "+
                " 	FROM [dbo].[company_user_security]     "+
                " 	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 742)     "+
                " 	); "+
                " DECLARE @jobsView varchar(10)     "+
                "  SET @jobsView  = (     "+
                " 	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))     "+
                " 	FROM [dbo].[company_user_security]     "+
                " 	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 134)     "+
                " 	);        "+
                "   "+
                "  WITH JobsPMDocs ([FRecType], [rec_date] ) AS "+
                "           ( "+
                "                    SELECT   b.[FRecType], "+
                "                             Max(b.[rec_date]) AS rec_date "+
                "                   FROM     ( "+
                "                                        SELECT     a.[job_no]                 AS 'Job ID', "+
                "                                                   a.[company_no]             AS Co#, "+
                "                                                   dcCol.[foundation_record_type]   AS FRecType, "+
                "                                                   dcCol.[foundation_row_unique_id] AS ID, "+
                "                                                   a.[rec_date]                                       FROM       ( "+
                "                                                          SELECT 'dc_misc_docs' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_misc_docs]         "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_misc_doc_correspondences' AS RecordType, "+
                "                                                                [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_misc_doc_correspondences]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_rfcs' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_rfcs]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_rfc_correspondences' AS RecordType, "+
                "                                                                [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_rfc_correspondences]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_rfis' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_rfis]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_rfi_correspondences' AS RecordType, "+
                "                                                                [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_rfi_correspondences]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_rfps' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_rfps]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_rfp_activity_correspondences' AS RecordType, "+
                "                                                                [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_rfp_activity_correspondences]         "+
                "  WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_submittals' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_submittals]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_submittal_correspondences' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_submittal_correspondences]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_transmittals' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE)   AS rec_date "+
                "                                                         FROM   [dbo].[dc_transmittals]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_transmittal_correspondences' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[dc_transmittal_correspondences]         "+
                "  WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_job_correspondences' AS RecordType, "+
                "                                                                [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[dc_job_correspondences]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_meeting_minutes' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[dc_meeting_minutes]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'change_order' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[job_chg]          "+
                "   WHERE (@jobCenterView = '742' OR @coView = '624' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'ps_general' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[PO_Sub_H]          "+
                "   WHERE (@jobCenterView = '742' OR @poSubView = '265' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'job_chg_correspondences' AS RecordType, "+
                "                                                                [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[job_chg_correspondences]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT     'po_sub_correspondences' AS RecordType, "+
                "                                                                    p.row_unique_id, "+
                "                                                                     h.[job_no], "+
                "                                                                     p.[company_no], "+
                "                                                                     Cast(p.[row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM       [dbo].[po_sub_correspondences] p  "+
                "                                                          INNER JOIN [dbo].[PO_Sub_H] h  "+
                "                                                          ON         h.[PO_Sub_No] = p.[po_sub_no]  "+
                "                                                          AND        h.[Company_No] = p.[company_no]   "+
                "  WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_field_logs' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[dc_field_logs]          "+
                "   WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          UNION ALL "+
                "                                                          SELECT 'dc_punch_lists' AS RecordType, "+
                "                                                                 [row_unique_id], "+
                "                                                                 [job_no], "+
                "                                                                 [company_no], "+
                "                                                                 Cast([row_modified_on] AS DATE) AS rec_date "+
                "                                                         FROM   [dbo].[dc_punch_lists]         "+
                "  WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) "+
                "                                                          ) a "+
                "                                        INNER JOIN [dbo].[doc_img_collection] AS dcCol "+
                "                                        ON         RecordType = dcCol.[foundation_record_type] "+
                "                                        AND        a.[row_unique_id] = dcCol.[foundation_row_unique_id] "+
                "                                        INNER JOIN [dbo].[jobs] j "+
                "                                        ON         j.[job_no] = a.[job_no] "+
                "                                        AND        a.[company_no] = j.[company_no]  "+
                " WHERE (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "                                     GROUP BY   a.[company_no], "+
                "                                                   a.[job_no], "+
                "                                                   j.[description], "+
                "                                                   dcCol.[foundation_record_type], "+
                "                                                   dcCol.[foundation_row_unique_id], "+
                "                                                   rec_date )b "+
                "                    WHERE    Co# = @param0 "+
                "                    AND      Ltrim(Rtrim([Job ID])) = @param2 "+
                "                    GROUP BY FRecType "+
                "           )  "+
                "    "+
                "      SELECT RecordType AS 'Source', "+
                "             total_date AS 'Last Updated' "+
                "      FROM   ( "+
                "                    SELECT 'RFC'     AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_rfcs', "+
                "                                        'dc_rfc_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'RFI'     AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_rfis', "+
                "                                        'dc_rfi_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'RFP'     AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_rfps', "+
                "                                        'dc_rfp_activity_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'Submittal' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_submittals', "+
                "                                        'dc_submittal_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'Transmittal' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_transmittals', "+
                "                                        'dc_transmittal_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'General Correspondences' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_job_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'Misc Docs' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_misc_docs', "+
                "                                        'dc_misc_doc_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'JC Change Orders' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('change_order', "+
                "                                        'job_chg_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'POs/Subs' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('ps_general', "+
                "                                        'po_sub_correspondences') "+
                "                    UNION ALL "+
                "                    SELECT 'Meeting Minutes' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_meeting_minutes') "+
                "                    UNION ALL "+
                "                    SELECT 'Field Logs' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ('dc_field_logs') "+
                "                    UNION ALL "+
                "                    SELECT 'Punch Lists' AS RecordType, "+
                "                           Max(rec_date)  AS total_date "+
                "                   FROM   JobsPMDocs  "+
                "                    WHERE  FRecType IN ( 'dc_punch_lists') )z "+
                "      WHERE  total_date IS NOT NULL; ";
            }
        }
        /// <summary>
        /// Returns a batch listing document files attached to one job's RFP records, covering both
        /// dc_rfps rows and dc_rfp_activity_correspondences rows, with the RFP number instead of a
        /// job number in the first column. Unlike the other batches, it applies only the project
        /// manager filter, with no administrator or secured-item gate.
        /// </summary>
        public static String sJobsPMrfps_4_3
        {
            // Returns the same literal on each call; nothing is cached or modified.
            get
            {
                // Only @pmRequired is declared; it takes TOP 1 project_manager_security for the
                // user and company. Any value other than 'N', including NULL, limits results to
                // jobs whose project_manager_no is listed for the user in company_user_proj_mgr.
                return
                "  Declare @pmRequired varchar(10)     "+
                "  SET @pmRequired = (SELECT TOP 1 [project_manager_security]     "+
                "         FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);     "+
                "        "+
                " SELECT a.[dc_rfp_no]                          AS 'Transaction ID', "+
                "        Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', "+
                "        ' '                                    AS 'size',    "+
                "           p.[qualified_source_file_name]  AS filename,   "+
                "          d.[caption]  AS caption,"+
                "       Cast(p.[date_added] AS DATE)           AS DateAdded, "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id "+
                "FROM    [dbo].[doc_img_document_page_file_part] f "+
                "        INNER JOIN [dbo].[doc_img_document_page] p "+
                "                ON f.[page_id] = p.[id] "+
                "        INNER JOIN [dbo].[doc_img_document] d "+
                "                ON p.[document_id]  = d.[id] "+
                "        INNER JOIN [dbo].[doc_img_collection] c "+
                "                ON d.[collection_id] = c.[id] "+
                "        INNER JOIN [dbo].[dc_rfp_activity_correspondences] a "+
                "                ON a.[row_unique_id] = c.[foundation_row_unique_id] "+
                "                   AND 'dc_rfp_activity_correspondences' "+
                "                       = c.[foundation_record_type] "+
                "        INNER JOIN [dbo].[jobs] j "+
                "                ON a.[job_no]  = j.[job_no] "+
                "                    AND a.[company_no] = j.[company_no] "+
                " WHERE  a.[company_no] = @param0 "+
                "        AND Ltrim(Rtrim(j.[job_no] )) = @param2  "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY a.[dc_rfp_no], "+
                "           a.[job_no] , "+
                "           j.[description], "+
                "           p.[qualified_source_file_name], "+
                "           p.[date_added], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] "+
                " UNION ALL "+
                " SELECT a.[dc_rfp_no]                          AS 'Transaction ID', "+
                "        Max(Cast(p.[date_added] AS DATE))      AS 'last updated', "+
                "        ' '                                    AS 'size',    "+
                "           p.[qualified_source_file_name]  AS filename,   "+
                "          d.[caption]  AS caption,"+
                "       Cast(p.[date_added] AS DATE)           AS DateAdded, "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id "+
                "FROM    [dbo].[doc_img_document_page_file_part] f "+
                "        INNER JOIN [dbo].[doc_img_document_page] p "+
                "                ON f.[page_id] = p.[id] "+
                "        INNER JOIN [dbo].[doc_img_document] d "+
                "                ON p.[document_id]  = d.[id] "+
                "        INNER JOIN [dbo].[doc_img_collection] c "+
                "                ON d.[collection_id] = c.[id] "+
                "        INNER JOIN [dbo].[dc_rfps] a "+
                "                ON a.[row_unique_id] = c.[foundation_row_unique_id] "+
                "                   AND 'dc_rfps' = c.[foundation_record_type] "+
                "        INNER JOIN [dbo].[jobs] j "+
                "                ON a.[job_no]  = j.[job_no] "+
                "                    AND a.[company_no] = j.[company_no] "+
                " WHERE  a.[company_no] = @param0 "+
                "        AND Ltrim(Rtrim(j.[job_no] )) = @param2  "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY a.[dc_rfp_no], "+
                "           a.[job_no] , "+
                "           j.[description], "+
                "           p.[qualified_source_file_name], "+
                "           p.[date_added], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] "+
                " UNION ALL "+
                " SELECT a.[dc_rfp_no]                          AS 'Transaction id', "+
                "        Max(Cast(d.[date_created] AS DATE))    AS 'last updated', "+
                "        ' '                                    AS 'size',    "+
                "           p.[qualified_source_file_name]  AS filename,   "+
                "          d.[caption]  AS caption,"+
                "       Cast(d.[date_created] AS DATE)         AS DateAdded, "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id "+
                "FROM    [dbo].[doc_img_bound_document_file_part] f "+
                "        INNER JOIN [dbo].[doc_img_bound_document] p "+
                "                ON f.[document_id]  = p.[id] "+
                "        INNER JOIN [dbo].[doc_img_document] d "+
                "                ON p.[id] = d.[id] "+
                "        INNER JOIN [dbo].[doc_img_collection] c "+
                "                ON d.[collection_id] = c.[id] "+
                "        INNER JOIN [dbo].[dc_rfp_activity_correspondences] a "+
                "                ON a.[row_unique_id] = c.[foundation_row_unique_id] "+
                "                   AND 'dc_rfp_activity_correspondences' = c.[foundation_record_type] "+
                "        INNER JOIN [dbo].[jobs] j "+
                "                ON a.[job_no]  = j.[job_no] "+
                "                    AND a.[company_no] = j.[company_no] "+
                " WHERE  a.[company_no] = @param0 "+
                "        AND Ltrim(Rtrim(j.[job_no] )) = @param2  "+
                "        AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY a.[dc_rfp_no], "+
                "           a.[job_no] , "+
                "           j.[description], "+
                "           p.[qualified_source_file_name], "+
                "           d.[date_created], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] "+
                "  "+
                " UNION ALL "+
                " SELECT a.[dc_rfp_no]                          AS 'TRANSACTION id', "+
                "        Max(Cast(d.[date_created] AS DATE))    AS 'last updated', "+
                "        ' '                                    AS 'size',    "+
                "           p.[qualified_source_file_name]  AS filename,   "+
                "          d.[caption]  AS caption,"+
                "       Cast(d.[date_created] AS DATE)         AS DateAdded, "+
                "        CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, "+
                "        CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id "+
                "FROM    [dbo].[doc_img_bound_document_file_part] f "+
                "        INNER JOIN [dbo].[doc_img_bound_document] p "+
                "                ON f.[document_id]  = p.[id] "+
                "        INNER JOIN [dbo].[doc_img_document] d "+
                "                ON p.[id] = d.[id] "+
                "        INNER JOIN [dbo].[doc_img_collection] c "+
                "                ON d.[collection_id] = c.[id] "+
                "        INNER JOIN [dbo].[dc_rfps] a "+
                "                ON a.[row_unique_id] = c.[foundation_row_unique_id] "+
                "                   AND 'dc_rfps' = c.[foundation_record_type] "+
                "        INNER JOIN [dbo].[jobs] j "+
                "                ON a.[job_no]  = j.[job_no] "+
                "                    AND a.[company_no] = j.[company_no] "+
                " WHERE  a.[company_no] = @param0 "+
                "        AND Ltrim(Rtrim(j.[job_no] )) = @param2  "+
                "        AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') "+
                " AND (@pmRequired = 'N' OR j.[project_manager_no] IN "+
                "( "+
                "SELECT [project_manager_no] "+
                "FROM [dbo].[company_user_proj_mgr] "+
                "WHERE [user_no] = @username "+
                "AND [company_no] = @param0 "+
                ")) "+
                "GROUP  BY a.[dc_rfp_no], "+
                "           a.[job_no] , "+
                "           j.[description], "+
                "           p.[qualified_source_file_name], "+
                "           d.[date_created], "+
                "           p.[file_size], "+
                "           d.[caption], "+
                "   f.[id], d.[id] ; ";
            }
        }
    }
}
