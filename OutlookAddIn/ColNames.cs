/*
 * Holds the column header text for result views, one string array per view, named with a
 * two-number suffix that the SQL query properties also use, as colsJobsPMJCChangeOrders_4_3 and
 * sJobsPMJCChangeOrders_4_3 share _4_3. Each property is expression-bodied, so every read builds a
 * new array, and a caller may sort or edit it without affecting later reads. Arrays with the same
 * second number share a shape: the _1_0 to _7_0 lists end with Last Updated and have no Size,
 * while most deeper lists end with Last Updated and Size.
 */
using System.Collections.Generic;

namespace OutlookAddIn
{
    internal static class ColNames
    {
        /// <summary>
        /// The only first-level list without Last Updated; it pairs a category with its count.
        /// </summary>
        public static string[] colsCategory_0_0 => new[] { "Category", "Count" };
        public static string[] colsAPInvoice_1_0 => new[] { "Vendor ID", "Vendor Name", "Last Updated" };
        public static string[] colsARInvoice_2_0 => new[] { "Customer ID", "Customer Name", "Last Updated" };
        public static string[] colsPOSubs_3_0 => new[] { "Vendor ID", "Vendor Name", "Last Updated" };
        public static string[] colsJobs_4_0 => new[] { "Job ID", "Job Name", "Last Updated" };
        public static string[] colsDispatches_5_0 => new[] { "Site ID", "Site Name", "Customer ID", "Customer Name", "Last Updated" };
        public static string[] colsPMDocs_6_0 => new[] { "Doc Type", "Last Updated" };
        public static string[] colsJCChangeOrders_7_0 => new[] { "Job ID", "Job Name", "Last Updated" };

        /// <summary>
        /// The _0_1 lists keep an ID and name pair and add a trailing Size header spelled with two
        /// trailing spaces, so a lookup by header text has to include those spaces.
        /// </summary>
        public static string[] colsEmployees_0_1 => new[] { "Employee ID", "Employee Name", "Last Updated", "Size  " };
        public static string[] colsVendors_0_1 => new[] { "Vendor ID", "Vendor Name", "Last Updated", "Size  " };
        public static string[] colsCustomers_0_1 => new[] { "Customer ID", "Customer Name", "Last Updated", "Size  " };
        public static string[] colsSites_0_1 => new[] { "Site ID", "Site Name", "Customer ID", "Customer Name", "Last Updated", "Size  " };
        public static string[] colsEquipment_0_1 => new[] { "Equipment ID", "Equipment Name", "Equipment Category", "Last Updated", "Size  " };
        public static string[] colsInventory_0_1 => new[] { "Transaction ID", "PO/Sub ID", "Vendor Name", "Last Updated", "Size  " };
       
