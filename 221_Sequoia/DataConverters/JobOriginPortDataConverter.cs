namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;
    using FensaFen.UI;
    using JobMainPage;

    /// <summary>
    /// Data Converter for Job List 
    /// </summary>
    public class JobOriginPortDataConverter : DataConverter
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
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override Type DataType
        {
            get { return typeof(JobListViewObject); }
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

            return GetOriginName(pValue as JobListViewObject);
        }

        private static object GetOriginName(JobListViewObject viewObject)
        {
            if (viewObject == null)
            {
                return string.Empty;
            }

            if (viewObject.BuilderKey == "builder://export/air" || viewObject.BuilderKey == "builder://import/air")
            {
                return
                    !string.IsNullOrEmpty(viewObject.OriginIataPortCode)
                        ? viewObject.OriginIataPortCode + " [" + viewObject.OriginName + "]"
                        : string.Empty;
            }

            return
                !string.IsNullOrEmpty(viewObject.OriginCode)
                    ? viewObject.OriginCode + " [" + viewObject.OriginName + "]"
                    : string.Empty;
        }
    }
}
