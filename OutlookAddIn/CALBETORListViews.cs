/*
 * Defines the view classes that describe each document list the add-in can show. Each concrete
 * class only sets, in its constructor, its SQL text (SqlStr) and column set (ColArr) from
 * SqlStrings and ColNames, and some list views also set a NextClass key for the view to open next.
 * Fetching is shared in CALBETORView, which passes the view's CnxStr and SqlStr plus the caller's
 * parameters to its own GetDocsClass, either straight to SQL Server or through the SaaS web
 * request. CALBETORListView fills FolderNames when it is built, while CALBETORTreeView sets
 * NextClass to an empty string, for which the view factory returns no further view.
 */
using System.Collections.Generic;
using System.Data;

namespace OutlookAddIn
{
    /// <summary>
    /// Base of every view. It holds the query settings a view needs and forwards fetch requests,
    /// with those settings, to a GetDocsClass instance that each view object creates for itself
    /// when it is built.
    /// </summary>
    public abstract class CALBETORView
    {
        public virtual string SqlStr { get; set; }
        /// <summary>
        /// None of the constructors in this file assign CnxStr, so a caller has to set it before
        /// using either fetch method.
        /// </summary>
        public virtual string CnxStr
        {
            get;
            set;
        }
        /// <summary>
        /// Key that CALBETORViewFactory.Get takes to build the next view, e.g. "ap_transactions"
        /// gives APTransactions. Tree views set it to "", list views that never assign it leave it
        /// null, and the factory returns null for both.
        /// </summary>
        public virtual string NextClass { get; set; }
        /// <summary>
        /// Column set for the view, taken from ColNames to match this view's SqlStr.
        /// </summary>
        public virtual string[] ColArr { get; set; }
        /// <summary>
        /// Each entry is a two-element array of {view key, display name}. The field initializer
        /// runs before any constructor body, so the list exists by the time CALBETORListView's
        /// constructor fills it.
        /// </summary>
        public List<string[]> FolderNames = new List<string[]>();

        /// <summary>
        /// Forwards this view's CnxStr and SqlStr with the caller's parameters to
        /// GetDocsFromDatabase. The result is null when that method's catch fires, and it can be an
        /// empty table when the query fails inside ExecuteSqlCommand_GetDocList.
        /// </summary>
        public virtual DataTable AddParamsAndGetDocs(List<string> ParamList, string username = "")
        {
            return gdc.GetDocsFromDatabase(CnxStr, SqlStr, ParamList, username);
        }

        /// <summary>
        /// This method requests document from the web service
        /// </summary>
        public virtual DataTable AddParamsAndGetDocsFromSaas(List<string> ParamList, string username = "")
        {
            // Unlike the direct database path, GetDocsFromSAASDatabase has no catch, so failures
            // in serializing, sending or deserializing reach the caller.
            return gdc.GetDocsFromSAASDatabase(CnxStr, SqlStr, ParamList, username);
        }

        /// <summary>
        /// Clears the list before refilling it, so repeated calls leave 27 entries rather than
        /// adding more each time. It returns the field itself, not a copy, so later changes to
        /// FolderNames show up in any list a caller kept.
        /// </summary>
        public virtual List<string[]> SetFolderNames()
        {
            FolderNames.Clear();
            //0-Tableview   
            //1-Friendly name
            FolderNames.Add(new string[] { "job", "Jobs" });
            FolderNames.Add(new string[] { "job_maintenance", "Job Maintenance" });
            FolderNames.Add(new string[] { "ap_invoice", "A/P Invoices" });
            FolderNames.Add(new string[] { "ar_invoice", "A/R Invoices" });
            FolderNames.Add(new string[] { "customer", "Customers" });
            FolderNames.Add(new string[] { "sd_disptach", "Dispatches" });
            FolderNames.Add(new string[] { "employee", "Employee" });
            FolderNames.Add(new string[] { "equipment", "Equipment Items" });
            FolderNames.Add(new string[] { "in_receipt", "Inventory Receipts" });
            FolderNames.Add(new string[] { "job_chg", "JC Change Orders" });
            // "job_chg" and "change_order" share the display name "JC Change Orders", so a display
            // name does not identify a single key.
            FolderNames.Add(new string[] { "change_order", "JC Change Orders" });
            FolderNames.Add(new string[] { "ps_general", "POs/Subs" });
            FolderNames.Add(new string[] { "sd_site", "Sites" });
            FolderNames.Add(new string[] { "vendors", "Vendors" });
            FolderNames.Add(new string[] { "pm_docs", "PM Docs" });
            FolderNames.Add(new string[] { "pm_rfcs", "RFC" });
            FolderNames.Add(new string[] { "pm_rfps", "RFP" });
            FolderNames.Add(new string[] { "pm_rfis", "RFI" });
            FolderNames.Add(new string[] { "pm_submittals", "Submittal" });
            FolderNames.Add(new string[] { "pm_transmittals", "Transmittal" });
            FolderNames.Add(new string[] { "pm_misc_docs", "Misc Docs" });
            FolderNames.Add(new string[] { "pm_po_subs", "PO/Sub Correspondences" });
            FolderNames.Add(new string[] { "pm_job_chg", "JC/CO Correspondencs" });
            FolderNames.Add(new string[] { "pm_meeting_minutes", "Meeting Minutes" });
            FolderNames.Add(new string[] { "pm_punch_lists", "Punch Lists" });
            FolderNames.Add(new string[] { "pm_field_logs", "Field Logs" });
            FolderNames.Add(new string[] { "pm_gen_cor", "General Correspondences" });

            return FolderNames;
        }

