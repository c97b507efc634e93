namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    using DevExpress.Data;

    using FensaFen.UI;

    using JobMainPage;

    /// <summary>
    ///     Converts UN_LOCATION code to UN_LOCATION_DESCRIPTION
    /// </summary>
    public class JobListDestinationPortDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        ///     Gets a value indicating whether this instance can parse.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance can parse; otherwise, <c>false</c>.
        /// </value>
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

        /// <summary>
        ///     Gets the type this column will display.
        /// </summary>
        /// <value>
        ///     The converts to.
        /// </value>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        /// <summary>
        ///     Formats the specified value to the desired type.
        /// </summary>
        /// <param name="pDesiredType">Desired type to convert to.</param>
        /// <param name="pValue">Value to convert.</param>
        /// <returns>The formatted value.</returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            return pValue is string ? pValue : GetShortUnLocationDescription(pValue as JobListViewObject);
        }

        public object Convert(object rowData)
        {
            return GetShortUnLocationDescription(rowData as JobListViewObject);
        }

        private static object GetShortUnLocationDescription(JobListViewObject viewObject)
        {
            return viewObject == null || string.IsNullOrEmpty(viewObject.DestinationCode) || viewObject.DestinationCode.Length != 5 ? string.Empty : string.Format(
                "{0} [{1}]", 
                viewObject.DestinationCode.Substring(2), 
                viewObject.DestinationCode.Substring(0, 2));
        }
    }
}
