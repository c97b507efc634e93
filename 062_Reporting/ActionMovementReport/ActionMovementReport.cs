/*
 * Builds the text report for a declaration movement action and, for approved entry cancellations,
 * invalidates the declaration's UCR. GenerateReport runs the base generation and sets the link and
 * key. For subtypes DTI-N4 and DTI-S4 it also detaches any import agent inventory, overwrites the
 * UCR with random characters and saves the declaration. SetReportTags fills a fresh tag dictionary
 * that is shared with the renderer: first the title, then a subtype-specific comment, then four
 * section helpers that each receive the same tag object. A subtype that is not listed stops tag
 * setting with an exception before any section tags are written.
 */
using System;
using System.Collections.Generic;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Reports.Properties;
using System.Text;

namespace CYRETIX.Sequoia.Reporting.Reports.ActionMovementReport
{
    /// <summary>
    /// Represents the action movement report.
    /// As well as setting the output of the report
    /// as the report tags, this defines the business logic
    /// that the action movement report uses.
    /// </summary>
    [Serializable]
    public sealed class ActionMovementReport : DeclarationTextReportBase
    {
        /// <summary>
        /// Comment texts chosen by SetCommentTagAndCheckReportSubType; most are shared by a pair of
        /// subtypes, such as DTI-E1 and DTI-X1 for this first one.
        /// </summary>
        private const string CommentRefer = "PLEASE REFER TO CUSTOMS TO IDENTIFY GOODS FOR EXAMINATION";
        private const string CommentRoute = "ROUTE DETAILS";
        private const string CommentCancellation = "CANCELLATION REFUSAL REASON";
        private const string CommentEntryCancellation = "ENTRY CANCELLATION APPROVED";
        private const string CommentQuery = "QUERY REASON";
        private const string CommentPermission = "PERMISSION TO PROGRESS";
        private const string CommentExit = "EXIT NOTIFICATION HAS NOT BEEN RECEIVED FOR THIS INDIRECT EXPORT";
        private const string CommentArrived = "GOODS ARRIVED AT ABOVE LOCATION";
        private const string CommentDeparted = "GOODS DEPARTED";
        private const string CommentSeized = "GOODS SEIZED / DESTROYED / RELEASED TO QUEENS WAREHOUSE";

        /// <summary>
        /// Not serialized; SetupTags rebuilds it each time tags are set, so a deserialized report
        /// holds null here until SetReportTags runs again.
        /// </summary>
        [NonSerialized]
        private ActionMovementReportTags m_Tags;

        public override void GenerateReport()
        {
            base.GenerateReport();
 
            // Save the link URI based on the reference and type.
            LinkUri = @"\declaration\" + ReferenceData.ReportName;
            Key = Declaration.DeclarationID;

            // An approved entry cancellation invalidates the declaration's UCR.
            if (ReportSubType == "DTI-N4" || ReportSubType == "DTI-S4")
            {
                // Runs before the UCR changes and the save, so the cleared inventory link belongs
                // to the same modified declaration that is saved.
                ResetAgentInventory();
                // The replacement keeps the old UCR's length, so DeclarationUcr must not be null
                // here; the part number and master UCR are cleared with it.
                Declaration.SadHeader.DeclarationUcr = MangleReference(Declaration.SadHeader.DeclarationUcr.Length);
                Declaration.SadHeader.DeclartionUcrPartNumber = null;
                Declaration.SadHeader.MasterUcr = null;
                // The modification time is stamped before SaveChanges so the saved record carries
                // it.
                Declaration.ModifiedOn = DateTime.Now;
                Declaration.PersistenceManager.SaveChanges();
            }
        }

        private void ResetAgentInventory()
        {
            // Only import declarations with an agent inventory attached are changed; exports and
            // declarations without one pass through unchanged. The statuses and time are written
            // to the inventory object before the declaration drops its reference to it.
            if (Declaration.DeclarationType.IsImport && !BusinessObjectFunctions.IsBusinessObjectNull(Declaration.AgentInventory))
            {
                Declaration.AgentInventory.CustomsStatus = null;
                Declaration.AgentInventory.InventoryStatus = null;
                Declaration.AgentInventory.ModifiedOn = DateTime.Now;
                Declaration.AgentInventory = null;
            }
        }

