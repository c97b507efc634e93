namespace CYRETIX.Sequoia.Reporting.Reports
{
    using System;
    using System.Globalization;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Reporting.Reports.Properties;

    // The part of XtraTextReportBase that GetReportDataSource calls: it loads the report's business object from the summary
    // that the report was sent, through a persistence manager of its own (Dispose clears and disconnects it).
    public abstract partial class XtraTextReportBase<TBusinessObjectType>
    {
        private TBusinessObjectType ConvertBusinessObjectSummary(BusinessObjectSummary summaryBusinessObject)
        {
            PersistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var businessObject = summaryBusinessObject.GetBusinessObject(PersistenceManager) as TBusinessObjectType;
            if (businessObject == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.UnableToConvertBusinessObjectSummarytoTypeX, typeof(TBusinessObjectType).Name));
            }

            return businessObject;
        }
    }
}
