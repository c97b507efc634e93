/*
 * Base for text reports built from a SadAcceptanceResponse. It exposes the response as
 * ResponseData and caches two values on first use: the report type code and the Declaration from
 * the response's SAD header. Subclasses and TagSetter instances can then read both repeatedly.
 * SetReportTags stamps the generation time, and Name appends the UCR part number when one is
 * present.
 */
namespace CYRETIX.Sequoia.Reporting.Reports
{
    using System;
    using System.Globalization;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;

    [Serializable]
    public abstract class DeclarationTextReportBase : XtraTextReportBase<SadAcceptanceResponse>
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(DeclarationTextReportBase));

        [NonSerialized]
        private Declaration m_Declaration;

        [NonSerialized]
        private string m_SubType;

        protected SadAcceptanceResponse ResponseData
        {
            get { return ReportBusinessObjectType; }
        }

        protected string ReportSubType
        {
            get
            {
                // This is computed once: the type and its Code are checked, then the code is
                // cached, so later changes to ResponseData.ReportType are not seen.
                if (m_SubType == null)
                {
                    Check.ObjectNotNull(ResponseData.ReportType, EntityPropertyDescriptors.SadAcceptanceResponse.ReportType.Name);
                    Check.ArgumentNotNullString(ResponseData.ReportType.Code, "ReportType.Code");
                    Logger.DebugFormat("SadAcceptanceResponse ID [{0}]", ResponseData.SadAcceptanceResponseID);
                    Logger.DebugFormat("Setting ReportSubType to [{0}]", ResponseData.ReportType.Code);
                    m_SubType = ResponseData.ReportType.Code;
                }
                return m_SubType;
            }
        }

        protected Declaration Declaration
        {
            get
            {
                if (m_Declaration == null)
                {
                    // The cast throws InvalidCastException if the header holds another type. A
                    // null result fails the check below, and nothing is cached.
                    m_Declaration = (Declaration)ResponseData.SadResponse.SadHeader.Declaration;
                    Check.ObjectNotNull(m_Declaration, this.GetMemberName(thisReport => thisReport.m_Declaration));
                }
                return m_Declaration;
            }
        }

        protected DateTime ReportDateTime { get; private set; }

        public override string Name
        {
            get
            {
                // For a base name of "X" and part number "2" this returns "X (2)"; a null or empty
                // part leaves the base name unchanged.
                if (!string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber))
                {
                    return base.Name + string.Format(CultureInfo.InvariantCulture, " ({0})", Declaration.SadHeader.DeclartionUcrPartNumber);
                }
                return base.Name;
            }
        }

        protected override void SetReportTags()
        {
            // Local clock time, recorded each time tags are set.
            ReportDateTime = DateTime.Now;
        }
        
        public override void LogErrorMessage(string fieldName)
        {
            var message = string.Format(
                CultureInfo.InvariantCulture,
                Properties.Resources.XReportForYMissingDataZ,
                ReportSubType,
                ReferenceData.Author,
                fieldName);

            // Missing fields are logged at debug level, with the cached report type code in the
            // first placeholder instead of the class name.
            Logger.Debug(message);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the cached declaration is cleared; the cached subtype stays.
            m_Declaration = null;
            base.Dispose(disposing);
        }
    }
}
