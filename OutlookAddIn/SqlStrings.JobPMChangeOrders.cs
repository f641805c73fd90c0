/*
 * Supplies, as one SQL Server batch string, the query that lists document files attached to a
 * single job's change orders and change-order correspondences, one row per file part. The caller
 * must bind @username, @param0 as the company and @param2 as the job number. The batch first reads
 * the user's project manager security flag into @pmRequired. It then runs four SELECTs joined by
 * UNION ALL, so rows repeated across branches are kept. The first three result columns line up
 * with colsJobsPMJCChangeOrders_4_3 in ColNames.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings 
    {
        
        
    
        public static string sJobsPMJCChangeOrders_4_3 => @" 
    Declare @pmRequired varchar(10)                  
    SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);                   
        
                                        
    DECLARE @sysAdmin varchar(10)                
    SET @sysAdmin = (                
    	SELECT TOP 1 [system_administrator] 
    	FROM [dbo].[users]
    	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y'));                                          
                                          
        
                    
    Declare @fullAccess varchar(10)                                                     
    SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);                  
      
    SELECT a.[change_order_no]                    AS 'Change Order ID',                     
                           Max(Cast(p.[date_added] AS DATE))      AS 'Last Updated',                     
                           ' '                                    AS 'Size',   
                           p.[qualified_source_file_name]  AS filename,                     
                          d.[caption]  AS caption,                  
                          Cast(p.[date_added] AS DATE)           AS DateAdded,                     
                           CAST((p.[file_size] / 1024) AS varchar(20)) + 'KB' AS size,                     
                           CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id              
    FROM    [dbo].[doc_img_document_page_file_part] f                     
                           INNER JOIN [dbo].[doc_img_document_page] p                             
                                   ON f.[page_id] = p.[id]                      
                           INNER JOIN [dbo].[doc_img_document] d                             
                                   ON p.[document_id]  = d.[id]                      
                           INNER JOIN [dbo].[doc_img_collection] c                             
                                   ON d.[collection_id] = c.[id]                     
                           INNER JOIN [dbo].[job_chg] a                             
                                   ON a.[row_unique_id] = c.[foundation_row_unique_id]                                
                                      AND 'change_order' = c.[foundation_record_type]                        
                           INNER JOIN [dbo].[jobs] j                                                  
                                   ON a.[job_no]  = j.[job_no]                              
                                       AND a.[company_no] = j.[company_no]               
    WHERE  a.[company_no] = @param0                     
                           AND LTRIM(RTRIM(a.[job_no]))  = @param2                  
                        AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                 
                       (                                 
                       SELECT [project_manager_no]                                 
                       FROM [dbo].[company_user_proj_mgr]                                 
                       WHERE [user_no] = @username                                 
                       AND [company_no] = @param0                                
                      ))                            
    GROUP  BY a.[change_order_no] ,                     
                              p.[qualified_source_file_name],                     
                              p.[date_added],                     
                              p.[file_size],                     
                              d.[caption],          
           f.[id], d.[id]                              
                                  
    UNION ALL                              
    SELECT a.[change_order_no]                    AS CO#,                     
                           Max(Cast(d.[date_created] AS DATE))    AS 'last updated',                     
                           ' '                                    AS 'size',   
                           p.[qualified_source_file_name]  AS filename,                     
                          d.[caption]  AS caption,                  
                          Cast(d.[date_created] AS DATE)         AS DateAdded,                     
                           CAST((p.[file_size] / 1024) AS varchar(20)) + 'KB' AS size,                     
                           CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id                 
    FROM    [dbo].[doc_img_bound_document_file_part] f                     
                           INNER JOIN [dbo].[doc_img_bound_document] p                             
                                   ON f.[document_id]  = p.[id]                      
                           INNER JOIN [dbo].[doc_img_document] d                             
                                   ON p.[id] = d.[id]                      
                           INNER JOIN [dbo].[doc_img_collection] c                             
                                   ON d.[collection_id] = c.[id]                     
                           INNER JOIN [dbo].[job_chg] a                             
                                   ON a.[row_unique_id] = c.[foundation_row_unique_id]                                
                                      AND 'change_order' = c.[foundation_record_type]                        
                           INNER JOIN [dbo].[jobs] j                              
                                   ON a.[job_no]  = j.[job_no]                              
                                       AND a.[company_no] = j.[company_no]               
    WHERE  a.[company_no] = @param0                     
                           AND LTRIM(RTRIM(a.[job_no]))  = @param2                  
                    AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')                     
                        AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                 
                       (                                 
                       SELECT [project_manager_no]                                 
                       FROM [dbo].[company_user_proj_mgr]                                 
                       WHERE [user_no] = @username                                 
                       AND [company_no] = @param0                                
                      ))                            
    GROUP  BY a.[change_order_no] ,                     
                              p.[qualified_source_file_name],                     
                              d.[date_created],                     
                              p.[file_size],                     
                              d.[caption],          
           f.[id], d.[id]                               
                                
                                
                                
    UNION ALL                              
    SELECT a.[change_order_no]                    AS CO#,                     
                           Max(Cast(p.[date_added] AS DATE))      AS 'last updated',                     
                           ' '                                    AS 'size',   
                           p.[qualified_source_file_name]  AS filename,                     
                          d.[caption]  AS caption,                  
                          Cast(p.[date_added] AS DATE)           AS DateAdded,                     
                           CAST((p.[file_size] / 1024) AS varchar(20)) + 'KB' AS size,                     
                           CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id              
    FROM    [dbo].[doc_img_document_page_file_part] f                     
                           INNER JOIN [dbo].[doc_img_document_page] p                             
                                   ON f.[page_id] = p.[id]                      
                           INNER JOIN [dbo].[doc_img_document] d                             
                                   ON p.[document_id]  = d.[id]                      
                           INNER JOIN [dbo].[doc_img_collection] c                             
                                   ON d.[collection_id] = c.[id]                     
                           INNER JOIN [dbo].[job_chg_correspondences] a                             
                                   ON a.[row_unique_id] = c.[foundation_row_unique_id]                                
                                      AND 'job_chg_correspondences' = c.[foundation_record_type]  
                              INNER JOIN [dbo].[jobs] j                                                  
                                   ON a.[job_no]  = j.[job_no]                              
                                       AND a.[company_no] = j.[company_no]               
    WHERE  a.[company_no] = @param0                     
                           AND LTRIM(RTRIM(a.[job_no])) = @param2                  
                        AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                 
                       (                                 
                       SELECT [project_manager_no]                                 
                       FROM [dbo].[company_user_proj_mgr]                                 
                       WHERE [user_no] = @username                                 
                       AND [company_no] = @param0                                
                      ))                            
    GROUP  BY a.[change_order_no] ,                     
                              p.[qualified_source_file_name],                     
                              p.[date_added],                     
                              p.[file_size],                     
                              d.[caption],          
           f.[id], d.[id]                              
                                  
    UNION ALL                              
    SELECT a.[change_order_no]                    AS CO#,                     
                           Max(Cast(d.[date_created] AS DATE))    AS 'last updated',                     
                           ' '                                    AS 'size',   
                           p.[qualified_source_file_name]  AS filename,                     
                          d.[caption]  AS caption,                  
                          Cast(d.[date_created] AS DATE)         AS DateAdded,                     
                           CAST((p.[file_size] / 1024) AS varchar(20)) + 'KB' AS size,                     
                           CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id                
                  FROM    [dbo].[doc_img_bound_document_file_part] f                     
                           INNER JOIN [dbo].[doc_img_bound_document] p                             
                                   ON f.[document_id]  = p.[id]                      
                           INNER JOIN [dbo].[doc_img_document] d                             
                                   ON p.[id] = d.[id]                      
                           INNER JOIN [dbo].[doc_img_collection] c                             
                                   ON d.[collection_id] = c.[id]                     
                           INNER JOIN [dbo].[job_chg_correspondences] a                             
                                   ON a.[row_unique_id] = c.[foundation_row_unique_id]                                
                                      AND 'job_chg_correspondences' = c.[foundation_record_type]  
                              INNER JOIN [dbo].[jobs] j                                                  
                                   ON a.[job_no]  = j.[job_no]                              
                                       AND a.[company_no] = j.[company_no]               
    WHERE  a.[company_no] = @param0                     
                           AND LTRIM(RTRIM(a.[job_no])) = @param2                 
                        AND (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')                     
                        AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                 
                       (                                 
                       SELECT [project_manager_no]                                 
                       FROM [dbo].[company_user_proj_mgr]                                 
                       WHERE [user_no] = @username                                 
                       AND [company_no] = @param0                                
                      ))                            
    GROUP  BY a.[change_order_no] ,                     
                              p.[qualified_source_file_name],                     
                              d.[date_created],                     
                              p.[file_size],                     
                              d.[caption],                   
           f.[id], d.[id] ;          ";
}
}