        //Create a new GetDocsClass object
        GetDocsClass gdc = new GetDocsClass();
    }

    /// <summary>
    /// Views of this kind get a filled FolderNames as soon as they are constructed. Tree views keep
    /// an empty list until someone calls SetFolderNames.
    /// </summary>
    public abstract class CALBETORListView : CALBETORView
    {
        public CALBETORListView()
        {
            // A virtual call from the constructor: the override below runs before the derived
            // class's constructor body, so it must not depend on SqlStr, ColArr or NextClass,
            // which are still unset at this point.
            SetFolderNames();
        }

        /// <summary>
        /// Rebuilds the base list, then rewrites the display name of the "job" entry in place. The
        /// arrays are changed directly, so the change is visible to anyone holding the list.
        /// </summary>
        public override List<string[]> SetFolderNames()
        {
            base.SetFolderNames();
            //Override with new folder name
            foreach (string[] folder in FolderNames)
            {
                // The break stops at the first "job" key. The base list holds only one, so only
                // that entry is touched.
                if (folder[0] == "job")
                {
                    folder[1] = "Jobs";
                    break;
                }
            }

            return FolderNames;
        }
    }

    /// <summary>
    /// Tree views end a drill-down chain: NextClass is blanked here, and a derived constructor does
    /// not reassign it.
    /// </summary>
    public abstract class CALBETORTreeView : CALBETORView
    {
        public CALBETORTreeView() {
            NextClass = "";
        }
    }

    public class Categories : CALBETORListView
    {
        public Categories()
         {
             SqlStr = SqlStrings.sCategory_0_0;
             ColArr = ColNames.colsCategory_0_0;
             // An empty NextClass means the factory gives no next view from Categories.
             NextClass = "";
         }
     }
    
     public class APInvoices : CALBETORListView
     {
         public APInvoices()
         {
             ColArr = ColNames.colsAPInvoice_1_0;
             SqlStr = SqlStrings.sAPInvoice_1_0;
             // Drill-down example: this key makes the factory build APTransactions, whose
             // NextClass is "", and Get("") then returns null, so the chain stops after two
             // levels.
             NextClass = "ap_transactions";
         }
     }
    
     public class ARInvoices : CALBETORListView
     {
         public ARInvoices()
         {
             ColArr = ColNames.colsARInvoice_2_0;
             SqlStr = SqlStrings.sARInvoice_2_0;
             NextClass = "ar_transactions";
         }
     }

     public class POSubs : CALBETORListView
     {
         public POSubs()
         {
             ColArr = ColNames.colsPOSubs_3_0;
             SqlStr = SqlStrings.sPOSubs_3_0;
             NextClass = "ps_transactions";
         }
     }
    
     public class JCChangeOrders : CALBETORListView
     {
         public JCChangeOrders()
         {
             ColArr = ColNames.colsJCChangeOrders_7_0;
             SqlStr = SqlStrings.sJCChangeOrders_7_0;
             NextClass = "jc_transactions";
         }
     }
    
    public class Dispatches : CALBETORListView
     {
        public Dispatches()
          {
              ColArr = ColNames.colsDispatches_5_0;
              SqlStr = SqlStrings.sDispatches_5_0;
              // The key's mixed case has to match the factory's "dispatchNumbers" case exactly,
              // because the switch compares strings with case sensitivity.
              NextClass = "dispatchNumbers";
          }
     }

