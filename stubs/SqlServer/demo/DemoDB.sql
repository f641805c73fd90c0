-- Stand-in demo data for the database "DemoDB": run by the SQL Server stand-in after the
-- db/*.sql schema files. Not real customer data.
--
-- Demo users (log-in names as typed in the form; passwords below; every user but DBA
-- connects as <USER>_A with the encrypted password, DBA with the password as typed):
--   JSMITH / demo123  ordinary user: company 1 only, no project-manager restriction
--                     (project_manager_security 'N'), full access (secured 'Y'), no payroll.
--   ADMIN  / admin123 system administrator ('Y'): sees every company; company_user row for
--                     company 1 (so its jobs list is company 1's jobs).
--   PMUSER / pm123    ordinary user, company 1, project_manager_security 'Y' and linked to
--                     project manager 'PM1' only: sees only PM1's jobs; secured 'N', with
--                     company_user_security view rights 624, 742 and 134 (enable_flag 2).
--   DBA    / dbapass  system administrator ('Y'), logs in as DBA itself; company_user rows
--                     for companies 1 and 2.
--
-- Companies: 1 'Demo Construction Co', 2 'Second Builders Inc'.
-- Jobs, company 1 (job_no, status, project manager):
--   1001 A PM1, 1002 A PM1, 1003 A PM2, 1004 A PM2, 1005 I PM1, 1006 I PM2, 1007 A NULL,
--   1008 A PM1, 1009 I PM2, 1010 A PM2, '   1011' (three leading spaces) A PM1.
-- Jobs, company 2: 2001 A PM1, 2002 I PM2.
-- So JSMITH/ADMIN see 11 jobs in company 1 (8 active); PMUSER sees 1001 1002 1005 1008 1011
-- (active: 1001 1002 1008 1011).

INSERT INTO [dbo].[companies] ([company_no], [name]) VALUES
(1, 'Demo Construction Co'),
(2, 'Second Builders Inc')
GO

INSERT INTO [dbo].[users] ([user_no], [company_no], [system_administrator]) VALUES
('JSMITH', 1, 'N'),
('ADMIN', 1, 'Y'),
('PMUSER', 1, 'N'),
('DBA', 1, 'Y')
GO

INSERT INTO [dbo].[company_user] ([company_no], [user_no], [project_manager_security], [secured], [payroll_access]) VALUES
(1, 'JSMITH', 'N', 'Y', 'N'),
(1, 'ADMIN', 'N', 'Y', 'Y'),
(1, 'PMUSER', 'Y', 'N', 'N'),
(1, 'DBA', 'N', 'Y', 'Y'),
(2, 'DBA', 'N', 'Y', 'Y')
GO

INSERT INTO [dbo].[company_user_proj_mgr] ([company_no], [user_no], [project_manager_no]) VALUES
(1, 'PMUSER', 'PM1')
GO

INSERT INTO [dbo].[company_user_security] ([company_no], [user_no], [secured_item_id], [enable_flag]) VALUES
(1, 'PMUSER', 624, 2),
(1, 'PMUSER', 742, 2),
(1, 'PMUSER', 134, 2)
GO

INSERT INTO [dbo].[jobs] ([row_unique_id], [company_no], [job_no], [description], [project_manager_no], [job_status], [row_modified_on]) VALUES
(1, 1, '1001', 'Main Street Office Building', 'PM1', 'A', '2024-01-01 08:00:00'),
(2, 1, '1002', 'Riverside Apartments', 'PM1', 'A', '2024-01-02 08:00:00'),
(3, 1, '1003', 'City Library Renovation', 'PM2', 'A', '2024-01-03 08:00:00'),
(4, 1, '1004', 'Harbor Warehouse', 'PM2', 'A', '2024-01-04 08:00:00'),
(5, 1, '1005', 'Hillside School Addition', 'PM1', 'I', '2024-01-05 08:00:00'),
(6, 1, '1006', 'Oak Park Retail Center', 'PM2', 'I', '2024-01-06 08:00:00'),
(7, 1, '1007', 'County Road Bridge', NULL, 'A', '2024-01-07 08:00:00'),
(8, 1, '1008', 'Westgate Medical Clinic', 'PM1', 'A', '2024-01-08 08:00:00'),
(9, 1, '1009', 'Lakeside Parking Garage', 'PM2', 'I', '2024-01-09 08:00:00'),
(10, 1, '1010', 'Downtown Fire Station', 'PM2', 'A', '2024-01-10 08:00:00'),
(11, 1, '   1011', 'Airport Hangar Repairs', 'PM1', 'A', '2024-01-11 08:00:00'),
(12, 2, '2001', 'Second Builders Yard', 'PM1', 'A', '2024-01-12 08:00:00'),
(13, 2, '2002', 'Warehouse Fit-Out', 'PM2', 'I', '2024-01-13 08:00:00')
GO


-- ======================================================================================
-- Documents
-- ======================================================================================
-- Document types, company 1 (doc_type_no, description): 100 Transmittal, 101 RFP, 102 RFI,
-- 103 Submittal, 105 Field Log, 106 Punch List (always left out of the dropdown by
-- _sqlStringDocType), 107 RFC, 108 J/C CO, 109 Meeting Minutes, 200 Drawing Log (a misc
-- document type: no dc_drawing_logs table, its documents are dc_misc_docs rows with
-- misc_doc_type_no '200'). Company 2: 100 Transmittal, 102 RFI.
--
-- Records (record no) per job, company 1:
--   1001: Transmittal TR101, TR102; RFP RFP101 (activities 1 Bolt Electrical - Sam Sparks,
--         2 Acme Supply Co - Pat Sender); RFI RFI101, RFI102; Submittal SUB101 (revisions 0,
--         1); Field Log 1, 2; Punch List PL101, PL102; RFC RFC101; J/C CO CO1-1, CO1-2,
--         CO2-1; Meeting Minutes type 1 'OAC Meeting' (meetings 1, 2) and type 2 'Safety
--         Meeting' (meeting 3); Drawing Log DL101; POs PO-1001-01 (P), PO-1001-02 (B),
--         PO-1001-03 (P, deleted); subcontracts SC-1001-01 (S), SC-1001-02 (C).
--   1002: Transmittal TR201; RFI RFI201; Submittal SUB201 (revision 0); Meeting Minutes
--         type 1 (meeting 4); Drawing Log DL201; PO PO-1002-01. PO-1001-02 also has a line
--         on job 1002 (po_sub_d), so the Purchase Order list of 1002 shows it too.
--   1003: no records at all (only General Correspondence is offered).
--   '   1011': RFI RFI1101.
--   Company 2, job 2001: Transmittal TR2001.
-- So the document type dropdown offers, for 1001: 100 101 102 103 105 107 108 109 200 PO SUB
-- 000; for 1002: 100 102 103 109 200 PO 000; for 1003: 000.
--
-- Contacts (cm_contact_no/line_no): 10 Acme Supply Co: 1 Pat Sender
-- pat.sender@acme-supply.example, 2 Lee Clerk lee.clerk@acme-supply.example;
-- 20 Demo Construction Co: 1 Robin Recipient robin.recipient@demo-construction.example;
-- 30 Riverside Architects: 1 Alex Architect alex.architect@riverside-arch.example;
-- 40 Bolt Electrical Subcontractors: 1 Sam Sparks sam.sparks@bolt-electric.example.

INSERT INTO [dbo].[doc_types] ([company_no], [doc_type_no], [description]) VALUES
(1, '100', 'Transmittal'),
(1, '101', 'RFP'),
(1, '102', 'RFI'),
(1, '103', 'Submittal'),
(1, '105', 'Field Log'),
(1, '106', 'Punch List'),
(1, '107', 'RFC'),
(1, '108', 'J/C CO'),
(1, '109', 'Meeting Minutes'),
(1, '200', 'Drawing Log'),
(2, '100', 'Transmittal'),
(2, '102', 'RFI')
GO

INSERT INTO [dbo].[cm_contacts] ([cm_contact_no], [company_name]) VALUES
(10, 'Acme Supply Co'),
(20, 'Demo Construction Co'),
(30, 'Riverside Architects'),
(40, 'Bolt Electrical Subcontractors')
GO

INSERT INTO [dbo].[cm_contact_persons] ([cm_contact_no], [line_no], [first_name], [last_name], [email_address]) VALUES
(10, 1, 'Pat', 'Sender', 'pat.sender@acme-supply.example'),
(10, 2, 'Lee', 'Clerk', 'lee.clerk@acme-supply.example'),
(20, 1, 'Robin', 'Recipient', 'robin.recipient@demo-construction.example'),
(30, 1, 'Alex', 'Architect', 'alex.architect@riverside-arch.example'),
(40, 1, 'Sam', 'Sparks', 'sam.sparks@bolt-electric.example')
GO

INSERT INTO [dbo].[dc_transmittals] ([row_unique_id], [company_no], [job_no], [dc_transmittal_no], [description], [row_modified_on]) VALUES
(1, 1, '1001', 'TR101', 'Shop drawings - structural steel', '2024-02-06 08:15:00'),
(2, 1, '1001', 'TR102', 'Door hardware samples', '2024-02-20 14:00:00'),
(3, 1, '1002', 'TR201', 'Site survey drawings', '2024-02-08 10:30:00'),
(4, 2, '2001', 'TR2001', 'Yard layout plan', '2024-02-09 09:00:00')
GO

INSERT INTO [dbo].[dc_rfps] ([row_unique_id], [company_no], [job_no], [dc_rfp_no], [description], [row_modified_on]) VALUES
(1, 1, '1001', 'RFP101', 'Electrical fit-out proposal', '2024-01-25 11:00:00')
GO

INSERT INTO [dbo].[dc_rfp_activities] ([company_no], [job_no], [dc_rfp_no], [line_no], [cm_contact_no], [person_line_no]) VALUES
(1, '1001', 'RFP101', 1, 40, 1),
(1, '1001', 'RFP101', 2, 10, 1)
GO

INSERT INTO [dbo].[dc_rfis] ([row_unique_id], [company_no], [job_no], [dc_rfi_no], [description], [row_modified_on]) VALUES
(1, 1, '1001', 'RFI101', 'Beam size at grid C-4', '2024-02-12 09:45:00'),
(2, 1, '1001', 'RFI102', 'Lobby ceiling height', '2024-02-14 16:20:00'),
(3, 1, '1002', 'RFI201', 'Foundation depth at east wall', '2024-02-15 13:10:00'),
(4, 1, '   1011', 'RFI1101', 'Hangar door clearance', '2024-02-16 08:00:00')
GO

INSERT INTO [dbo].[dc_submittals] ([row_unique_id], [company_no], [job_no], [dc_submittal_no], [description], [row_modified_on]) VALUES
(1, 1, '1001', 'SUB101', 'Curtain wall product data', '2024-02-10 10:00:00'),
(2, 1, '1002', 'SUB201', 'Roofing membrane', '2024-02-11 15:30:00')
GO

INSERT INTO [dbo].[dc_submittal_revisions] ([company_no], [job_no], [dc_submittal_no], [revision_no], [description]) VALUES
(1, '1001', 'SUB101', 0, 'Original submission'),
(1, '1001', 'SUB101', 1, 'Resubmittal after review'),
(1, '1002', 'SUB201', 0, 'Original submission')
GO

INSERT INTO [dbo].[dc_field_logs] ([row_unique_id], [company_no], [job_no], [dc_field_log_no], [log_date], [row_modified_on]) VALUES
(1, 1, '1001', '1', '2024-02-01 00:00:00', '2024-02-01 17:00:00'),
(2, 1, '1001', '2', '2024-02-02 00:00:00', '2024-02-02 17:00:00')
GO

INSERT INTO [dbo].[job_areas_d] ([company_no], [line_no], [description]) VALUES
(1, 1, 'Level 1 Lobby'),
(1, 2, 'Level 2 Offices')
GO

INSERT INTO [dbo].[dc_punch_lists] ([row_unique_id], [company_no], [job_no], [dc_punch_list_no], [job_area_line_no], [row_modified_on]) VALUES
(1, 1, '1001', 'PL101', 1, '2024-03-01 12:00:00'),
(2, 1, '1001', 'PL102', 2, '2024-03-02 12:00:00')
GO

INSERT INTO [dbo].[dc_rfcs] ([row_unique_id], [company_no], [job_no], [dc_rfc_no], [description], [row_modified_on]) VALUES
(1, 1, '1001', 'RFC101', 'Relocate electrical room door', '2024-02-18 10:00:00')
GO

INSERT INTO [dbo].[meeting_types] ([meeting_type_no], [description]) VALUES
('1', 'OAC Meeting'),
('2', 'Safety Meeting')
GO

INSERT INTO [dbo].[dc_meeting_minutes] ([row_unique_id], [company_no], [job_no], [meeting_type_no], [dc_meeting_minutes_no], [meeting_date], [row_modified_on]) VALUES
(1, 1, '1001', '1', 1, '2024-02-05 10:00:00', '2024-02-05 12:00:00'),
(2, 1, '1001', '1', 2, '2024-02-19 10:00:00', '2024-02-19 12:00:00'),
(3, 1, '1001', '2', 3, '2024-02-12 07:00:00', '2024-02-12 08:00:00'),
(4, 1, '1002', '1', 4, '2024-02-07 10:00:00', '2024-02-07 12:00:00')
GO

INSERT INTO [dbo].[dc_misc_docs] ([row_unique_id], [company_no], [job_no], [misc_doc_type_no], [dc_misc_doc_no], [description], [row_modified_on]) VALUES
(1, 1, '1001', '200', 'DL101', 'Architectural drawing log', '2024-02-03 09:00:00'),
(2, 1, '1002', '200', 'DL201', 'Civil drawing log', '2024-02-04 09:00:00')
GO

INSERT INTO [dbo].[job_chg] ([row_unique_id], [company_no], [job_no], [change_order_no], [change_order_seq], [comments], [row_modified_on]) VALUES
(1, 1, '1001', 'CO1', 1, 'Add lobby canopy', '2024-02-21 11:00:00'),
(2, 1, '1001', 'CO1', 2, 'Canopy lighting revision', '2024-02-27 11:00:00'),
(3, 1, '1001', 'CO2', 1, 'Upgrade rooftop HVAC units', '2024-02-23 11:00:00')
GO

INSERT INTO [dbo].[PO_Sub_H] ([row_unique_id], [Company_No], [PO_Sub_No], [Description], [type], [Record_Status], [Job_No], [vendor_no], [row_modified_on]) VALUES
(1, 1, 'PO-1001-01', 'Lobby finish materials', 'P', 'A', '1001', 'V100', '2024-02-13 10:00:00'),
(2, 1, 'PO-1001-02', 'Blanket order - fasteners', 'B', 'A', '1001', 'V100', '2024-02-13 11:00:00'),
(3, 1, 'PO-1001-03', 'Cancelled tile order', 'P', 'D', '1001', 'V100', '2024-02-13 12:00:00'),
(4, 1, 'SC-1001-01', 'Electrical subcontract', 'S', 'A', '1001', 'V200', '2024-01-30 10:00:00'),
(5, 1, 'SC-1001-02', 'Concrete subcontract', 'C', 'A', '1001', 'V300', '2024-01-31 10:00:00'),
(6, 1, 'PO-1002-01', 'Framing lumber', 'P', 'A', '1002', 'V100', '2024-02-14 10:00:00')
GO

INSERT INTO [dbo].[po_sub_d] ([company_no], [PO_Sub_No], [job_no]) VALUES
(1, 'PO-1001-01', '1001'),
(1, 'PO-1001-02', '1001'),
(1, 'PO-1001-02', '1002'),
(1, 'SC-1001-01', '1001'),
(1, 'SC-1001-02', '1001'),
(1, 'PO-1002-01', '1002')
GO


-- Other records with stored documents (GET DOCS): vendors V100 Acme Supply Co, V200 Bolt
-- Electrical Subcontractors, V300 Concrete Partners LLC; customers C100 City of
-- Springfield, C200 Riverside Housing Trust; employee E100 Jamie Foreman; equipment EQ100
-- (category EXC Excavators); inventory receipt IR100 (PO-1001-01, V100); site S100
-- (customer C100); dispatch D100 (site S100, job 1001); A/P invoice INV-5001 (V100, job
-- 1001, voucher V5001), INV-7710 (V200, job 1002, voucher V5002); A/R invoice AR-9001
-- (C100, job 1001).

INSERT INTO [dbo].[vendors] ([row_unique_id], [company_no], [vendor_no], [name]) VALUES
(1, 1, 'V100', 'Acme Supply Co'),
(2, 1, 'V200', 'Bolt Electrical Subcontractors'),
(3, 1, 'V300', 'Concrete Partners LLC')
GO

INSERT INTO [dbo].[customers] ([row_unique_id], [company_no], [customer_no], [name]) VALUES
(1, 1, 'C100', 'City of Springfield'),
(2, 1, 'C200', 'Riverside Housing Trust')
GO

INSERT INTO [dbo].[employees] ([row_unique_id], [company_no], [employee_id], [first_name], [last_name]) VALUES
(1, 1, 'E100', 'Jamie', 'Foreman')
GO

INSERT INTO [dbo].[eq_categories] ([company_no], [eq_category_no], [description]) VALUES
(1, 'EXC', 'Excavators')
GO

INSERT INTO [dbo].[equipment] ([row_unique_id], [company_no], [equipment_no], [description], [eq_category_no]) VALUES
(1, 1, 'EQ100', 'CAT 320 Excavator', 'EXC')
GO

INSERT INTO [dbo].[inventory_receipts_h] ([row_unique_id], [company_no], [transaction_no], [po_sub_no], [vendor_no]) VALUES
(1, 1, 'IR100', 'PO-1001-01', 'V100')
GO

INSERT INTO [dbo].[sd_sites] ([row_unique_id], [company_no], [site_number], [name], [customer_number]) VALUES
(1, 1, 'S100', 'Springfield Library Site', 'C100')
GO

INSERT INTO [dbo].[sd_dispatch] ([row_unique_id], [company_no], [dispatch_number], [site_number], [customer_number], [job_number], [row_modified_on]) VALUES
(1, 1, 'D100', 'S100', 'C100', '1001', '2024-02-20 08:00:00')
GO

INSERT INTO [dbo].[ap_invoice_h] ([row_unique_id], [company_no], [vendor_no], [invoice_no], [voucher_no], [job_no], [row_modified_on]) VALUES
(1, 1, 'V100', 'INV-5001', 'V5001', '1001', '2024-02-16 10:00:00'),
(2, 1, 'V200', 'INV-7710', 'V5002', '1002', '2024-02-17 10:00:00')
GO

INSERT INTO [dbo].[ar_invoice] ([row_unique_id], [company_no], [customer_no], [invoice_no], [job_no], [row_modified_on]) VALUES
(1, 1, 'C100', 'AR-9001', '1001', '2024-02-28 10:00:00')
GO


-- Filed mails (correspondence rows; row_unique_id = 1, 2, ... in insertion order). Each is
-- from Pat Sender (contact 10/1) to Robin Recipient (20/1).

INSERT INTO [dbo].[dc_transmittal_correspondences] ([company_no], [job_no], [dc_transmittal_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', 'TR101', 1, 'Transmittal TR101 - steel shop drawings --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-06 08:30:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: Transmittal TR101 - steel shop drawings Message: Please see the attached.', '2024-02-06 08:30:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-06 08:30:00')
GO

INSERT INTO [dbo].[dc_rfp_activity_correspondences] ([company_no], [job_no], [dc_rfp_no], [act_line_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', 'RFP101', 1, 1, 'Proposal for electrical fit-out --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-01-29 15:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: Proposal for electrical fit-out Message: Please see the attached.', '2024-01-29 15:00:00', '2024-02-05 00:00:00', 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-01-29 15:00:00')
GO

INSERT INTO [dbo].[dc_rfi_correspondences] ([company_no], [job_no], [dc_rfi_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', 'RFI101', 1, 'RFI101 beam size question --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-12 10:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: RFI101 beam size question Message: Please see the attached.', '2024-02-12 10:00:00', '2024-02-19 00:00:00', 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-12 10:00:00'),
(1, '1001', 'RFI101', 2, 'RE: RFI101 beam size question --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-13 09:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: RE: RFI101 beam size question Message: Please see the attached.', '2024-02-13 09:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-13 09:00:00')
GO

INSERT INTO [dbo].[dc_submittal_correspondences] ([company_no], [job_no], [dc_submittal_no], [revision_no], [submittal_package_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', 'SUB101', 0, '               1', 1, 'Curtain wall submittal review --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-10 11:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: Curtain wall submittal review Message: Please see the attached.', '2024-02-10 11:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-10 11:00:00')
GO

INSERT INTO [dbo].[dc_field_log_correspondences] ([company_no], [job_no], [dc_field_log_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', '1', 1, 'Field log 1 photos --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-01 18:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: Field log 1 photos Message: Please see the attached.', '2024-02-01 18:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-01 18:00:00')
GO

INSERT INTO [dbo].[dc_rfc_correspondences] ([company_no], [job_no], [dc_rfc_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', 'RFC101', 1, 'RFC101 door relocation pricing --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-18 11:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: RFC101 door relocation pricing Message: Please see the attached.', '2024-02-18 11:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-18 11:00:00')
GO

INSERT INTO [dbo].[dc_meeting_minutes_correspondences] ([company_no], [job_no], [meeting_type_no], [dc_meeting_minutes_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', '1', 1, 1, 'OAC meeting 1 minutes --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-05 13:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: OAC meeting 1 minutes Message: Please see the attached.', '2024-02-05 13:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-05 13:00:00')
GO

INSERT INTO [dbo].[dc_misc_doc_correspondences] ([company_no], [job_no], [misc_doc_type_no], [dc_misc_doc_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', '200', 'DL101', 1, 'Updated drawing log --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-03 10:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: Updated drawing log Message: Please see the attached.', '2024-02-03 10:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-03 10:00:00')
GO

INSERT INTO [dbo].[dc_job_correspondences] ([company_no], [job_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', 1, 'Notice to proceed --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-01-15 09:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: Notice to proceed Message: Please see the attached.', '2024-01-15 09:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-01-15 09:00:00'),
(1, '1002', 1, 'Site access hours --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-01-16 09:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: Site access hours Message: Please see the attached.', '2024-01-16 09:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-01-16 09:00:00')
GO

INSERT INTO [dbo].[job_chg_correspondences] ([company_no], [job_no], [change_order_no], [change_order_seq], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, '1001', 'CO1', 1, 1, 'CO1-1 canopy approval --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-22 10:00:00 To: Robin Recipient <robin.recipient@demo-construction.example> Subject: CO1-1 canopy approval Message: Please see the attached.', '2024-02-22 10:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-22 10:00:00')
GO

INSERT INTO [dbo].[po_sub_correspondences] ([company_no], [po_sub_no], [line_no], [description], [corr_date], [respond_by_date], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [original_recipient_list], [row_modified_on]) VALUES
(1, 'PO-1001-01', 1, 'PO-1001-01 order confirmation --- Original Message --- From: Pat Sender <pat.sender@acme-supply.example> Sent: 2024-02-13 15:00:00 Subject: PO-1001-01 order confirmation Message: Order confirmed.', '2024-02-13 15:00:00', NULL, 10, 1, 20, 1, 'Robin Recipient robin.recipient@demo-construction.example', '2024-02-13 15:00:00')
GO


-- Stored documents (GET DOCS). ids are the IDENTITY values, 1, 2, ... in insertion order.
-- PDFs: one-page PDF 1.4 files whose page shows '<caption> - <file name>'; images: an 8x8
-- orange PNG (74 bytes); every thumbnail: a 16x16 blue PNG (79 bytes).
-- collection: record type / row -> document id: file name (bound document or page; file part id; bytes)
--    1 dc_transmittals/1 -> 1: TR101_Shop_Drawings.pdf (bound; file part 1; 620 bytes)
--    2 dc_transmittal_correspondences/1 -> 2: TR101_Cover_Letter.pdf (bound; file part 2; 624 bytes)
--    3 dc_rfps/1 -> 3: RFP101_Scope.pdf (bound; file part 3; 611 bytes)
--    4 dc_rfp_activity_correspondences/1 -> 4: RFP101_Bolt_Proposal.pdf (bound; file part 4; 626 bytes)
--    5 dc_rfis/1 -> 5: RFI101_Sketch.png (page 1; file part 1; 74 bytes)
--    6 dc_rfi_correspondences/1 -> 6: RFI101_Question.pdf (bound; file part 5; 609 bytes)
--    6 dc_rfi_correspondences/1 -> 7: RFI101_Photo.png (page 2; file part 2; 74 bytes)
--    7 dc_rfi_correspondences/2 -> 8: RFI101_Response.pdf (bound; file part 6; 609 bytes)
--    8 dc_submittals/1 -> 9: SUB101_Product_Data.pdf (bound; file part 7; 626 bytes)
--    9 dc_submittal_correspondences/1 -> 10: SUB101_Review.pdf (bound; file part 8; 620 bytes)
--   10 dc_field_logs/1 -> 11: Field_Log_1_Photo.png (page 3; file part 3; 74 bytes)
--   11 dc_field_log_correspondences/1 -> 12: Field_Log_1_Report.pdf (bound; file part 9; 612 bytes)
--   12 dc_punch_lists/1 -> 13: PL101_Punch_List.pdf (bound; file part 10; 614 bytes)
--   13 dc_rfcs/1 -> 14: RFC101_Request.pdf (bound; file part 11; 614 bytes)
--   14 dc_rfc_correspondences/1 -> 15: RFC101_Pricing.pdf (bound; file part 12; 607 bytes)
--   15 dc_meeting_minutes/1 -> 16: OAC_Meeting_1_Agenda.pdf (bound; file part 13; 620 bytes)
--   16 dc_meeting_minutes_correspondences/1 -> 17: OAC_Meeting_1_Minutes.pdf (bound; file part 14; 622 bytes)
--   17 dc_misc_docs/1 -> 18: DL101_Drawing_Log.pdf (bound; file part 15; 610 bytes)
--   18 dc_misc_doc_correspondences/1 -> 19: DL101_Update.pdf (bound; file part 16; 612 bytes)
--   19 dc_job_correspondences/1 -> 20: Notice_To_Proceed.pdf (bound; file part 17; 616 bytes)
--   20 dc_job_correspondences/2 -> 21: Site_Access_Hours.pdf (bound; file part 18; 616 bytes)
--   21 change_order/1 -> 22: CO1-1_Proposal.pdf (bound; file part 19; 617 bytes)
--   22 job_chg_correspondences/1 -> 23: CO1-1_Approval.pdf (bound; file part 20; 617 bytes)
--   23 ps_general/1 -> 24: PO-1001-01.pdf (bound; file part 21; 606 bytes)
--   24 ps_general/4 -> 25: SC-1001-01_Contract.pdf (bound; file part 22; 622 bytes)
--   25 po_sub_correspondences/1 -> 26: PO-1001-01_Confirmation.pdf (bound; file part 23; 623 bytes)
--   26 job/1 -> 27: Job_1001_Contract.pdf (bound; file part 24; 613 bytes)
--   27 ap_invoice/1 -> 28: INV-5001.pdf (bound; file part 25; 611 bytes)
--   28 ar_invoice/1 -> 29: AR-9001.pdf (bound; file part 26; 613 bytes)
--   29 vendors/1 -> 30: Acme_W9.pdf (bound; file part 27; 599 bytes)
--   30 customer/1 -> 31: Springfield_Agreement.pdf (bound; file part 28; 621 bytes)
--   31 employee/1 -> 32: E100_Badge.png (page 4; file part 4; 74 bytes)
--   32 equipment/1 -> 33: EQ100_Manual.pdf (bound; file part 29; 609 bytes)
--   33 in_receipt/1 -> 34: IR100_Packing_Slip.pdf (bound; file part 30; 612 bytes)
--   34 sd_site/1 -> 35: S100_Site_Map.pdf (bound; file part 31; 603 bytes)
--   35 sd_disptach/1 -> 36: D100_Work_Order.pdf (bound; file part 32; 616 bytes)

INSERT INTO [dbo].[doc_img_collection] ([foundation_record_type], [foundation_row_unique_id]) VALUES
('dc_transmittals', 1),
('dc_transmittal_correspondences', 1),
('dc_rfps', 1),
('dc_rfp_activity_correspondences', 1),
('dc_rfis', 1),
('dc_rfi_correspondences', 1),
('dc_rfi_correspondences', 2),
('dc_submittals', 1),
('dc_submittal_correspondences', 1),
('dc_field_logs', 1),
('dc_field_log_correspondences', 1),
('dc_punch_lists', 1),
('dc_rfcs', 1),
('dc_rfc_correspondences', 1),
('dc_meeting_minutes', 1),
('dc_meeting_minutes_correspondences', 1),
('dc_misc_docs', 1),
('dc_misc_doc_correspondences', 1),
('dc_job_correspondences', 1),
('dc_job_correspondences', 2),
('change_order', 1),
('job_chg_correspondences', 1),
('ps_general', 1),
('ps_general', 4),
('po_sub_correspondences', 1),
('job', 1),
('ap_invoice', 1),
('ar_invoice', 1),
('vendors', 1),
('customer', 1),
('employee', 1),
('equipment', 1),
('in_receipt', 1),
('sd_site', 1),
('sd_disptach', 1)
GO

INSERT INTO [dbo].[doc_img_document] ([collection_id], [caption], [date_created], [document_position]) VALUES
(1, 'Steel shop drawings', '2024-02-06 08:20:00', 0),
(2, 'Transmittal cover letter', '2024-02-06 08:35:00', 0),
(3, 'RFP scope of work', '2024-01-25 11:10:00', 0),
(4, 'Bolt Electrical proposal', '2024-01-29 15:05:00', 0),
(5, 'Beam sketch', '2024-02-12 09:50:00', 0),
(6, 'RFI question', '2024-02-12 10:05:00', 0),
(6, 'Site photo', '2024-02-12 10:06:00', 1),
(7, 'RFI response', '2024-02-13 09:05:00', 0),
(8, 'Curtain wall product data', '2024-02-10 10:05:00', 0),
(9, 'Submittal review comments', '2024-02-10 11:05:00', 0),
(10, 'Field log photo', '2024-02-01 17:05:00', 0),
(11, 'Daily report', '2024-02-01 18:05:00', 0),
(12, 'Lobby punch list', '2024-03-01 12:05:00', 0),
(13, 'Request for change', '2024-02-18 10:05:00', 0),
(14, 'RFC pricing', '2024-02-18 11:05:00', 0),
(15, 'OAC meeting agenda', '2024-02-05 09:00:00', 0),
(16, 'OAC meeting minutes', '2024-02-05 13:05:00', 0),
(17, 'Drawing log', '2024-02-03 09:05:00', 0),
(18, 'Drawing log update', '2024-02-03 10:05:00', 0),
(19, 'Notice to proceed', '2024-01-15 09:05:00', 0),
(20, 'Site access hours', '2024-01-16 09:05:00', 0),
(21, 'Change order proposal', '2024-02-21 11:05:00', 0),
(22, 'Change order approval', '2024-02-22 10:05:00', 0),
(23, 'Purchase order', '2024-02-13 10:05:00', 0),
(24, 'Subcontract agreement', '2024-01-30 10:05:00', 0),
(25, 'Order confirmation', '2024-02-13 15:05:00', 0),
(26, 'Prime contract', '2024-01-10 09:00:00', 0),
(27, 'Acme invoice INV-5001', '2024-02-16 10:05:00', 0),
(28, 'Progress billing AR-9001', '2024-02-28 10:05:00', 0),
(29, 'Vendor W-9', '2024-01-05 09:00:00', 0),
(30, 'Customer agreement', '2024-01-06 09:00:00', 0),
(31, 'Badge photo', '2024-01-07 09:00:00', 0),
(32, 'Operator manual', '2024-01-08 09:00:00', 0),
(33, 'Packing slip', '2024-02-14 09:00:00', 0),
(34, 'Site map', '2024-01-09 09:00:00', 0),
(35, 'Dispatch work order', '2024-02-20 08:05:00', 0)
GO

INSERT INTO [dbo].[doc_img_bound_document] ([id], [qualified_source_file_name], [source_batch_id], [thumb_size], [file_size], [file_check_sum], [thumb_check_sum]) VALUES
(1, 'TR101_Shop_Drawings.pdf', 0, 79, 620, 42340, 5236),
(2, 'TR101_Cover_Letter.pdf', 0, 79, 624, 42775, 5236),
(3, 'RFP101_Scope.pdf', 0, 79, 611, 41228, 5236),
(4, 'RFP101_Bolt_Proposal.pdf', 0, 79, 626, 42888, 5236),
(6, 'RFI101_Question.pdf', 0, 79, 609, 41180, 5236),
(8, 'RFI101_Response.pdf', 0, 79, 609, 41162, 5236),
(9, 'SUB101_Product_Data.pdf', 0, 79, 626, 42828, 5236),
(10, 'SUB101_Review.pdf', 0, 79, 620, 42361, 5236),
(12, 'Field_Log_1_Report.pdf', 0, 79, 612, 41665, 5236),
(13, 'PL101_Punch_List.pdf', 0, 79, 614, 41669, 5236),
(14, 'RFC101_Request.pdf', 0, 79, 614, 41656, 5236),
(15, 'RFC101_Pricing.pdf', 0, 79, 607, 40882, 5236),
(16, 'OAC_Meeting_1_Agenda.pdf', 0, 79, 620, 42181, 5236),
(17, 'OAC_Meeting_1_Minutes.pdf', 0, 79, 622, 42517, 5236),
(18, 'DL101_Drawing_Log.pdf', 0, 79, 610, 41272, 5236),
(19, 'DL101_Update.pdf', 0, 79, 612, 41463, 5236),
(20, 'Notice_To_Proceed.pdf', 0, 79, 616, 42047, 5236),
(21, 'Site_Access_Hours.pdf', 0, 79, 616, 42081, 5236),
(22, 'CO1-1_Proposal.pdf', 0, 79, 617, 42008, 5236),
(23, 'CO1-1_Approval.pdf', 0, 79, 617, 41986, 5236),
(24, 'PO-1001-01.pdf', 0, 79, 606, 40643, 5236),
(25, 'SC-1001-01_Contract.pdf', 0, 79, 622, 42325, 5236),
(26, 'PO-1001-01_Confirmation.pdf', 0, 79, 623, 42431, 5236),
(27, 'Job_1001_Contract.pdf', 0, 79, 613, 41607, 5236),
(28, 'INV-5001.pdf', 0, 79, 611, 40866, 5236),
(29, 'AR-9001.pdf', 0, 79, 613, 41149, 5236),
(30, 'Acme_W9.pdf', 0, 79, 599, 40166, 5236),
(31, 'Springfield_Agreement.pdf', 0, 79, 621, 42714, 5236),
(33, 'EQ100_Manual.pdf', 0, 79, 609, 41223, 5236),
(34, 'IR100_Packing_Slip.pdf', 0, 79, 612, 41494, 5236),
(35, 'S100_Site_Map.pdf', 0, 79, 603, 40568, 5236),
(36, 'D100_Work_Order.pdf', 0, 79, 616, 41908, 5236)
GO

INSERT INTO [dbo].[doc_img_bound_document_file_part] ([document_id], [data]) VALUES
(1, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203736203E3E0A73747265616D0A4254202F4631203138205466203732203732302054642028537465656C2073686F702064726177696E6773202D2054523130315F53686F705F44726177696E67732E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333637203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433370A2525454F460A),
(2, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203830203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285472616E736D697474616C20636F766572206C6574746572202D2054523130315F436F7665725F4C65747465722E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333731203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3434310A2525454F460A),
(3, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203637203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285246502073636F7065206F6620776F726B202D205246503130315F53636F70652E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333538203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432380A2525454F460A),
(4, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203832203E3E0A73747265616D0A4254202F4631203138205466203732203732302054642028426F6C7420456C656374726963616C2070726F706F73616C202D205246503130315F426F6C745F50726F706F73616C2E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333733203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3434330A2525454F460A),
(6, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203635203E3E0A73747265616D0A4254202F4631203138205466203732203732302054642028524649207175657374696F6E202D205246493130315F5175657374696F6E2E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333536203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432360A2525454F460A),
(8, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203635203E3E0A73747265616D0A4254202F463120313820546620373220373230205464202852464920726573706F6E7365202D205246493130315F526573706F6E73652E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333536203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432360A2525454F460A),
(9, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203832203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284375727461696E2077616C6C2070726F647563742064617461202D205355423130315F50726F647563745F446174612E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333733203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3434330A2525454F460A),
(10, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203736203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285375626D697474616C2072657669657720636F6D6D656E7473202D205355423130315F5265766965772E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333637203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433370A2525454F460A),
(12, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203638203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284461696C79207265706F7274202D204669656C645F4C6F675F315F5265706F72742E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333539203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432390A2525454F460A),
(13, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203730203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284C6F6262792070756E6368206C697374202D20504C3130315F50756E63685F4C6973742E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333631203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433310A2525454F460A),
(14, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203730203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285265717565737420666F72206368616E6765202D205246433130315F526571756573742E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333631203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433310A2525454F460A),
(15, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203633203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285246432070726963696E67202D205246433130315F50726963696E672E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333534203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432340A2525454F460A),
(16, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203736203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284F4143206D656574696E67206167656E6461202D204F41435F4D656574696E675F315F4167656E64612E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333637203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433370A2525454F460A),
(17, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203738203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284F4143206D656574696E67206D696E75746573202D204F41435F4D656574696E675F315F4D696E757465732E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333639203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433390A2525454F460A),
(18, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203636203E3E0A73747265616D0A4254202F463120313820546620373220373230205464202844726177696E67206C6F67202D20444C3130315F44726177696E675F4C6F672E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333537203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432370A2525454F460A),
(19, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203638203E3E0A73747265616D0A4254202F463120313820546620373220373230205464202844726177696E67206C6F6720757064617465202D20444C3130315F5570646174652E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333539203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432390A2525454F460A),
(20, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203732203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284E6F7469636520746F2070726F63656564202D204E6F746963655F546F5F50726F636565642E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333633203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433330A2525454F460A),
(21, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203732203E3E0A73747265616D0A4254202F4631203138205466203732203732302054642028536974652061636365737320686F757273202D20536974655F4163636573735F486F7572732E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333633203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433330A2525454F460A),
(22, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203733203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284368616E6765206F726465722070726F706F73616C202D20434F312D315F50726F706F73616C2E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333634203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433340A2525454F460A),
(23, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203733203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284368616E6765206F7264657220617070726F76616C202D20434F312D315F417070726F76616C2E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333634203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433340A2525454F460A),
(24, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203632203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285075726368617365206F72646572202D20504F2D313030312D30312E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333533203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432330A2525454F460A),
(25, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203738203E3E0A73747265616D0A4254202F4631203138205466203732203732302054642028537562636F6E74726163742061677265656D656E74202D2053432D313030312D30315F436F6E74726163742E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333639203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433390A2525454F460A),
(26, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203739203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284F7264657220636F6E6669726D6174696F6E202D20504F2D313030312D30315F436F6E6669726D6174696F6E2E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333730203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3434300A2525454F460A),
(27, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203639203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285072696D6520636F6E7472616374202D204A6F625F313030315F436F6E74726163742E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333630203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433300A2525454F460A),
(28, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203637203E3E0A73747265616D0A4254202F463120313820546620373220373230205464202841636D6520696E766F69636520494E562D35303031202D20494E562D353030312E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333538203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432380A2525454F460A),
(29, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203639203E3E0A73747265616D0A4254202F463120313820546620373220373230205464202850726F67726573732062696C6C696E672041522D39303031202D2041522D393030312E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333630203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433300A2525454F460A),
(30, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203535203E3E0A73747265616D0A4254202F463120313820546620373220373230205464202856656E646F7220572D39202D2041636D655F57392E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333436203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3431360A2525454F460A),
(31, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203737203E3E0A73747265616D0A4254202F4631203138205466203732203732302054642028437573746F6D65722061677265656D656E74202D20537072696E676669656C645F41677265656D656E742E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333638203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433380A2525454F460A),
(33, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203635203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420284F70657261746F72206D616E75616C202D2045513130305F4D616E75616C2E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333536203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432360A2525454F460A),
(34, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203638203E3E0A73747265616D0A4254202F46312031382054662037322037323020546420285061636B696E6720736C6970202D2049523130305F5061636B696E675F536C69702E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333539203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432390A2525454F460A),
(35, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203539203E3E0A73747265616D0A4254202F463120313820546620373220373230205464202853697465206D6170202D20533130305F536974655F4D61702E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333530203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3432300A2525454F460A),
(36, 0x255044462D312E340A312030206F626A0A3C3C202F54797065202F436174616C6F67202F5061676573203220302052203E3E0A656E646F626A0A322030206F626A0A3C3C202F54797065202F5061676573202F4B696473205B33203020525D202F436F756E742031203E3E0A656E646F626A0A332030206F626A0A3C3C202F54797065202F50616765202F506172656E74203220302052202F4D65646961426F78205B30203020363132203739325D202F436F6E74656E7473203420302052202F5265736F7572636573203C3C202F466F6E74203C3C202F4631203520302052203E3E203E3E203E3E0A656E646F626A0A342030206F626A0A3C3C202F4C656E677468203732203E3E0A73747265616D0A4254202F4631203138205466203732203732302054642028446973706174636820776F726B206F72646572202D20443130305F576F726B5F4F726465722E7064662920546A2045540A656E6473747265616D0A656E646F626A0A352030206F626A0A3C3C202F54797065202F466F6E74202F53756274797065202F5479706531202F42617365466F6E74202F48656C766574696361203E3E0A656E646F626A0A787265660A3020360A303030303030303030302036353533352066200A30303030303030303039203030303030206E200A30303030303030303538203030303030206E200A30303030303030313135203030303030206E200A30303030303030323431203030303030206E200A30303030303030333633203030303030206E200A747261696C65720A3C3C202F53697A652036202F526F6F74203120302052203E3E0A7374617274787265660A3433330A2525454F460A)
GO

INSERT INTO [dbo].[doc_img_bound_document_thumb_part] ([document_id], [data]) VALUES
(1, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(2, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(3, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(4, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(6, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(8, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(9, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(10, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(12, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(13, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(14, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(15, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(16, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(17, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(18, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(19, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(20, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(21, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(22, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(23, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(24, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(25, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(26, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(27, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(28, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(29, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(30, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(31, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(33, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(34, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(35, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(36, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082)
GO

INSERT INTO [dbo].[doc_img_document_page] ([document_id], [qualified_source_file_name], [source_batch_id], [date_added], [page_number], [thumb_size], [file_size], [caption], [file_check_sum], [thumb_check_sum]) VALUES
(5, 'RFI101_Sketch.png', 0, '2024-02-12 09:50:00', 1, 79, 74, 'Beam sketch', 4030, 5236),
(7, 'RFI101_Photo.png', 0, '2024-02-12 10:06:00', 1, 79, 74, 'Site photo', 4030, 5236),
(11, 'Field_Log_1_Photo.png', 0, '2024-02-01 17:05:00', 1, 79, 74, 'Field log photo', 4030, 5236),
(32, 'E100_Badge.png', 0, '2024-01-07 09:00:00', 1, 79, 74, 'Badge photo', 4030, 5236)
GO

INSERT INTO [dbo].[doc_img_document_page_file_part] ([page_id], [data]) VALUES
(1, 0x89504E470D0A1A0A0000000D49484452000000080000000808020000004B6D29DC000000114944415478DA6378506D8915310C2D0900A0D16501220378760000000049454E44AE426082),
(2, 0x89504E470D0A1A0A0000000D49484452000000080000000808020000004B6D29DC000000114944415478DA6378506D8915310C2D0900A0D16501220378760000000049454E44AE426082),
(3, 0x89504E470D0A1A0A0000000D49484452000000080000000808020000004B6D29DC000000114944415478DA6378506D8915310C2D0900A0D16501220378760000000049454E44AE426082),
(4, 0x89504E470D0A1A0A0000000D49484452000000080000000808020000004B6D29DC000000114944415478DA6378506D8915310C2D0900A0D16501220378760000000049454E44AE426082)
GO

INSERT INTO [dbo].[doc_img_document_page_thumb_part] ([page_id], [data]) VALUES
(1, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(2, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(3, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082),
(4, 0x89504E470D0A1A0A0000000D494844520000001000000010080200000090916836000000164944415478DA63D0CBDD42126218D530AA61F86A000093104F106EDF81470000000049454E44AE426082)
GO
