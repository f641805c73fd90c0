-- Log-in, companies, users and jobs: the tables the company and job dropdowns read
-- (OLIClientTypeClassBASE._sqlStringCompany, _sqlStringJob, _sqlStringActiveJob) and the
-- security checks of the GET DOCS queries (OutlookAddIn/SqlStrings*.cs).
-- Flag columns hold 'Y' or 'N'.

CREATE TABLE [dbo].[companies] (
    [company_no] int NOT NULL PRIMARY KEY,
    [name] varchar(60) NULL
)
GO

-- One row per user. [company_no] is the user's own company: the GET DOCS queries test
-- system_administrator together with company_no = the chosen company.
CREATE TABLE [dbo].[users] (
    [user_no] varchar(30) NOT NULL PRIMARY KEY,
    [company_no] int NULL,
    [system_administrator] char(1) NULL
)
GO

-- The companies a user may open. project_manager_security 'Y' limits the user to the jobs of
-- the project managers listed in company_user_proj_mgr; secured 'Y' is full access to the
-- GET DOCS categories; payroll_access is read by the GET DOCS batches (@securedAccess) but
-- no filter uses it.
CREATE TABLE [dbo].[company_user] (
    [company_no] int NOT NULL,
    [user_no] varchar(30) NOT NULL,
    [project_manager_security] char(1) NULL,
    [secured] char(1) NULL,
    [payroll_access] char(1) NULL,
    PRIMARY KEY ([company_no], [user_no])
)
GO

CREATE TABLE [dbo].[company_user_proj_mgr] (
    [company_no] int NOT NULL,
    [user_no] varchar(30) NOT NULL,
    [project_manager_no] varchar(10) NOT NULL,
    PRIMARY KEY ([company_no], [user_no], [project_manager_no])
)
GO

-- Per-item rights of a user in a company: enable_flag 2 = view allowed for secured_item_id.
CREATE TABLE [dbo].[company_user_security] (
    [company_no] int NOT NULL,
    [user_no] varchar(30) NOT NULL,
    [secured_item_id] int NOT NULL,
    [secured_item_type] char(1) NULL,
    [enable_flag] int NULL,
    PRIMARY KEY ([company_no], [user_no], [secured_item_id])
)
GO

-- job_status 'A' = active, 'I' = inactive.
CREATE TABLE [dbo].[jobs] (
    [row_unique_id] int NOT NULL PRIMARY KEY,
    [company_no] int NOT NULL,
    [job_no] varchar(10) NOT NULL,
    [description] varchar(60) NULL,
    [project_manager_no] varchar(10) NULL,
    [job_status] char(1) NULL,
    [row_modified_on] datetime NULL
)
GO