    #region PM Documents
    
    /// <summary>
    /// NextClass is never assigned here, so it stays null and the factory returns null for it.
    /// </summary>
    public class PM_Docs : CALBETORListView
    {
        public PM_Docs()
        {
            ColArr = ColNames.colsPMDocs_6_0;
            SqlStr = SqlStrings.sPMDocs_6_0;
         }
    }

    public class PM_RFC : CALBETORTreeView
    {
        public PM_RFC()
        {
            ColArr = ColNames.colsPMrfcs_6_1;
            SqlStr = SqlStrings.sPMrfcs_6_1;
        }
    }

    public class PM_RFI : CALBETORTreeView
    {
        public PM_RFI()
        {
            ColArr = ColNames.colsPMrfis_6_1;
            SqlStr = SqlStrings.sPMrfis_6_1;
        }
    }

    public class PM_RFP : CALBETORTreeView
    {
        public PM_RFP()
        {
            ColArr = ColNames.colsPMrfps_6_1;
            SqlStr = SqlStrings.sPMrfps_6_1;
        }
    }

    public class PM_Submittal : CALBETORTreeView
    {
        public PM_Submittal()
        {
            ColArr = ColNames.colsPMsubmittals_6_1;
            SqlStr = SqlStrings.sPMsubmittals_6_1;
        }
    }

    public class PM_Transmittal : CALBETORTreeView
    {
        public PM_Transmittal()
        {
            ColArr = ColNames.colsPMtransmittals_6_1;
            SqlStr = SqlStrings.sPMtransmittals_6_1;
        }
    }

    public class PM_MiscDocs : CALBETORTreeView
    {
        public PM_MiscDocs()
        {
            ColArr = ColNames.colsPMmiscDocs_6_1;
            SqlStr = SqlStrings.sPMmiscDocs_6_1;
        }
    }

    public class PM_MeetingMinutes : CALBETORTreeView
    {
        public PM_MeetingMinutes()
        {
            ColArr = ColNames.colsPMMeetingMinutes_6_1;
            SqlStr = SqlStrings.sPMMeetingMinutes_6_1;
        }
    }

    public class PM_PunchLists : CALBETORTreeView
    {
        public PM_PunchLists()
        {
            ColArr = ColNames.colsPMPunchLists_6_1;
            SqlStr = SqlStrings.sPMPunchLists_6_1;
        }
    }

    public class PM_FieldLogs : CALBETORTreeView
    {
        public PM_FieldLogs()
        {
            ColArr = ColNames.colsPMFieldLogs_6_1;
            SqlStr = SqlStrings.sPMFieldLogs_6_1;
        }
    }

    public class PM_PO_Subs : CALBETORTreeView
    {
        public PM_PO_Subs()
        {
            ColArr = ColNames.colsPMPO_Subs_6_1;
            SqlStr = SqlStrings.sPMPO_Subs_6_1;
        }
    }

    public class PM_Job_Chg : CALBETORTreeView
    {
        public PM_Job_Chg()
        {
            ColArr = ColNames.colsPMJob_Chg_6_1;
            SqlStr = SqlStrings.sPMJob_Chg_6_1;
        }
    }

    public class PM_GeneralCorrespondences : CALBETORTreeView
    {
        public PM_GeneralCorrespondences()
        {
            ColArr = ColNames.colsPMgenCorrespondences_6_1;
            // Formatting with "" fills the {0} slot in the shared SQL with nothing, so the query
            // has no job filter.
            SqlStr = string.Format(SqlStrings.sPMgenCorrespondences_6_1, "");
        }
    }

    public class PM_GeneralCorrespondences_Job : CALBETORTreeView
    {
        public PM_GeneralCorrespondences_Job()
        {
            ColArr = ColNames.colsPMgenCorrespondences_6_1;
            // Puts a job_no filter into the {0} slot, so ParamList must hold at least three
            // entries with the job number at index 2. For example, {x, y, "J100"} binds "J100" to
            // @param2.
            SqlStr = string.Format(SqlStrings.sPMgenCorrespondences_6_1,
                @"  AND LTRIM(RTRIM(a.[job_no])) = @param2     ");
        }
    }

    #endregion

    #region Jobs Classes

