namespace OutlookAddIn {
    
    
    public partial class SqlStrings {
        /// <summary>
        /// Returns one SQL batch listing, for a company, each document type that has attached
        /// imaged documents and the latest day such a record was modified. Results are limited by
        /// the user's access flags and project manager restrictions, with one row per type in two
        /// columns, 'Doc Type' and 'Last Updated'.
        /// </summary>
        public static string sPMDocs_6_0 {
            get {
                // Each flag is set by a TOP 1 scalar subquery, so it holds one value, or NULL when
                // no row matches. @sysAdmin can only be 'Y' or NULL, and @jobCenterView only '742'
                // or NULL, because their subqueries select only rows with that value.
                return "                                   Declare @pmRequired varchar(10)" +
                    "                                                  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);" +
                    "                                                           DECLARE @sysAdmin varchar(10)" +
                    "                                      SET @sysAdmin = (                                      \tSELECT TOP 1 [system_administrator]" +
                    "                                       \tFROM [dbo].[users]                                      \tWHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = \'Y\'));" +
                    "                        \t\t\t\t\t\tDeclare @fullAccess varchar(10)" +
                    "                                                    SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);" +
                    "                                                                                Declare @securedAccess varchar(10)" +
                    "                                       SET @securedAccess = (SELECT TOP 1 [payroll_access] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);" +
                    "                                                                            \tDECLARE @coView varchar(10)" +
                    "                                      SET @coView  = (                                      \tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))" +
                    "                                      \tFROM [dbo].[company_user_security]                                       \tWHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 624)" +
                    "                                        \t);                                                                            DECLARE @poSubView varchar(10)" +
                    "                                      SET @poSubView  = (                                      \tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))" +
                    "                                      \tFROM [dbo].[company_user_security]                                       \tWHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 265)" +
                    "                                        \t);                                                                            DECLARE @jobCenterView varchar(10)" +
                    "                                      SET @jobCenterView  = (                                      \tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))" +
                    "                                      \tFROM [dbo].[company_user_security]                                       \tWHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 742)" +
                    "                                        \t);                                       DECLARE @jobsView varchar(10)" +
                    "                                      SET @jobsView  = (                                      \tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))" +
                    "                                      \tFROM [dbo].[company_user_security]                                       \tWHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 134)" +
                    "                                        \t);                                                                                SELECT b.[Name]\t\t\tAS \'Doc Type\'," +
                    "                                          Max(b.[Last Updated])\t\tAS \'Last Updated\'" +
                    "                                          FROM   (SELECT \'RFC\'                         AS Name," +
                    "                                                         \'dc_rfcs\'                     AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                     FROM   [dbo].[dc_rfcs] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'RFC\'                         AS Name," +
                    "                                                         \'dc_rfc_correspondences\'      AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'   ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                       FROM   [dbo].[dc_rfc_correspondences] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'RFP\'                         AS Name," +
                    "                                                         \'dc_rfps\'                     AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'     ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                     FROM   [dbo].[dc_rfps] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'RFP\'                             AS Name," +
                    "                                                         \'dc_rfp_activity_correspondences\' AS RecordType," +
                    "                                                         k.[row_unique_id]                     AS ID," +
                    "                                                         k.[company_no]                        AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date)     AS  \'Last Updated\'    ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                     FROM   [dbo].[dc_rfp_activity_correspondences] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'RFI\'                         AS Name," +
                    "                                                         \'dc_rfis\'                     AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'       ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                       FROM   [dbo].[dc_rfis] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'RFI\'                         AS Name," +
                    "                                                         \'dc_rfi_correspondences\'      AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'        ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                      FROM   [dbo].[dc_rfi_correspondences] k" +
                    "                                              WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Submittal\'                   AS Name," +
                    "                                                         \'dc_submittals\'               AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'         ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                     FROM   [dbo].[dc_submittals] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Submittal\'                    AS Name," +
                    "                                                         \'dc_submittal_correspondences\' AS RecordType," +
                    "                                                         k.[row_unique_id]                  AS ID," +
                    "                                                         k.[company_no]                     AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date)  AS \'Last Updated\' ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                     FROM   [dbo].[dc_submittal_correspondences] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Transmittal\'                 AS Name," +
                    "                                                         \'dc_transmittals\'             AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'     ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                      FROM   [dbo].[dc_transmittals] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Transmittal\'                    AS Name," +
                    "                                                         \'dc_transmittal_correspondences\' AS RecordType," +
                    "                                                         k.[row_unique_id]                    AS ID," +
                    "                                                         k.[company_no]                       AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date)   AS \'Last Updated\' ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                     FROM   [dbo].[dc_transmittal_correspondences] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Misc Docs\'                   AS Name," +
                    "                                                         \'dc_misc_docs\'                AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'   ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                        FROM   [dbo].[dc_misc_docs] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Misc Docs\'                   AS Name," +
                    "                                                         \'dc_misc_doc_correspondences\' AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'      ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                     FROM   [dbo].[dc_misc_doc_correspondences] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'General Correspondences\'     AS Name," +
                    "                                                         \'dc_job_correspondences\'      AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'   ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                   FROM   [dbo].[dc_job_correspondences] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'JC Change Orders\'            AS Name," +
                    "                                                         \'job_chg_correspondences\'     AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'    ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                  FROM   [dbo].[job_chg_correspondences] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'JC Change Orders\'            AS Name," +
                    "                                                         \'change_order\'     AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'    ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                  FROM   [dbo].[job_chg] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'POs/Subs\'                      AS Name," +
                    "                                                         \'po_sub_correspondences\'        AS RecordType," +
                    "                                                         c.[row_unique_id]                 AS ID," +
                    "                                                         h.[company_no]                    AS Co#," +
                    "                                                         Cast(c.[row_modified_on] AS date) AS \'Last Updated\'    ," +
                    "                                                          h.[job_no]                      AS job" +
                    "                                                  FROM   [dbo].[po_sub_correspondences] c" +
                    "                                                         INNER JOIN [dbo].[po_sub_h] h" +
                    "                                                                 ON c.[po_sub_no] = h.[po_sub_no]" +
                    "                                                                    AND c.[company_no] = h.[company_no]" +
                    "                                                  WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'POs/Subs\'                      AS Name," +
                    "                                                         \'ps_general\'        AS RecordType," +
                    "                                                         c.[row_unique_id]                 AS ID," +
                    "                                                         c.[company_no]                    AS Co#," +
                    "                                                         Cast(c.[row_modified_on] AS date) AS \'Last Updated\'    ," +
                    "                                                          c.[job_no]                      AS job" +
                    "                                                  FROM   [dbo].[Po_Sub_H] c" +
                    "                                                  WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Meeting Minutes\'             AS Name," +
                    "                                                         \'dc_meeting_minutes\'          AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'   ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                   FROM   [dbo].[dc_meeting_minutes] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Field Logs\'                    AS Name," +
                    "                                                         \'dc_field_logs\'                 AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast(k.[row_modified_on] AS date) AS \'Last Updated\'   ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                   FROM   [dbo].[dc_field_logs] k" +
                    "                                                 WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                  UNION ALL" +
                    "                                                  SELECT \'Punch Lists\'                 AS Name," +
                    "                                                         \'dc_punch_lists\'              AS RecordType," +
                    "                                                         k.[row_unique_id]                 AS ID," +
                    "                                                         k.[company_no]                    AS Co#," +
                    "                                                         Cast([row_modified_on] AS date) AS \'Last Updated\'     ," +
                    "                                                          k.[job_no]                      AS job" +
                    "                                                 FROM   [dbo].[dc_punch_lists] k" +
                    "                                                  WHERE (@jobCenterView = \'742\' OR @sysAdmin = \'Y\'  OR @fullAccess = \'Y\' )" +
                    "                                                         ) b                      \t\t\t\t\t\t\t  INNER JOIN [dbo].[jobs] j ON j.[job_no] = b.[job]" +
                    "                                                      AND b.Co# = j.[company_no]" +
                    "                                             INNER JOIN [dbo].[doc_img_collection] AS dcCol" +
                    "                                                         ON b.[recordtype] = [foundation_record_type]" +
                    "                                                            AND b.[id] = [foundation_row_unique_id]" +
                    "                                                 INNER JOIN [dbo].[companies] AS co" +
                    "                                                         ON co.[company_no] = b.Co#" +
                    "                                                 WHERE  b.Co# = @param0" +
                    "                      \t\t\t\t\t\t\tAND (@pmRequired = \'N\' OR j.[project_manager_no] IN" +
                    "                       \t\t\t\t\t\t\t(" +
                    "                       \t\t\t\t\t\t\tSELECT [project_manager_no]" +
                    "                     \t\t\t\t\t\t\tFROM [dbo].[company_user_proj_mgr]" +
                    "                     \t\t\t\t\t\t\tWHERE [user_no] = @username" +
                    "                     \t\t\t\t\t\t\tAND [company_no] = @param0" +
                    "                    \t\t\t\t\t\t\t))" +
                    "                                        GROUP  BY b.[Name];  ";
            }
        }
        
