-- Document control: document types, the records mail is filed against (one table per type),
-- their correspondence tables (one row per filed mail), contacts, and the PO/Sub headers.
-- Read by OLIClientTypeClassBASE (document type, record and sub-record dropdowns, the
-- contact look-ups) and written by SaveEmailClass.GenericSqlInsertStatment; the GET DOCS
-- queries (OutlookAddIn/SqlStrings*.cs) join doc_img_collection back to these rows
-- through [row_unique_id].
--
-- Record tables carry [row_unique_id] (the id doc_img_collection.foundation_row_unique_id
-- points at) and [row_modified_on] (the "Last Updated" date of GET DOCS).
-- Correspondence tables: [row_unique_id] is the IDENTITY the save reads back with
-- scope_identity(); [line_no] is numbered by the insert itself (MAX + 1 per record).

-- doc_type_no: '100' Transmittal, '101' RFP, '102' RFI, '103' Submittal, '105' Field Log,
-- '106' Punch List, '107' RFC, '108' J/C CO, '109' Meeting Minutes; any other number is a
-- misc document type (dc_misc_docs.misc_doc_type_no). The description names the record
-- table ("Field Log" -> dc_field_logs) and the save's table (dc_field_log_correspondences).
CREATE TABLE [dbo].[doc_types] (
    [company_no] int NOT NULL,
    [doc_type_no] varchar(10) NOT NULL,
    [description] varchar(60) NULL,
    PRIMARY KEY ([company_no], [doc_type_no])
)
GO

-- Contacts ------------------------------------------------------------------------------

CREATE TABLE [dbo].[cm_contacts] (
    [cm_contact_no] int NOT NULL PRIMARY KEY,
    [company_name] varchar(60) NULL
)
GO

-- A sender or recipient is matched on email_address.
CREATE TABLE [dbo].[cm_contact_persons] (
    [cm_contact_no] int NOT NULL,
    [line_no] int NOT NULL,
    [first_name] varchar(30) NULL,
    [last_name] varchar(30) NULL,
    [email_address] varchar(100) NULL,
    PRIMARY KEY ([cm_contact_no], [line_no])
)
GO

-- Records -------------------------------------------------------------------------------

CREATE TABLE [dbo].[dc_transmittals] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_transmittal_no] varchar(10) NOT NULL,
    [description] varchar(255) NULL,
    [row_modified_on] datetime NULL
)
GO

CREATE TABLE [dbo].[dc_rfps] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_rfp_no] varchar(10) NOT NULL,
    [description] varchar(255) NULL,
    [row_modified_on] datetime NULL
)
GO

-- The RFP's activities (one per contact person asked for a proposal): the sub-record of
-- RFP; mail is filed against an activity (dc_rfp_activity_correspondences.act_line_no).
CREATE TABLE [dbo].[dc_rfp_activities] (
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_rfp_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [cm_contact_no] int NULL,
    [person_line_no] int NULL,
    PRIMARY KEY ([company_no], [job_no], [dc_rfp_no], [line_no])
)
GO

CREATE TABLE [dbo].[dc_rfis] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_rfi_no] varchar(10) NOT NULL,
    [description] varchar(255) NULL,
    [row_modified_on] datetime NULL
)
GO

CREATE TABLE [dbo].[dc_submittals] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_submittal_no] varchar(10) NOT NULL,
    [description] varchar(255) NULL,
    [row_modified_on] datetime NULL
)
GO

-- The sub-record of Submittal.
CREATE TABLE [dbo].[dc_submittal_revisions] (
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_submittal_no] varchar(10) NOT NULL,
    [revision_no] int NOT NULL,
    [description] varchar(255) NULL,
    PRIMARY KEY ([company_no], [job_no], [dc_submittal_no], [revision_no])
)
GO

CREATE TABLE [dbo].[dc_field_logs] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_field_log_no] varchar(10) NOT NULL,
    [log_date] datetime NULL,
    [row_modified_on] datetime NULL
)
GO

-- Job areas; a punch list names its area by [job_area_line_no].
CREATE TABLE [dbo].[job_areas_d] (
    [company_no] int NOT NULL,
    [line_no] int NOT NULL,
    [description] varchar(60) NULL,
    PRIMARY KEY ([company_no], [line_no])
)
GO

CREATE TABLE [dbo].[dc_punch_lists] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_punch_list_no] varchar(10) NOT NULL,
    [job_area_line_no] int NULL,
    [row_modified_on] datetime NULL
)
GO

CREATE TABLE [dbo].[dc_rfcs] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_rfc_no] varchar(10) NOT NULL,
    [description] varchar(255) NULL,
    [row_modified_on] datetime NULL
)
GO

CREATE TABLE [dbo].[meeting_types] (
    [meeting_type_no] varchar(10) NOT NULL PRIMARY KEY,
    [description] varchar(60) NULL
)
GO

