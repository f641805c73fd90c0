-- The other records GET DOCS lists stored documents of (OutlookAddIn/SqlStrings*.cs):
-- vendors, customers, employees, equipment, inventory receipts, service sites and
-- dispatches, A/P and A/R invoices. Each is found from doc_img_collection through
-- [row_unique_id]; the collection's foundation_record_type for each is given below.

-- 'vendors'
CREATE TABLE [dbo].[vendors] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [vendor_no] varchar(10) NOT NULL,
    [name] varchar(60) NULL
)
GO

-- 'customer'
CREATE TABLE [dbo].[customers] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [customer_no] varchar(10) NOT NULL,
    [name] varchar(60) NULL
)
GO

-- 'employee'
CREATE TABLE [dbo].[employees] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [employee_id] varchar(10) NOT NULL,
    [first_name] varchar(30) NULL,
    [last_name] varchar(30) NULL
)
GO

CREATE TABLE [dbo].[eq_categories] (
    [company_no] int NOT NULL,
    [eq_category_no] varchar(10) NOT NULL,
    [description] varchar(60) NULL,
    PRIMARY KEY ([company_no], [eq_category_no])
)
GO

-- 'equipment'
CREATE TABLE [dbo].[equipment] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [equipment_no] varchar(10) NOT NULL,
    [description] varchar(60) NULL,
    [eq_category_no] varchar(10) NULL
)
GO

-- 'in_receipt'
CREATE TABLE [dbo].[inventory_receipts_h] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [transaction_no] varchar(10) NOT NULL,
    [po_sub_no] varchar(20) NULL,
    [vendor_no] varchar(10) NULL
)
GO

-- 'sd_site'
CREATE TABLE [dbo].[sd_sites] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [site_number] varchar(10) NOT NULL,
    [name] varchar(60) NULL,
    [customer_number] varchar(10) NULL
)
GO

-- 'sd_disptach' (spelled so in the GET DOCS queries)
CREATE TABLE [dbo].[sd_dispatch] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [dispatch_number] varchar(10) NOT NULL,
    [site_number] varchar(10) NULL,
    [customer_number] varchar(10) NULL,
    [job_number] varchar(10) NULL,
    [row_modified_on] datetime NULL
)
GO

-- 'ap_invoice'
CREATE TABLE [dbo].[ap_invoice_h] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [vendor_no] varchar(10) NOT NULL,
    [invoice_no] varchar(20) NOT NULL,
    [voucher_no] varchar(10) NULL,
    [job_no] varchar(10) NULL,
    [row_modified_on] datetime NULL
)
GO

-- 'ar_invoice'
CREATE TABLE [dbo].[ar_invoice] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [customer_no] varchar(10) NOT NULL,
    [invoice_no] varchar(20) NOT NULL,
    [job_no] varchar(10) NULL,
    [row_modified_on] datetime NULL
)
GO
