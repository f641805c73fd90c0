/*
 * Holds SQL Server query batches as static string properties of the partial SqlStrings class, each
 * one listing scanned documents tied to one kind of business record for the company passed as
 * @param0. The _0_1 queries return one row per stored file part. They reach doc_img_document
 * either from page file parts through document pages or from bound-document file parts through
 * bound documents, then go to doc_img_collection, whose foundation record type and row unique id
 * tie it to an employee, vendor, customer, site, equipment or inventory receipt row. The other
 * queries return one summary row per job, vendor or customer with the latest date. They also read
 * @username to look up the user's settings in company_user and related data. Rows are limited to
 * jobs whose project manager is linked to that user, unless project-manager security is 'N'. No
 * property keeps state; the caller runs the returned text and must supply @param0, plus @username
 * for the summary queries.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        #region sEmployees
        public static string sEmployees_0_1
        {
            // Returns the same text on each read. The displayed name is LTRIM(RTRIM()) of first
            // and last name joined by one space, so first name ' X ' and last name 'Y  ' come out
            // as 'X Y'.
            get
            {
                // UNION ALL keeps duplicate rows and needs both SELECTs to yield the same column
                // count, ten here. SQL Server takes result column names from the first SELECT, so
                // the second branch's row_id and LastUpdated aliases are not what callers see.
                // Because p.[date_added] is also a GROUP BY key, each row's Max equals its own
                // date. The id column joins file part id and document id with an underscore, so
                // part 17 of document 42 reads '17_42'. If file_size is an integer type the
                // division truncates: 2500 bytes give 2 and size reads '2KB'.
                return " SELECT     a.[employee_id]	"			+
                " AS 'Employee ID',               Ltrim(Rtrim(a.[first_name]))	"			+
                " + ' ' + Ltrim(Rtrim(a.[last_name]))   "			+
                "         AS 'Employee Name',              "			+
                " Max(Cast(p.[date_added] AS DATE))	"			+
                "     AS 'Last Updated',              "			+
                " ' '	"			+
                "     AS 'Size',              "			+
                " p.[qualified_source_file_name]    "			+
                "           AS filename,             "			+
                " d.[caption]                                 AS caption,              " +
                " ' ',	"			+
                "     Cast(p.[date_added] AS DATE)   "			+
                "            AS DateAdded,               "			+
                " CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             "			+
                " AS size,               "			+
                " CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   "			+
                "    AS id    "			+
                " FROM        [dbo].[doc_img_document_page_file_part] f    " +
                " INNER JOIN [dbo].[doc_img_document_page] p    " +
                " ON         f.[page_id] =p.[id]    " +
                " INNER JOIN [dbo].[doc_img_document] d    " +
                " ON         p.[document_id] = d.[id]    " +
                " INNER JOIN [dbo].[doc_img_collection] c    " +
                " ON         d.[collection_id] = c.[id]    " +
                " INNER JOIN [dbo].[employees] a    " +
                " ON         a.[row_unique_id] = c.[foundation_row_unique_id]    " +
                " AND        'employee' = c.[foundation_record_type]     WHERE      a.[company_no] = @param0    " +
                " GROUP BY   a.[employee_id],               " +
                 " a.[last_name],                a.[first_name],                p.[qualified_source_file_name],                p.[date_added],                p.[file_size],                d.[caption],                f.[id], d.[id]     UNION ALL     SELECT     a.[employee_id]                       AS row_id,               Ltrim(Rtrim(a.[first_name]))+ ' '+ Ltrim(Rtrim(a.[last_name]))		 AS 'Employee Name',               Cast(d.[date_created] AS DATE) AS LastUpdated,               ' ',                b.[qualified_source_file_name] AS filename,               d.[caption]                         AS caption,               ' ',                Cast(d.[date_created] AS DATE)                  AS DateAdded,                CAST((b.[file_size] / 1024)  AS varchar(20)) + 'KB' AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id   FROM        [dbo].[doc_img_bound_document_file_part] f     INNER JOIN [dbo].[doc_img_bound_document] b     ON         b.[id] = f.[document_id]      INNER JOIN [dbo].[doc_img_document] d     ON         d.[id] = b.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] = c.[id]     AND        'employee' = c.[foundation_record_type]     INNER JOIN [dbo].[employees] a     ON         a.[row_unique_id] = c.[foundation_row_unique_id]     WHERE      a.[company_no] = @param0    GROUP BY   a.[employee_id],                a.[last_name],                a.[first_name],                b.[qualified_source_file_name],                b.[file_size],                d.[caption],                f.[id], d.[id] ,                d.[date_created];";
            }
        }
        #endregion

        #region sVendors
        public static string sVendors_0_1
        {
            // Returns a fixed string; @param0 is the only parameter referenced, so the command
            // needs just the company number bound.
            get
            {
                // In the bound branch the alias p names doc_img_bound_document rather than a page,
                // so its dates come from d.[date_created]. The record-type test sits in the
                // vendors ON clause in the first branch and in the collection ON clause in the
                // second; with INNER JOINs either placement yields the same rows. Aliases such as
                // 'Job Name' in the second branch do not change the output headers, which come
                // from the first SELECT.
                return "SELECT      a.[vendor_no]	                                  AS 'Vendor ID',                a.[name]	                                      AS 'Vendor Name',                Max(Cast(p.[date_added] AS DATE))                AS 'Last Updated',                ' '                                              AS 'Size',               p.[qualified_source_file_name]                    AS filename,              d.[caption]                                       AS caption,               ' ',                Cast(p.[date_added] AS DATE)                     AS DateAdded,                CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'                    AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))         AS id   FROM        [dbo].[doc_img_document_page_file_part] f     INNER JOIN [dbo].[doc_img_document_page] p     ON         f.[page_id] =p.[id]     INNER JOIN [dbo].[doc_img_document] d     ON         p.[document_id]  =d.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     INNER JOIN [dbo].[vendors] a     ON         a.[row_unique_id] =c.[foundation_row_unique_id]     AND        'vendors' = c.[foundation_record_type]     WHERE      a.[company_no] = @param0    GROUP BY   a.[vendor_no],                a.[name],                p.[qualified_source_file_name],                p.[date_added],               p.[file_size],               d.[caption],         f.[id], d.[id]     UNION ALL     SELECT     a.[vendor_no]                  AS row_id,                a.[name]                       AS 'Job Name',                Cast(d.[date_created] AS DATE) AS LastUpdated,                ' ',               p.[qualified_source_file_name]                  AS filename,              d.[caption]                           AS caption,               ' ',                Cast(d.[date_created] AS DATE)					AS DateAdded,                CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_bound_document_file_part] f     INNER JOIN [dbo].[doc_img_bound_document] p     ON         p.[id] = f.[document_id]      INNER JOIN [dbo].[doc_img_document] d     ON         d.[id] = p.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     AND        'vendors' = c.[foundation_record_type]     INNER JOIN [dbo].[vendors] a     ON         a.[row_unique_id] =c.[foundation_row_unique_id]     WHERE      a.[company_no] = @param0    GROUP BY   a.[vendor_no],                a.[name],                p.[qualified_source_file_name],                d.[date_created],               p.[file_size],               d.[caption],         f.[id], d.[id] ; ";
            }
        }
        #endregion

        #region sCustomers
        public static string sCustomers_0_1
        {
            // Returns constant text that references only @param0.
            get
            {
                // In the bound branch Max wraps d.[date_created] while the same column is grouped,
                // so each row's value is just that document's creation date, as date_added is in
                // the first branch. Every join is INNER. A bound part with no
                // doc_img_bound_document row drops out, and so does a collection that matches no
                // customer row. Each branch returns ten columns so the UNION ALL lines up column
                // by column.
                return " SELECT     a.[customer_no]                   AS 'Customer ID',                a.[name]                          AS 'Customer Name',                Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',                ' ' AS 'Size',               p.[qualified_source_file_name]   AS filename,              d.[caption] AS caption,               ' ', Cast(p.[date_added] AS DATE)  AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'			   AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_document_page_file_part] f     INNER JOIN [dbo].[doc_img_document_page] p     ON         f.[page_id] = p.[id]     INNER JOIN [dbo].[doc_img_document] d     ON         p.[document_id] = d.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     INNER JOIN [dbo].[customers] a     ON         a.[row_unique_id] =c.[foundation_row_unique_id]     AND        'customer' = c.[foundation_record_type]     WHERE      a.[company_no] = @param0    GROUP BY   a.[customer_no],                a.[name],                p.[qualified_source_file_name],                p.[date_added],               p.[file_size],               d.[caption],         f.[id], d.[id]     UNION ALL     SELECT     a.[customer_no]                      AS row_id,                a.[name]                             AS 'Job Name',                Max(Cast(d.[date_created] AS DATE) ) AS LastUpdated,                ' ',               p.[qualified_source_file_name]  AS filename,              d.[caption]  AS caption,               ' ',                Cast(d.[date_created] AS DATE)  AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_bound_document_file_part] f     INNER JOIN [dbo].[doc_img_bound_document] p     ON         p.[id] = f.[document_id]      INNER JOIN [dbo].[doc_img_document] d     ON         d.[id] = p.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] = c.[id]     INNER JOIN [dbo].[customers] a     ON         a.[row_unique_id] = c.[foundation_row_unique_id]     AND        'customer' = c.[foundation_record_type]     WHERE      a.[company_no] = @param0    GROUP BY   a.[customer_no],                a.[name],                p.[qualified_source_file_name],                d.[date_created],               p.[file_size],               d.[caption],         f.[id], d.[id] ; ";
            }
        }
        #endregion

        #region sSites
        public static string sSites_0_1
        {
            // Returns constant text; the batch needs only @param0 bound.
            get
            {
                // Each branch yields fourteen columns: four identifying ones, Last Updated, a
                // blank Size, file name, caption, three blank placeholders, date added, size and
                // the part_document id. Adding a column to one branch without the other makes the
                // UNION ALL fail. A site whose customer_number has no customers row in the same
                // company is left out, since the customer join is INNER. The customer join
                // conditions appear in opposite order in the two branches, which does not change
                // the rows.
                return "SELECT     a.[site_number]                   AS 'Site ID',                a.[name]                          AS 'Site Name',                a.[customer_number]               AS 'Customer ID',                cus.[name]                        AS 'Customer Name',                Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',                ' '                               AS 'Size',               p.[qualified_source_file_name]  AS filename,              d.[caption]  AS caption,               ' ',                ' ',                ' ',                Cast(p.[date_added] AS DATE)                    AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				   AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_document_page_file_part] f     INNER JOIN [dbo].[doc_img_document_page] p     ON         f.[page_id] =p.[id]     INNER JOIN [dbo].[doc_img_document] d     ON         p.[document_id]  =d.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     INNER JOIN [dbo].[sd_sites] a     ON         a.[row_unique_id] =c.[foundation_row_unique_id]     AND        'sd_site' = c.[foundation_record_type]     INNER JOIN [dbo].[customers] cus     ON         cus.[company_no] = a.[company_no]     AND        cus.[customer_no] = a.[customer_number]     WHERE      a.[company_no] = @param0    GROUP BY   a.[site_number],                a.[name],                a.[customer_number],                cus.[name],                p.[qualified_source_file_name],                p.[date_added],               p.[file_size],               d.[caption],         f.[id], d.[id]     UNION ALL     SELECT     a.[site_number]                     AS row_id,                a.[name]                            AS 'Job Name',                a.[customer_number]                 AS CustomerNumber,                cus.[name]                          AS CustomerName,                Max(Cast(d.[date_created] AS DATE)) AS LastUpdated,                ' ',               p.[qualified_source_file_name]  AS filename,              d.[caption]  AS caption,               ' ',                ' ',                ' ',                Cast(d.[date_created] AS DATE)                  AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				   AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_bound_document_file_part] f     INNER JOIN [dbo].[doc_img_bound_document] p     ON         p.[id] = f.[document_id]      INNER JOIN [dbo].[doc_img_document] d     ON         d.[id] = p.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] = c.[id]     INNER JOIN [dbo].[sd_sites] a     ON         a.[row_unique_id] = c.[foundation_row_unique_id]     AND        'sd_site' = c.[foundation_record_type]     INNER JOIN [dbo].[customers] cus     ON         cus.[customer_no] = a.[customer_number]     AND		   cus.[company_no] = a.[company_no]    WHERE      a.[company_no] = @param0    GROUP BY   a.[site_number],                a.[name],                a.[customer_number],                cus.[name],                p.[qualified_source_file_name],                d.[date_created],               p.[file_size],               d.[caption],         f.[id], d.[id] ; ";
            }
        }
        #endregion

        #region sEquipment
        public static string sEquipment_0_1
        {
            // Returns constant text; only @param0 is referenced.
            get
            {
                // Both branches return twelve columns, with two blank placeholders after caption.
                // Equipment whose eq_category_no has no eq_categories row in the same company is
                // dropped by the INNER JOIN. The bound branch reads document dates from
                // d.[date_created], and file name and size from doc_img_bound_document under the
                // alias p.
                return " SELECT     a.[equipment_no]                  AS 'Equipment ID',                a.[description]                   AS 'Equipment Name',                e.[description]                   AS 'Equipment Category',                Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',                ' '                               AS 'Size',               p.[qualified_source_file_name]  AS filename,              d.[caption]                         AS caption,               ' ',                ' ',                Cast(p.[date_added] AS DATE)                    AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				   AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_document_page_file_part] f     INNER JOIN [dbo].[doc_img_document_page] p     ON         f.[page_id] =p.[id]     INNER JOIN [dbo].[doc_img_document] d     ON         p.[document_id]  =d.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     INNER JOIN [dbo].[equipment] a     ON         a.[row_unique_id] = c.[foundation_row_unique_id]     AND        'equipment' =c.[foundation_record_type]     INNER JOIN [dbo].[eq_categories] e     ON         a.[eq_category_no]  = e.[eq_category_no]      AND        e.[company_no] = a.[company_no]     WHERE      a.[company_no] = @param0    GROUP BY   e.[company_no],                e.[eq_category_no] ,                a.[equipment_no],                a.[description],                e.[description],                p.[qualified_source_file_name],                p.[date_added],               p.[file_size],               d.[caption],         f.[id], d.[id]     UNION ALL     SELECT     a.[equipment_no]                    AS row_id,                a.[description]                     AS 'Job Name',                e.[description]                     AS Category,                Max(Cast(d.[date_created] AS DATE)) AS LastUpdated,                ' ',               p.[qualified_source_file_name]  AS filename,              d.[caption]  AS caption,               ' ',                ' ',                Cast(d.[date_created] AS DATE)                  AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				 AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_bound_document_file_part] f     INNER JOIN [dbo].[doc_img_bound_document] p     ON         p.[id] = f.[document_id]      INNER JOIN [dbo].[doc_img_document] d     ON         d.[id] = p.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     INNER JOIN [dbo].[equipment] a     ON         a.[row_unique_id] = c.[foundation_row_unique_id]     AND        'equipment' =c.[foundation_record_type]     INNER JOIN [dbo].[eq_categories]  e     ON         a.[eq_category_no]  = e.[eq_category_no]      AND        e.[company_no] = a.[company_no]     WHERE      a.[company_no] = @param0    GROUP BY   e.[company_no],                e.[eq_category_no] ,                a.[equipment_no],                a.[description],                e.[description],                p.[qualified_source_file_name],                d.[date_created],               p.[file_size],               d.[caption],         f.[id], d.[id] ; ";
            }
        }
        #endregion

        #region sInventory
        public static string sInventory_0_1
        {
            // Returns constant text; only @param0 is referenced.
            get
            {
                // Both branches return twelve columns. The second branch puts the vendor company
                // match in WHERE instead of the join's ON clause; with an INNER JOIN the rows are
                // the same. A receipt whose vendor_no has no vendors row in its company is left
                // out. The second branch's unaliased po_sub_no still lands under 'PO/Sub ID',
                // because column names come from the first SELECT.
                return " SELECT     a.[transaction_no]                AS 'Transaction ID',                a.[po_sub_no]                     AS 'PO/Sub ID',                v.[name]                          AS 'Vendor Name',                Max(Cast(p.[date_added] AS DATE)) AS 'Last Updated',                ' '                               AS 'Size',               p.[qualified_source_file_name]  AS filename,              d.[caption]                         AS caption,               ' ',                ' ',                Cast(p.[date_added] AS DATE)                    AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				   AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_document_page_file_part] f     INNER JOIN [dbo].[doc_img_document_page] p     ON         f.[page_id] =p.[id]     INNER JOIN [dbo].[doc_img_document] d     ON         p.[document_id]  =d.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     INNER JOIN [dbo].[inventory_receipts_h] a     ON         a.[row_unique_id] =c.[foundation_row_unique_id]     AND        'in_receipt' =c.[foundation_record_type]     INNER JOIN [dbo].[vendors] v     ON         a.[company_no] = v.[company_no]     AND        a.[vendor_no] = v.[vendor_no]     WHERE      a.[company_no] = @param0    GROUP BY   a.[transaction_no],                a.[po_sub_no],                v.[name],                p.[qualified_source_file_name],                p.[date_added],               p.[file_size],               d.[caption],         f.[id], d.[id]     UNION ALL     SELECT     a.[transaction_no] AS row_id,                a.[po_sub_no],                v.[name]                            AS 'Job Name',                Max(Cast(d.[date_created] AS DATE)) AS LastUpdated,                ' ',               p.[qualified_source_file_name]  AS filename,              d.[caption]  AS caption,               ' ',                ' ',                Cast(d.[date_created] AS DATE)                   AS DateAdded, CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'				AS size,                CAST(f.[id] as varchar(20))+ '_' + CAST(d.[id] as varchar(20))   AS id    FROM        [dbo].[doc_img_bound_document_file_part] f     INNER JOIN [dbo].[doc_img_bound_document] p     ON         p.[id] = f.[document_id]      INNER JOIN [dbo].[doc_img_document] d     ON         d.[id] = p.[id]     INNER JOIN [dbo].[doc_img_collection] c     ON         d.[collection_id] =c.[id]     INNER JOIN [dbo].[inventory_receipts_h] a     ON         a.[row_unique_id] =c.[foundation_row_unique_id]     AND        'in_receipt' =c.[foundation_record_type]     INNER JOIN [dbo].[vendors] v     ON         a.[vendor_no] = v.[vendor_no]     WHERE      a.[company_no] = v.[company_no]     AND        a.[company_no] = @param0    GROUP BY   a.[transaction_no],                a.[po_sub_no],                v.[name],                p.[qualified_source_file_name],                d.[date_created],               p.[file_size],               d.[caption],         f.[id], d.[id] ; ";
            }
        }
        #endregion

        #region sJCChangeOrders_7_0

        public static string sJCChangeOrders_7_0
        {
            // Returns a fixed batch that needs @param0 and @username bound. The project-manager
            // test passes a job when @pmRequired is 'N', or when the job's project_manager_no
            // appears in company_user_proj_mgr for this user and company. A NULL @pmRequired
            // therefore acts like the setting being on.
            get
            {
                // Each DECLARE/SET reads one setting through a TOP 1 scalar subquery; when no row
                // matches, the variable is NULL, and any comparison with NULL is not true. So
                // @sysAdmin is 'Y' or NULL, and @coView and @jobCenterView hold the literal item
                // id only when a row with enable_flag 2 exists. Change-order rows pass if @coView
                // is '624' or @sysAdmin or @fullAccess is 'Y'; correspondence rows need '742'
                // instead. Each branch's literal RecordType also serves as the collection's
                // foundation record type in the join.
                return "   Declare @pmRequired varchar(10)                          SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);                   " +
                    "           \t\t                     DECLARE @sysAdmin varchar(10)                  " +
                    "SET @sysAdmin = (                  " +
                    "\tSELECT TOP 1 [system_administrator]                   " +
                    "\tFROM [dbo].[users]                  " +
                    "\tWHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y')" +
                    ");                     " +
                    "    " +
                    "\t\t\t\tDeclare @fullAccess varchar(10)                                 " +
                    "SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);   " +
                    "    " +
                    "Declare @securedAccess varchar(10)                   SET @securedAccess = (SELECT TOP 1 [payroll_access] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);  " +
                    "            " +
                    "\tDECLARE @coView varchar(10)                  " +
                    "SET @coView  = (                  " +
                    "\tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))                  " +
                    "\tFROM [dbo].[company_user_security]                   " +
                    "\tWHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 624) " +
                    "  " +
                    "\t);       " +
                    "             " +
                    "DECLARE @jobCenterView varchar(10)                  " +
                    "SET @jobCenterView  = (                  " +
                    "\tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))                  " +
                    "\tFROM [dbo].[company_user_security]                   " +
                    "\tWHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 742) " +
                    "  " +
                    "\t);       " +
                    "             " +
                    "DECLARE @jobsView varchar(10)                  " +
                    "SET @jobsView  = (                  " +
                    "\tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))" +
                    "\tFROM [dbo].[company_user_security]                   " +
                    "\tWHERE [user_no] = @username AND company_no = @param0 AND  [enable_flag] = 2  AND ([secured_item_id] = 134) " +
                    "  " +
                    "\t);      " +
                    "" +
                    "\t\t\t\tSELECT  [Job ID],        " +
                    "\t\t\t\t\t[Job Name],                         Max(CAST([Last Updated] AS DATE)) AS 'Last Updated'                     " +
                    "FROM (    " +
                    "SELECT  c.[Job ID],         c.[Job Name],         Max(CAST(c.[Last Updated] AS DATE)) AS 'Last Updated'  ,  ROW_NUMBER() OVER(PARTITION BY c.[Job ID] ORDER BY c.[Last Updated] DESC) rn                   " +
                    "FROM             \t\t\t\t\t(    " +
                    "(  SELECT   a.[job_no]       AS 'Job ID',                                             j.[description]  AS 'Job Name',                                             CAST(Max(a.record_date) AS DATE) AS 'Last Updated'                                " +
                    "FROM             \t\t\t\t\t      (                                               SELECT 'change_order' AS RecordType,                                                           [row_unique_id],                                                           [job_no] ,                                                           [company_no],                                                           Cast([row_modified_on]  AS DATE) AS record_date                                                    " +
                    "FROM   [dbo].[job_chg]                                                    WHERE (@coView = '624'  OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )                                                  UNION ALL    " +
                    "SELECT 'job_chg_correspondences' AS RecordType,                                                           [row_unique_id],                                                           [job_no] ,                                                           [company_no],                                                           Cast([row_modified_on]  AS DATE) AS record_date                                                    " +
                    "FROM   [dbo].[job_chg_correspondences]                                                 WHERE (@jobCenterView = '742' OR @sysAdmin = 'Y'  OR @fullAccess = 'Y' )                                                  ) a                                  INNER JOIN [dbo].[doc_img_collection] AS dcCol                                  ON         a.RecordType = dcCol.[foundation_record_type]                                  AND        a.[row_unique_id] = dcCol.[foundation_row_unique_id]                                  INNER JOIN [dbo].[jobs] j                                  ON         j.[job_no] = a.[job_no]                                   AND        j.[company_no] = a.[company_no]                                  WHERE      a.[company_no] = @param0                                      AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                     (                                     SELECT [project_manager_no]                                     FROM [dbo].[company_user_proj_mgr]                                     WHERE [user_no] = @username                                     AND [company_no] = @param0                                    ))                                GROUP BY   a.[job_no],                                             a.[company_no],                                             j.[description]             \t\t\t\t\t " +
                    ")    )c   \t\t\t\t\t\t  GROUP BY c.[Job ID], c.[Job Name], c.[Last Updated]   \t\t\t\t\t\t  ) f   \t\t\t\t\t\t  WHERE rn = 1   \t\t\t\t\t\t  GROUP BY [Job ID], [Job Name], [Last Updated], rn   \t\t\t\t\t\t  ;  ";


            }
        }

        #endregion

        #region sAPInvoice_1_0
        public static string sAPInvoice_1_0
        {
            // Returns a fixed batch that needs @param0 and @username bound.
            get
            {
                // @pmRequired comes from company_user, and an invoice passes when it is 'N' or
                // when the invoice's job has a project manager linked to this user. jobs is a LEFT
                // JOIN, so an invoice without a job has a NULL project_manager_no, which fails IN
                // unless @pmRequired is 'N'. Several matching collections repeat an invoice in the
                // join, but Max is unchanged, so each vendor still yields one row. Last Updated
                // reflects invoice row changes, not document dates.
                return "                  Declare @pmRequired varchar(10)                             SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);                   " +
                    "\t\t                   \t\t             SELECT     a.[vendor_no]                          AS 'Vendor ID',                                                       v.[name]                               AS 'Vendor Name',                                                       Max(Cast(a.[row_modified_on] AS DATE)) AS 'Last Updated'                                            FROM       [dbo].[ap_invoice_h] a                                            INNER JOIN [dbo].[doc_img_collection] d                                            ON         d.[foundation_row_unique_id] = a.[row_unique_id]                                             AND        d.[foundation_record_type] ='ap_invoice'                                            INNER JOIN [dbo].[vendors] v                                            ON         a.[vendor_no] =v.[vendor_no]                                            AND        a.[company_no] = v.[company_no]  " +
                    "    \t\t\t\t\t    LEFT JOIN [dbo].[jobs] j ON j.[job_no] = a.[job_no]   AND        j.[company_no] = a.[company_no]                                         WHERE      a.[company_no] = @param0   " +
                    "   \t\t\t\t\t AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                   " +
                    "\t\t\t(                                     " +
                    "\t\t\tSELECT [project_manager_no]                                     " +
                    "\t\t\tFROM [dbo].[company_user_proj_mgr]                                     " +
                    "\t\t\tWHERE [user_no] = @username " +
                    "                                  " +
                    "\t\t\tAND [company_no] = @param0                                    " +
                    "\t\t\t))                                         GROUP BY   a.[vendor_no],                                                       v.[name];   ";


            }
        }
        #endregion

        #region sARInvoice_2_0

        /// <summary>
        /// jobs is joined with LEFT JOIN, as in the A/P and PO queries, so an invoice without a job
        /// is listed when the project-manager setting is off.
        /// </summary>
        public static string sARInvoice_2_0
        {
            // Returns a fixed batch needing @param0 and @username. Last Updated is the newest
            // date_created among documents in each invoice's 'ar_invoice' collection, so an
            // invoice whose collection holds no doc_img_document row adds nothing. Grouping on
            // customer number and name gives one row per customer.
            get
            {
                // An invoice whose customer_no has no customers row in its company is dropped by
                // the INNER JOIN. When @pmRequired is not 'N', including when it is NULL, a
                // job-less invoice has a NULL project_manager_no and fails the IN test.
                return "                  Declare @pmRequired varchar(10)                             SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);                   " +
                    "\t\t    SELECT     a.[customer_no]                       AS 'Customer ID',                c.[name]                              AS 'Customer Name',                Max(Cast(doc.[date_created] AS DATE)) AS 'Last Updated'     FROM       [dbo].[ar_invoice]  a     LEFT JOIN [dbo].[jobs] j ON j.[job_no] = a.[job_no]   AND        j.[company_no] = a.[company_no]     INNER JOIN [dbo].[doc_img_collection] d     ON         d.[foundation_row_unique_id] = a.[row_unique_id]      AND        d.[foundation_record_type] ='ar_invoice'     INNER JOIN [dbo].[doc_img_document] doc     ON         doc.[collection_id] =d.[id]     INNER JOIN [dbo].[customers] c     ON         a.[customer_no] =c.[customer_no]     AND        a.[company_no] = c.[company_no]     WHERE      a.[company_no] = @param0   " +
                    "\t\t\t\t\t AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                   " +
                    "\t\t\t(                                     " +
                    "\t\t\tSELECT [project_manager_no]                                     " +
                    "\t\t\tFROM [dbo].[company_user_proj_mgr]                                     " +
                    "\t\t\tWHERE [user_no] = @username " +
                    "                                  " +
                    "\t\t\tAND [company_no] = @param0                                    " +
                    "\t\t\t))     GROUP BY   a.[customer_no] ,                c.[name];";


            }
        }

        #endregion

        #region sPOSubs_3_0

        public static string sPOSubs_3_0
        {
            // Returns a fixed batch that needs @param0 and @username bound.
            get
            {
                // The first branch reads vendor and job straight from po_sub_h. The second reaches
                // them by joining each correspondence to its po_sub_h header on PO_Sub_No and
                // company. Each branch groups by vendor, so a vendor can appear once in each; the
                // outer query groups the union again and takes Max. Header documents last created
                // on day 4 and correspondence documents on day 7 therefore collapse to one day-7
                // row. The outer Max has no alias, so that column has no name and is read by
                // position.
                return "              DECLARE @sysAdmin varchar(10)                 SET @sysAdmin = (                 " +
                    "\tSELECT TOP 1 [system_administrator]                  " +
                    "\tFROM [dbo].[users]                 " +
                    "\tWHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y')" +
                    ");                     " +
                    "    " +
                    "Declare @pmRequired varchar(10)                             SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);                   " +
                    "\t\t                 DECLARE @jobCenterView varchar(10)                 SET @jobCenterView  = (                 " +
                    "\tSELECT TOP 1 CAST([secured_item_id] AS varchar(10))                 " +
                    "\tFROM [dbo].[company_user_security]                  " +
                    "\tWHERE [user_no] = @username AND company_no = @param0  AND ([secured_item_id] = 742 AND  [enable_flag] = 2)  " +
                    " " +
                    " );     " +
                    "\t\t\t    SELECT  [Vendor ID],                                   [Vendor Name],                                   Max([Last Updated])    \t\t\t\t\t\tFROM (         \t\t\t\t\t\t\t\t SELECT      a.[vendor_no]                         AS 'Vendor ID',                                                         v.[name]                              AS 'Vendor Name',                                                       Max(Cast(doc.[date_created] AS DATE)) AS 'Last Updated'                                            FROM       [dbo].[po_sub_h] a                                            INNER JOIN [dbo].[doc_img_collection] d                                            ON         d.[foundation_row_unique_id] = a.[row_unique_id]                                            AND        d.[foundation_record_type] ='ps_general'                                       INNER JOIN [dbo].[doc_img_document] doc                                            ON         doc.[collection_id] = d.[id]                                            INNER JOIN [dbo].[vendors] v                                            ON         a.[vendor_no] = v.[vendor_no]                                            AND        a.[company_no] = v.[company_no]                                            LEFT JOIN [dbo].[jobs] j ON j.[job_no] = a.[job_no]                                       AND        a.[company_no] = j.[company_no]                                            WHERE      a.[company_no] = @param0  " +
                    "         \t\t\t\t   AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                        " +
                    "\t\t\t(                                          " +
                    "\t\t\tSELECT [project_manager_no]                                          " +
                    "\t\t\tFROM [dbo].[company_user_proj_mgr]                                          " +
                    "\t\t\tWHERE [user_no] = @username " +
                    "                                        " +
                    "\t\t\tAND [company_no] = @param0                                         " +
                    "\t\t\t))                                         GROUP BY   a.[vendor_no],                                                       v.[name]                                    \t\t             UNION ALL                           \t\t\t SELECT      h.[vendor_no]                         AS 'Vendor ID',                                                         v.[name]                              AS 'Vendor Name',                                                       Max(Cast(doc.[date_created] AS DATE)) AS 'Last Updated'                                            FROM       [dbo].[po_sub_correspondences] a                  \t\t\t\t\t   INNER JOIN [dbo].[po_sub_h] h                   \t\t\t\t\t   ON\t\t\th.[PO_Sub_No] = a.[PO_Sub_no] AND h.[Company_No] = a.[company_no]                                            INNER JOIN [dbo].[doc_img_collection] d                                            ON         d.[foundation_row_unique_id] = a.[row_unique_id]                                            AND        d.[foundation_record_type] ='po_sub_correspondences'                                       INNER JOIN [dbo].[doc_img_document] doc                                            ON         doc.[collection_id] = d.[id]                                            INNER JOIN [dbo].[vendors] v                                            ON         h.[vendor_no] = v.[vendor_no]                                            AND        a.[company_no] = v.[company_no]                                            LEFT JOIN [dbo].[jobs] j ON j.[job_no] = h.[job_no]                                       AND        a.[company_no] = j.[company_no]                                            WHERE      a.[company_no] = @param0  " +
                    "         \t\t\t\t AND (@pmRequired = 'N' OR j.[project_manager_no] IN                                        " +
                    "\t\t\t(                                          " +
                    "\t\t\tSELECT [project_manager_no]                                          " +
                    "\t\t\tFROM [dbo].[company_user_proj_mgr]                                          " +
                    "\t\t\tWHERE [user_no] = @username " +
                    "                                        " +
                    "\t\t\tAND [company_no] = @param0                                         " +
                    "\t\t\t))                                         GROUP BY   h.[vendor_no],                                                       v.[name]    \t\t\t\t\t\t\t\t)q    \t\t\t\t\t\t\t\tGROUP BY [Vendor ID],    \t\t\t\t\t\t\t\t\t\t [Vendor Name]\t\t;  ";


            }
        }
        #endregion
    }
}
