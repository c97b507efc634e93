namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    using System;
    using BusinessObjectModel;
    using Properties;
    using FensaFen.UI;

    /// <summary>
    /// Data Converter for Volume Label 
    /// </summary>
    internal class VolumeLabelDataConverter : DataConverter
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
            get { return typeof(JobHeader); }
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

            return GetJobTitle(pValue as JobHeader);
        }

        private static object GetJobTitle(JobHeader jobHeader)
        {
            if (jobHeader.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            if (jobHeader.JobType == JobType.AirExport(jobHeader.PersistenceManager) || jobHeader.JobType == JobType.AirImport(jobHeader.PersistenceManager))
            {
                return string.Empty;
            }

            return Resources.VolumeCaption;
        }
    }
}
