/*
 * Holds fixed T-SQL batches as static string properties of the partial SqlStrings class, for
 * callers that run them against the accounting and document-imaging tables. Every batch reads
 * per-user security settings from company_user for @username in company @param0, then filters on
 * @param2. In the PO/sub document list @param2 is compared with a trimmed vendor number; in the
 * other two batches it is compared with a trimmed job number. Two batches return one row per
 * attached file part, with a composite id and a size in KB; the job batch returns rows per source
 * type with a latest modification date. The getters share no state, so they can be read in any
 * order.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        public static string sPMPO_Subs_6_1
        {
            // Each branch walks from a file part to its owner. Page parts go through
            // doc_img_document_page to doc_img_document; bound parts go through
            // doc_img_bound_document, whose id equals the doc_img_document id. The document's
            // collection then names the owning row by foundation_row_unique_id and a
            // foundation_record_type literal: 'ps_general' for headers and
            // 'po_sub_correspondences' for correspondences, which reach job and vendor through
            // their po_sub_h header. The vendor test trims the stored vendor_no, so ' V100 '
            // matches @param2 'V100'. The inner join to vendors drops records whose vendor row is
            // missing. Only the bound branches keep just .pdf or .msg file names.
            get
            {
                // Column names come from the first SELECT of the UNION ALL, so aliases such as
                // POSub# in later branches rename nothing, and each branch must keep the same
                // twelve columns in the same order. Last Updated is the MAX of a date that is also
                // a grouping column, so it equals DateAdded on every row; page branches use the
                // page date_added and bound branches the document date_created. Because f.id is
                // grouped, different file parts never merge into one row. The id joins part and
                // document ids, so part 42 of document 7 gives '42_7'. The size divides file_size
                // by 1024, so 5000 gives '4KB' if file_size is an integer type.
                return
                @"  Declare @pmRequired varchar(10)  
    SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);  

    DECLARE @sysAdmin varchar(10) 
    SET @sysAdmin = (
	    SELECT TOP 1 [system_administrator] 
	    FROM [dbo].[users] 
	    WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y')); 
            

			
			
Declare @fullAccess varchar(10)  
SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);

  SELECT     a.[po_sub_no]					 AS 'PO or Sub ID',
             a.[job_no]                        AS 'Job ID',
             j.[description]                   AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',
             ' '                               AS 'Size',
             p.[qualified_source_file_name]  AS filename,
             d.[caption]  AS caption,
             ' ',
             ' ',
             Cast(p.[date_added] AS DATE)                    AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))   AS id
    FROM        [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
   ON         f.[page_id] = p.[id]
   INNER JOIN [dbo].[doc_img_document] d
   ON         p.[document_id] = d.[id]
   INNER JOIN [dbo].[doc_img_collection] c
   ON         d.[collection_id] = c.[id]
   INNER JOIN [dbo].[po_sub_h] a
   ON         a.[row_unique_id] = c.[foundation_row_unique_id]
   AND        'ps_general' = c.[foundation_record_type]
   INNER JOIN [dbo].[vendors] v
   ON         a.[company_no] = v.[company_no]
   AND        a.[vendor_no] = v.[vendor_no]
   LEFT JOIN  [dbo].[jobs] j
   ON         a.[job_no] = j.[job_no] 
   AND        a.[company_no] = j.[company_no]
   WHERE      a.[company_no] = @param0 
   AND        Ltrim(Rtrim(a.[vendor_no])) = @param2
   AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[po_sub_no] ,
             a.[job_no] ,
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size], 
             d.[caption],
        f.[id], d.[id]
  
  UNION ALL
  
  SELECT     a.[po_sub_no]                       AS POSub#,
             a.[job_no]                          AS 'Job ID',
             j.[description]                     AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE)) AS 'Last Updated',
             ' '                                 AS 'Size',
             p.[qualified_source_file_name]  AS filename,
             d.[caption]  AS caption,
             ' ',
             ' ',
             Cast(d.[date_created] AS DATE)                  AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
             CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
   FROM        [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
   ON         f.[document_id] = p.[id]
   INNER JOIN [dbo].[doc_img_document] d
   ON         p.[id] = d.[id]
   INNER JOIN [dbo].[doc_img_collection] c
   ON         d.[collection_id] = c.[id]
   INNER JOIN [dbo].[po_sub_h] a
   ON         a.[row_unique_id] = c.[foundation_row_unique_id]
   AND        'ps_general' = c.[foundation_record_type]
   INNER JOIN [dbo].[vendors] v
   ON         a.[company_no] = v.[company_no]
   AND        a.[vendor_no] = v.[vendor_no]
   LEFT JOIN  [dbo].[jobs] j
   ON         a.[job_no] = j.[job_no] 
   AND        a.[company_no] = j.[company_no]
   WHERE      a.[company_no] = @param0 
   AND        Ltrim(Rtrim(a.[vendor_no])) = @param2
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')  
   AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[po_sub_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size], 
             d.[caption], 
              f.[id], d.[id]
 
   UNION ALL
  
  SELECT     a.[po_sub_no]                     AS POSub#,
             h.[job_no]                        AS 'Job ID',
             j.[description]                   AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',
             ' '                               AS 'Size',
             p.[qualified_source_file_name]  AS filename,
             d.[caption]  AS caption,
             ' ',
             ' ',
             Cast(p.[date_added] AS DATE)                    AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
             CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
  FROM        [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].po_sub_correspondences a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'po_sub_correspondences' = c.[foundation_record_type]
  INNER JOIN [dbo].[po_sub_h]  h
  ON         a.[company_no] = h.[company_no]
  AND        a.[po_sub_no] = h.[po_sub_no]
  INNER JOIN [dbo].[vendors] v
  ON         a.[company_no] = v.[company_no]
  AND        h.[vendor_no] = v.[vendor_no]
  LEFT JOIN  [dbo].[jobs] j
  ON         h.[job_no] = j.[job_no] 
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0 
  AND        Ltrim(Rtrim(h.[vendor_no])) = @param2
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[po_sub_no] ,
             h.[job_no] ,
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size], 
             d.[caption],
        f.[id], d.[id]
  
   UNION ALL
  
  SELECT     a.[po_sub_no]                       AS POSub#,
             h.[job_no]                          AS 'Job ID',
             j.[description]                     AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE)) AS 'Last Updated',
             ' '                                 AS 'Size',
             p.[qualified_source_file_name]  AS filename,
             d.[caption]  AS caption,
             ' ',
             ' ',
             Cast(d.[date_created] AS DATE)                  AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
             CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
   FROM        [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
   ON         f.[document_id] = p.[id]
   INNER JOIN [dbo].[doc_img_document] d
   ON         p.[id] = d.[id]
   INNER JOIN [dbo].[doc_img_collection] c
   ON         d.[collection_id] = c.[id]
   INNER JOIN [dbo].po_sub_correspondences a
   ON         a.[row_unique_id] = c.[foundation_row_unique_id]
   AND        'po_sub_correspondences' = c.[foundation_record_type]
   INNER JOIN [dbo].[po_sub_h] h
   ON         a.[company_no] = h.[company_no]
   AND        a.[po_sub_no] = h.[po_sub_no]
   INNER JOIN [dbo].[vendors] v
   ON         a.[company_no] = v.[company_no]
   AND        h.[vendor_no] = v.[vendor_no]
   LEFT JOIN  [dbo].[jobs] j
   ON         h.[job_no] = j.[job_no] 
   AND        a.[company_no] = j.[company_no]
   WHERE      a.[company_no] = @param0 
   AND        Ltrim(Rtrim(h.[vendor_no])) = @param2             
   AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')  
   AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[po_sub_no],
             h.[job_no] ,
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size], 
             d.[caption], 
        f.[id], d.[id]     ;";
            }
        }

 public static string sJobs_4_1
        {
            // Each view flag holds the secured_item_id, cast to text, of the user's
            // company_user_security row with that item id and enable_flag 2. It is NULL when no
            // such row exists, because SET from an empty subquery yields NULL. A source branch
            // passes when its flag equals that same text, or when @sysAdmin or @fullAccess is 'Y'.
            // @sysAdmin can only be 'Y' or NULL, since its subquery keeps only rows already set to
            // 'Y'. For example, a user with item 5, type 'F' and enable_flag 2 gets @apInvoiceView
            // = '5' and sees ap_invoice rows. Without that row, the branch is empty unless one of
            // the two overrides is 'Y'.
            get
            {
                // The derived table e unions three parts. Dispatch records, gated by
                // @dispatchView, and the ap_invoice, ar_invoice, ps_general, job and change_order
                // rows, each gated by its own flag, are grouped by record type and job. ps_general
                // is fed twice: from po_sub_h headers, and from po_sub_d lines carrying their own
                // job_no. A header whose lines name this job is therefore counted even when its
                // header job differs. The third part gathers the dc_ tables and correspondences
                // under one @jobCenterView gate and relabels all of them 'pm_docs', so the SUM and
                // MAX above collapse them into one row.
                return
                @"  Declare @pmRequired varchar(10)  
    SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);  

    DECLARE @sysAdmin varchar(10) 
    SET @sysAdmin = (
	    SELECT TOP 1 [system_administrator] 
	    FROM [dbo].[users] 
	    WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y')); 
            

			
			
Declare @fullAccess varchar(10)  
SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);      

        
          Declare @securedAccess varchar(10)  
    SET @securedAccess = (SELECT TOP 1 [payroll_access] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);  
      

    Declare @employeeView varchar(10)  
    SET @employeeView = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0 AND ([secured_item_id] = 197 AND  [enable_flag] = 2 )  
	       );

    Declare @apInvoiceView varchar(10)
    SET @apInvoiceView = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 5 AND [secured_item_type] = 'F' AND  [enable_flag] = 2) 
	);
  

    DECLARE @arInvoiceView varchar(10)
    SET @arInvoiceView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 53 AND  [enable_flag] = 2) 
	);
  
	DECLARE @coView varchar(10)
    SET @coView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0 AND ([secured_item_id] = 624 AND  [enable_flag] = 2 ) 
	);
  

    DECLARE @customerView varchar(10)
    SET @customerView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 65 AND  [enable_flag] = 2) 
	);
	
	
	DECLARE @equipView varchar(10)
    SET @equipView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0 AND ([secured_item_id] = 297 AND  [enable_flag] = 2 ) 
	);
  

    DECLARE @inventoryView varchar(10)
    SET @inventoryView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 338 AND  [enable_flag] = 2) 
	);
	
	DECLARE @siteView varchar(10)
    SET @siteView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 690 AND  [enable_flag] = 2) 
	);
  

    DECLARE @vendorView varchar(10)
    SET @vendorView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 23  AND  [enable_flag] = 2 ) 
	);
	      

    DECLARE @poSubView varchar(10)
    SET @poSubView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 265 AND  [enable_flag] = 2) 
	);
  

    DECLARE @dispatchView varchar(10)
    SET @dispatchView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0 AND ([secured_item_id] = 686 AND  [enable_flag] = 2 ) 
	);
  

    DECLARE @jobCenterView varchar(10)
    SET @jobCenterView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 742 AND  [enable_flag] = 2) 
	);
  

    DECLARE @jobsView varchar(10)
    SET @jobsView  = (
	    SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	    FROM [dbo].[company_user_security] 
	    WHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 134  AND  [enable_flag] = 2 ) 
	);
SELECT e.[RecordType]		AS 'Sources',
            Max(e.[total_date])  AS 'Last Updated'
     FROM   (
            (
                       SELECT     c.[RecordType],
                                  Count(c.[ID]) AS ID,
                                  Max(c.[rec_date]) AS total_date
                      FROM       (
                                         SELECT 'sd_disptach' AS RecordType,
                                                [row_unique_id] AS ID,
                                                [company_no],
                                                job_number                      AS 'Job ID',
                                                Cast([row_modified_on] AS DATE) AS rec_date
                                         FROM   [dbo].[sd_dispatch]
                                         WHERE (@dispatchView = '686' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )
                                        ) c    
					  INNER JOIN [dbo].[doc_img_collection] AS dcCol
                       ON         c.[RecordType] = dcCol.[foundation_record_type]
                      AND        c.[ID] = dcCol.[foundation_row_unique_id]
                       INNER JOIN [dbo].[jobs] AS j
                       ON         j.[job_no] = c.[Job ID]
                       AND        j.[company_no] = c.[company_no]
					  WHERE		 LTRIM(RTRIM(j.[job_no])) = @param2
                      AND        c.[company_no] = @param0 
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
                       GROUP BY   c.[RecordType],
                                  c.[Job ID]
							 )
							 
      UNION ALL
            (
                       SELECT     c.[RecordType],
                                  Count(c.[ID]) AS ID,
                                  Max(c.[rec_date]) AS total_date
                      FROM       (
                                         SELECT 'ap_invoice'  AS RecordType,
                                                [row_unique_id] AS ID,
                                                [company_no],
                                                [job_no]                        AS 'Job ID',
                                                Cast([row_modified_on] AS DATE) AS rec_date
                                         FROM   [dbo].[ap_invoice_h]
                                        WHERE (@apInvoiceView = '5' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) 
                                       UNION ALL
                                         SELECT 'ar_invoice'  AS RecordType,
                                                [row_unique_id] AS ID,
                                                [company_no],
                                                [job_no]                        AS 'Job ID',
                                                Cast([row_modified_on] AS DATE) AS rec_date
                                         FROM   [dbo].[ar_invoice]
                                         WHERE (@arInvoiceView = '53' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) 
                                       UNION ALL
                                         SELECT 'ps_general'  AS RecordType,
                                                [row_unique_id] AS ID,
                                                [company_no],
                                                [job_no]                        AS 'Job ID',
                                                Cast([row_modified_on] AS DATE) AS rec_date
                                         FROM   [dbo].[PO_Sub_H]
                                         WHERE (@poSubView = '265' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) 
                     UNION ALL
                        SELECT 'ps_general' AS RecordType,
                               h.[row_unique_id],
                               h.[company_no],
                               d.[job_no] ,
                               Cast(h.[row_modified_on]  AS DATE) AS record_date
                        FROM   [dbo].[po_sub_d] d
					   INNER JOIN [dbo].[po_sub_h] h ON d.[PO_Sub_No] = h.[PO_Sub_No] AND d.[company_no] = h.[company_no]
                       WHERE (@poSubView = '265'  OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) 
                                         UNION ALL
                                         SELECT 'job'         AS RecordType,
                                                [row_unique_id] AS ID,
                                                [company_no],
                                                [job_no]                        AS 'Job ID',
                                                Cast([row_modified_on] AS DATE) AS rec_date
                                         FROM   [dbo].[jobs]
                                         WHERE (@jobsView = '134' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) 
                                       UNION ALL
                                         SELECT 'change_order' AS RecordType,
                                                [row_unique_id]  AS ID,
                                                [company_no],
                                                [job_no]                        AS 'Job ID',
                                                Cast([row_modified_on] AS DATE) AS rec_date
                                         FROM   [dbo].[job_chg]
                                      WHERE (@coView = '624'  OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' ) ) c    
					  INNER JOIN [dbo].[doc_img_collection] AS dcCol
                       ON         c.[RecordType] = dcCol.[foundation_record_type]
                      AND        c.[ID] = dcCol.[foundation_row_unique_id]
                       INNER JOIN [dbo].[jobs] AS j
                       ON         j.[job_no] = c.[Job ID]
                       AND        j.[company_no] = c.[company_no]
					  WHERE		 LTRIM(RTRIM(j.[job_no])) = @param2
                      AND        c.[company_no] = @param0 
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))                 GROUP BY   c.[RecordType],
                                  c.[Job ID]
							 )
							 
      UNION ALL 
               (
                        SELECT   g.[RecordType],
                                 SUM(g.[ID_count]) AS total_count,
                                 MAX(g.[total_date]) AS total_date
                        FROM     (
                                        SELECT 'pm_docs' AS RecordType,
                                               f.[ID_count],
                                               f.[total_date]
                                        FROM   (
                                                          SELECT     b.[RecordType],
                                                                     COUNT(b.ID) AS ID_count,
                                                                     MAX(b.[rec_date]) AS total_date
                                                          FROM       (
                                                                            SELECT 'dc_rfcs'     AS RecordType,
                                                                                  [row_unique_id] AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_rfcs] 
                                                                            UNION ALL
                                                                            SELECT 'dc_rfps'     AS RecordType,
                                                                                  [row_unique_id] AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_rfps]
                                                                           UNION ALL
                                                                            SELECT 'dc_rfis'  AS RecordType,
                                                                                  [row_unique_id] AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_rfis] 
                                                                            UNION ALL
                                                                            SELECT 'dc_submittals' AS RecordType,
                                                                                  [row_unique_id]   AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_submittals]
                                                                           UNION ALL
                                                                            SELECT 'dc_transmittals' AS RecordType,
                                                                                  [row_unique_id]     AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_transmittals]
                                                                           UNION ALL
                                                                            SELECT 'dc_misc_docs' AS RecordType,
                                                                                  [row_unique_id]  AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_misc_docs]
                                                                           UNION ALL
                                                                            SELECT 'dc_job_correspondences' AS RecordType,
                                                                                  [row_unique_id]            AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_job_correspondences]
                                                                           UNION ALL
                                                                            SELECT 'dc_misc_doc_correspondences' AS RecordType,
                                                                                  [row_unique_id]                 AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_misc_doc_correspondences]
                                                                           UNION ALL
                                                                            SELECT 'dc_rfc_correspondences' AS RecordType,
                                                                                  [row_unique_id]            AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_rfc_correspondences]
                                                                           UNION ALL
                                                                            SELECT 'dc_rfi_correspondences' AS RecordType,
                                                                                  [row_unique_id]            AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_rfi_correspondences]
                                                                           UNION ALL
                                                                            SELECT 'dc_rfp_activity_correspondences' AS RecordType,
                                                                                  [row_unique_id]                     AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_rfp_activity_correspondences]
                                                                           UNION ALL
                                                                            SELECT 'dc_submittal_correspondences' AS RecordType,
                                                                                  [row_unique_id]                  AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_submittal_correspondences]
                                                                           UNION ALL
                                                                            SELECT 'dc_transmittal_correspondences' AS RecordType,
                                                                                  [row_unique_id]                    AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_transmittal_correspondences]
                                                                           UNION ALL
                                                                            SELECT 'job_chg_correspondences' AS RecordType,
                                                                                  [row_unique_id]             AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[job_chg_correspondences]
                                                                           UNION ALL
                                                                            SELECT     'po_sub_correspondences' AS RecordType,
                                                                                      c.[row_unique_id]          AS ID,
                                                                                      c.[company_no],
                                                                                      h.[job_no]                        AS 'Job ID',
                                                                                      CAST(c.[row_modified_on] AS DATE) AS rec_date
                                                                           FROM       [dbo].[po_sub_correspondences] c
                                                                           INNER JOIN [dbo].[PO_Sub_H] h
                                                                           ON         c.po_sub_no = h.PO_Sub_No
                                                                           AND        c.[company_no] = h.[company_no]
                                                                           UNION ALL
                                                                            SELECT 'dc_meeting_minutes' AS RecordType,
                                                                                  [row_unique_id]        AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_meeting_minutes]
                                                                           UNION ALL
                                                                            SELECT 'dc_field_logs' AS RecordType,
                                                                                  [row_unique_id]   AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_field_logs]
                                                                           UNION ALL
                                                                            SELECT 'dc_punch_lists' AS RecordType,
                                                                                  [row_unique_id]    AS ID,
                                                                                  [company_no],
                                                                                   [job_no]                        AS 'Job ID',
                                                                                  CAST([row_modified_on] AS DATE) AS rec_date
                                                                           FROM   [dbo].[dc_punch_lists]
                                                                                ) b
                                                         INNER JOIN [dbo].[doc_img_collection] AS dcCol
                                                         ON         b.[RecordType] =[foundation_record_type]
                                                         AND        b.[ID] =[foundation_row_unique_id]
                                                         INNER JOIN [dbo].[jobs] AS j 
                                                         ON         j.[job_no] = b.[Job ID] 
                                                         AND        b.[company_no] = j.[company_no] 
                                                         WHERE      LTRIM(RTRIM(j.[job_no])) = @param2
                                                         AND        b.[company_no] = @param0 
                                                         AND (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))                        
                       GROUP BY   b.[RecordType] ) f ) g
                        GROUP BY g.[RecordType] ) 
			)e     
	GROUP BY  e.[RecordType],
              e.[total_date];";
            }
        }
     
 public static string sJobsAPInvoice_4_2
        {
            // Two branches joined by UNION ALL cover page-file parts and bound-document file
            // parts. Both reach the invoice through the document's collection tagged 'ap_invoice',
            // whose foundation_row_unique_id equals the invoice's row_unique_id. Although jobs is
            // LEFT JOINed, the WHERE test on j.job_no is never true for a NULL job number, so
            // invoices without a matching job never appear. The trim lets a stored ' 1001 ' match
            // @param2 '1001'. The inner join to vendors, on vendor and company, drops invoices
            // whose vendor row is missing.
            get
            {
                // The result has fourteen columns named by the first SELECT, so Voucher# in the
                // second branch renames nothing, and both branches must keep the same column
                // order. Last Updated is the MAX of a date that is also grouped on, so it equals
                // DateAdded; page parts use date_added and bound parts use the document's
                // date_created. Grouping on f.id keeps different file parts apart. The id pairs
                // the part and document ids, so part 42 of document 7 gives '42_7'. The size shows
                // file_size divided by 1024 followed by 'KB', so 2048 gives '2KB'.
                return
                @"  Declare @pmRequired varchar(10)  
    SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);  
 SELECT     a.[voucher_no]                    AS 'Transaction ID',
                a.[invoice_no]                    AS 'Invoice ID',
                a.[vendor_no]                     AS 'Vendor ID',
                v.[name]                          AS 'Vendor Name',
                Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',
                ' '                               AS 'Size',
               p.[qualified_source_file_name]  AS filename,
              d.[caption]  AS caption,
               ' ',
                ' ',
                ' ',
                Cast(p.[date_added] AS DATE)                    AS DateAdded,
                CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
    FROM        [dbo].[doc_img_document_page_file_part] f
     INNER JOIN [dbo].[doc_img_document_page] p
     ON         f.[page_id] = p.[id]
     INNER JOIN [dbo].[doc_img_document] d
     ON         p.[document_id] = d.[id]
     INNER JOIN [dbo].[doc_img_collection] c
     ON         d.[collection_id] = c.[id]
     INNER JOIN [dbo].[ap_invoice_h] a
     ON         a.[row_unique_id] = c.[foundation_row_unique_id]
     AND        'ap_invoice' = c.[foundation_record_type]
     INNER JOIN [dbo].[vendors] v
     ON         a.[vendor_no] = v.[vendor_no]
     AND        a.[company_no] = v.[company_no]
     LEFT JOIN  [dbo].[jobs] j
     ON         a.[job_no]  = j.[job_no]  
     AND        a.[company_no] = j.[company_no]
     WHERE      a.[company_no] = @param0 
     AND        Ltrim(Rtrim(j.[job_no] )) = @param2
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
   GROUP BY   a.[voucher_no],
                a.[invoice_no],
                a.[vendor_no],
                v.[name],
                p.[qualified_source_file_name],
                p.[date_added],
               p.[file_size], 
               d.[caption],
         f.[id], d.[id] 
    
     UNION ALL
     
     SELECT     a.[voucher_no]                      AS Voucher#,
                a.[invoice_no]                      AS 'Invoice ID',
                a.[vendor_no]                       AS 'Vendor ID',
                v.[name]                            AS 'Vendor Name',
                Max(Cast(d.[date_created] AS DATE)) AS 'Last Updated',
                ' '                                 AS 'Size',
               p.[qualified_source_file_name]  AS filename,
              d.[caption]  AS caption,
               ' ',
                ' ',
                ' ',
                Cast(d.[date_created] AS DATE)                  AS DateAdded,
                CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
    FROM        [dbo].[doc_img_bound_document_file_part] f
     INNER JOIN [dbo].[doc_img_bound_document] p
     ON         f.[document_id] = p.[id]
     INNER JOIN [dbo].[doc_img_document] d
     ON         p.[id] = d.[id]
     INNER JOIN [dbo].[doc_img_collection] c
     ON         d.[collection_id] = c.[id]
     INNER JOIN [dbo].[ap_invoice_h] a
     ON         a.[row_unique_id] = c.[foundation_row_unique_id]
     AND        'ap_invoice' = c.[foundation_record_type]
     INNER JOIN [dbo].[vendors] v
     ON         a.[vendor_no] = v.[vendor_no]
     AND        a.[company_no] = v.[company_no]
     LEFT JOIN  [dbo].[jobs] j
     ON         a.[job_no] = j.[job_no] 
     AND        a.[company_no] = j.[company_no]
     WHERE      a.[company_no] = @param0 
     AND        Ltrim(Rtrim(j.[job_no])) = @param2
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
   GROUP BY   a.[voucher_no],
                a.[invoice_no],
                a.[vendor_no],
                v.[name],
                p.[qualified_source_file_name],
                d.[date_created],
               p.[file_size], 
               d.[caption], 
         f.[id], d.[id]; 
      
        ";
            }
        }

    }

}