        /// <summary>
        /// Returns length characters, each drawn on its own: Floor(32 * NextDouble()) lies in
        /// 0..31, so every character is a code point from U+0000 to U+001F. For example, length 3
        /// might give U+0007, U+001F, U+0000, and length 0 yields an empty string.
        /// </summary>
        private static string MangleReference(int length)
        {
            StringBuilder reference = new StringBuilder();
            Random random = new Random();

            for(int i = 0; i < length; ++i)
            {
                Byte b = Convert.ToByte(Math.Floor(32 * random.NextDouble()));
                char c = Convert.ToChar(b);

                reference.Append(c);
            }

            return reference.ToString();
        }

        protected override void SetReportTags()
        {
            base.SetReportTags();
            // SetupTags must run before every later step, since each of them writes into m_Tags.
            SetupTags();
            SetReportTitle();
            SetCommentTagAndCheckReportSubType();
            SetTagsByReportSection();
        }

        private void SetupTags()
        {
            // A new dictionary is created on each call, with Reason starting as an empty list so
            // later code can add entries without creating it. The renderer receives this same
            // object, so every write made after this line is what it sees.
            m_Tags = new ActionMovementReportTags();
            m_Tags.Reason = new List<IDictionary<string, object>>();
            TextReportRenderer.Tags = m_Tags;
        }

        private void SetReportTitle()
        {
            // Both checks run before the title is stored, so a missing report type or an empty
            // name stops tag setting here.
            Check.ObjectNotNull(ResponseData.ReportType, EntityPropertyDescriptors.SadAcceptanceResponse.ReportType.Name);
            Check.ArgumentNotNullString(ResponseData.ReportType.Name, EntityPropertyDescriptors.ReportType.Name_.Name);
            m_Tags.ReportTitle = ResponseData.ReportType.Name;
        }

        private void SetCommentTagAndCheckReportSubType()
        {
            // Sets the comment and also acts as the subtype check: any subtype outside the fifteen
            // listed cases reaches the default and throws, for example DTI-S7.
            switch (ReportSubType)
            {
                case "DTI-E1":
                case "DTI-X1":
                    m_Tags.Comment = CommentRefer;
                    break;
                case "DTI-E5":
                case "DTI-X5":
                    m_Tags.Comment = CommentRoute;
                    break;
                case "DTI-N3":
                case "DTI-S3":
                    m_Tags.Comment = CommentCancellation;
                    break;
                case "DTI-N4":
                case "DTI-S4":
                    m_Tags.Comment = CommentEntryCancellation;
                    break;
                case "DTI-N6":
                case "DTI-S6":
                    m_Tags.Comment = CommentQuery;
                    break;
                case "DTI-X6":
                    m_Tags.Comment = CommentPermission;
                    break;
                case "DTI-S0":
                    m_Tags.Comment = CommentExit;
                    break;
                case "DTI-S5":
                    m_Tags.Comment = CommentArrived;
                    break;
                case "DTI-S8":
                    m_Tags.Comment = CommentDeparted;
                    break;
                case "DTI-S9":
                    m_Tags.Comment = CommentSeized;
                    break;
                default:
                    throw new InvalidOperationException(Resources.InvalidReportSubtype);
            }
        }

        private void SetTagsByReportSection()
        {
            // Each helper is built over the same m_Tags and this report, so together they fill one
            // shared dictionary in this order; if a later helper writes a key an earlier one set,
            // the later value wins.
            SetHeaderFooterTags();
            SetEntryAcceptanceDetailTags();
            SetConsignmentDetailTags();
            SetMessageTags();
        }

        private void SetHeaderFooterTags()
        {
            // Only the header/footer helper also receives ReportDateTime.
            HeaderFooterTags headerFooterTags =
                new HeaderFooterTags(m_Tags,
                    this,
                    ResponseData,
                    ReportSubType,
                    ReportDateTime);

            headerFooterTags.SetTags();
        }

        private void SetEntryAcceptanceDetailTags()
        {
            EntryAcceptanceDetailTags entryAcceptanceDetailTags =
                new EntryAcceptanceDetailTags(m_Tags,
                    this,
                    ResponseData,
                    ReportSubType);

            entryAcceptanceDetailTags.SetTags();
        }

        private void SetConsignmentDetailTags()
        {
            ConsignmentDetailTags consignmentDetails =
                new ConsignmentDetailTags(m_Tags,
                    this,
                    ResponseData,
                    ReportSubType);

            consignmentDetails.SetTags();
        }

        private void SetMessageTags()
        {
            MessageTags messageTags =
                new MessageTags(m_Tags,
                    this,
                    ResponseData,
                    ReportSubType);

            messageTags.SetTags();
        }
    }
}
