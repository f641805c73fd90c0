/*
 * Maps a selection key to a newly built view object, so callers get the SQL, columns and NextClass
 * of the chosen document list without naming its class. Keys come from the first element of the
 * FolderNames entries and from the NextClass values the views set, and keys ending in "_job"
 * select classes with job-scoped queries. The switch matches keys exactly, with case sensitivity,
 * and any key it does not list returns null, so callers must check the result before using it.
 * ClassVersionBase and its subclasses do not take part in this mapping.
 */
namespace OutlookAddIn
{
    internal class ClassVersionBase
    {
        /// <summary>
        /// Builds a SharedForm and keeps no reference to it, so any effect comes only from
        /// SharedForm's constructor.
        /// </summary>
        public void TestMethod()
        {
            SharedForm form = new SharedForm();
        }
    }

    /// <summary>
    /// Adds no members. ClassVersion14 derives from it and adds none either, so both expose only
    /// the inherited TestMethod.
    /// </summary>
    internal class ClassVersion12 : ClassVersionBase
    {
    }

    internal class ClassVersion14 : ClassVersion12
    {
    }

    static class CALBETORViewFactory
    {
        /// <summary>
        /// Each call builds a new instance and nothing is cached. Every returned view therefore has
        /// its own FolderNames list and its own GetDocsClass.
        /// </summary>
        public static OutlookAddIn.CALBETORView Get(string selection)
        {
            // A null selection does not throw in a C# string switch; it falls through to the
            // default case and returns null.
            switch (selection)
            {
                // This key is capitalized while most keys are lowercase. Callers must pass the
                // exact casing, because "categories" would get null.
                case "Categories":
                    return new OutlookAddIn.Categories();
                case "ap_invoice":
                    return new OutlookAddIn.APInvoices();
                case "ar_invoice":
                    return new OutlookAddIn.ARInvoices();
                case "job":
                    return new OutlookAddIn.Jobs();
                case "sd_disptach":
                    return new OutlookAddIn.Dispatches();
                case "ps_general":
                    return new OutlookAddIn.POSubs();
                case "employee":
                    return new OutlookAddIn.Employees();
                case "customer":
                    return new OutlookAddIn.Customers();
                case "vendors":
                    return new OutlookAddIn.Vendors();
                case "equipment":
                    return new OutlookAddIn.Equipment();
                case "in_receipt":
                    return new OutlookAddIn.Inventory();
                case "job_chg":
                    return new OutlookAddIn.JCChangeOrders();
                case "sd_site":
                    return new OutlookAddIn.Sites();
                // Reached through the NextClass that Jobs sets. The drill-down runs from "job" to
                // Jobs, then "job_no" to JobSpecificCategories, then "" to null.
                case "job_no":
                    return new OutlookAddIn.JobSpecificCategories();
                // These cases are to handle do the different way that the tables are mapped
                case "ap_transactions":
                    // These cases and the four that follow accept the NextClass values set by
                    // APInvoices, ARInvoices, Dispatches, POSubs and JCChangeOrders.
                    return new OutlookAddIn.APTransactions();
                case "ar_transactions":
                    return new OutlookAddIn.ARTransactions();
                case "dispatchNumbers":
                    return new OutlookAddIn.DispatchNumbers();
                case "ps_transactions":
                    return new OutlookAddIn.POSubTransactions();
                case "jc_transactions":
                    return new OutlookAddIn.JCChangeOrdersTransactions();
                //**********************************************************
                //
                // PM_DocClasses
                //
                //**********************************************************
                case "pm_docs":
                    return new OutlookAddIn.PM_Docs();
                case "pm_rfcs":
                    return new OutlookAddIn.PM_RFC();
                case "pm_rfis":
                    return new OutlookAddIn.PM_RFI();
                case "pm_rfps":
                    return new OutlookAddIn.PM_RFP();
                case "pm_submittals":
                    return new OutlookAddIn.PM_Submittal();
                case "pm_transmittals":
                    return new OutlookAddIn.PM_Transmittal();
                case "pm_misc_docs":
                    return new OutlookAddIn.PM_MiscDocs();
                case "pm_meeting_minutes":
                    return new OutlookAddIn.PM_MeetingMinutes();
                case "pm_punch_lists":
                    return new OutlookAddIn.PM_PunchLists();
                case "pm_field_logs":
                    return new OutlookAddIn.PM_FieldLogs();
                case "pm_gen_cor":
                    return new OutlookAddIn.PM_GeneralCorrespondences();
                // This key is written in upper case, so only that exact spelling selects
                // PM_PO_Subs.
                case "PM_PO_Subs":
                    return new OutlookAddIn.PM_PO_Subs();
                case "PM_Job_Chg":
                    return new OutlookAddIn.PM_Job_Chg();
                // The "_job" keys from here on build tree views whose queries are scoped to a
                // single job, where the plain keys above cover all jobs.
                case "ap_invoice_job":
                    return new OutlookAddIn.APInvoices_Job();
                case "ar_invoice_job":
                    return new OutlookAddIn.ARInvoices_Job();
                case "sd_disptach_job":
                    return new OutlookAddIn.Dispatches_Job();
                case "ps_general_job":
                    return new OutlookAddIn.POSubs_Job();
                case "job_chg_job":
                    return new OutlookAddIn.JC_CO_Job();
                    //**********************************************************
                    //
                    // PM_DocClassesJobSpecific
                    //
                    //**********************************************************
                case "PM_PO_Subs_Job":
                    return new OutlookAddIn.PM_PO_Subs_Job();
                case "PM_Job_Chg_Job":
                    return new OutlookAddIn.PM_Job_Chg_Job();
                case "pm_docs_job":
                    return new OutlookAddIn.PM_Docs_Job();
                case "pm_rfcs_job":
                    return new OutlookAddIn.PM_RFC_Job();
                case "pm_rfis_job":
                    return new OutlookAddIn.PM_RFI_Job();
                case "pm_rfps_job":
                    return new OutlookAddIn.PM_RFP_Job();
                case "pm_submittals_job":
                    return new OutlookAddIn.PM_Submittal_Job();
                case "pm_transmittals_job":
                    return new OutlookAddIn.PM_Transmittal_Job();
                case "pm_misc_docs_job":
                    return new OutlookAddIn.PM_MiscDocs_Job();
                case "dc_meeting_minutes_job":
                    return new OutlookAddIn.PM_MtgMinutes_Job();
                case "dc_punch_lists_job":
                    return new OutlookAddIn.PM_PunchLists_Job();
                case "dc_field_logs_job":
                    return new OutlookAddIn.PM_FieldLogs_Job();
                case "pm_gen_cor_job":
                    return new OutlookAddIn.PM_GeneralCorrespondences_Job();
                // The "job_maintenance" entry in FolderNames has no case of its own; only the
                // "_job" form is handled. Inside a job, "Jobs" (key "job") opens it as "job_job".
                case "job_job":
                case "job_maintenance_job":
                    return new OutlookAddIn.JobRecords_Job();
                // Covers every key not listed, including "" and null, so a view with no next level
                // yields null here.
                default:
                    return null;
            }
        }
    }
}
