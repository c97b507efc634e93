namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;
    using Infrastructure.DevForce.GridBuilder;
    using JobMainPage;
    using FensaFen.UI;

    /// <summary>
    /// Data Converter for Job List 
    /// </summary>
    public class JobListHouseDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="T:FensaFen.UI.DataConverter"/> instance is a type converter.
        /// </summary>
        /// <returns>True if this instance is a type converter; otherwise, false.
        /// </returns>
        public override bool CanParse
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the type of the converts to.
        /// </summary>
        /// <value>The type of the converts to.</value>
        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get { return DevExpress.Data.UnboundColumnType.String; }
        }

        /// <summary>
        /// Converts the specified row data.
        /// </summary>
        /// <param name="rowData">The row data.</param>
        public object Convert(object rowData)
        {
            return Format(typeof(string), rowData);
        }

        /// <summary>
        /// Formats the specified desired type and value.
        /// </summary>
        /// <param name="pDesiredType">Type of the desired.</param>
        /// <param name="pValue">The value.</param>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is String)
            {
                return pValue;
            }

            return FormattedHouseDetails(pValue as JobListViewObject);
        }

        private static string FormattedHouseDetails(JobListViewObject viewObject)
        {
            if (viewObject == null)
            {
                return string.Empty;
            }

            if (viewObject.BuilderKey == "builder://import/air")
            {
                return viewObject.AirWaybillHouse;
            }

            return viewObject.ShipmentHouse;
        }
    }
}
