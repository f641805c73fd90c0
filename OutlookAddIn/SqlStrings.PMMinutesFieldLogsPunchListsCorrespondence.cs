/*
 * Holds T-SQL batch text, exposed as static string properties, that lists the stored file parts
 * attached to one company's meeting minutes, field logs, punch lists and job correspondence
 * records. Each query unions two branches. The page-file branch is dated by the page's date_added.
 * The bound-document branch is dated by the document's date_created and is limited to file names
 * ending in .pdf or .msg. Every branch walks from file part, to page or bound document, to
 * doc_img_document and doc_img_collection, then to the record table by row_unique_id plus a
 * literal record type, and finally to jobs. Callers must bind @param0 to the company number before
 * running any of them.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        /// <summary>
        /// Returns a batch whose shape depends on whether dbo.dc_meeting_minutes_correspondences
        /// exists when it runs. If Object_id finds the table, four SELECTs are unioned: minutes and
        /// minutes correspondences, each from the page source and the bound source. Otherwise only
        /// the two minutes SELECTs run, and the correspondence table is referenced only in the
        /// branch that is skipped. Either way the first result column is named 'Minutes ID',
        /// because UNION ALL takes column names from its first SELECT. The unaliased first column
        /// in the ELSE branch's second SELECT therefore still comes out under that name.
        /// </summary>
        public static string sPMMeetingMinutes_6_1
        {
            // The getter builds nothing and returns the same verbatim literal on every call.
            // Because the literal is verbatim, the single-quoted SQL strings inside need no
            // escaping. Its line breaks and indentation go to the server as part of the SQL text.
            get
            {
                // Each SELECT yields twelve columns in a fixed order, and every branch of the
                // UNION ALL must keep that count and order or the batch fails. Columns five, eight
                // and nine are single-space fillers. 'Last Updated' is MAX over a date that is
                // itself in GROUP BY, so on each row it equals DateAdded. Size appends KB to
                // file_size divided by 1024; with an integer file_size, 1536 gives '1KB' and 500
                // gives '0KB'. The id joins the file part id and the document id with an
                // underscore, so f.id 12 and d.id 7 give '12_7'.
                return @" IF Object_id ('[dbo].[dc_meeting_minutes_correspondences]') IS NOT NULL
  BEGIN
    SELECT     a.[dc_meeting_minutes_no]         AS 'Minutes ID',
               Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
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
    FROM       [dbo].[doc_img_document_page_file_part] f
    INNER JOIN [dbo].[doc_img_document_page] p
    ON         f.[page_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[document_id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_meeting_minutes] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_meeting_minutes' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0 
    GROUP BY   a.[dc_meeting_minutes_no],
               a.[job_no] ,
               j.[description],
               p.[qualified_source_file_name],
               p.[date_added],
             p.[file_size],
             d.[caption],
        f.[id], d.[id]
    UNION ALL
    SELECT     a.[dc_meeting_minutes_no]           AS 'Minutes ID',
               Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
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
    FROM       [dbo].[doc_img_bound_document_file_part] f
    INNER JOIN [dbo].[doc_img_bound_document] p
    ON         f.[document_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_meeting_minutes] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_meeting_minutes' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0 
    AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') 
    GROUP BY   a.[dc_meeting_minutes_no],
               a.[job_no] ,
               j.[description],
               p.[qualified_source_file_name],
               d.[date_created],
               p.[file_size],
             d.[caption],
        f.[id], d.[id] 
     UNION ALL
    SELECT     a.[dc_meeting_minutes_no]         AS 'Minutes ID', 		       
               Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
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
    FROM       [dbo].[doc_img_document_page_file_part] f
    INNER JOIN [dbo].[doc_img_document_page] p
    ON         f.[page_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[document_id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_meeting_minutes_correspondences] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_meeting_minutes_correspondences' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0 
    GROUP BY   a.[dc_meeting_minutes_no],
               a.[job_no] ,
               j.[description],
               p.[qualified_source_file_name],
               p.[date_added],
             p.[file_size],
             d.[caption],
        f.[id], d.[id]
    UNION ALL
    SELECT     a.[dc_meeting_minutes_no]		 AS 'Minutes ID',
               Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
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
    FROM       [dbo].[doc_img_bound_document_file_part] f
    INNER JOIN [dbo].[doc_img_bound_document] p
    ON         f.[document_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_meeting_minutes_correspondences] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_meeting_minutes_correspondences' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no]  = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0 
    AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
    GROUP BY   a.[dc_meeting_minutes_no],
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
    SELECT     a.[dc_meeting_minutes_no]		   AS 'Minutes ID', 
                Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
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
    FROM       [dbo].[doc_img_document_page_file_part] f
    INNER JOIN [dbo].[doc_img_document_page] p
    ON         f.[page_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[document_id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_meeting_minutes] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_meeting_minutes' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no]  = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0 
    GROUP BY   a.[dc_meeting_minutes_no],
               a.[job_no] ,
               j.[description],
               p.[qualified_source_file_name],
               p.[date_added],
             p.[file_size],
             d.[caption],
        f.[id], d.[id]
    UNION ALL
    SELECT     a.[dc_meeting_minutes_no],               
               Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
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
    FROM       [dbo].[doc_img_bound_document_file_part] f
    INNER JOIN [dbo].[doc_img_bound_document] p
    ON         f.[document_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_meeting_minutes] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_meeting_minutes' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0 
    AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') 
    GROUP BY   a.[dc_meeting_minutes_no],
               a.[job_no],
               j.[description],
               p.[qualified_source_file_name],
               d.[date_created],
             p.[file_size],
             d.[caption],
        f.[id], d.[id];
  END";
            }
        }

        /// <summary>
        /// Field logs query whose existence test is the reverse of the minutes one. When the table
        /// is NULL, only the two dc_field_logs SELECTs run, and the ELSE branch adds the two
        /// dc_field_log_correspondences SELECTs. The column headings differ between the branches.
        /// The first branch names the first column 'Log ID', while every SELECT in the ELSE branch
        /// leaves it unaliased, so it arrives as dc_field_log_no. A caller that reads that column
        /// by name must allow for both names.
        /// </summary>
        public static string sPMFieldLogs_6_1
        {
            // Returns a fixed literal with no formatting step, so the text must already be valid
            // T-SQL as written. IF...ELSE runs exactly one branch, and each branch is a single
            // unioned SELECT, so the caller receives exactly one result set either way.
            get
            {
                // The correspondence SELECTs read a.[dc_field_log_no], a.[job_no] and
                // a.[company_no] from dc_field_log_correspondences, so that table must carry those
                // columns. Comparing the literal record type with foundation_record_type stops
                // collections attached to other record types from matching on row_unique_id alone.
                // GROUP BY lists f.id and d.id, so each file part gives its own row even when
                // name, date and size repeat, and UNION ALL keeps such rows rather than merging
                // them. Jobs is inner-joined, so records with no jobs row for their job_no and
                // company_no drop out.
                return @" IF Object_id('[dbo].[dc_field_log_correspondences]') IS NULL
    BEGIN
      SELECT     a.[dc_field_log_no]               AS 'Log ID',
                 Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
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
      FROM       [dbo].[doc_img_document_page_file_part] f
      INNER JOIN [dbo].[doc_img_document_page] p
      ON         f.[page_id] = p.[id]
      INNER JOIN [dbo].[doc_img_document] d
      ON         p.[document_id] = d.[id]
      INNER JOIN [dbo].[doc_img_collection] c
      ON         d.[collection_id] = c.[id]
      INNER JOIN [dbo].[dc_field_logs] a
      ON         a.[row_unique_id] = c.[foundation_row_unique_id]
      AND        'dc_field_logs' = c.[foundation_record_type]
      INNER JOIN [dbo].[jobs] j
      ON         a.[job_no] = j.[job_no] 
      AND        a.[company_no] = j.[company_no]
      WHERE      a.[company_no] = @param0 
      GROUP BY   a.[dc_field_log_no],
                 a.[job_no],
                 j.[description],
                 p.[qualified_source_file_name],
                 p.[date_added],
               p.[file_size],
               d.[caption],
        f.[id], d.[id]
      UNION ALL
      SELECT     a.[dc_field_log_no]                 AS 'Log ID',
                 Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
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
      FROM       [dbo].[doc_img_bound_document_file_part] f
      INNER JOIN [dbo].[doc_img_bound_document] p
      ON         f.[document_id] = p.[id]
      INNER JOIN [dbo].[doc_img_document] d
      ON         p.[id] = d.[id]
      INNER JOIN [dbo].[doc_img_collection] c
      ON         d.[collection_id] = c.[id]
      INNER JOIN [dbo].[dc_field_logs] a
      ON         a.[row_unique_id] = c.[foundation_row_unique_id]
      AND        'dc_field_logs' = c.[foundation_record_type]
      INNER JOIN [dbo].[jobs] j
      ON         a.[job_no] = j.[job_no] 
      AND        a.[company_no] = j.[company_no]
      WHERE      a.[company_no] = @param0
                       AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg') 
      GROUP BY   a.[dc_field_log_no],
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
   SELECT     a.[dc_field_log_no],
               Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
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
    FROM       [dbo].[doc_img_document_page_file_part] f
    INNER JOIN [dbo].[doc_img_document_page] p
    ON         f.[page_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[document_id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_field_logs] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_field_logs' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no]  = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0
    GROUP BY   a.[dc_field_log_no],
               a.[job_no],
               j.[description],
               p.[qualified_source_file_name],
               p.[date_added],
             p.[file_size],
             d.[caption],
        f.[id], d.[id]
    UNION ALL
    SELECT     a.[dc_field_log_no],
               Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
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
    FROM       [dbo].[doc_img_bound_document_file_part] f
    INNER JOIN [dbo].[doc_img_bound_document] p
    ON         f.[document_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_field_logs] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_field_logs' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0
                       AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
    GROUP BY   a.[dc_field_log_no],
               a.[job_no] ,
               j.[description],
               p.[qualified_source_file_name],
               d.[date_created],
             p.[file_size],
             d.[caption],
        f.[id], d.[id] 
	 UNION ALL
    SELECT     a.[dc_field_log_no],
               Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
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
    FROM       [dbo].[doc_img_document_page_file_part] f
    INNER JOIN [dbo].[doc_img_document_page] p
    ON         f.[page_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[document_id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_field_log_correspondences] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_field_log_correspondences' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no]  = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0
    GROUP BY   a.[dc_field_log_no],
               a.[job_no] ,
               j.[description],
               p.[qualified_source_file_name],
               p.[date_added],
             p.[file_size],
             d.[caption],
        f.[id], d.[id]
    UNION ALL
    SELECT     a.[dc_field_log_no],
               Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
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
    FROM       [dbo].[doc_img_bound_document_file_part] f
    INNER JOIN [dbo].[doc_img_bound_document] p
    ON         f.[document_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_field_log_correspondences] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_field_log_correspondences' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0
                       AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
    GROUP BY   a.[dc_field_log_no],
               a.[job_no] ,
               j.[description],
               p.[qualified_source_file_name],
               d.[date_created],
             p.[file_size],
             d.[caption],
        f.[id], d.[id] ;
   END ";
            }
        }

        /// <summary>
        /// Punch lists query with no existence test: it always runs the two dc_punch_lists SELECTs
        /// and labels the record number 'List ID'. The page branch returns files of any name, while
        /// the bound-document branch keeps only names ending in .pdf or .msg. Whether an upper-case
        /// extension such as '.PDF' matches those LIKE patterns depends on the column's collation.
        /// </summary>
        public static string sPMPunchLists_6_1
        {
            // Returns the literal as is. @param0 is its only parameter, so a single company value
            // is all the caller needs to bind.
            get
            {
                // In the bound-document branch, doc_img_bound_document is joined to
                // doc_img_document on equal id, so the bound document and its document record
                // share one key, and f.document_id points at that key. The page branch instead
                // goes from file part to page by page_id, and from page to document by
                // document_id, so a document with several pages can yield several rows. Page rows
                // use the page's date_added and bound rows the document's date_created. Both are
                // cast to DATE, which drops the time of day.
                return @" SELECT     a.[dc_punch_list_no]              AS 'List ID',
               Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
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
    FROM       [dbo].[doc_img_document_page_file_part] f
    INNER JOIN [dbo].[doc_img_document_page] p
    ON         f.[page_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[document_id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_punch_lists] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_punch_lists' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0
    GROUP BY   a.[dc_punch_list_no],
               a.[job_no],
               j.[description],
               p.[qualified_source_file_name],
               p.[date_added],
             p.[file_size],
             d.[caption],
        f.[id], d.[id]
    UNION ALL
    SELECT     a.[dc_punch_list_no]                AS 'List ID',
               Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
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
    FROM       [dbo].[doc_img_bound_document_file_part] f
    INNER JOIN [dbo].[doc_img_bound_document] p
    ON         f.[document_id] = p.[id]
    INNER JOIN [dbo].[doc_img_document] d
    ON         p.[id] = d.[id]
    INNER JOIN [dbo].[doc_img_collection] c
    ON         d.[collection_id] = c.[id]
    INNER JOIN [dbo].[dc_punch_lists] a
    ON         a.[row_unique_id] = c.[foundation_row_unique_id]
    AND        'dc_punch_lists' = c.[foundation_record_type]
    INNER JOIN [dbo].[jobs] j
    ON         a.[job_no] = j.[job_no] 
    AND        a.[company_no] = j.[company_no]
    WHERE      a.[company_no] = @param0
    AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
    GROUP BY   a.[dc_punch_list_no],
               a.[job_no],
               j.[description],
               p.[qualified_source_file_name],
               d.[date_created],
             p.[file_size],
             d.[caption],
        f.[id], d.[id] ;
    ";
            }
        }

        /// <summary>
        /// Job correspondences query that, unlike the others, yields ten columns: there is no
        /// record-number column and only one single-space filler. Code that reads columns by
        /// position needs a different layout for this result. Jobs is LEFT joined, so a
        /// correspondence whose job_no has no jobs row for the company still appears, with a null
        /// Job Name and the trimmed job_no as Job ID.
        /// </summary>
        public static string sPMgenCorrespondences_6_1
        {
            // The returned text contains the placeholder {0} twice, which is not valid T-SQL, so
            // the caller has to substitute it before execution. The same substitution lands in
            // both branches. Any parameter the inserted text names is therefore referenced twice
            // but bound once for the whole batch.
            get
            {
                // Each {0} slot follows WHERE a.[company_no] = @param0, so the inserted text must
                // be either empty or a whole extra condition starting with AND. In the first
                // branch the slot sits directly before GROUP BY with no space, so a non-empty
                // insert must end in whitespace. Otherwise an insert ending in @job, for example,
                // would run into the keyword and form @jobGROUP. In the second branch the slot
                // precedes the .pdf/.msg filter, which is joined to it by AND.
                return @"SELECT     Ltrim(Rtrim(a.[job_no]))          AS 'Job ID',
             j.[description]                   AS 'Job Name',
              Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',
              ' '									 AS 'Size',
              p.[qualified_source_file_name]  AS filename,
              d.[caption]  AS caption,
              ' ',
              Cast(p.[date_added] AS DATE)                    AS DateAdded,
              CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
              CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
    FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_job_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_job_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no] 
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0 
   {0}GROUP BY   a.[job_no] ,
              j.[description],
              p.[qualified_source_file_name],
              p.[date_added],
              p.[file_size],
               d.[caption],
        f.[id], d.[id]
  UNION ALL
  SELECT     Ltrim(Rtrim(a.[job_no]))            AS 'Job ID',
              j.[description]                     AS 'Job Name',
              Max(Cast(d.[date_created] AS DATE)) AS 'Last Updated',
              ' '                                 AS 'Size',
              p.[qualified_source_file_name]  AS filename,
              d.[caption]  AS caption,
              ' ',
              Cast(d.[date_created] AS DATE)                  AS DateAdded,
              CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'            AS size,
              CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id
    FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_job_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_job_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no] 
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0 
  {0}				     AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  GROUP BY   a.[job_no] ,
              j.[description],
              p.[qualified_source_file_name],
              d.[date_created],
              p.[file_size],
               d.[caption],
        f.[id], d.[id] ;";

            }
        }

    }
}
