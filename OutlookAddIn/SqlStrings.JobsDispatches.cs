namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        #region NodeUpdates

        public static string sJobs_4_0
        {
            // The query works in layers. Each inner branch keeps the newest date per job.
            // Job-related records and dispatches are unioned, so one job can appear twice. The
            // outer layer then keeps one row per job. Example: job J has a document-bearing AP
            // invoice changed on day D1 and a dispatch changed on a later day D2. The union yields
            // (J, D1) and (J, D2). ROW_NUMBER, partitioned by Job ID and ordered by date
            // descending, gives D2 rn 1, so only (J, D2) survives. Partitioning by Job ID alone
            // holds only because every row is already limited to @param0. That company filter
            // applies after the union, so each branch reads all companies first.
            get
            {
                return "   Declare @pmRequired varchar(10) " +
			
						"SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0); " +

         "DECLARE @sysAdmin varchar(10) " +

                  "SET @sysAdmin = ( " +
                  "	SELECT TOP 1 [system_administrator]  " +
                  "	FROM [dbo].[users] " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y')); " +
                        
						" 		" +

                        "Declare @fullAccess varchar(10)  " +

												"SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);   " +
						" " +
						"Declare @securedAccess varchar(10)  " +

                        "SET @securedAccess = (SELECT TOP 1 [payroll_access] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);   " +
                        " " +

                        "Declare @employeeView varchar(10)  " +

                  "SET @employeeView = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 197) " + //Employees
                        "	" +
                  ");" +
        

        "Declare @apInvoiceView varchar(10) " +
                  "SET @apInvoiceView = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 5 AND [secured_item_type] = 'F')  " +
                  "	);  " +
        

        "DECLARE @arInvoiceView varchar(10) " +
                  @"SET @arInvoiceView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 53)  " +
                  "	);  " +
                        "	" +
                  "DECLARE @coView varchar(10) " +
                  @"SET @coView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 624)  " +
                  "	); " +
        

        "DECLARE @customerView varchar(10) " +
                  @"SET @customerView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 65)  " +
                  "	); " +
                  "	 " +
                  "	 " +
                  "DECLARE @equipView varchar(10) " +
                  @"SET @equipView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 297)  " +
                  "	); " +
        

        "DECLARE @inventoryView varchar(10) " +
                  "SET @inventoryView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 338)  " +
                  "	); " +
                  "	 " +
                  "DECLARE @siteView varchar(10) " +
                  @"SET @siteView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 690)  " +
                  "	); " +
        

        "DECLARE @vendorView varchar(10) " +
                  "SET @vendorView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 23)  " +
                  "	); " +
                  @"		" +

                        "DECLARE @poSubView varchar(10) " +
                  @"SET @poSubView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 265)  " +
                  "	); " +
        

        "DECLARE @dispatchView varchar(10) " +
                  "SET @dispatchView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 686)  " +
                  "	); " +
        

        "DECLARE @jobCenterView varchar(10) " +
                  "SET @jobCenterView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 742)  " +
                  "	); " +
        

        "DECLARE @jobsView varchar(10) " +
                  @"SET @jobsView  = ( " +
                  "	SELECT TOP 1 CAST([secured_item_id] AS varchar(10)) " +
                  "	FROM [dbo].[company_user_security]  " +
                  "	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 134)  " +
                  "	);" +
						
                        "SELECT  [Job ID],        " +

                        @"	[Job Name], " +
                        "     Max(CAST([Last Updated] AS DATE)) AS 'Last Updated'  " +
                        "FROM " +
                        "(" +
                        "SELECT  c.[Job ID], " +
                        "        c.[Job Name], " +
                        "        Max(CAST(c.[Last Updated] AS DATE)) AS 'Last Updated'  " +
                        "  ,  ROW_NUMBER() OVER(PARTITION BY c.[Job ID] ORDER BY c.[Last Updated] DESC) rn  " +
                        "FROM             (" +
                        "  (SELECT   a.[job_no]       AS 'Job ID',  " +
                        "			j.[description]  AS 'Job Name',  " +
                        "			CAST(Max(a.record_date) AS DATE) AS 'Last Updated'  " +
                        "  FROM             " +
                        "      (  " +

                        "SELECT 'ap_invoice' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[ap_invoice_h]  " +
                        "WHERE (@apInvoiceView = '5' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'ar_invoice' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[ar_invoice]  " +
                        "WHERE (@arInvoiceView = '53' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL " +

                        "SELECT 'ps_general' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[po_sub_h]  " +
                        "WHERE (@poSubView = '265'  OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +
						"SELECT 'ps_general' AS RecordType, " +

                "            h.[row_unique_id], " +
                "            d.[job_no] , " +

                        "            h.[company_no], " +
                        "            Cast(h.[row_modified_on]  AS DATE) AS record_date " +

                        "     FROM   [dbo].[po_sub_d] d              " +
						"       INNER JOIN [dbo].[po_sub_h] h ON d.[PO_Sub_No] = h.[PO_Sub_No] AND d.[company_no] = h.[company_no] " +

						"     WHERE (@poSubView = '265'  OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +

						"     UNION ALL  " +
                        "SELECT 'change_order' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[job_chg]  " +
                        "WHERE (@coView = '624'  OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'job' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[jobs]  " +
                        "WHERE (@jobsView = '134' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        //Job Center

                        "SELECT 'dc_misc_docs' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_misc_docs]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_rfcs' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_rfcs]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_rfis' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_rfis]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_rfps' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_rfps]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_submittals' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_submittals]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_transmittals' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_transmittals]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_job_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_job_correspondences]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_misc_doc_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_misc_doc_correspondences]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_rfc_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_rfc_correspondences]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_rfi_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_rfi_correspondences]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_rfp_activity_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_rfp_activity_correspondences]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_submittal_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_submittal_correspondences]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "SELECT 'dc_transmittal_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[dc_transmittal_correspondences]  " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "UNION ALL  " +

                        "  SELECT 'po_sub_correspondences' AS RecordType, " +
                        "      po.[row_unique_id], " +
                        " h.[Job_No] , " +
                        "      po.[company_no], " +
                        "      Cast(po.[row_modified_on]  AS DATE) AS record_date " +
                        "FROM   [dbo].[po_sub_correspondences] po " +
						"   INNER JOIN [dbo].[PO_Sub_H] h ON h.[Company_No] = po.company_no AND h.PO_Sub_No = po.po_sub_no " +
                        "WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
						"UNION ALL  " +

						"SELECT 'job_chg_correspondences' AS RecordType, " +
                        "      [row_unique_id], " +
                        "      [job_no] , " +
                        "      [company_no], " +
                        "      Cast([row_modified_on]  AS DATE) AS record_date " +

						"FROM   [dbo].[job_chg_correspondences] " +
					"WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        ") a " +

                        // only get records with a Document attached
                        "  INNER JOIN [dbo].[doc_img_collection] AS dcCol " +   
                        "  ON         a.RecordType = dcCol.[foundation_record_type] " +
                        "  AND        a.[row_unique_id] = dcCol.[foundation_row_unique_id] " +

                        "  INNER JOIN [dbo].[jobs] j " +
                        "  ON         j.[job_no] = a.[job_no]  " +
                        "  AND        j.[company_no] = a.[company_no] " +

                        "  WHERE      a.[company_no] = @param0 " +

                        "  AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
						"					(" +
						"					SELECT [project_manager_no]" +
						"					FROM [dbo].[company_user_proj_mgr]" +
						"					WHERE [user_no] = @username" +
						"					AND [company_no] = @param0" +
						"				))" +

                        "GROUP BY   a.[job_no],  " +
                        "           a.[company_no], " +
                        "           j.[description] " +

						"	 )" +

						"	 UNION ALL " +


						" ( SELECT     a.[job_no]       AS 'Job ID',  " +
						"			j.[description]  AS 'Job Name',  " +
						"			Max(a.record_date) AS 'Last Updated'  " +
						"  FROM             " +
					"      (  " +
				"				SELECT 'sd_disptach' AS RecordType, " +
				"				      [row_unique_id], " +
				"				      job_number AS [job_no] , " +
				"				      [company_no], " +
				"				      Cast([row_modified_on]  AS DATE) AS record_date " +
				"				FROM   [dbo].[sd_dispatch]  " +
				"				WHERE (@dispatchView = '686' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) " +
                        "			) a " +

					"  INNER JOIN [dbo].[doc_img_collection] AS dcCol " +
					"  ON         a.RecordType = dcCol.[foundation_record_type] " +
					"  AND        a.[row_unique_id] = dcCol.[foundation_row_unique_id] " +

					"  INNER JOIN [dbo].[jobs] j " +
					"  ON         j.[job_no] = a.[job_no]  " +
					"  AND        j.[company_no] = a.[company_no] " +

					"  WHERE      a.[company_no] = @param0 " +

                        "  AND (@pmRequired = 'N' OR j.[project_manager_no] IN " +
						"					(" +
						"					SELECT [project_manager_no]" +
						"					FROM [dbo].[company_user_proj_mgr]" +
						"					WHERE [user_no] = @username" +
						"					AND [company_no] = @param0" +
						"				))" +

                        "  GROUP BY   a.[job_no],  " +
                        "           a.[company_no], " +
                        "           j.[description] " +
					"  )" +

                        "   )c " +
                        "  GROUP BY c.[Job ID], c.[Job Name], c.[Last Updated] "
                        + ") f "
                        + "WHERE rn = 1 " +
                        "GROUP BY [Job ID], [Job Name], [Last Updated], rn " +

                        "; ";
            }
        }
        #endregion

        #region DispatchNodeUpdates
        public static string sDispatches_5_0
        {
            get
            {
                // A dispatch counts only when its collection holds at least one document. That
                // collection is keyed by the same 'sd_disptach' type used in sJobs_4_0. Its
                // customer and its site must also both exist in the same company, or the inner
                // joins drop it. Last Updated here is the newest document creation date, with the
                // time cut off. sJobs_4_0 instead dates by the source record's row_modified_on.
                // This query reads only @param0 and filters on nothing else, so no user variables
                // or permission checks take part.
                return
                " SELECT a.[site_number]                       AS 'Site ID', " +
                "        s.[name]                              AS 'Site Name', " +
                "        a.[customer_number]                   AS 'Customer ID', " +
                "        c.[name]                              AS 'Customer Name', " +
                "        Max(Cast(doc.[date_created] AS DATE)) AS 'Last Updated'  " +
                " FROM   [dbo].[sd_dispatch] a " +
                "        INNER JOIN [dbo].[doc_img_collection] d " +
                "                ON d.[foundation_row_unique_id] = a.[row_unique_id] " +
                "			  AND d.[foundation_record_type] = 'sd_disptach'" +
                "        INNER JOIN [dbo].[doc_img_document] doc " +
                "                ON d.[id] = doc.[collection_id] " +
                "        INNER JOIN [dbo].[customers] c " +
                "                ON a.[customer_number] = c.[customer_no] " +
                "                   AND a.[company_no] = c.[company_no] " +
                "        INNER JOIN [dbo].[sd_sites] s " +
                "                ON a.[site_number] = s.[site_number] " +
                "                   AND a.[company_no] = s.[company_no] " +
                " WHERE  a.[company_no] = @param0 " +
                " GROUP  BY a.[site_number], " +
                "           s.[name], " +
                "           a.[customer_number], " +
                "           c.[name]; ";

            }
        }
        #endregion
	}
}
