/*
 * Builds the T-SQL batches that list the image files attached to one job's miscellaneous documents
 * and meeting minutes. Each static property returns constant text, and the caller must bind
 * @username, @param0 (company) and @param2 (job number) before running it. Both batches first read
 * the user's project-manager security flag. They then combine, with UNION ALL, rows from
 * page-level file parts and rows from bound-document file parts, each linked to its record table
 * through doc_img_collection. When the flag is not 'N', only jobs whose project manager is mapped
 * to the user are kept.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {

        /// <summary>
        /// Returns a four-branch UNION ALL batch over the miscellaneous documents of one company
        /// and job, with ten columns per file part. Result column names come only from the first
        /// SELECT, so later aliases such as 'TRANSACTION id', misc_doc# and DocName never reach the
        /// caller. The caller sees 'Transaction ID', 'Misc Doc Type', 'Last Updated', 'Size',
        /// filename, caption, an unnamed single-space column, DateAdded, size and id. Every branch
        /// must keep the same column count and order with compatible types, or the UNION ALL fails
        /// when the batch runs.
        /// </summary>
        public static string sJobsPMmiscDocs_4_3
        {
            // @pmRequired takes project_manager_security from a company_user row for the user and
            // company. TOP 1 has no ORDER BY, so when several rows match, SQL Server picks which
            // one supplies the flag. If no row matches, the variable stays NULL, so @pmRequired =
            // 'N' is not true and each branch falls back to the IN test. The user then sees only
            // jobs whose project_manager_no is listed in company_user_proj_mgr for that user and
            // company. With a flag other than 'N' and no such mapping, the batch returns no rows.
            // Only the value 'N' turns this filter off.
            get
            {
                // Branches one and two follow file part to page to document to collection for
                // dc_misc_doc_correspondences and dc_misc_docs. Branches three and four start from
                // bound-document file parts, whose bound document shares its id with
                // doc_img_document, and use the same two tables. The foundation_record_type
                // literal in each join keeps a branch to its own table even if row_unique_id
                // values coincide. Only the bound branches require names ending in .pdf or .msg,
                // and they take dates from d.date_created rather than p.date_added. The doc_types
                // join needs a matching type in the same company, so a document whose type is
                // missing is dropped.
                return @"  Declare @pmRequired varchar(10)  
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);

SELECT a.[dc_misc_doc_no]                     AS 'Transaction ID',
	   t.[description]                        AS 'Misc Doc Type',
	   Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',
	   ' '                                    AS 'Size',   
       p.[qualified_source_file_name]  AS filename,  
       d.[caption]  AS caption,
	   ' ',
	   Cast(p.[date_added] AS DATE)           AS DateAdded,
	   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,
	   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
FROM   [dbo].[doc_img_document_page_file_part] f 
		   INNER JOIN [dbo].[doc_img_document_page] p 
				   ON f.[page_id] = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[document_id]  = d.[id] 
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_misc_doc_correspondences] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_misc_doc_correspondences' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[doc_types] t 
				   ON t.[doc_type_no] = a.[misc_doc_type_no] 
					  AND t.[company_no] = a.[company_no] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no]  = j.[job_no] 
					  AND a.[company_no] = j.[company_no] 
WHERE  a.[company_no] = " + "@param0" + @"
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
    AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
  GROUP  BY a.[dc_misc_doc_no], 
              t.[description], 
              a.[job_no] ,
              j.[description],
              p.[qualified_source_file_name],
              p.[date_added],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
    UNION ALL
    SELECT a.[dc_misc_doc_no]                     AS 'TRANSACTION id',
	   t.[description]                        AS 'misc doc type',
	   Max(Cast(p.[date_added] AS DATE))      AS 'last updated',
	   ' '                                    AS 'size',   
       p.[qualified_source_file_name]  AS filename,  
       d.[caption]  AS caption,
	   ' ',
	   Cast(p.[date_added] AS DATE)           AS DateAdded,
	   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,
	   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
FROM   [dbo].[doc_img_document_page_file_part] f 
		   INNER JOIN [dbo].[doc_img_document_page] p 
				   ON f.[page_id] = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[document_id]  = d.[id] 
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_misc_docs] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_misc_docs' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[doc_types] t 
				   ON t.[doc_type_no] = a.[misc_doc_type_no] 
					  AND t.[company_no] = a.[company_no] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no]  = j.[job_no] 
					  AND a.[company_no] = j.[company_no] 
WHERE  a.[company_no] = " + "@param0" + @"
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
    AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
  GROUP  BY a.[dc_misc_doc_no], 
              t.[description], 
              a.[job_no] ,
              j.[description],
              p.[qualified_source_file_name],
              p.[date_added],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
    UNION ALL
    SELECT a.[dc_misc_doc_no]                     AS misc_doc#,
	   t.[description]                        AS DocName,
	   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',
	   ' '                                    AS 'size',   
       p.[qualified_source_file_name]  AS filename,  
       d.[caption]  AS caption,
	   ' ',
	   Cast(d.[date_created] AS DATE)         AS DateAdded,
	   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,
	   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
FROM   [dbo].[doc_img_bound_document_file_part] f 
		   INNER JOIN [dbo].[doc_img_bound_document] p 
				   ON f.[document_id]  = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[id] = d.[id] 
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_misc_doc_correspondences] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_misc_doc_correspondences' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[doc_types] t 
				   ON t.[doc_type_no] = a.[misc_doc_type_no] 
					  AND t.[company_no] = a.[company_no] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no]  = j.[job_no] 
					  AND a.[company_no] = j.[company_no] 
WHERE  a.[company_no] = " + "@param0" + @"
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
			
            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
  GROUP  BY a.[dc_misc_doc_no], 
              t.[description], 
              a.[job_no] ,
              j.[description],
              p.[qualified_source_file_name],
              d.[date_created],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
     
    UNION ALL
    SELECT a.[dc_misc_doc_no]                     AS misc_doc#,
	   t.[description]                        AS DocName,
	   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',
	   ' '                                    AS 'size',   
       p.[qualified_source_file_name]  AS filename,  
       d.[caption]  AS caption,
	   ' ',
	   Cast(d.[date_created] AS DATE)         AS DateAdded,
	   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,
	   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
FROM   [dbo].[doc_img_bound_document_file_part] f 
		   INNER JOIN [dbo].[doc_img_bound_document] p 
				   ON f.[document_id]  = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[id] = d.[id] 
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_misc_docs] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_misc_docs' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[doc_types] t 
				   ON t.[doc_type_no] = a.[misc_doc_type_no] 
					  AND t.[company_no] = a.[company_no] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no]  = j.[job_no] 
					  AND a.[company_no] = j.[company_no] 
WHERE  a.[company_no] = " + "@param0" + @"
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
			
            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
  GROUP  BY a.[dc_misc_doc_no], 
              t.[description], 
              a.[job_no] ,
              j.[description],
              p.[qualified_source_file_name],
              d.[date_created],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
; ";
            }
        }

        /// <summary>
        /// Returns the meeting-minutes batch for one company and job. Unlike the
        /// miscellaneous-documents batch, it has no doc_types join, no type column and no unnamed
        /// blank column. Each row therefore carries Minutes ID, Last Updated, Size, filename,
        /// caption, DateAdded, size and id, named by the first SELECT of whichever IF branch runs.
        /// Every branch keeps the same trimmed job match and project-manager test, and each
        /// bound-document branch keeps the .pdf/.msg filter and d.date_created dates. The
        /// correspondences branches differ from the plain ones only in the joined table and the
        /// matching foundation_record_type literal.
        /// </summary>
        public static string sJobsPMMeetingMinutes_4_3
        {
            // Job numbers are trimmed on both sides before the compare, so a stored ' 1001 '
            // matches a @param2 of '1001'. Each date column is itself in the GROUP BY, so MAX sees
            // one value per group and Last Updated equals DateAdded. The size column divides
            // file_size by 1024 before appending 'KB'. For an integer file_size the division
            // truncates, so 1,536 bytes shows as '1KB' and 800 bytes as '0KB'. The id column joins
            // the file part id and document id with an underscore: f.id 15 and d.id 7 give '15_7'.
            // Because f.id and d.id are grouped, each file part yields its own row.
            get
            {
                // The Object_id test lets the batch run on databases without
                // dc_meeting_minutes_correspondences. T-SQL defers name resolution, so the ELSE
                // branch that names the missing table compiles but is never executed there.
                // Without the table, only the two dc_meeting_minutes branches run. With it, the
                // same two run plus two more for the correspondences table. Both paths return the
                // same eight columns, so a reader need not know which path ran. Any column change
                // must be made in all six SELECTs.
                // The same text is returned on every call. The caller binds the parameters and
                // reads whichever result set the IF chose.
                return @"
  Declare @pmRequired varchar(10)  
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);

  IF Object_id ('[dbo].[dc_meeting_minutes_correspondences]') IS NULL 

  BEGIN
	SELECT a.[dc_meeting_minutes_no]              AS 'Minutes ID', 
		   Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', 
		   ' '                                    AS 'Size',   
           p.[qualified_source_file_name]  AS filename,  
           d.[caption]  AS caption,
		   Cast(p.[date_added] AS DATE)           AS DateAdded, 
		   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, 
		   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
	FROM   [dbo].[doc_img_document_page_file_part] f 
		   INNER JOIN [dbo].[doc_img_document_page] p 
				   ON f.[page_id] = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[document_id]  = d.[id] 
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_meeting_minutes] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_meeting_minutes' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no] = j.[job_no]  
					  AND a.[company_no] = j.[company_no] 
	WHERE  a.[company_no] = " + "@param0" + @" 
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
	GROUP  BY a.[dc_meeting_minutes_no], 
			  a.[job_no] ,
			  j.[description],
			  p.[qualified_source_file_name],
			  p.[date_added],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
	UNION ALL
	SELECT a.[dc_meeting_minutes_no]              AS meeting_minutes#,
		   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',
		   ' '                                    AS 'size',   
           p.[qualified_source_file_name]  AS filename,  
           d.[caption]  AS caption,
		   Cast(d.[date_created] AS DATE)         AS DateAdded,
		   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,
		   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
	FROM   [dbo].[doc_img_bound_document_file_part] f 
		   INNER JOIN [dbo].[doc_img_bound_document] p 
				   ON f.[document_id]  = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[id] = d.[id]         
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_meeting_minutes] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_meeting_minutes' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no]  = j.[job_no]  
					  AND a.[company_no] = j.[company_no] 
	WHERE  a.[company_no] = " + "@param0" + @" 
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
          AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
	GROUP  BY a.[dc_meeting_minutes_no], 
			  a.[job_no] ,
			  j.[description],
			  p.[qualified_source_file_name],
			  d.[date_created],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id] ;
    END
    ELSE
    BEGIN
	SELECT a.[dc_meeting_minutes_no]              AS 'Minutes ID', 
		   Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', 
		   ' '                                    AS 'Size',   
           p.[qualified_source_file_name]  AS filename,  
           d.[caption]  AS caption,
		   Cast(p.[date_added] AS DATE)           AS DateAdded, 
		   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, 
		   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
	FROM   [dbo].[doc_img_document_page_file_part] f 
		   INNER JOIN [dbo].[doc_img_document_page] p 
				   ON f.[page_id] = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[document_id]  = d.[id] 
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_meeting_minutes] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_meeting_minutes' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no] = j.[job_no]  
					  AND a.[company_no] = j.[company_no] 
	WHERE  a.[company_no] = " + "@param0" + @" 
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
	GROUP  BY a.[dc_meeting_minutes_no], 
			  a.[job_no] ,
			  j.[description],
			  p.[qualified_source_file_name],
			  p.[date_added],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
	UNION ALL
	SELECT a.[dc_meeting_minutes_no]              AS meeting_minutes#,
		   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',
		   ' '                                    AS 'size',   
           p.[qualified_source_file_name]  AS filename,  
           d.[caption]  AS caption,
		   Cast(d.[date_created] AS DATE)         AS DateAdded,
		   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,
		   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
	FROM   [dbo].[doc_img_bound_document_file_part] f 
		   INNER JOIN [dbo].[doc_img_bound_document] p 
				   ON f.[document_id]  = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[id] = d.[id]         
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_meeting_minutes] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_meeting_minutes' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no]  = j.[job_no]  
					  AND a.[company_no] = j.[company_no] 
	WHERE  a.[company_no] = " + "@param0" + @" 
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
           
            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
	GROUP  BY a.[dc_meeting_minutes_no], 
			  a.[job_no] ,
			  j.[description],
			  p.[qualified_source_file_name],
			  d.[date_created],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
	UNION ALL
    SELECT a.[dc_meeting_minutes_no]              AS 'Minutes ID', 
		   Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated', 
		   ' '                                    AS 'Size',   
           p.[qualified_source_file_name]  AS filename,  
           d.[caption]  AS caption,
		   Cast(p.[date_added] AS DATE)           AS DateAdded, 
		   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size, 
		   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
	FROM   [dbo].[doc_img_document_page_file_part] f 
		   INNER JOIN [dbo].[doc_img_document_page] p 
				   ON f.[page_id] = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[document_id]  = d.[id] 
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_meeting_minutes_correspondences] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_meeting_minutes_correspondences' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no] = j.[job_no]  
					  AND a.[company_no] = j.[company_no] 
	WHERE  a.[company_no] = " + "@param0" + @" 
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
	GROUP  BY a.[dc_meeting_minutes_no], 
			  a.[job_no] ,
			  j.[description],
			  p.[qualified_source_file_name],
			  p.[date_added],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id]
	UNION ALL
	SELECT a.[dc_meeting_minutes_no]              AS meeting_minutes#,
		   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',
		   ' '                                    AS 'size',   
           p.[qualified_source_file_name]  AS filename,  
           d.[caption]  AS caption,
		   Cast(d.[date_created] AS DATE)         AS DateAdded,
		   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,
		   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
	FROM   [dbo].[doc_img_bound_document_file_part] f 
		   INNER JOIN [dbo].[doc_img_bound_document] p 
				   ON f.[document_id]  = p.[id] 
		   INNER JOIN [dbo].[doc_img_document] d 
				   ON p.[id] = d.[id]         
		   INNER JOIN [dbo].[doc_img_collection] c 
				   ON d.[collection_id] = c.[id] 
		   INNER JOIN [dbo].[dc_meeting_minutes_correspondences] a 
				   ON a.[row_unique_id] = c.[foundation_row_unique_id] 
					  AND 'dc_meeting_minutes_correspondences' = c.[foundation_record_type] 
		   INNER JOIN [dbo].[jobs] j 
				   ON a.[job_no]  = j.[job_no]  
					  AND a.[company_no] = j.[company_no] 
	WHERE  a.[company_no] = " + "@param0" + @" 
		   AND Ltrim(Rtrim(j.[job_no] )) = " + "@param2" + @"
           
            AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
     AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = " + "@param0" + @"
  ))
	GROUP  BY a.[dc_meeting_minutes_no], 
			  a.[job_no] ,
			  j.[description],
			  p.[qualified_source_file_name],
			  d.[date_created],
              p.[file_size],
              d.[caption], 
        f.[id], d.[id] ;
    END
     ";
            }
        }

    }
}
