/*
 * Supplies fixed T-SQL batches, one per static property, that a caller runs to fill a document
 * tree. The caller binds @username and @param0, plus @param2 for the vendor and site lists.
 * sCategory_0_0 yields the first level: one document count per category, gated by per-user
 * security rows. The other properties list the stored files behind individual records. Each one
 * joins a record's row_unique_id and a record-type literal to doc_img_collection, then to
 * documents and their file parts. Most of them apply the same project-manager rule, read from
 * company_user into @pmRequired before the main SELECT, so that statement must stay first in its
 * batch.
 */
namespace OutlookAddIn
{
    public partial class SqlStrings
    {
        /// <summary>GET DOCS first level: each category (SetFolderNames friendly name) the user may open in company @param0 that holds documents, with its document count.</summary>
        public static string sCategory_0_0
        {
            // The getter builds nothing and caches nothing: every read returns the same verbatim
            // string, and all filtering happens on the server from the bound values. @username and
            // @param0 appear only as names inside the text, so the caller has to supply both as
            // command parameters. If either is left unbound, SQL Server stops with a
            // must-declare-the-scalar-variable error instead of returning an empty list. The
            // category names in the result are literals in the text, so renaming a category here
            // changes the value any caller compares against.
            get
            {
                // Each permission variable takes TOP 1 of its matching rows and stays NULL when
                // none exist. A check such as @apInvoiceView = '5' is then unknown, so access
                // rests on @sysAdmin or @fullAccess being 'Y'. A NULL @pmRequired also fails the =
                // 'N' test, leaving only jobs whose project manager is listed for the user.
                // COUNT(DISTINCT doc.id) is needed because a PO header and each of its po_sub_d
                // lines give the same RowId. For example, a PO with three lines on one job and two
                // documents joins eight rows but counts 2. The outer WHERE drops categories whose
                // count is 0, and the rest sort by name.
                return @"
  Declare @pmRequired varchar(10)
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);

  DECLARE @sysAdmin varchar(10)
  SET @sysAdmin = (
	SELECT TOP 1 [system_administrator]
	FROM [dbo].[users]
	WHERE [user_no] = @username AND company_no = @param0 AND ([system_administrator] = 'Y'));

  Declare @fullAccess varchar(10)
  SET @fullAccess = (SELECT TOP 1 [secured] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);

  Declare @employeeView varchar(10)
  SET @employeeView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 197));