        /// <summary>
        /// Unlike the other _x_1 lists, this one has two headers and no Size.
        /// </summary>
        public static string[] colsJobs_4_1 => new[] { "Sources", "Last Updated" };
        public static string[] colsAPInvoice_1_1 => new[] { "Transaction ID", "Invoice ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsARInvoice_2_1 => new[] { "Invoice ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPOSubs_3_1 => new[] { "PO or Sub ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsDispatches_5_1 => new[] { "Dispatch ID", "Site Name", "Last Updated", "Size  " };
        public static string[] colsPMrfps_6_1 => new[] { "Transaction ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMrfis_6_1 => new[] { "Transaction ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMrfcs_6_1 => new[] { "Transaction ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMsubmittals_6_1 => new[] { "Transaction ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMtransmittals_6_1 => new[] { "Transaction ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMmiscDocs_6_1 => new[] { "Transaction ID", "Misc Doc Type", "Job ID", "Job Name", "Last Updated", "Size  " };
        /// <summary>
        /// The only _6_1 list without a leading ID header; it starts at Job ID.
        /// </summary>
        public static string[] colsPMgenCorrespondences_6_1 => new[] { "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMMeetingMinutes_6_1 => new[] { "Minutes ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMFieldLogs_6_1 => new[] { "Log ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMPunchLists_6_1 => new[] { "List ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMPO_Subs_6_1 => new[] { "PO or Sub ID", "Job ID", "Job Name", "Last Updated", "Size  " };
        public static string[] colsPMJob_Chg_6_1 => new[] { "Change Order ID", "Job ID", "Job Name", "Last Updated", "Size  " };

        /// <summary>
        /// Compared with colsAPInvoice_1_1, colsARInvoice_2_1 and colsPOSubs_3_1, the _4_2 lists
        /// replace Job ID and Job Name with vendor or customer headers; colsJobsDispatches_4_2 is
        /// identical to colsDispatches_5_1.
        /// </summary>
        public static string[] colsJobsAPInvoice_4_2 => new[] { "Transaction ID", "Invoice ID", "Vendor ID", "Vendor Name", "Last Updated", "Size  " };
        public static string[] colsJobsARInvoice_4_2 => new[] { "Invoice ID", "Customer ID", "Customer Name", "Last Updated", "Size  " };
        public static string[] colsJobsDispatches_4_2 => new[] { "Dispatch ID", "Site Name", "Last Updated", "Size  " };
        public static string[] colsJobsPOSubs_4_2 => new[] { "PO or Sub ID", "Vendor ID", "Vendor Name", "Last Updated", "Size  " };
        /// <summary>
        /// Same headers as colsJobsPMJCChangeOrders_4_3.
        /// </summary>
        public static string[] colsJobsJCChangeOrders_4_2 => new[] { "Change Order ID", "Last Updated", "Size  " };
        public static string[] colsJobsJobRecords_4_2 => new[] { "File Name", "Last Updated", "Size  " };
        /// <summary>
        /// Same two headers as colsPMDocs_6_0, with no Size.
        /// </summary>
        public static string[] colsJobsPMDocs_4_2 => new[] { "Doc Type", "Last Updated" };

        /// <summary>
        /// Most _4_3 lists are the matching _6_1 list with Job ID and Job Name removed:
        /// colsPMrfps_6_1 minus those two headers gives Transaction ID, Last Updated, Size.
        /// </summary>
        public static string[] colsJobsPMrfps_4_3 => new[] { "Transaction ID", "Last Updated", "Size  " };
        public static string[] colsJobsPMrfis_4_3 => new[] { "Transaction ID", "Last Updated", "Size  " };
        public static string[] colsJobsPMrfcs_4_3 => new[] { "Transaction ID", "Last Updated", "Size  " };
        public static string[] colsJobsPMsubmittals_4_3 => new[] { "Transaction ID", "Last Updated", "Size  " };
        public static string[] colsJobsPMtransmittals_4_3 => new[] { "Transaction ID", "Last Updated", "Size  " };
        public static string[] colsJobsPMmiscDocs_4_3 => new[] { "Transaction ID", "Misc Doc Type", "Last Updated", "Size  " };
        public static string[] colsJobsPMMeetingMinutes_4_3 => new[] { "Minutes ID", "Last Updated", "Size  " };
        public static string[] colsJobsPMFieldLogs_4_3 => new[] { "Log ID", "Last Updated", "Size  " };
        public static string[] colsJobsPMPunchLists_4_3 => new[] { "List ID", "Last Updated", "Size  " };
        /// <summary>
        /// Breaks that pattern: it keeps Vendor ID and Vendor Name and is identical to
        /// colsJobsPOSubs_4_2.
        /// </summary>
        public static string[] colsJobsPMPOSubs_4_3 => new[] { "PO or Sub ID", "Vendor ID", "Vendor Name", "Last Updated", "Size  " };
        /// <summary>
        /// Three headers, while the query with the same suffix returns eight columns. Filename,
        /// caption, DateAdded, size and id get no header from this array.
        /// </summary>
        public static string[] colsJobsPMJCChangeOrders_4_3 => new[] { "Change Order ID", "Last Updated", "Size  " };
    }
}
