/*
 * Holds SQL Server batch text that lists files attached to transmittals, miscellaneous documents
 * and change orders for one company, each batch exposed as a read-only static string on the shared
 * partial SqlStrings class. Every batch first reads per-user settings into local variables, then
 * unions rows from two storage shapes: page-based files reached through doc_img_document_page, and
 * bound documents reached through doc_img_bound_document, the latter kept only for names ending in
 * .pdf or .msg. The caller must bind @username and @param0, since the text declares neither, and
 * the DECLARE and SET statements must stay ahead of the SELECT that reads them.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        /// <summary>
        /// Returns the transmittal attachment list as twelve columns: Transaction ID, Job ID, Job
        /// Name, Last Updated, a blank column aliased Size, filename, caption, two unnamed blank
        /// columns, DateAdded, size and id. Result names come from the first SELECT of the outer
        /// UNION ALL, and the second SELECT lines up with it by position only, so adding or
        /// reordering a column means changing all four inner branches and both outer selects
        /// together. The blank Size at position 5 and the computed size at position 11 are separate
        /// columns.
        /// </summary>
        public static string sPMtransmittals_6_1
        {
            // @pmRequired comes from the first matching company_user row for the user and company;
            // with TOP 1 and no ORDER BY, which row wins is not fixed if several match. Each
            // branch keeps a row when @pmRequired is 'N', or when the job's project_manager_no
            // appears in company_user_proj_mgr for this user and company. Any other value,
            // including NULL when no company_user row exists, applies that manager filter. Because
            // jobs is LEFT JOINed, a file with no matching job has a NULL manager, so it is
            // dropped under the filter but kept, with a NULL Job Name, when the value is 'N'.
            get
            {
                // Four branches feed the result. Derived table a unions page-based files for
                // dc_transmittal_correspondences and dc_transmittals; derived table b unions bound
                // documents for the same two record types. A bound document shares its id with
                // doc_img_document, and only names ending in .pdf or .msg pass, with letter case
                // matched according to the column's collation. Each branch reaches its record
                // through doc_img_collection by matching row_unique_id to foundation_row_unique_id
                // and the foundation_record_type literal to the table name, so a differently
                // spelled literal yields no rows. Page branches date rows by p.date_added, and
                // bound branches by d.date_created. There is no ORDER BY, so row order is not
                // guaranteed.
                return @"
                  Declare @pmRequired varchar(10) 
                  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
                SELECT Transmittal#		AS 'Transaction ID',
                      [Job ID],
                      [Job Name],
                      [Last Updated],
                      ' '				AS 'Size',
                      filename,
                      caption,
                      ' ',
                      ' ',
                      DateAdded,
                      size,
                      id
               FROM   (
                      (
                                 SELECT     a.[dc_transmittal_no]                       AS Transmittal#,
                                            Ltrim(Rtrim(a.[job_no]))                    AS 'Job ID',
                                            j.[description]                             AS 'Job Name',
                                            Max(Cast(p.[date_added] AS DATE))           AS 'Last Updated',
                                            p.[qualified_source_file_name]              AS filename, 
 										 d.[caption]								AS caption,
                                            CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'         AS size,
                                            Cast(p.[date_added] AS DATE)                AS DateAdded,
                                            CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                                 FROM        [dbo].[doc_img_document_page_file_part] f
                                            INNER JOIN [dbo].[doc_img_document_page] p
                                            ON         f.[page_id] = p.[id]
                                            INNER JOIN [dbo].[doc_img_document] d
                                            ON         p.[document_id]  = d.[id]
                                            INNER JOIN [dbo].[doc_img_collection] c
                                            ON         d.[collection_id] = c.[id]
                                            INNER JOIN [dbo].[dc_transmittal_correspondences] a
                                            ON         a.[row_unique_id] = c.[foundation_row_unique_id]
                                            AND        'dc_transmittal_correspondences' = c.[foundation_record_type]
                                            LEFT JOIN  [dbo].[jobs] j
                                            ON         a.[job_no]  = j.[job_no] 
                                            AND        a.[company_no] = j.[company_no]
                                 WHERE      a.[company_no] = @param0   AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
                                GROUP BY    a.[dc_transmittal_no],
                                            a.[job_no] ,
                                            j.[description],
                                            p.[qualified_source_file_name],
                                            p.[date_added],
					   						p.[file_size], 
					   						d.[caption], 
									   		f.[id], d.[id])
               UNION ALL
                         (
                                    SELECT     a.[dc_transmittal_no]                       AS transmittal#,
                                               Ltrim(Rtrim(a.[job_no]))                    AS 'Job ID',
                                               j.[description]                             AS 'Job Name',
                                               Max(Cast(p.[date_added] AS DATE))           AS 'Last Updated',
                                               p.[qualified_source_file_name]              AS filename, 
 										 d.[caption]								AS caption,
                                               CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'         AS size,
                                               Cast(p.[date_added] AS DATE)                AS DateAdded,
                                               CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                                    FROM        [dbo].[doc_img_document_page_file_part] f
                                               INNER JOIN [dbo].[doc_img_document_page] p 
                                               ON         f.[page_id] =p.[id]
                                               INNER JOIN [dbo].[doc_img_document] d 
                                               ON         p.[document_id]  =d.[id]
                                               INNER JOIN [dbo].[doc_img_collection] c 
                                               ON         d.[collection_id] =c.[id]
                                               INNER JOIN [dbo].[dc_transmittals] a 
                                               ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                                               AND        'dc_transmittals' = c.[foundation_record_type]
                                               LEFT JOIN  [dbo].[jobs] j 
                                               ON         a.[job_no]  = j.[job_no] 
                                               AND        a.[company_no] = j.[company_no]
                                               WHERE      a.[company_no] = @param0   AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
                                  GROUP BY    a.[dc_transmittal_no],
                                               a.[job_no] ,
                                               j.[description],
                                               p.[qualified_source_file_name],
                                               p.[date_added],
					   						   p.[file_size], 
					   						   d.[caption], 
									   		   f.[id], d.[id]))  
             a
  UNION ALL
  SELECT Transmittal#,
         [Job ID],
         [Job Name],
        [Last Updated],
         ' ' AS 'Size',
         filename,
         caption,
         ' ',
         ' ',
         DateAdded,
         size,
         id
  FROM   (
         (
                    SELECT     a.[dc_transmittal_no]                       AS Transmittal#,
                               Ltrim(Rtrim(a.[job_no]))                    AS 'Job ID',
                               j.[description]                             AS 'Job Name',
                               Max(Cast(d.[date_created] AS DATE))         AS 'Last Updated',
                               p.[qualified_source_file_name]              AS filename, 
 							   d.[caption]								   AS caption,
                               CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'         AS size,
                               Cast(d.[date_created] AS DATE)              AS DateAdded,
                               CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                    FROM        [dbo].[doc_img_bound_document_file_part] f
                     INNER JOIN [dbo].[doc_img_bound_document] p 
                     ON         f.[document_id]  =p.[id]
                     INNER JOIN [dbo].[doc_img_document] d 
                     ON         p.[id] =d.[id]
                     INNER JOIN [dbo].[doc_img_collection] c 
                     ON         d.[collection_id] =c.[id]
                     INNER JOIN [dbo].[dc_transmittals] a 
                     ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                     AND        'dc_transmittals' = c.[foundation_record_type]
                     LEFT JOIN  [dbo].[jobs] j 
                     ON         a.[job_no]  = j.[job_no] 
                     AND        a.[company_no] = j.[company_no]
                     WHERE      a.[company_no] = @param0 
					  AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')	  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
                    GROUP BY   a.[dc_transmittal_no],
                               a.[job_no] ,
                               j.[description],
                               p.[qualified_source_file_name],
                               d.[date_created],
					   		   p.[file_size], 
					   		   d.[caption], 
									   		f.[id], d.[id] )
              UNION ALL
              (
                           SELECT     a.[dc_transmittal_no]                       AS Transmittal#,
                                      Ltrim(Rtrim(a.[job_no]))                    AS 'Job ID',
                                      j.[description]                             AS 'Job Name',
                                      Max(Cast(d.[date_created] AS DATE))         AS 'Last Updated',
                                     p.[qualified_source_file_name]              AS filename, 
 							         d.[caption]								AS caption,
                                   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'         AS size,
                                      Cast(d.[date_created] AS DATE)              AS DateAdded,
                                      CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                           FROM        [dbo].[doc_img_bound_document_file_part] f
                                      INNER JOIN [dbo].[doc_img_bound_document] p 
                                      ON         f.[document_id]  =p.[id]
                                      INNER JOIN [dbo].[doc_img_document] d 
                                      ON         p.[id] =d.[id]
                                      INNER JOIN [dbo].[doc_img_collection] c 
                                      ON         d.[collection_id] =c.[id]
                                      INNER JOIN [dbo].[dc_transmittal_correspondences] a 
                                      ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                                      AND        'dc_transmittal_correspondences' = c.[foundation_record_type]
                                      LEFT JOIN  [dbo].[jobs] j 
                                      ON         a.[job_no]  = j.[job_no]
					 AND		a.[company_no] = j.[company_no]
                     WHERE      a.[company_no] = @param0 
					  AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
							   AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
              GROUP BY    a.[dc_transmittal_no],
                                      a.[job_no],
                                      j.[description],
                                      p.[qualified_source_file_name],
                                      d.[date_created],
					   				  p.[file_size], 
					   				  d.[caption], 
									   		f.[id], d.[id] ))b;";
            }
        }

        /// <summary>
        /// Returns miscellaneous document attachments as fourteen columns: Transaction ID, Misc Doc
        /// Type, Job ID, Job Name, Last Updated, a blank aliased Size, filename, caption, three
        /// unnamed blank columns, DateAdded, size and id. The layout follows the transmittal query
        /// but adds one text column after the ID and one more blank, so a caller reading by
        /// position cannot reuse the transmittal offsets. Misc Doc Type is the doc_types
        /// description found by misc_doc_type_no within the same company. Because that join is
        /// INNER, a document whose type number has no doc_types row in its company is left out of
        /// the list.
        /// </summary>
        public static string sPMmiscDocs_6_1
        {
            // The @pmRequired rule is the same as in the transmittal query: 'N' shows every row
            // for the company, while any other value, NULL included, keeps only jobs whose manager
            // is linked to the user. The branches differ in how they reach jobs. Branches for
            // dc_misc_doc_correspondences use a LEFT JOIN, so a file with no job survives when the
            // filter is off and shows a NULL Job Name. Branches for dc_misc_docs use an INNER
            // JOIN, so a misc document without a matching job and company never appears, whatever
            // @pmRequired holds. Inner selects in a list DateAdded before size, and those in b
            // list size first; the outer selects pick columns by name, so both orders work.
            get
            {
                // The size text is p.file_size divided by 1024 with KB appended. The id joins the
                // file-part id and the document id with an underscore, so file part 17 of document
                // 42 gives '17_42'; for bound documents p and d share one id, so that second half
                // also names the bound document. Last Updated takes the Max of a date, but the raw
                // date column is also a grouping column, so each group holds a single date and
                // Last Updated equals DateAdded on every row. Grouping by f.[id] keeps one row per
                // file part, merging only joined rows whose grouped values are identical.
                return @"
  Declare @pmRequired varchar(10) 
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
 SELECT MiscDocID AS 'Transaction ID',
         DocName   AS 'Misc Doc Type',
         [Job ID],
         [Job Name],
         [Last Updated],
         ' ' AS 'Size',
         filename,
         caption,
         ' ',
         ' ',
         ' ',
         DateAdded,
         size,
         id
  FROM   (
         (
                    SELECT     a.[dc_misc_doc_no]                         AS MiscDocID,
                               t.[description]                            AS DocName,
                               Ltrim(Rtrim(a.[job_no]))                   AS 'Job ID',
                               j.[description]                            AS 'Job Name',
                               Max(Cast(p.[date_added] AS DATE))          AS 'Last Updated',
                               p.[qualified_source_file_name]             AS filename, 
 							   d.[caption]								  AS caption,
                               Cast(p.[date_added] AS DATE)               AS DateAdded,
                               CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                               CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                    FROM        [dbo].[doc_img_document_page_file_part] f
                     INNER JOIN [dbo].[doc_img_document_page] p 
                     ON         f.[page_id] =p.[id]
                     INNER JOIN [dbo].[doc_img_document] d 
                     ON         p.[document_id]  =d.[id]
                     INNER JOIN [dbo].[doc_img_collection] c 
                     ON         d.[collection_id] =c.[id]
                     INNER JOIN [dbo].[dc_misc_doc_correspondences] a 
                     ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                     AND        'dc_misc_doc_correspondences' =c.[foundation_record_type]
                     INNER JOIN [dbo].[doc_types] t 
                     ON         t.[doc_type_no] = a.[misc_doc_type_no]
					 AND        a.[company_no] = t.[company_no]
                     LEFT JOIN  [dbo].[jobs] j 
                     ON         a.[job_no]  = j.[job_no] 
                     AND        a.[company_no] = j.[company_no]
                     WHERE      a.[company_no] = @param0 
				AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
                    GROUP BY   a.[dc_misc_doc_no],
                               a.[misc_doc_type_no],
                               t.[description],
                               a.[job_no] ,
                               j.[description],
                               p.[qualified_source_file_name],
                               p.[date_added],
					   		   p.[file_size], 
					   		   d.[caption], 
									   		f.[id], d.[id])
              UNION ALL
              (
                           SELECT     a.[dc_misc_doc_no]                         AS MiscDocID,
                                      t.[description]                            AS DocName,
                                      Ltrim(Rtrim(a.[job_no]))                   AS 'Job ID',
                                      j.[description]                            AS 'Job Name',
                                      Max(Cast(p.[date_added] AS DATE))          AS 'Last Updated',
                                      p.[qualified_source_file_name]             AS filename, 
 							          d.[caption]								 AS caption,
                                      Cast(p.[date_added] AS DATE)               AS DateAdded,
                                      CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                                      CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id		 
                           FROM        [dbo].[doc_img_document_page_file_part] f
                            INNER JOIN [dbo].[doc_img_document_page] p 
                            ON         f.[page_id] =p.[id]
                            INNER JOIN [dbo].[doc_img_document] d 
                            ON         p.[document_id]  =d.[id]
                            INNER JOIN [dbo].[doc_img_collection] c 
                            ON         d.[collection_id] =c.[id]
                            INNER JOIN [dbo].[dc_misc_docs] a 
                            ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                            AND        'dc_misc_docs' = c.[foundation_record_type]
                            INNER JOIN [dbo].[doc_types] t 
                            ON         t.[doc_type_no] = a.[misc_doc_type_no]
				      AND        t.[company_no] = a.[company_no]
                           INNER JOIN [dbo].[jobs] j 
                            ON         a.[job_no]  = j.[job_no] 
                            AND        a.[company_no] = j.[company_no]
                           WHERE      a.[company_no] = @param0 
				AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
                      GROUP BY   a.[dc_misc_doc_no],
                                   a.[misc_doc_type_no],
                                   t.[description],
                                   a.[job_no] ,
                                   j.[description],
                                   p.[qualified_source_file_name],
                                   p.[date_added],
					   		   p.[file_size], 
					   		   d.[caption], 
									   		f.[id], d.[id])) a
  UNION ALL
  SELECT MiscDocID,
         DocName,
         [Job ID],
         [Job Name],
        [Last Updated],
         ' ' AS 'Size',
         filename,
         caption,
         ' ',
         ' ',
         ' ',
         DateAdded,
         size,
         id
  FROM   (
         (
                    SELECT     a.[dc_misc_doc_no]                         AS MiscDocID,
                               t.[description]                            AS DocName,
                               Ltrim(Rtrim(a.[job_no]))                   AS 'Job ID',
                               j.[description]                            AS 'Job Name',
                               Max(Cast(d.[date_created] AS DATE))        AS 'Last Updated',
                               p.[qualified_source_file_name]             AS filename, 
 							   d.[caption]								  AS caption,
                               CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                               Cast(d.[date_created] AS DATE)             AS DateAdded,
                               CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                    FROM        [dbo].[doc_img_bound_document_file_part] f
                     INNER JOIN [dbo].[doc_img_bound_document] p 
                     ON         f.[document_id] = p.[id]
                     INNER JOIN [dbo].[doc_img_document] d 
                     ON         p.[id] = d.[id]
                     INNER JOIN [dbo].[doc_img_collection] c 
                     ON         d.[collection_id] =c.[id]
                     INNER JOIN [dbo].[dc_misc_doc_correspondences] a 
                     ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                     AND        'dc_misc_doc_correspondences' =c.[foundation_record_type]
                     INNER JOIN [dbo].[doc_types] t 
                     ON         t.[doc_type_no] = a.[misc_doc_type_no]
				  AND        a.[company_no] = t.[company_no]
                     LEFT JOIN  [dbo].[jobs] j 
                     ON         a.[job_no]  = j.[job_no] 
                     AND        a.[company_no] = j.[company_no]
                     WHERE      a.[company_no] = @param0 
					  AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
				AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
                    GROUP BY   a.[dc_misc_doc_no],
                               a.[misc_doc_type_no],
                               t.[description],
                               a.[job_no] ,
                               j.[description],
                               p.[qualified_source_file_name],
                               d.[date_created],
					   		   p.[file_size], 
					   		   d.[caption], 
									   		f.[id], d.[id] )
              UNION ALL
              (
                           SELECT     a.[dc_misc_doc_no]                         AS MiscDocID,
                                      t.[description]                            AS DocName,
                                      Ltrim(Rtrim(a.[job_no]))                   AS 'Job ID',
                                      j.[description]                            AS 'Job Name',
                                      Max(Cast(d.[date_created] AS DATE))        AS 'Last Updated',
                                      p.[qualified_source_file_name]             AS filename, 
 							          d.[caption]								 AS caption,
                                   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                                      Cast(d.[date_created] AS DATE)             AS DateAdded,
                                      CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                           FROM        [dbo].[doc_img_bound_document_file_part] f
                                      INNER JOIN [dbo].[doc_img_bound_document] p 
                                      ON         f.[document_id]  =p.[id]
                                      INNER JOIN [dbo].[doc_img_document] d 
                                      ON         p.[id] =d.[id]
                                      INNER JOIN [dbo].[doc_img_collection] c 
                                      ON         d.[collection_id] =c.[id]
                                      INNER JOIN [dbo].[dc_misc_docs] a 
                                      ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                                      AND        'dc_misc_docs' = c.[foundation_record_type]
                                      INNER JOIN [dbo].[doc_types] t 
                                      ON         t.[doc_type_no] = a.[misc_doc_type_no]
					 	  AND		t.[company_no] = a.[company_no]
                                      INNER JOIN [dbo].[jobs] j 
                                      ON         a.[job_no]  = j.[job_no] 
                                      AND        a.[company_no] = j.[company_no]
                                 WHERE      a.[company_no] = @param0 
					  AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
								AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
         SELECT [project_manager_no]
         FROM [dbo].[company_user_proj_mgr]
         WHERE [user_no] = @username
         AND [company_no] = @param0  
  )
)
              GROUP BY   a.[dc_misc_doc_no],
                                      a.[misc_doc_type_no],
                                      t.[description],
                                      a.[job_no] ,
                                      j.[description],
                                      p.[qualified_source_file_name],
                                      d.[date_created],
					   		   p.[file_size], 
					   		   d.[caption], 
									   		f.[id], d.[id] )) b ;";
            }
        }

        /// <summary>
        /// Returns change-order attachments as seven columns: Change Order ID, Last Updated, a
        /// blank aliased Size, filename, DateAdded, size and id. Unlike the other two queries it
        /// has no job columns, and caption is computed in the inner branches but not selected. One
        /// derived table unions four branches: page-based and bound files of job_chg rows under
        /// record type 'change_order', and page-based and bound files of job_chg_correspondences
        /// rows under their own table name. The bound branches again admit only .pdf and .msg
        /// names. The outer GROUP BY lists every selected column, so identical rows arriving from
        /// different branches or joins appear once.
        /// </summary>
        public static string sPMJob_Chg_6_1
        {
            // Four access values are read before the SELECT, alongside @pmRequired. @sysAdmin is
            // only ever 'Y' or NULL, because its lookup in users demands system_administrator =
            // 'Y'. @fullAccess holds the company_user secured value. @coView and @jobCenterView
            // are '624' and '742' when company_user_security has that secured_item_id with
            // enable_flag 2, and NULL otherwise. Job_chg branches pass when @coView matches, the
            // user is a system administrator, or @fullAccess is 'Y'. Correspondence branches use
            // @jobCenterView in the same way. A NULL variable never compares as true, so a missing
            // setting closes that route.
            get
            {
                // The first correspondence branch joins job_chg on change_order_no alone, with no
                // company condition, and reaches jobs through the alias job. If several job_chg
                // rows share a change order number, each correspondence file repeats once per
                // match until the outer GROUP BY merges the copies, and a correspondence with no
                // job_chg match is dropped. The last branch skips job_chg and LEFT JOINs jobs
                // directly, so its correspondences need no change order row. In every branch the
                // manager filter works as in the transmittal query: unless @pmRequired is 'N',
                // rows with a missing job or an unlinked manager are excluded.
                return @"
      DECLARE @sysAdmin varchar(10) 
      SET @sysAdmin = (
	SELECT TOP 1 [system_administrator] 
	FROM [dbo].[users]
	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y'));
 			
						Declare @fullAccess varchar(10)                                                   
	SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
      Declare @pmRequired varchar(10) 
	SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
      DECLARE @coView varchar(10)
      SET @coView  = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 624));
      DECLARE @jobCenterView varchar(10)
      SET @jobCenterView  = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 742));
       SELECT   a.jobchg#			AS 'Change Order ID',
           a.[Last Updated],
           ' '				AS 'Size',
           a.filename,
           a.DateAdded,
           a.size,
           a.id
  FROM     (
                      SELECT     a.[change_order_no]                       AS jobchg#,
                                 Max(Cast(p.[date_added] AS DATE))         AS 'Last Updated',
                                 p.[qualified_source_file_name]            AS filename, 
	 							 d.[caption]		 						   AS caption,
                                 Cast(p.[date_added] AS DATE)              AS DateAdded,
                                 CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                                 CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                      FROM        [dbo].[doc_img_document_page_file_part] f
                                INNER JOIN [dbo].[doc_img_document_page] p 
                                ON         f.[page_id] = p.[id]
                                INNER JOIN [dbo].[doc_img_document] d 
                                ON         p.[document_id] = d.[id]
                                INNER JOIN [dbo].[doc_img_collection] c 
                                ON         d.[collection_id] = c.[id]
                                INNER JOIN [dbo].[job_chg] a 
                                ON         a.[row_unique_id] = c.[foundation_row_unique_id]
                                AND        'change_order' = c.[foundation_record_type]
                                LEFT JOIN  [dbo].[jobs] j 
                                ON         a.[job_no] = j.[job_no] 
                                AND        a.[company_no] = j.[company_no]
                                WHERE      a.[company_no] = @param0 
                                AND        (@coView = '624' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )
                                AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
					
                   GROUP BY   a.[change_order_no] ,
                                 p.[qualified_source_file_name],
                                 p.[date_added],
					   			 p.[file_size], 
					   			 d.[caption], 
									   		f.[id], d.[id]
                      UNION ALL
                      SELECT     a.[change_order_no]                       AS jobchg#,
                                 Max(Cast(d.[date_created] AS DATE))       AS 'Last Updated',
                                 p.[qualified_source_file_name]            AS filename, 
 							     d.[caption]								AS caption,
                                 Cast(d.[date_created] AS DATE)            AS DateAdded,
                                 CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                                 CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                      FROM        [dbo].[doc_img_bound_document_file_part] f
                                INNER JOIN [dbo].[doc_img_bound_document] p 
                                ON         f.[document_id]  =p.[id]
                                INNER JOIN [dbo].[doc_img_document] d 
                                ON         p.[id] =d.[id]
                                INNER JOIN [dbo].[doc_img_collection] c 
                                ON         d.[collection_id] =c.[id]
                                INNER JOIN [dbo].[job_chg] a 
                                ON         a.[row_unique_id] =c.[foundation_row_unique_id]
                                AND        'change_order' =c.[foundation_record_type]
                                LEFT JOIN  [dbo].[jobs] j 
                                ON         a.[job_no] = j.[job_no] 
                                AND        a.[company_no] = j.[company_no]
                                WHERE      a.[company_no] = @param0 
                                AND        (@coView = '624' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )
                                AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
					  AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
                   GROUP BY   a.[change_order_no] ,
                                 p.[qualified_source_file_name],
                                 d.[date_created],
					   			 p.[file_size], 
					   			 d.[caption], 
									   		f.[id], d.[id]
                   UNION ALL
                      SELECT     a.[change_order_no]                       AS jobchg#,
                                 Max(Cast(p.[date_added] AS DATE))         AS 'Last Updated',
                                 p.[qualified_source_file_name]            AS filename, 
 							     d.[caption]								AS caption,
                                 Cast(p.[date_added] AS DATE)              AS DateAdded,
                                 CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                                 CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                      FROM        [dbo].[doc_img_document_page_file_part] f
                                INNER JOIN [dbo].[doc_img_document_page] p 
                                ON         f.[page_id] = p.[id]
                                INNER JOIN [dbo].[doc_img_document] d 
                                ON         p.[document_id] = d.[id]
                                INNER JOIN [dbo].[doc_img_collection] c 
                                ON         d.[collection_id] = c.[id]
                                INNER JOIN [dbo].[job_chg_correspondences] a 
                                ON         a.[row_unique_id] = c.[foundation_row_unique_id]
                                AND        'job_chg_correspondences' = c.[foundation_record_type]
                                INNER JOIN [dbo].[job_chg] j 
                                ON         a.[change_order_no] = j.[change_order_no] 
                                LEFT JOIN  [dbo].[jobs] job 
                                ON         a.[job_no] = job.[job_no] 
                                AND        a.[company_no] = job.[company_no]
                                WHERE      a.[company_no] = @param0 
                                AND        (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )
                                AND (@pmRequired = 'N' OR job.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
					
                   GROUP BY   a.[change_order_no] ,
                                 p.[qualified_source_file_name],
                                 p.[date_added],
					   			 p.[file_size], 
					   			 d.[caption], 
									   		f.[id], d.[id]
                    UNION ALL
                      SELECT     a.[change_order_no]                       AS jobchg#,
                                 Max(Cast(d.[date_created] AS DATE))       AS 'Last Updated',
                                 p.[qualified_source_file_name]            AS filename, 
 							     d.[caption]								AS caption,
                                 Cast(d.[date_created] AS DATE)            AS DateAdded,
                                 CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'        AS size,
                                 CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))	AS id
                      FROM        [dbo].[doc_img_bound_document_file_part] f
                                INNER JOIN [dbo].[doc_img_bound_document] p 
                                ON         f.[document_id] = p.[id]
                                INNER JOIN [dbo].[doc_img_document] d 
                                ON         p.[id] = d.[id]
                                INNER JOIN [dbo].[doc_img_collection] c 
                                ON         d.[collection_id] = c.[id]
                                INNER JOIN [dbo].[job_chg_correspondences] a 
                                ON         a.[row_unique_id] = c.[foundation_row_unique_id]
                                AND        'job_chg_correspondences' = c.[foundation_record_type]
                                LEFT JOIN  [dbo].[jobs] j 
                                ON         a.[job_no] = j.[job_no] 
                                AND        a.[company_no] = j.[company_no]
                                    WHERE      a.[company_no] = @param0 
                                AND        (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )
                                AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
					  AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
                   GROUP BY   a.[change_order_no] ,
                                 p.[qualified_source_file_name],
                                 d.[date_created],
					   			 p.[file_size], 
					   			 d.[caption], 
									   		f.[id], d.[id] ) a
    GROUP BY a.jobchg#,
		   a.[Last Updated],
           a.filename,
           a.dateadded,
           a.size,
		   a.id;";
            }
        }
    }
}