        public static string sAPInvoice_1_1 {
            get {
                // The first branch reads page-based documents and dates them by the page's
                // date_added. The second reads bound documents and dates them by the document's
                // date_created.
                return " Declare @pmRequired varchar(10)        SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);" +
                    "      SELECT     a.[voucher_no]\t\t\t\t\t\tAS \'Transaction ID\'," +
                    "              a.[invoice_no]\t\t\t\t\t\tAS \'Invoice ID\'," +
                    "              a.[job_no]\t\t\t\t\t\t\tAS \'Job ID\'," +
                    "              j.[description]\t\t\t\t\t\tAS \'Job Name\'," +
                    "              Max(Cast(p.[date_added] AS DATE))\tAS \'Last Updated\'," +
                    "              \' \'\t\t\t\t\t\t\t\t\tAS \'Size\'," +
                    "              p.[qualified_source_file_name]  AS filename," +
                    "              d.[caption]  AS caption," +
                    "              \' \'," +
                    "              \' \'," +
                    "              \' \'," +
                    "              Cast(p.[date_added] AS DATE)\t\t\t\t\tAS DateAdded," +
                    "              CAST((p.[file_size] / 1024)  AS varchar(20)) + \'KB\'\t\t\tAS size," +
                    "              CAST(f.[id] as varchar(20))+ \'_\' + CAST(d.[id] as varchar(20))   AS id" +
                    "    FROM        [dbo].[doc_img_document_page_file_part] f" +
                    "   INNER JOIN [dbo].[doc_img_document_page] p   ON         f.[page_id] =p.[id]" +
                    "   INNER JOIN [dbo].[doc_img_document] d   ON         p.[document_id]  =d.[id]" +
                    "   INNER JOIN [dbo].[doc_img_collection] c   ON         d.[collection_id] =c.[id]" +
                    "   INNER JOIN [dbo].[ap_invoice_h]  a   ON         a.[row_unique_id] =c.[foundation_row_unique_id]   AND        \'ap_invoice\' =c.[foundation_record_type]" +
                    "   INNER JOIN [dbo].[vendors] v   ON         a.[company_no] = v.[company_no]   AND        a.[vendor_no] =v.[vendor_no]" +
                    "   LEFT JOIN  [dbo].[jobs] j   ON         a.[company_no] = j.[company_no]   AND        a.[job_no]  = j.[job_no]" +
                    "    WHERE      a.[company_no] = @param0  AND        Ltrim(Rtrim(v.[vendor_no])) = @param2" +
                    "    AND (@pmRequired = \'N\' OR j.[project_manager_no] IN    (    SELECT [project_manager_no]    FROM [dbo].[company_user_proj_mgr]    WHERE [user_no] = @username    AND [company_no] = @param0   ))" +
                    "  GROUP BY   a.[voucher_no] ,              a.[invoice_no] ,              a.[job_no]  ,              j.[description]," +
                    "              p.[qualified_source_file_name],              p.[date_added],              p.[file_size],               d.[caption],         f.[id], d.[id]" +
                    "   UNION ALL   SELECT     a.[voucher_no]\t\t\t\t\t\tAS row_id," +
                    "              a.[invoice_no]\t\t\t\t\t\tAS \'Invoice ID\'," +
                    "              a.[job_no]                           AS Job#," +
                    "              j.[description]                      AS \'Job Name\'," +
                    "              Max(Cast( d.[date_created] AS DATE)) AS \'Last Updated\'," +
                    "              \' \'\t\t\t\t\t\t\t\t\tAS \'Size\'," +
                    "              p.[qualified_source_file_name]  AS filename," +
                    "              d.[caption]  AS caption," +
                    "              \' \'," +
                    "              \' \'," +
                    "              \' \'," +
                    "              Cast( d.[date_created] AS DATE)                  AS DateAdded," +
                    "              CAST((p.[file_size] / 1024)  AS varchar(20)) + \'KB\'\t\t\t\tAS size," +
                    "              CAST(f.[id] as varchar(20))+ \'_\' + CAST(d.[id] as varchar(20))   AS id" +
                    "    FROM        [dbo].[doc_img_bound_document_file_part] f" +
                    "   INNER JOIN [dbo].[doc_img_bound_document] p   ON         f.[document_id]  =p.[id]" +
                    "   INNER JOIN [dbo].[doc_img_document] d   ON         p.[id] =d.[id]" +
                    "   INNER JOIN [dbo].[doc_img_collection] c   ON         d.[collection_id] = c.[id]" +
                    "   INNER JOIN [dbo].[ap_invoice_h]  a   ON         a.[row_unique_id] = c.[foundation_row_unique_id]   AND        \'ap_invoice\' = c.[foundation_record_type]" +
                    "   INNER JOIN [dbo].[vendors] v   ON         a.[company_no] = v.[company_no]   AND        a.[vendor_no] = v.[vendor_no]" +
                    "   LEFT JOIN  [dbo].[jobs] j   ON         a.[company_no] = j.[company_no]   AND        a.[job_no]  = j.[job_no]" +
                    "    WHERE      a.[company_no] = @param0" +
                    "   AND (@pmRequired = \'N\' OR j.[project_manager_no] IN    (    SELECT [project_manager_no]    FROM [dbo].[company_user_proj_mgr]    WHERE [user_no] = @username    AND [company_no] = @param0   ))" +
                    "  AND        Ltrim(Rtrim(v.[vendor_no])) = @param2" +
                    "   GROUP BY   a.[voucher_no] ,              a.[invoice_no] ,              a.[job_no]  ,              j.[description]," +
                    "              p.[qualified_source_file_name],              d.[date_created],              p.[file_size],               d.[caption],         f.[id], d.[id] ;";
            }
        }
        
