/*
 * Turns a job list row into the caption shown for its consignment reference. Air export and air
 * import rows get the MucrCaption resource, and every other row gets UcnCaption. A value that is
 * already a string passes through unchanged, and parsing is switched off.
 */
using System;
using CYRETIX.Sequoia.Client.Job.JobMainPage;
using CYRETIX.Sequoia.Client.Job.Properties;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    public class ConsignmentReferenceLabelDataConverter : DataConverter
    {

        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof (JobListViewObject); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
                return pValue;

            return GetConsignmentLabel(pValue as JobListViewObject);
        }

        private static object GetConsignmentLabel(JobListViewObject viewObject)
        {
            if(viewObject == null)
                return string.Empty;

            // Only these two exact builder keys count as air. The comparison is case-sensitive, so
            // any other key, including null, falls through to the UcnCaption resource.
            if(viewObject.BuilderKey == "builder://export/air" || viewObject.BuilderKey == "builder://import/air")
            {
                return Resources.MucrCaption;
            }
            else
            {
                return Resources.UcnCaption;
            }

        }
    }
}
