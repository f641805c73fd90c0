/*
 * Provides three read-only T-SQL batches that list the document files attached to one job's field
 * logs, punch lists, and purchase orders or subcontracts within one company. Each batch first
 * reads the calling user's project_manager_security value from company_user into @pmRequired. It
 * then UNION ALLs several SELECTs, each joining a file part through its page or bound document,
 * the document, the document's collection and the owning record on to the jobs table. So every
 * batch needs @username, @param0 for the company number and @param2 for the job number bound
 * before it runs. The properties share no state and can be read in any order.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        /// <summary>
        /// Result rows carry eight columns in this order: Log ID, Last Updated, Size, filename,
        /// caption, DateAdded, size and id. A UNION takes its column names from its first SELECT,
        /// so the lowercase aliases such as field_log# and 'last updated' in later branches never
        /// reach the reader. Code that reads columns by name must use the first branch's names.
        /// Size holds a single space on every row, while the lower-case size holds the kilobyte
        /// text. Changing a column in one branch means changing it in all four, or the UNION fails
        /// on a count or type mismatch.
        /// </summary>
        public static string sJobsPMFieldLogs_4_3
        {
            // The rows are filtered by company (@param0) and by job number, with leading and
            // trailing spaces stripped from the stored job_no before comparing it with @param2. A
            // stored ' 1020 ' therefore matches a bound '1020'. The manager check passes every job
            // when @pmRequired is 'N'. Otherwise a job passes only if its project_manager_no
            // appears in the user's company_user_proj_mgr rows. When the user has no company_user
            // row, @pmRequired is NULL and NULL = 'N' is not true, so such a user also sees only
            // jobs whose manager is assigned to them.
            get
            {
                // Object_id returns NULL when dc_field_log_correspondences is absent. In that case
                // only the two field-log SELECTs run; otherwise the same two run again against the
                // correspondences table, matched through the 'dc_field_log_correspondences' record
                // type. Page-file branches take their dates from p.date_added and return every
                // file. Bound-document branches take d.date_created and keep only names ending in
                // .pdf or .msg. Because each date is also a GROUP BY key, Max returns that row's
                // own day, so Last Updated equals DateAdded. An id of file part 17 on document 5
                // reads '17_5'.
                return "  Declare @pmRequired varchar(10)      " +
                       "SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);    " +
                       "IF Object_id ('[dbo].[dc_field_log_correspondences]') IS NULL     " +
                       "BEGIN    " +
                       "\tSELECT a.[dc_field_log_no]                    AS 'Log ID',     " +
                       "\t\t   Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',     " +
                       "\t\t   ' '                                    AS 'Size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,    " +
                       "\t\t   Cast(p.[date_added] AS DATE)           AS DateAdded,     " +
                       "\t\t   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,     " +
                       "\t\t   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_document_page_file_part] f     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document_page] p     " +
                       "\t\t\t\t   ON f.[page_id] = p.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document] d     " +
                       "\t\t\t\t   ON p.[document_id]  = d.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_collection] c     " +
                       "\t\t\t\t   ON d.[collection_id] = c.[id]     " +
                       "\t\t   INNER JOIN [dbo].[dc_field_logs] a     " +
                       "\t\t\t\t   ON a.[row_unique_id] = c.[foundation_row_unique_id]     " +
                       "\t\t\t\t\t  AND 'dc_field_logs' = c.[foundation_record_type]     " +
                       "\t\t   INNER JOIN [dbo].[jobs] j     " +
                       "\t\t\t\t   ON a.[job_no]  = j.[job_no]      " +
                       "\t\t\t\t\t  AND a.[company_no] = j.[company_no]     " +
                       "\tWHERE  a.[company_no] = @param0     " +
                       "\t\t   AND Ltrim(Rtrim(j.[job_no])) = @param2     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "\tGROUP  BY a.[dc_field_log_no],     " +
                       "\t\t\t  a.[job_no] ,     " +
                       "\t\t\t  j.[description],     " +
                       "\t\t\t  p.[qualified_source_file_name],     " +
                       "\t\t\t  p.[date_added],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]     " +
                       "\tUNION ALL     " +
                       "\tSELECT a.[dc_field_log_no]                    AS field_log#,     " +
                       "\t\t   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',     " +
                       "\t\t   ' '                                    AS 'size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,    " +
                       "\t\t   Cast(d.[date_created] AS DATE)         AS DateAdded,     " +
                       "\t\t   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,     " +
                       "\t\t   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_bound_document_file_part] f     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_bound_document] p     " +
                       "\t\t\t\t   ON f.[document_id]  = p.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document] d     " +
                       "\t\t\t\t   ON p.[id] = d.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_collection] c     " +
                       "\t\t\t\t   ON d.[collection_id] = c.[id]     " +
                       "\t\t   INNER JOIN [dbo].[dc_field_logs] a     " +
                       "\t\t\t\t   ON a.[row_unique_id] = c.[foundation_row_unique_id]     " +
                       "\t\t\t\t\t  AND 'dc_field_logs' = c.[foundation_record_type]     " +
                       "\t\t   INNER JOIN [dbo].[jobs] j     " +
                       "\t\t\t\t   ON a.[job_no]  = j.[job_no]      " +
                       "\t\t\t\t\t  AND a.[company_no] = j.[company_no]     " +
                       "\tWHERE  a.[company_no] = @param0     " +
                       "\t\t   AND Ltrim(Rtrim(j.[job_no] )) = @param2                        " +
                       "AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "\tGROUP  BY a.[dc_field_log_no],     " +
                       "\t\t\t  a.[job_no] ,     " +
                       "\t\t\t  j.[description],     " +
                       "\t\t\t  p.[qualified_source_file_name],     " +
                       "\t\t\t  d.[date_created],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id] ;    " +
                       "END    " +
                       "ELSE    " +
                       "BEGIN    " +
                       "\tSELECT a.[dc_field_log_no]                    AS 'Log ID',     " +
                       "\t\t   Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',     " +
                       "\t\t   ' '                                    AS 'Size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,    " +
                       "\t\t   Cast(p.[date_added] AS DATE)           AS DateAdded,     " +
                       "\t\t   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,     " +
                       "\t\t   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_document_page_file_part] f     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document_page] p     " +
                       "\t\t\t\t   ON f.[page_id] = p.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document] d     " +
                       "\t\t\t\t   ON p.[document_id]  = d.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_collection] c     " +
                       "\t\t\t\t   ON d.[collection_id] = c.[id]     " +
                       "\t\t   INNER JOIN [dbo].[dc_field_logs] a     " +
                       "\t\t\t\t   ON a.[row_unique_id] = c.[foundation_row_unique_id]     " +
                       "\t\t\t\t\t  AND 'dc_field_logs' = c.[foundation_record_type]     " +
                       "\t\t   INNER JOIN [dbo].[jobs] j     " +
                       "\t\t\t\t   ON a.[job_no]  = j.[job_no]      " +
                       "\t\t\t\t\t  AND a.[company_no] = j.[company_no]     " +
                       "\tWHERE  a.[company_no] = @param0     " +
                       "\t\t   AND Ltrim(Rtrim(j.[job_no])) = @param2     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "\tGROUP  BY a.[dc_field_log_no],     " +
                       "\t\t\t  a.[job_no] ,     " +
                       "\t\t\t  j.[description],     " +
                       "\t\t\t  p.[qualified_source_file_name],     " +
                       "\t\t\t  p.[date_added],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]     " +
                       "\tUNION ALL     " +
                       "\tSELECT a.[dc_field_log_no]                    AS field_log#,     " +
                       "\t\t   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',     " +
                       "\t\t   ' '                                    AS 'size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,    " +
                       "\t\t   Cast(d.[date_created] AS DATE)         AS DateAdded,     " +
                       "\t\t   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,     " +
                       "\t\t   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_bound_document_file_part] f     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_bound_document] p     " +
                       "\t\t\t\t   ON f.[document_id]  = p.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document] d     " +
                       "\t\t\t\t   ON p.[id] = d.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_collection] c     " +
                       "\t\t\t\t   ON d.[collection_id] = c.[id]     " +
                       "\t\t   INNER JOIN [dbo].[dc_field_logs] a     " +
                       "\t\t\t\t   ON a.[row_unique_id] = c.[foundation_row_unique_id]     " +
                       "\t\t\t\t\t  AND 'dc_field_logs' = c.[foundation_record_type]     " +
                       "\t\t   INNER JOIN [dbo].[jobs] j     " +
                       "\t\t\t\t   ON a.[job_no]  = j.[job_no]      " +
                       "\t\t\t\t\t  AND a.[company_no] = j.[company_no]     " +
                       "\tWHERE  a.[company_no] = @param0     " +
                       "\t\t   AND Ltrim(Rtrim(j.[job_no] )) = @param2                        " +
                       "AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "\tGROUP  BY a.[dc_field_log_no],     " +
                       "\t\t\t  a.[job_no] ,     " +
                       "\t\t\t  j.[description],     " +
                       "\t\t\t  p.[qualified_source_file_name],     " +
                       "\t\t\t  d.[date_created],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]     " +
                       "\tUNION ALL    " +
                       "\tSELECT a.[dc_field_log_no]                    AS 'Log ID',     " +
                       "\t\t   Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',     " +
                       "\t\t   ' '                                    AS 'Size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,    " +
                       "\t\t   Cast(p.[date_added] AS DATE)           AS DateAdded,     " +
                       "\t\t   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,     " +
                       "\t\t   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_document_page_file_part] f     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document_page] p     " +
                       "\t\t\t\t   ON f.[page_id] = p.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document] d     " +
                       "\t\t\t\t   ON p.[document_id]  = d.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_collection] c     " +
                       "\t\t\t\t   ON d.[collection_id] = c.[id]     " +
                       "\t\t   INNER JOIN [dbo].[dc_field_log_correspondences] a     " +
                       "\t\t\t\t   ON a.[row_unique_id] = c.[foundation_row_unique_id]     " +
                       "\t\t\t\t\t  AND 'dc_field_log_correspondences' = c.[foundation_record_type]     " +
                       "\t\t   INNER JOIN [dbo].[jobs] j     " +
                       "\t\t\t\t   ON a.[job_no]  = j.[job_no]      " +
                       "\t\t\t\t\t  AND a.[company_no] = j.[company_no]     " +
                       "\tWHERE  a.[company_no] = @param0     " +
                       "\t\t   AND Ltrim(Rtrim(j.[job_no])) = @param2     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "\tGROUP  BY a.[dc_field_log_no],     " +
                       "\t\t\t  a.[job_no] ,     " +
                       "\t\t\t  j.[description],     " +
                       "\t\t\t  p.[qualified_source_file_name],     " +
                       "\t\t\t  p.[date_added],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]     " +
                       "\tUNION ALL     " +
                       "\tSELECT a.[dc_field_log_no]                    AS field_log#,     " +
                       "\t\t   Max(Cast(d.[date_created] AS DATE))    AS 'last updated',     " +
                       "\t\t   ' '                                    AS 'size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,    " +
                       "\t\t   Cast(d.[date_created] AS DATE)         AS DateAdded,     " +
                       "\t\t   CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,     " +
                       "\t\t   CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_bound_document_file_part] f     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_bound_document] p     " +
                       "\t\t\t\t   ON f.[document_id]  = p.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_document] d     " +
                       "\t\t\t\t   ON p.[id] = d.[id]     " +
                       "\t\t   INNER JOIN [dbo].[doc_img_collection] c     " +
                       "\t\t\t\t   ON d.[collection_id] = c.[id]     " +
                       "\t\t   INNER JOIN [dbo].[dc_field_log_correspondences] a     " +
                       "\t\t\t\t   ON a.[row_unique_id] = c.[foundation_row_unique_id]     " +
                       "\t\t\t\t\t  AND 'dc_field_log_correspondences' = c.[foundation_record_type]     " +
                       "\t\t   INNER JOIN [dbo].[jobs] j     " +
                       "\t\t\t\t   ON a.[job_no]  = j.[job_no]      " +
                       "\t\t\t\t\t  AND a.[company_no] = j.[company_no]     " +
                       "\tWHERE  a.[company_no] = @param0     " +
                       "\t\t   AND Ltrim(Rtrim(j.[job_no] )) = @param2                        " +
                       "AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "\tGROUP  BY a.[dc_field_log_no],     " +
                       "\t\t\t  a.[job_no] ,     " +
                       "\t\t\t  j.[description],     " +
                       "\t\t\t  p.[qualified_source_file_name],     " +
                       "\t\t\t  d.[date_created],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id] ;     " +
                       "END ";
            }
        }

        /// <summary>
        /// Returns the same eight-column layout as the field-log query, with List ID in first
        /// place. A reader that handles one can therefore handle the other by position. As in that
        /// query, the names come only from the first SELECT, so punch_list# and the other lowercase
        /// aliases in the second branch are discarded. There is no table-existence test here, so
        /// every run unions exactly the two punch-list branches. Those are the document-page files
        /// and the bound-document files whose collection's foundation_record_type is
        /// 'dc_punch_lists'.
        /// </summary>
        public static string sJobsPMPunchLists_4_3
        {
            // Binding follows the same contract as the other two queries: @username and @param0
            // select the user's company_user row for @pmRequired and the manager list, and @param2
            // is compared with the trimmed jobs.job_no. Both branches join jobs with INNER JOIN. A
            // punch list whose job_no and company_no have no matching jobs row is dropped
            // outright, even when @pmRequired is 'N'. A job passes the manager test only through
            // the 'N' flag or through one of the user's company_user_proj_mgr rows.
            get
            {
                // The first branch lists every page file; the second keeps only bound files named
                // like '%.pdf' or '%.msg', so other bound formats are never listed. The size text
                // divides file_size by 1024 before casting. If file_size is an integer column the
                // quotient truncates, so 2560 bytes reads '2KB' and anything under 1024 reads
                // '0KB'. The GROUP BY keys include both ids, so each output row stands for one
                // file part of one document. Grouping adds no collapsing beyond what the joins
                // already produce.
                return "  Declare @pmRequired varchar(10)      " +
                       "SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);    " +
                       "SELECT a.[dc_punch_list_no]                   AS 'List ID',            " +
                       "Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',            " +
                       "' '                                    AS 'Size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,           " +
                       "Cast(p.[date_added] AS DATE)           AS DateAdded,            " +
                       "CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,            " +
                       "CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_document_page_file_part] f            " +
                       "INNER JOIN [dbo].[doc_img_document_page] p                    " +
                       "ON f.[page_id] = p.[id]            " +
                       "INNER JOIN [dbo].[doc_img_document] d                    " +
                       "ON p.[document_id]  = d.[id]            " +
                       "INNER JOIN [dbo].[doc_img_collection] c                    " +
                       "ON d.[collection_id] = c.[id]            " +
                       "INNER JOIN [dbo].[dc_punch_lists] a                    " +
                       "ON a.[row_unique_id] = c.[foundation_row_unique_id]                       " +
                       "AND 'dc_punch_lists' = c.[foundation_record_type]            " +
                       "INNER JOIN [dbo].[jobs] j                    " +
                       "ON a.[job_no]  = j.[job_no]                        " +
                       "AND a.[company_no] = j.[company_no]     " +
                       "WHERE  a.[company_no] = @param0            " +
                       "AND Ltrim(Rtrim(j.[job_no] )) = @param2     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "GROUP  BY a.[dc_punch_list_no],               " +
                       "a.[job_no] ,               " +
                       "j.[description],               " +
                       "p.[qualified_source_file_name],               " +
                       "p.[date_added],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]     " +
                       "UNION ALL     " +
                       "SELECT a.[dc_punch_list_no]                   AS punch_list#,            " +
                       "Max(Cast(d.[date_created] AS DATE))    AS 'last updated',            " +
                       "' '                                    AS 'size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,           " +
                       "Cast(d.[date_created] AS DATE)         AS DateAdded,            " +
                       "CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,            " +
                       "CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_bound_document_file_part] f            " +
                       "INNER JOIN [dbo].[doc_img_bound_document] p                    " +
                       "ON f.[document_id]  = p.[id]            " +
                       "INNER JOIN [dbo].[doc_img_document] d                    " +
                       "ON p.[id] = d.[id]            " +
                       "INNER JOIN [dbo].[doc_img_collection] c                    " +
                       "ON d.[collection_id] = c.[id]            " +
                       "INNER JOIN [dbo].[dc_punch_lists] a                    " +
                       "ON a.[row_unique_id] = c.[foundation_row_unique_id]                       " +
                       "AND 'dc_punch_lists' = c.[foundation_record_type]            " +
                       "INNER JOIN [dbo].[jobs] j                    " +
                       "ON a.[job_no]  = j.[job_no]                        " +
                       "AND a.[company_no] = j.[company_no]     " +
                       "WHERE  a.[company_no] = @param0            " +
                       "AND Ltrim(Rtrim(j.[job_no] )) = @param2                        " +
                       "AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "GROUP  BY a.[dc_punch_list_no],               " +
                       "a.[job_no] ,               " +
                       "j.[description],               " +
                       "p.[qualified_source_file_name],               " +
                       "d.[date_created],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id] ; ";
            }
        }

        /// <summary>
        /// Rows have twelve columns: PO or Sub ID, Vendor ID, Vendor Name, Last Updated, Size,
        /// filename, caption, two unnamed single-space columns, DateAdded, size and id. The two
        /// blank columns put DateAdded at position 9 and id at position 11. Any reader working by
        /// position has to skip them, and every branch must keep them so the four SELECTs still
        /// line up. As with the other queries, only the first branch's aliases name the columns, so
        /// POSub#, 'vendor id' and 'vendor NAME' below are discarded.
        /// </summary>
        public static string sJobsPMPOSubs_4_3
        {
            // Vendors is an INNER JOIN on vendor_no and company_no, so a header or correspondence
            // whose vendor is missing yields no rows. Jobs is a LEFT JOIN, and the job filter
            // reads the header's own job_no rather than the jobs row. A document therefore
            // survives even when its job number has no jobs row. In that case j.project_manager_no
            // is NULL, the IN test is not true, and the row appears only when @pmRequired is 'N'.
            get
            {
                // The first two branches attach files to po_sub_h rows directly through the
                // 'ps_general' record type, using a.job_no and a.vendor_no. The last two attach
                // them to po_sub_correspondences rows instead. Each correspondence is tied back to
                // its header by po_sub_no and company_no, and the header's h.job_no and
                // h.vendor_no are used in place of the correspondence's own. Each pair repeats the
                // page-file branch, which lists all files, and the bound-document branch, which
                // keeps only .pdf and .msg names. Vendor and job tests also take their company
                // from a.company_no, which @param0 fixes.
                return "  Declare @pmRequired varchar(10)      " +
                       "SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);          " +
                       "DECLARE @sysAdmin varchar(10)       " +
                       "SET @sysAdmin = (       " +
                       "\tSELECT TOP 1 [system_administrator]        " +
                       "\tFROM [dbo].[users]       " +
                       "\tWHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y'));                           " +
                       "\t\t\t\t\t\tDeclare @fullAccess varchar(10)                                                    " +
                       "SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);         " +
                       "SELECT a.[po_sub_no]                          AS 'PO or Sub ID',            " +
                       "a.[vendor_no]                          AS 'Vendor ID',            " +
                       "v.[name]                               AS 'Vendor Name',            " +
                       "Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',            " +
                       "' '                                    AS 'Size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,           " +
                       "' ',            " +
                       "' ',            " +
                       "Cast(p.[date_added] AS DATE)           AS DateAdded,            " +
                       "CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,            " +
                       "CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id          " +
                       "FROM    [dbo].[doc_img_document_page_file_part] f            " +
                       "INNER JOIN [dbo].[doc_img_document_page] p                    " +
                       "ON f.[page_id] = p.[id]            " +
                       "INNER JOIN [dbo].[doc_img_document] d                    " +
                       "ON p.[document_id]  = d.[id]            " +
                       "INNER JOIN [dbo].[doc_img_collection] c                    " +
                       "ON d.[collection_id] = c.[id]            " +
                       "INNER JOIN [dbo].[po_sub_h]  a                    " +
                       "ON a.[row_unique_id] = c.[foundation_row_unique_id]                       " +
                       "AND 'ps_general' = c.[foundation_record_type]            " +
                       "INNER JOIN [dbo].[vendors] v                    " +
                       "ON a.[vendor_no] = v.[vendor_no]                   " +
                       "AND a.[company_no] = v.[company_no]             " +
                       "LEFT JOIN [dbo].[jobs] j                    " +
                       "ON a.[job_no] = j.[job_no]                    " +
                       "AND a.[company_no] = j.[company_no]     " +
                       "WHERE  a.[company_no] = @param0            " +
                       "AND Ltrim(Rtrim(a.[job_no])) = @param2     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "GROUP  BY a.[po_sub_no],               " +
                       "a.[vendor_no],               " +
                       "v.[name],               " +
                       "p.[qualified_source_file_name],               " +
                       "p.[date_added],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]     " +
                       "UNION ALL     " +
                       "SELECT a.[po_sub_no]                          AS POSub#,            " +
                       "a.[vendor_no]                          AS 'vendor id',            " +
                       "v.[name]                               AS 'vendor NAME',            " +
                       "Max(Cast(d.[date_created] AS DATE))    AS 'last updated',            " +
                       "' '                                  AS 'size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,           " +
                       "' ',            " +
                       "' ',            " +
                       "Cast(d.[date_created] AS DATE)         AS DateAdded,            " +
                       "CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,            " +
                       "CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_bound_document_file_part] f            " +
                       "INNER JOIN [dbo].[doc_img_bound_document] p                    " +
                       "ON f.[document_id]  = p.[id]            " +
                       "INNER JOIN [dbo].[doc_img_document] d                    " +
                       "ON p.[id] = d.[id]            " +
                       "INNER JOIN [dbo].[doc_img_collection] c                    " +
                       "ON d.[collection_id] = c.[id]            " +
                       "INNER JOIN [dbo].[po_sub_h]  a                    " +
                       "ON a.[row_unique_id] = c.[foundation_row_unique_id]                       " +
                       "AND 'ps_general' = c.[foundation_record_type]            " +
                       "INNER JOIN [dbo].[vendors] v                    " +
                       "ON a.[vendor_no] = v.[vendor_no]                       " +
                       "AND a.[company_no] = v.[company_no]            " +
                       "LEFT JOIN [dbo].[jobs] j                   " +
                       "ON a.[job_no]  = j.[job_no]                       " +
                       "AND a.[company_no] = j.[company_no]     " +
                       "WHERE  a.[company_no] = @param0            " +
                       "AND Ltrim(Rtrim(a.[job_no])) = @param2                        " +
                       "AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "GROUP  BY a.[po_sub_no],               " +
                       "a.[vendor_no],               " +
                       "v.[name],               " +
                       "p.[qualified_source_file_name],               " +
                       "d.[date_created],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]      " +
                       "UNION ALL     " +
                       "SELECT a.[po_sub_no]                          AS POSub#,            " +
                       "h.[vendor_no]                          AS 'vendor id',            " +
                       "v.[name]                               AS 'vendor NAME',            " +
                       "Max(Cast(p.[date_added] AS DATE))      AS 'last updated',            " +
                       "' '                                    AS 'size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,           " +
                       "' ',            " +
                       "' ',            " +
                       "Cast(p.[date_added] AS DATE)           AS DateAdded,            " +
                       "CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,            " +
                       "CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_document_page_file_part] f            " +
                       "INNER JOIN [dbo].[doc_img_document_page] p                    " +
                       "ON f.[page_id] = p.[id]            " +
                       "INNER JOIN [dbo].[doc_img_document] d                    " +
                       "ON p.[document_id]  = d.[id]            " +
                       "INNER JOIN [dbo].[doc_img_collection] c                    " +
                       "ON d.[collection_id] = c.[id]            " +
                       "INNER JOIN [dbo].po_sub_correspondences a                    " +
                       "ON a.[row_unique_id] = c.[foundation_row_unique_id]                       " +
                       "AND 'po_sub_correspondences' = c.[foundation_record_type]            " +
                       "INNER JOIN [dbo].[po_sub_h]  h                    " +
                       "ON a.[po_sub_no] = h.[po_sub_no]                       " +
                       "AND a.[company_no] = h.[company_no]            " +
                       "INNER JOIN [dbo].[vendors] v                    " +
                       "ON h.[vendor_no] = v.[vendor_no]                       " +
                       "AND a.[company_no] = v.[company_no]             " +
                       "LEFT JOIN [dbo].[jobs] j                    " +
                       "ON h.[job_no]  = j.[job_no]                       " +
                       "AND a.[company_no] = j.[company_no]     " +
                       "WHERE  a.[company_no] = @param0            " +
                       "AND Ltrim(Rtrim(h.[job_no] )) = @param2     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "GROUP  BY a.[po_sub_no],               " +
                       "h.[vendor_no],               " +
                       "v.[name],               " +
                       "p.[qualified_source_file_name],               " +
                       "p.[date_added],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id]     " +
                       "UNION ALL     " +
                       "SELECT a.[po_sub_no]                          AS POSub#,            " +
                       "h.[vendor_no]                          AS 'vendor id',            " +
                       "v.[name]                               AS 'vendor NAME',            " +
                       "Max(Cast(d.[date_created] AS DATE))    AS 'last updated',            " +
                       "' '                                    AS 'size',               " +
                       "p.[qualified_source_file_name]  AS filename,              " +
                       "d.[caption]  AS caption,           " +
                       "' ',            " +
                       "' ',            " +
                       "Cast(d.[date_created] AS DATE)         AS DateAdded,            " +
                       "CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,            " +
                       "CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    " +
                       "FROM    [dbo].[doc_img_bound_document_file_part] f            " +
                       "INNER JOIN [dbo].[doc_img_bound_document] p                    " +
                       "ON f.[document_id]  = p.[id]            " +
                       "INNER JOIN [dbo].[doc_img_document] d                    " +
                       "ON p.[id] = d.[id]            " +
                       "INNER JOIN [dbo].[doc_img_collection] c                    " +
                       "ON d.[collection_id] = c.[id]            " +
                       "INNER JOIN [dbo].po_sub_correspondences a                    " +
                       "ON a.[row_unique_id] = c.[foundation_row_unique_id]                       " +
                       "AND 'po_sub_correspondences' = c.[foundation_record_type]            " +
                       "INNER JOIN [dbo].[po_sub_h]  h                    " +
                       "ON a.[po_sub_no] = h.[po_sub_no]                       " +
                       "AND a.[company_no] = h.[company_no]            " +
                       "INNER JOIN [dbo].[vendors] v                    " +
                       "ON h.[vendor_no] = v.[vendor_no]                       " +
                       "AND a.[company_no] = v.[company_no]             " +
                       "LEFT JOIN [dbo].[jobs] j                    " +
                       "ON h.[job_no]  = j.[job_no]                        " +
                       "AND a.[company_no] = j.[company_no]     " +
                       "WHERE  a.[company_no] = @param0            " +
                       "AND Ltrim(Rtrim(h.[job_no] )) = @param2                        " +
                       "AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')     " +
                       "AND (@pmRequired = 'N' OR j.[project_manager_no] IN    " +
                       "(    " +
                       "SELECT [project_manager_no]    " +
                       "FROM [dbo].[company_user_proj_mgr]    " +
                       "WHERE [user_no] = @username    " +
                       "AND [company_no] = @param0   " +
                       "))   " +
                       "GROUP  BY a.[po_sub_no],               " +
                       "h.[vendor_no],               " +
                       "v.[name],               " +
                       "p.[qualified_source_file_name],               " +
                       "d.[date_created],               " +
                       "p.[file_size],               " +
                       "d.[caption],         " +
                       "f.[id], d.[id] ; ";
            }
        }

    }
}