  Declare @apInvoiceView varchar(10)
  SET @apInvoiceView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 5 AND [secured_item_type] = 'F'));

  DECLARE @arInvoiceView varchar(10)
  SET @arInvoiceView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 53));

  DECLARE @coView varchar(10)
  SET @coView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 624));

  DECLARE @customerView varchar(10)
  SET @customerView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 65));

  DECLARE @equipView varchar(10)
  SET @equipView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 297));

  DECLARE @inventoryView varchar(10)
  SET @inventoryView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 338));

  DECLARE @siteView varchar(10)
  SET @siteView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 690));

  DECLARE @vendorView varchar(10)
  SET @vendorView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 23));

  DECLARE @poSubView varchar(10)
  SET @poSubView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 265));

  DECLARE @dispatchView varchar(10)
  SET @dispatchView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 686));

  DECLARE @jobCenterView varchar(10)
  SET @jobCenterView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 742));

  DECLARE @jobsView varchar(10)
  SET @jobsView = (
	SELECT TOP 1 CAST([secured_item_id] AS varchar(10))
	FROM [dbo].[company_user_security]
	WHERE [user_no] = @username AND company_no = @param0 AND [enable_flag] = 2 AND ([secured_item_id] = 134));

  SELECT     q.[Category]                                 AS 'Category',
             q.[DocCount]                                 AS 'Count'
  FROM   (
  SELECT     'Jobs'                                       AS Category,
             COUNT(DISTINCT doc.[id])                     AS DocCount
  FROM       (
             SELECT 'ap_invoice' AS RecordType, [row_unique_id] AS RowId, [job_no] AS JobNo, [company_no] AS CompanyNo
             FROM   [dbo].[ap_invoice_h]
             WHERE  (@apInvoiceView = '5' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'ar_invoice', [row_unique_id], [job_no], [company_no]
             FROM   [dbo].[ar_invoice]
             WHERE  (@arInvoiceView = '53' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'ps_general', [row_unique_id], [job_no], [company_no]
             FROM   [dbo].[PO_Sub_H]
             WHERE  (@poSubView = '265' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'ps_general', h.[row_unique_id], d.[job_no], h.[company_no]
             FROM   [dbo].[po_sub_d] d
             INNER JOIN [dbo].[PO_Sub_H] h ON d.[PO_Sub_No] = h.[PO_Sub_No] AND d.[company_no] = h.[company_no]
             WHERE  (@poSubView = '265' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'change_order', [row_unique_id], [job_no], [company_no]
             FROM   [dbo].[job_chg]
             WHERE  (@coView = '624' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'job', [row_unique_id], [job_no], [company_no]
             FROM   [dbo].[jobs]
             WHERE  (@jobsView = '134' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'sd_disptach', [row_unique_id], [job_number], [company_no]
             FROM   [dbo].[sd_dispatch]
             WHERE  (@dispatchView = '686' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_rfcs', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfcs]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_rfc_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfc_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_rfis', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfis]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_rfi_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfi_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_rfps', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfps]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_rfp_activity_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfp_activity_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_submittals', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_submittals]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_submittal_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_submittal_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_transmittals', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_transmittals]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_transmittal_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_transmittal_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_misc_docs', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_misc_docs]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_misc_doc_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_misc_doc_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_job_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_job_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'job_chg_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[job_chg_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'po_sub_correspondences', po.[row_unique_id], h.[job_no], po.[company_no]
             FROM   [dbo].[po_sub_correspondences] po
             INNER JOIN [dbo].[PO_Sub_H] h ON h.[company_no] = po.[company_no] AND h.[PO_Sub_No] = po.[po_sub_no]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_meeting_minutes', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_meeting_minutes]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_field_logs', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_field_logs]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'dc_punch_lists', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_punch_lists]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             ) r
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         r.[RecordType] = dcCol.[foundation_record_type]
  AND        r.[RowId] = dcCol.[foundation_row_unique_id]
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[jobs] j
  ON         j.[job_no] = r.[JobNo]
  AND        j.[company_no] = r.[CompanyNo]
  WHERE      r.[CompanyNo] = @param0
  AND        (@pmRequired = 'N' OR j.[project_manager_no] IN
             (
             SELECT [project_manager_no]
             FROM [dbo].[company_user_proj_mgr]
             WHERE [user_no] = @username
             AND [company_no] = @param0
             ))

  UNION ALL

  SELECT     'A/P Invoices',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[ap_invoice_h] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'ap_invoice'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[vendors] v
  ON         a.[vendor_no] = v.[vendor_no]
  AND        a.[company_no] = v.[company_no]
  LEFT JOIN  [dbo].[jobs] j
  ON         j.[job_no] = a.[job_no]
  AND        j.[company_no] = a.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (@apInvoiceView = '5' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
  AND        (@pmRequired = 'N' OR j.[project_manager_no] IN
             (
             SELECT [project_manager_no]
             FROM [dbo].[company_user_proj_mgr]
             WHERE [user_no] = @username
             AND [company_no] = @param0
             ))

  UNION ALL

  SELECT     'A/R Invoices',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[ar_invoice] a
  LEFT JOIN  [dbo].[jobs] j
  ON         j.[job_no] = a.[job_no]
  AND        j.[company_no] = a.[company_no]
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'ar_invoice'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[customers] cus
  ON         a.[customer_no] = cus.[customer_no]
  AND        a.[company_no] = cus.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (@arInvoiceView = '53' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
  AND        (@pmRequired = 'N' OR j.[project_manager_no] IN
             (
             SELECT [project_manager_no]
             FROM [dbo].[company_user_proj_mgr]
             WHERE [user_no] = @username
             AND [company_no] = @param0
             ))

  UNION ALL

  SELECT     'Customers',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[customers] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'customer'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  WHERE      a.[company_no] = @param0
  AND        (@customerView = '65' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')

  UNION ALL

  SELECT     'Dispatches',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[sd_dispatch] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'sd_disptach'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[customers] cus
  ON         a.[customer_number] = cus.[customer_no]
  AND        a.[company_no] = cus.[company_no]
  INNER JOIN [dbo].[sd_sites] s
  ON         a.[site_number] = s.[site_number]
  AND        a.[company_no] = s.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (@dispatchView = '686' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')

  UNION ALL

  SELECT     'Employee',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[employees] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'employee'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  WHERE      a.[company_no] = @param0
  AND        (@employeeView = '197' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')

  UNION ALL

  SELECT     'Equipment Items',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[equipment] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'equipment'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[eq_categories] e
  ON         a.[eq_category_no] = e.[eq_category_no]
  AND        e.[company_no] = a.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (@equipView = '297' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')

  UNION ALL

  SELECT     'Inventory Receipts',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[inventory_receipts_h] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'in_receipt'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[vendors] v
  ON         a.[company_no] = v.[company_no]
  AND        a.[vendor_no] = v.[vendor_no]
  WHERE      a.[company_no] = @param0
  AND        (@inventoryView = '338' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')

  UNION ALL

  SELECT     'JC Change Orders',
             COUNT(DISTINCT doc.[id])
  FROM       (
             SELECT 'change_order' AS RecordType, [row_unique_id] AS RowId, [job_no] AS JobNo, [company_no] AS CompanyNo
             FROM   [dbo].[job_chg]
             WHERE  (@coView = '624' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'job_chg_correspondences', [row_unique_id], [job_no], [company_no]
             FROM   [dbo].[job_chg_correspondences]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             ) r
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         r.[RecordType] = dcCol.[foundation_record_type]
  AND        r.[RowId] = dcCol.[foundation_row_unique_id]
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[jobs] j
  ON         j.[job_no] = r.[JobNo]
  AND        j.[company_no] = r.[CompanyNo]
  WHERE      r.[CompanyNo] = @param0
  AND        (@pmRequired = 'N' OR j.[project_manager_no] IN
             (
             SELECT [project_manager_no]
             FROM [dbo].[company_user_proj_mgr]
             WHERE [user_no] = @username
             AND [company_no] = @param0
             ))

  UNION ALL

  SELECT     'POs/Subs',
             COUNT(DISTINCT doc.[id])
  FROM       (
             SELECT 'ps_general' AS RecordType, [row_unique_id] AS RowId, [vendor_no] AS VendorNo, [job_no] AS JobNo, [company_no] AS CompanyNo
             FROM   [dbo].[PO_Sub_H]
             WHERE  (@poSubView = '265' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             UNION ALL
             SELECT 'po_sub_correspondences', po.[row_unique_id], h.[vendor_no], h.[job_no], po.[company_no]
             FROM   [dbo].[po_sub_correspondences] po
             INNER JOIN [dbo].[PO_Sub_H] h ON h.[company_no] = po.[company_no] AND h.[PO_Sub_No] = po.[po_sub_no]
             WHERE  (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
             ) r
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         r.[RecordType] = dcCol.[foundation_record_type]
  AND        r.[RowId] = dcCol.[foundation_row_unique_id]
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[vendors] v
  ON         r.[VendorNo] = v.[vendor_no]
  AND        r.[CompanyNo] = v.[company_no]
  LEFT JOIN  [dbo].[jobs] j
  ON         j.[job_no] = r.[JobNo]
  AND        j.[company_no] = r.[CompanyNo]
  WHERE      r.[CompanyNo] = @param0
  AND        (@pmRequired = 'N' OR j.[project_manager_no] IN
             (
             SELECT [project_manager_no]
             FROM [dbo].[company_user_proj_mgr]
             WHERE [user_no] = @username
             AND [company_no] = @param0
             ))

  UNION ALL

  SELECT     'Sites',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[sd_sites] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'sd_site'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  INNER JOIN [dbo].[customers] cus
  ON         cus.[company_no] = a.[company_no]
  AND        cus.[customer_no] = a.[customer_number]
  WHERE      a.[company_no] = @param0
  AND        (@siteView = '690' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')

  UNION ALL

  SELECT     'Vendors',
             COUNT(DISTINCT doc.[id])
  FROM       [dbo].[vendors] a
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         dcCol.[foundation_row_unique_id] = a.[row_unique_id]
  AND        dcCol.[foundation_record_type] = 'vendors'
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  WHERE      a.[company_no] = @param0
  AND        (@vendorView = '23' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')

  UNION ALL

  SELECT     'PM Docs',
             COUNT(DISTINCT doc.[id])
  FROM       (
             SELECT 'dc_rfcs' AS RecordType, [row_unique_id] AS RowId, [job_no] AS JobNo, [company_no] AS CompanyNo FROM [dbo].[dc_rfcs]
             UNION ALL
             SELECT 'dc_rfc_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfc_correspondences]
             UNION ALL
             SELECT 'dc_rfps', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfps]
             UNION ALL
             SELECT 'dc_rfp_activity_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfp_activity_correspondences]
             UNION ALL
             SELECT 'dc_rfis', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfis]
             UNION ALL
             SELECT 'dc_rfi_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_rfi_correspondences]
             UNION ALL
             SELECT 'dc_submittals', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_submittals]
             UNION ALL
             SELECT 'dc_submittal_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_submittal_correspondences]
             UNION ALL
             SELECT 'dc_transmittals', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_transmittals]
             UNION ALL
             SELECT 'dc_transmittal_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_transmittal_correspondences]
             UNION ALL
             SELECT 'dc_misc_docs', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_misc_docs]
             UNION ALL
             SELECT 'dc_misc_doc_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_misc_doc_correspondences]
             UNION ALL
             SELECT 'dc_job_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_job_correspondences]
             UNION ALL
             SELECT 'job_chg_correspondences', [row_unique_id], [job_no], [company_no] FROM [dbo].[job_chg_correspondences]
             UNION ALL
             SELECT 'change_order', [row_unique_id], [job_no], [company_no] FROM [dbo].[job_chg]
             UNION ALL
             SELECT 'po_sub_correspondences', po.[row_unique_id], h.[job_no], h.[company_no]
             FROM   [dbo].[po_sub_correspondences] po
             INNER JOIN [dbo].[PO_Sub_H] h ON po.[po_sub_no] = h.[PO_Sub_No] AND po.[company_no] = h.[company_no]
             UNION ALL
             SELECT 'ps_general', [row_unique_id], [job_no], [company_no] FROM [dbo].[PO_Sub_H]
             UNION ALL
             SELECT 'dc_meeting_minutes', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_meeting_minutes]
             UNION ALL
             SELECT 'dc_field_logs', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_field_logs]
             UNION ALL
             SELECT 'dc_punch_lists', [row_unique_id], [job_no], [company_no] FROM [dbo].[dc_punch_lists]
             ) r
  INNER JOIN [dbo].[jobs] j
  ON         j.[job_no] = r.[JobNo]
  AND        j.[company_no] = r.[CompanyNo]
  INNER JOIN [dbo].[doc_img_collection] dcCol
  ON         r.[RecordType] = dcCol.[foundation_record_type]
  AND        r.[RowId] = dcCol.[foundation_row_unique_id]
  INNER JOIN [dbo].[doc_img_document] doc
  ON         doc.[collection_id] = dcCol.[id]
  WHERE      r.[CompanyNo] = @param0
  AND        (@jobCenterView = '742' OR @sysAdmin = 'Y' OR @fullAccess = 'Y')
  AND        (@pmRequired = 'N' OR j.[project_manager_no] IN
             (
             SELECT [project_manager_no]
             FROM [dbo].[company_user_proj_mgr]
             WHERE [user_no] = @username
             AND [company_no] = @param0
             ))
         ) q
  WHERE  q.[DocCount] > 0
  ORDER BY q.[Category] ;";
            }
        }

        /// <summary>Documents of the POs/subcontracts of vendor @param2 (and their correspondences) in company @param0, one node per PO or sub.</summary>
        public static string sPOSubs_3_1
        {
            // Returns a constant batch that, besides @username and @param0, expects @param2.
            // @param2 is compared with the vendor number after LTRIM and RTRIM, so a stored ' V100
            // ' matches 'V100' but a padded @param2 matches nothing. No security-item variables
            // are read here; rows are limited only by company, vendor and the project-manager
            // rule. The inner join on vendors also drops any PO whose vendor row is missing, even
            // when the vendor number matches.
            get
            {
                // Four branches are unioned. The first two are header documents stored as page
                // file parts and header documents stored as bound files. The other two are the
                // same pair for po_sub_correspondences, which take vendor and job from their
                // PO_Sub_H header. Bound branches keep only names ending in .pdf or .msg, and they
                // date rows by the document's date_created instead of the page's date_added.
                // Result column names come from the first branch, so later aliases such as POSubNo
                // are ignored. The id column joins file-part and document ids: part 17 of document
                // 42 gives '17_42'. Because jobs is a LEFT JOIN, a PO with no job appears only
                // while @pmRequired is 'N'.
                return @"
  Declare @pmRequired varchar(10)
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
  SELECT     a.[po_sub_no]                                AS 'PO or Sub ID',
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             ' '                                          AS 'Size',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             ' ',
             ' ',
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[PO_Sub_H] a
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
  GROUP BY   a.[po_sub_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[po_sub_no]                                AS POSubNo,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             ' '                                          AS 'Size',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             ' ',
             ' ',
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[PO_Sub_H] a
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
  SELECT     a.[po_sub_no]                                AS POSubNo,
             Ltrim(Rtrim(h.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             ' '                                          AS 'Size',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             ' ',
             ' ',
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[po_sub_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'po_sub_correspondences' = c.[foundation_record_type]
  INNER JOIN [dbo].[PO_Sub_H] h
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
  GROUP BY   a.[po_sub_no],
             h.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[po_sub_no]                                AS POSubNo,
             Ltrim(Rtrim(h.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             ' '                                          AS 'Size',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             ' ',
             ' ',
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[po_sub_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'po_sub_correspondences' = c.[foundation_record_type]
  INNER JOIN [dbo].[PO_Sub_H] h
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
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[po_sub_no],
             h.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id] ;";
            }
        }

        /// <summary>Documents of the dispatches at site @param2 in company @param0, one node per dispatch.</summary>
        public static string sDispatches_5_1
        {
            // Returns a constant batch that needs @param0 and @param2. @param2 is matched against
            // the trimmed site number, so the caller should pass it without padding. Unlike the
            // job-based lists, this batch declares no @pmRequired and reads no security rows. It
            // therefore lists each dispatch of that site in the company that has stored files,
            // whatever the user's project-manager setting. @username is never referenced, so
            // binding it is harmless but not required.
            get
            {
                // Each row has ten columns. The two branches differ only in where the file comes
                // from: page file parts dated by date_added, or bound files dated by the
                // document's date_created and limited to .pdf and .msg names. The record-type
                // literal 'sd_disptach' has to equal the value written on doc_img_collection rows.
                // It is also the literal the Dispatches count in sCategory_0_0 uses, so the two
                // must change together. Size divides file_size by 1024 before appending KB; for an
                // integer column, 3000 bytes shows as '2KB' and anything under 1024 as '0KB'. The
                // inner join on sd_sites drops dispatches whose site row is missing.
                return @"
  SELECT     a.[dispatch_number]                          AS 'Dispatch ID',
             s.[name]                                     AS 'Site Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             ' '                                          AS 'Size',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             ' ',
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[sd_dispatch] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'sd_disptach' = c.[foundation_record_type]
  INNER JOIN [dbo].[sd_sites] s
  ON         a.[site_number] = s.[site_number]
  AND        a.[company_no] = s.[company_no]
  WHERE      a.[company_no] = @param0
  AND        Ltrim(Rtrim(a.[site_number])) = @param2
  GROUP BY   a.[dispatch_number],
             s.[name],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dispatch_number]                          AS DispatchNo,
             s.[name]                                     AS SiteName,
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             ' '                                          AS 'Size',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             ' ',
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[sd_dispatch] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'sd_disptach' = c.[foundation_record_type]
  INNER JOIN [dbo].[sd_sites] s
  ON         a.[site_number] = s.[site_number]
  AND        a.[company_no] = s.[company_no]
  WHERE      a.[company_no] = @param0
  AND        Ltrim(Rtrim(a.[site_number])) = @param2
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  GROUP BY   a.[dispatch_number],
             s.[name],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id] ;";
            }
        }

        /// <summary>Documents of the RFCs and their correspondences in company @param0 (project-manager rule applied), one node per RFC.</summary>
        public static string sPMrfcs_6_1
        {
            // Constant batch that needs only @username and @param0. No @param2 narrows it, so it
            // lists RFC documents across every job of the company that passes the project-manager
            // rule. The rule reads j.project_manager_no through a LEFT JOIN, so an RFC whose job
            // row is missing survives only when @pmRequired is 'N'. A user with no company_user
            // row leaves @pmRequired NULL and then sees only jobs whose manager appears in
            // company_user_proj_mgr for that user.
            get
            {
                // The union sits in derived table t because its branches produce size before
                // DateAdded. The outer SELECT restores the twelve-column layout of sPOSubs_3_1 and
                // adds the blank Size and two empty columns once rather than in every branch.
                // Inner column names come from the first branch, so t.[Job ID] and t.TransactionID
                // must keep matching those aliases. Correspondence rows carry their own dc_rfc_no
                // and are grouped under that RFC next to the RFC's own files. Page-file branches
                // take any extension; bound-file branches take only .pdf and .msg.
                return @"
  Declare @pmRequired varchar(10)
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
  SELECT     t.TransactionID                              AS 'Transaction ID',
             t.[Job ID],
             t.[Job Name],
             t.[Last Updated],
             ' '                                          AS 'Size',
             t.filename,
             t.caption,
             ' ',
             ' ',
             t.DateAdded,
             t.size,
             t.id
  FROM   (
  SELECT     a.[dc_rfc_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfc_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfc_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfc_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfc_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfcs] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfcs' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfc_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfc_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfcs] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfcs' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfc_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfc_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfc_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfc_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfc_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
         ) t ;";
            }
        }

        /// <summary>Documents of the RFIs and their correspondences in company @param0 (project-manager rule applied), one node per RFI.</summary>
        public static string sPMrfis_6_1
        {
            // Uses the same parameters as sPMrfcs_6_1 but reads dc_rfis and
            // dc_rfi_correspondences. Only @username and @param0 are bound, and the rows cover
            // every company job that the project-manager rule lets through. Each property runs as
            // its own batch, so this string keeps its own DECLARE and SET of @pmRequired ahead of
            // the SELECT that reads it. Moving the SELECT above them would fail on the undeclared
            // variable.
            get
            {
                // The branches run in this order: correspondence pages, RFI pages, RFI bound
                // files, then correspondence bound files. The grouping key includes f.id and d.id,
                // so Max over the date returns that row's own date and each stored file part
                // becomes one row. For example, a page split into three parts in document 9 yields
                // ids such as '5_9', '6_9' and '7_9'. The literals 'dc_rfis' and
                // 'dc_rfi_correspondences' must match both doc_img_collection and the PM Docs
                // branch of sCategory_0_0, or the count and this list disagree.
                return @"
  Declare @pmRequired varchar(10)
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
  SELECT     t.TransactionID                              AS 'Transaction ID',
             t.[Job ID],
             t.[Job Name],
             t.[Last Updated],
             ' '                                          AS 'Size',
             t.filename,
             t.caption,
             ' ',
             ' ',
             t.DateAdded,
             t.size,
             t.id
  FROM   (
  SELECT     a.[dc_rfi_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfi_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfi_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfi_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfi_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfis] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfis' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfi_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfi_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfis] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfis' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfi_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfi_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfi_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfi_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfi_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
         ) t ;";
            }
        }

        /// <summary>Documents of the RFPs and their activity correspondences in company @param0 (project-manager rule applied), one node per RFP.</summary>
        public static string sPMrfps_6_1
        {
            // Constant batch bound only by @username and @param0. RFP files are keyed on dc_rfp_no
            // from either dc_rfps or dc_rfp_activity_correspondences. An RFP with no files of its
            // own still appears when one of its activity correspondences has files, and each such
            // row shows the correspondence's own job_no. The literal
            // 'dc_rfp_activity_correspondences' is the same record type the Jobs and PM Docs
            // counts in sCategory_0_0 join on.
            get
            {
                // As in the RFC and RFI lists, the derived table t reorders the inner size and
                // DateAdded columns into the shared twelve-column layout. Pages report the page's
                // date_added while bound files report the document's date_created, so one RFP can
                // show different dates for files stored together. A bound file whose name ends in
                // something other than .pdf or .msg, such as .docx, is left out. A page file part
                // with that same name would still be listed, because the page branches have no
                // name filter.
                return @"
  Declare @pmRequired varchar(10)
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
  SELECT     t.TransactionID                              AS 'Transaction ID',
             t.[Job ID],
             t.[Job Name],
             t.[Last Updated],
             ' '                                          AS 'Size',
             t.filename,
             t.caption,
             ' ',
             ' ',
             t.DateAdded,
             t.size,
             t.id
  FROM   (
  SELECT     a.[dc_rfp_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfp_activity_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfp_activity_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfp_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfp_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfps] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfps' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfp_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfp_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfps] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfps' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfp_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_rfp_no]                                AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_rfp_activity_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_rfp_activity_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_rfp_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
         ) t ;";
            }
        }

        /// <summary>Documents of the submittals and their correspondences in company @param0 (project-manager rule applied), one node per submittal.</summary>
        public static string sPMsubmittals_6_1
        {
            // Constant batch bound by @username and @param0. It lists submittals and submittal
            // correspondences for every company job that passes the project-manager rule, with no
            // per-submittal or per-job parameter. Correspondences are shown under their own
            // dc_submittal_no, so one submittal gathers both its own files and those of its
            // correspondences. Both record-type literals also feed the PM Docs count in
            // sCategory_0_0.
            get
            {
                // The t wrapper only reorders columns. The outer SELECT refers to the inner
                // aliases TransactionID, [Job ID], [Job Name], [Last Updated], filename, caption,
                // size, DateAdded and id. Renaming one of them in the first branch breaks the
                // outer reference, while renaming it in a later branch has no effect. Job ID is
                // trimmed with LTRIM and RTRIM, so ' J-100 ' becomes 'J-100', but the grouping
                // still uses the untrimmed job_no. Job Name is NULL when the job row is missing
                // and @pmRequired is 'N'.
                return @"
  Declare @pmRequired varchar(10)
  SET @pmRequired = (SELECT TOP 1 [project_manager_security] FROM [dbo].[company_user] WHERE [user_no] = @username AND [company_no] = @param0);
  SELECT     t.TransactionID                              AS 'Transaction ID',
             t.[Job ID],
             t.[Job Name],
             t.[Last Updated],
             ' '                                          AS 'Size',
             t.filename,
             t.caption,
             ' ',
             ' ',
             t.DateAdded,
             t.size,
             t.id
  FROM   (
  SELECT     a.[dc_submittal_no]                          AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_submittal_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_submittal_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_submittal_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_submittal_no]                          AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(p.[date_added] AS DATE))            AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(p.[date_added] AS DATE)                 AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_document_page_file_part] f
  INNER JOIN [dbo].[doc_img_document_page] p
  ON         f.[page_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[document_id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_submittals] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_submittals' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_submittal_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             p.[date_added],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_submittal_no]                          AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_submittals] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_submittals' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_submittal_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
  UNION ALL
  SELECT     a.[dc_submittal_no]                          AS TransactionID,
             Ltrim(Rtrim(a.[job_no]))                     AS 'Job ID',
             j.[description]                              AS 'Job Name',
             Max(Cast(d.[date_created] AS DATE))          AS 'Last Updated',
             p.[qualified_source_file_name]               AS filename,
             d.[caption]                                  AS caption,
             CAST((p.[file_size] / 1024)  AS varchar(20)) + 'KB'             AS size,
             Cast(d.[date_created] AS DATE)               AS DateAdded,
             CAST(f.[id] as varchar(20)) + '_' + CAST(d.[id] as varchar(20))  AS id
  FROM       [dbo].[doc_img_bound_document_file_part] f
  INNER JOIN [dbo].[doc_img_bound_document] p
  ON         f.[document_id] = p.[id]
  INNER JOIN [dbo].[doc_img_document] d
  ON         p.[id] = d.[id]
  INNER JOIN [dbo].[doc_img_collection] c
  ON         d.[collection_id] = c.[id]
  INNER JOIN [dbo].[dc_submittal_correspondences] a
  ON         a.[row_unique_id] = c.[foundation_row_unique_id]
  AND        'dc_submittal_correspondences' = c.[foundation_record_type]
  LEFT JOIN  [dbo].[jobs] j
  ON         a.[job_no] = j.[job_no]
  AND        a.[company_no] = j.[company_no]
  WHERE      a.[company_no] = @param0
  AND        (p.[qualified_source_file_name] LIKE '%.pdf' OR p.[qualified_source_file_name] LIKE '%.msg')
  AND (@pmRequired = 'N' OR j.[project_manager_no] IN
   (
   SELECT [project_manager_no]
   FROM [dbo].[company_user_proj_mgr]
   WHERE [user_no] = @username
   AND [company_no] = @param0
  ))
  GROUP BY   a.[dc_submittal_no],
             a.[job_no],
             j.[description],
             p.[qualified_source_file_name],
             d.[date_created],
             p.[file_size],
             d.[caption],
             f.[id], d.[id]
         ) t ;";
            }
        }
    }
}
