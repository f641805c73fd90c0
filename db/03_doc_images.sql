-- Stored documents. A collection belongs to one record: [foundation_record_type] names the
-- record's kind (for a filed mail the correspondence table, e.g. 'dc_rfi_correspondences';
-- for other records the GET DOCS record type, e.g. 'dc_rfis', 'ap_invoice', 'vendors',
-- 'ps_general', 'change_order', 'sd_disptach') and [foundation_row_unique_id] that
-- record's row_unique_id. A collection holds documents (doc_img_document); a document is
-- either a bound document (PDF or .msg; doc_img_bound_document shares the document's id)
-- with its file and thumbnail parts, or pages (images) with their file and thumbnail parts.
-- Written by the save (SaveEmailClass.disql_*), read by GET DOCS.

CREATE TABLE [dbo].[doc_img_collection] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [foundation_record_type] varchar(60) NULL,
    [foundation_row_unique_id] int NULL
)
GO

CREATE TABLE [dbo].[doc_img_collection_link] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [collection_id] int NULL,
    [foundation_record_type] varchar(60) NULL,
    [foundation_row_unique_id] int NULL
)
GO

-- [document_position] counts from 0 within the collection.
CREATE TABLE [dbo].[doc_img_document] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [collection_id] int NULL,
    [caption] nvarchar(255) NULL,
    [date_created] datetime NULL,
    [document_position] int NULL
)
GO

-- [id] = doc_img_document.id. Sizes in bytes; check sums are byte sums (low 28 bits).
CREATE TABLE [dbo].[doc_img_bound_document] (
    [id] int NOT NULL PRIMARY KEY,
    [qualified_source_file_name] nvarchar(260) NULL,
    [source_batch_id] int NULL,
    [thumb_size] int NULL,
    [file_size] int NULL,
    [file_check_sum] int NULL,
    [thumb_check_sum] int NULL
)
GO

CREATE TABLE [dbo].[doc_img_bound_document_file_part] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [document_id] int NULL,
    [data] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[doc_img_bound_document_thumb_part] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [document_id] int NULL,
    [data] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[doc_img_document_page] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [document_id] int NULL,
    [qualified_source_file_name] nvarchar(260) NULL,
    [source_batch_id] int NULL,
    [date_added] datetime NULL,
    [page_number] int NULL,
    [thumb_size] int NULL,
    [file_size] int NULL,
    [caption] nvarchar(255) NULL,
    [file_check_sum] int NULL,
    [thumb_check_sum] int NULL
)
GO

CREATE TABLE [dbo].[doc_img_document_page_file_part] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [page_id] int NULL,
    [data] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[doc_img_document_page_thumb_part] (
    [id] int IDENTITY(1,1) PRIMARY KEY,
    [page_id] int NULL,
    [data] varbinary(max) NULL
)
GO