        public static string sARInvoice_2_1 {
            get {
                // Each branch has twelve columns: no voucher column and one blank column fewer
                // than sAPInvoice_1_1. Code that reads either result by index cannot be shared
                // unchanged between the two.
                return " Declare @pmRequired varchar(10)        SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);" +
                    "      SELECT     a.[invoice_no]\t\t\t\t\t\tAS \'Invoice ID\'," +
                    "              a.[job_no]\t\t\t\t\t\t\tAS \'Job ID\'," +
                    "              j.[description]\t\t\t\t\t\tAS \'Job Name\'," +
                    "              Max(Cast(p.[date_added] AS DATE))\tAS \'Last Updated\'," +
                    "              \' \'\t\t\t\t\t\t\t\t\tAS \'Size\'," +
                    "              p.[qualified_source_file_name]  AS filename," +
                    "              d.[caption]  AS caption," +
                    "              \' \'," +
                    "              \' \'," +
                    "              Cast(p.[date_added] AS DATE)                     AS DateAdded," +
                    "              CAST((p.[file_size] / 1024)  AS varchar(20)) + \'KB\'\t\t\tAS size," +
                    "              CAST(f.[id] as varchar(20))+ \'_\' + CAST(d.[id] as varchar(20))   AS id" +
                    "    FROM        [dbo].[doc_img_document_page_file_part] f" +
                    "   INNER JOIN [dbo].[doc_img_document_page] p   ON         f.[page_id] = p.[id]" +
                    "   INNER JOIN [dbo].[doc_img_document] d   ON         p.[document_id]  = d.[id]" +
                    "   INNER JOIN [dbo].[doc_img_collection] c   ON         d.[collection_id] = c.[id]" +
                    "   INNER JOIN [dbo].[ar_invoice]  a   ON         a.[row_unique_id] = c.[foundation_row_unique_id]   AND        \'ar_invoice\' = c.[foundation_record_type]" +
                    "   INNER JOIN [dbo].[customers] v   ON         a.[customer_no] = v.[customer_no]   AND        a.[company_no] = v.[company_no]" +
                    "   LEFT JOIN  [dbo].[jobs] j   ON         a.[job_no]  = j.[job_no]    AND        a.[company_no] = j.[company_no]" +
                    "   WHERE      a.[company_no] = @param0  AND        Ltrim(Rtrim(a.[customer_no])) = @param2" +
                    "    AND (@pmRequired = \'N\' OR j.[project_manager_no] IN    (    SELECT [project_manager_no]    FROM [dbo].[company_user_proj_mgr]    WHERE [user_no] = @username    AND [company_no] = @param0   ))" +
                    "  GROUP BY   a.[invoice_no],              a.[customer_no],              v.[name],              a.[job_no] ,              j.[description]," +
                    "              p.[qualified_source_file_name],              p.[date_added],              p.[file_size],               d.[caption],         f.[id], d.[id]" +
                    "   UNION ALL   SELECT     a.[invoice_no]\t\t\t\t\t\t\tAS \'Invoice ID\'," +
                    "              a.[job_no]\t\t\t\t\t\t\t\tAS Job#," +
                    "              j.[description]\t\t\t\t\t\t\tAS \'Job Name\'," +
                    "              Max(Cast (d.[date_created] AS DATE))\t\tAS \'Last Updated\'," +
                    "              \' \'\t\t\t\t\t\t\t\t\t\tAS \'Size\'," +
                    "              p.[qualified_source_file_name]  AS filename," +
                    "              d.[caption]  AS caption," +
                    "              \' \'," +
                    "              \' \'," +
                    "              Cast(d.[date_created] AS DATE)           AS DateAdded," +
                    "              CAST((p.[file_size] / 1024)  AS varchar(20)) + \'KB\'\tAS size," +
                    "              CAST(f.[id] as varchar(20))+ \'_\' + CAST(d.[id] as varchar(20))   AS id" +
                    "    FROM        [dbo].[doc_img_bound_document_file_part] f" +
                    "   INNER JOIN [dbo].[doc_img_bound_document] p   ON         f.[document_id]  = p.[id]" +
                    "   INNER JOIN [dbo].[doc_img_document] d   ON         p.[id] = d.[id]" +
                    "   INNER JOIN [dbo].[doc_img_collection] c   ON         d.[collection_id] = c.[id]" +
                    "   INNER JOIN [dbo].[ar_invoice]  a   ON         a.[row_unique_id] = c.[foundation_row_unique_id]   AND        \'ar_invoice\' = c.[foundation_record_type]" +
                    "   INNER JOIN [dbo].[customers] v   ON         a.[customer_no] = v.[customer_no]   AND        a.[company_no] = v.[company_no]" +
                    "   LEFT JOIN  [dbo].[jobs] j   ON         a.[job_no]  = j.[job_no]    AND        a.[company_no] = j.[company_no]" +
                    "   WHERE      a.[company_no] = @param0  AND        Ltrim(Rtrim(a.[customer_no])) = @param2" +
                    "    AND (@pmRequired = \'N\' OR j.[project_manager_no] IN    (    SELECT [project_manager_no]    FROM [dbo].[company_user_proj_mgr]    WHERE [user_no] = @username    AND [company_no] = @param0   ))" +
                    "  GROUP BY   a.[invoice_no],              a.[customer_no],              v.[name],              a.[job_no] ,              j.[description]," +
                    "              p.[qualified_source_file_name],              d.[date_created],              p.[file_size],               d.[caption],         f.[id], d.[id] ;";
            }
        }
    }
}
