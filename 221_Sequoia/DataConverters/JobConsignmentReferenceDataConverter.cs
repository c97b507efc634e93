/*
 * Supplies a job grid cell with its consignment reference: rows whose builder key is air export or
 * air import show ShipmentMasterUcr, and all other rows show UniqueConsignmentReference.
 */
namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;

    using CYRETIX.Sequoia.Client.Job.JobMainPage;

    using FensaFen.UI;

    public class JobConsignmentReferenceDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(JobListViewObject);
            }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // Any value that is not a JobListViewObject becomes null through the as cast and so
            // ends up as an empty string.
            return FormattedConsignmentReference(pValue as JobListViewObject);
        }

        private static string FormattedConsignmentReference(JobListViewObject viewObject)
        {
            if (viewObject == null)
            {
                return string.Empty;
            }

            // The builder keys are matched by exact, case-sensitive string equality.
            return viewObject.BuilderKey == "builder://export/air" || viewObject.BuilderKey == "builder://import/air" ? viewObject.ShipmentMasterUcr : viewObject.UniqueConsignmentReference;
        }
    }
}