    public class Jobs : CALBETORListView
    {
        public Jobs()
         {
             ColArr = ColNames.colsJobs_4_0;
             SqlStr = SqlStrings.sJobs_4_0;
             // "job_no" makes the factory build JobSpecificCategories, whose NextClass is "", so
             // drilling down from a job stops at the categories level.
             NextClass = "job_no";
         }
     }

    public class JobSpecificCategories : CALBETORListView
    {
        public JobSpecificCategories()
        {
            ColArr = ColNames.colsJobs_4_1;
            SqlStr = SqlStrings.sJobs_4_1;
            NextClass = "";
        }
    }

    #endregion

    #region Other Classes
    public class Vendors : CALBETORTreeView
    {
        public Vendors()
        {
            ColArr = ColNames.colsVendors_0_1;
            SqlStr = SqlStrings.sVendors_0_1;
        }
    }
    #endregion

    #region Other Classes
    public class Customers : CALBETORTreeView
    {
        public Customers()
        {
            ColArr = ColNames.colsCustomers_0_1;
            SqlStr = SqlStrings.sCustomers_0_1;
        }
    }
    #endregion

    #region Other Classes
    public class Employees : CALBETORTreeView
    {
        public Employees()
        {
            ColArr = ColNames.colsEmployees_0_1;
            SqlStr = SqlStrings.sEmployees_0_1;
        }
    }
    #endregion

    #region Other Classes
    public class Equipment : CALBETORTreeView
    {
        public Equipment()
        {
            ColArr = ColNames.colsEquipment_0_1;
            SqlStr = SqlStrings.sEquipment_0_1;
        }
    }
    #endregion

    #region Other Classes
    public class Inventory : CALBETORTreeView
    {
        public Inventory()
        {
            ColArr = ColNames.colsInventory_0_1;
            SqlStr = SqlStrings.sInventory_0_1;
        }
    }
    #endregion

    #region Other Classes
    public class Sites : CALBETORTreeView
    {
        public Sites()
        {
            ColArr = ColNames.colsSites_0_1;
            SqlStr = SqlStrings.sSites_0_1;
        }
    }

    #endregion

    #region Transaction Customers

    public class JCChangeOrdersTransactions : CALBETORTreeView
    {
        public JCChangeOrdersTransactions()
     {
             // Uses the same column set and SQL as JC_CO_Job, so both keys return identical
             // queries.
             ColArr = ColNames.colsJobsJCChangeOrders_4_2;
             SqlStr = SqlStrings.sJobsJCChangeOrders_4_2;
     }
    }

    public class APTransactions : CALBETORTreeView
    {
        public APTransactions()
     {
             ColArr = ColNames.colsAPInvoice_1_1;
             SqlStr = SqlStrings.sAPInvoice_1_1;
         }
     }
    
    public class ARTransactions : CALBETORTreeView
    {
        public ARTransactions()
     {
             ColArr = ColNames.colsARInvoice_2_1;
             SqlStr = SqlStrings.sARInvoice_2_1;
         }
     }
     
    public class POSubTransactions : CALBETORTreeView
    {
        public POSubTransactions()
     {
             ColArr = ColNames.colsPOSubs_3_1;
             SqlStr = SqlStrings.sPOSubs_3_1;
         }
     }
    
    public class DispatchNumbers : CALBETORTreeView
    {
        public DispatchNumbers()
     {
             ColArr = ColNames.colsDispatches_5_1;
             SqlStr = SqlStrings.sDispatches_5_1;
         }
     }
# endregion

    #region Job Specific Classes
    public class APInvoices_Job : CALBETORTreeView
    {
        public APInvoices_Job()
        {

            ColArr = ColNames.colsJobsAPInvoice_4_2;
            SqlStr = SqlStrings.sJobsAPInvoice_4_2;
        }
    }

    public class ARInvoices_Job : CALBETORTreeView
    {
        public ARInvoices_Job()
        {
            ColArr = ColNames.colsJobsARInvoice_4_2;
            SqlStr = SqlStrings.sJobsARInvoice_4_2;
        }
    }

    public class Dispatches_Job : CALBETORTreeView
    {
        public Dispatches_Job()
        {
            ColArr = ColNames.colsJobsDispatches_4_2;
            SqlStr = SqlStrings.sJobsDispatches_4_2;
        }
    }

    public class POSubs_Job : CALBETORTreeView
    {
        public POSubs_Job()
        {
            ColArr = ColNames.colsJobsPOSubs_4_2;
            SqlStr = SqlStrings.sJobsPOSubs_4_2;
        }
    }