-- Meeting Minutes: the record is the meeting type, the sub-record the meeting.
CREATE TABLE [dbo].[dc_meeting_minutes] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [meeting_type_no] varchar(10) NOT NULL,
    [dc_meeting_minutes_no] int NOT NULL,
    [meeting_date] datetime NULL,
    [row_modified_on] datetime NULL
)
GO

-- Documents of the misc document types (misc_doc_type_no = doc_types.doc_type_no).
CREATE TABLE [dbo].[dc_misc_docs] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [misc_doc_type_no] varchar(10) NOT NULL,
    [dc_misc_doc_no] varchar(10) NOT NULL,
    [description] varchar(255) NULL,
    [row_modified_on] datetime NULL
)
GO

-- Job cost change orders ("J/C CO"): the record id shown is change_order_no + '-' + seq.
CREATE TABLE [dbo].[job_chg] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [change_order_no] varchar(10) NOT NULL,
    [change_order_seq] int NOT NULL,
    [comments] varchar(255) NULL,
    [row_modified_on] datetime NULL
)
GO

-- Purchase orders (type 'P', 'B') and subcontracts ('C', 'S'); Record_Status 'D' = deleted.
CREATE TABLE [dbo].[PO_Sub_H] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [Company_No] int NOT NULL,
    [PO_Sub_No] varchar(20) NOT NULL,
    [Description] varchar(255) NULL,
    [type] char(1) NULL,
    [Record_Status] char(1) NULL,
    [Job_No] varchar(10) NULL,
    [vendor_no] varchar(10) NULL,
    [row_modified_on] datetime NULL
)
GO

-- The jobs a PO/Sub's lines are charged to, besides the header's own job.
CREATE TABLE [dbo].[po_sub_d] (
    [company_no] int NOT NULL,
    [PO_Sub_No] varchar(20) NOT NULL,
    [job_no] varchar(10) NOT NULL,
    PRIMARY KEY ([company_no], [PO_Sub_No], [job_no])
)
GO

-- Every job a PO/Sub belongs to: its header's job and its lines' jobs.
CREATE VIEW [dbo].[v_po_sub_by_job] AS SELECT [Company_No] AS [company_no], [PO_Sub_No] AS [po_sub_no], [Job_No] AS [job_no] FROM [dbo].[PO_Sub_H]
UNION
SELECT [company_no], [PO_Sub_No], [job_no] FROM [dbo].[po_sub_d]
GO

-- Correspondences: one row per filed mail --------------------------------------------------
-- [description] holds the subject, headers and body; [corr_date] the sent date;
-- from_/to_ the resolved sender and recipient contact persons; [original_recipient_list]
-- one "name<TAB>address" line per recipient; [row_modified_on] is the time the row was written.

CREATE TABLE [dbo].[dc_job_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[dc_transmittal_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_transmittal_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

-- Filed against one RFP activity (act_line_no = dc_rfp_activities.line_no).
CREATE TABLE [dbo].[dc_rfp_activity_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_rfp_no] varchar(10) NOT NULL,
    [act_line_no] int NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[dc_rfi_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_rfi_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

-- Filed against a submittal revision; the save writes submittal_package_no as the
-- space-padded literal '               1'.
CREATE TABLE [dbo].[dc_submittal_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_submittal_no] varchar(10) NOT NULL,
    [revision_no] int NULL,
    [submittal_package_no] varchar(16) NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[dc_field_log_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_field_log_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[dc_punch_list_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_punch_list_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[dc_rfc_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [dc_rfc_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

-- Filed against one meeting (meeting type + meeting number).
CREATE TABLE [dbo].[dc_meeting_minutes_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [meeting_type_no] varchar(10) NOT NULL,
    [dc_meeting_minutes_no] int NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[dc_misc_doc_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [misc_doc_type_no] varchar(10) NOT NULL,
    [dc_misc_doc_no] varchar(10) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[job_chg_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [change_order_no] varchar(10) NOT NULL,
    [change_order_seq] int NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO

-- Keyed by the PO/Sub number alone (its job comes from PO_Sub_H).
CREATE TABLE [dbo].[po_sub_correspondences] (
    [row_unique_id] int IDENTITY(1,1) PRIMARY KEY,
    [company_no] int NOT NULL,
    [po_sub_no] varchar(20) NOT NULL,
    [line_no] int NOT NULL,
    [description] nvarchar(max) NULL,
    [corr_date] datetime NULL,
    [respond_by_date] datetime NULL,
    [from_cm_contact_no] int NULL,
    [from_person_line_no] int NULL,
    [to_cm_contact_no] int NULL,
    [to_person_line_no] int NULL,
    [original_recipient_list] nvarchar(max) NULL,
    [row_modified_on] datetime NULL DEFAULT (getdate())
)
GO
