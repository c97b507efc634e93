/*
 * Formats a job list row's community transit status as code and description joined by " - ". For
 * example, code X1 and description Held give "X1 - Held". Strings pass through unchanged, and
 * parsing is disabled.
 */
using System;
using CYRETIX.Sequoia.Client.Job.JobMainPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    public class JobCommunityStatusDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(JobListViewObject); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
                return pValue;

            return FormattedCtStatus(pValue as JobListViewObject);
        }

        private static string FormattedCtStatus(JobListViewObject viewObject)
        {
            // Both parts must be present. If either one is null or empty, the whole text is blank
            // rather than half a pair.
            if (viewObject == null || string.IsNullOrEmpty(viewObject.CommunityTransitCode) || string.IsNullOrEmpty(viewObject.CommunityTransitDescription))
                return string.Empty;

            return $"{ viewObject.CommunityTransitCode} - {viewObject.CommunityTransitDescription}";
        }
    }
}