    public class JC_CO_Job : CALBETORTreeView
    {
        public JC_CO_Job()
        {
            ColArr = ColNames.colsJobsJCChangeOrders_4_2;
            SqlStr = SqlStrings.sJobsJCChangeOrders_4_2;
        }
    }

    public class JobRecords_Job : CALBETORTreeView
    {
        public JobRecords_Job()
        {
            ColArr = ColNames.colsJobsJobRecords_4_2;
            SqlStr = SqlStrings.sJobsJobRecords_4_2;
        }
    }

    
    #endregion

    #region PM Document Job Specific Classes

    /// <summary>
    /// Unlike the other job-specific PM classes, this one derives from the list view, so building
    /// it fills FolderNames, and its NextClass stays null.
    /// </summary>
    public class PM_Docs_Job : CALBETORListView
    {
        public PM_Docs_Job()
        {
            ColArr = ColNames.colsJobsPMDocs_4_2;
            SqlStr = SqlStrings.sJobsPMDocs_4_2;
        }
    }

    public class PM_RFC_Job : CALBETORTreeView
    {
        public PM_RFC_Job()
        {
            ColArr = ColNames.colsJobsPMrfcs_4_3;
            SqlStr = SqlStrings.sJobsPMrfcs_4_3;
        }
    }

    public class PM_RFI_Job : CALBETORTreeView
    {
        public PM_RFI_Job()
        {
            ColArr = ColNames.colsJobsPMrfis_4_3;
            SqlStr = SqlStrings.sJobsPMrfis_4_3;
        }
    }

    public class PM_RFP_Job : CALBETORTreeView
    {
        public PM_RFP_Job()
        {
            ColArr = ColNames.colsJobsPMrfps_4_3;
            SqlStr = SqlStrings.sJobsPMrfps_4_3;
        }
    }

    public class PM_Submittal_Job : CALBETORTreeView
    {
        public PM_Submittal_Job()
        {
            ColArr = ColNames.colsJobsPMsubmittals_4_3;
            SqlStr = SqlStrings.sJobsPMsubmittals_4_3;
        }
    }

    public class PM_Transmittal_Job : CALBETORTreeView
    {
        public PM_Transmittal_Job()
        {
            ColArr = ColNames.colsJobsPMtransmittals_4_3;
            SqlStr = SqlStrings.sJobsPMtransmittals_4_3;
        }
    }

    public class PM_MiscDocs_Job : CALBETORTreeView
    {
        public PM_MiscDocs_Job()
        {
            ColArr = ColNames.colsJobsPMmiscDocs_4_3;
            SqlStr = SqlStrings.sJobsPMmiscDocs_4_3;
        }
    }

    public class PM_MtgMinutes_Job : CALBETORTreeView
    {
        public PM_MtgMinutes_Job()
        {
            ColArr = ColNames.colsJobsPMMeetingMinutes_4_3;
            SqlStr = SqlStrings.sJobsPMMeetingMinutes_4_3;
        }
    }

    public class PM_FieldLogs_Job : CALBETORTreeView
    {
        public PM_FieldLogs_Job()
        {
            ColArr = ColNames.colsJobsPMFieldLogs_4_3;
            SqlStr = SqlStrings.sJobsPMFieldLogs_4_3;
        }
    }

    public class PM_PunchLists_Job : CALBETORTreeView
    {
        public PM_PunchLists_Job()
        {
            ColArr = ColNames.colsJobsPMPunchLists_4_3;
            SqlStr = SqlStrings.sJobsPMPunchLists_4_3;
        }
    }

    public class PM_PO_Subs_Job : CALBETORTreeView
    {
        public PM_PO_Subs_Job()
        {
            // Reuses the non-job _6_1 column set and SQL, the same ones PM_PO_Subs uses.
            ColArr = ColNames.colsPMPO_Subs_6_1;
            SqlStr = SqlStrings.sPMPO_Subs_6_1;
        }
    }

    public class PM_Job_Chg_Job : CALBETORTreeView
    {
        public PM_Job_Chg_Job()
        {
            // Reuses the non-job _6_1 column set and SQL that PM_Job_Chg uses.
            ColArr = ColNames.colsPMJob_Chg_6_1;
            SqlStr = SqlStrings.sPMJob_Chg_6_1;
        }
    }

    #endregion
}
