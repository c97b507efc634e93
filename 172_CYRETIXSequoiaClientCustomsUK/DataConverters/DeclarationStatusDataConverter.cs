namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    /// <summary>
    /// data converter to format the status description and modified time 
    /// </summary>
    public class DeclarationStatusDataConverter : FensaFen.UI.DataConverter
    {
        /// <summary>
        /// Gets a value indicating whether [can parse].
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can parse; otherwise, <c>false</c>.
        /// </value>
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>
        /// The type of the data.
        /// </value>
        public override Type DataType
        {
            get
            {
                return typeof(Declaration);
            }
        }

        #region Public Methods

        /// <summary>
        /// Formats the data and returns an object containing the formatted data.
        /// </summary>
        /// <param name="pDesiredType">Type of the desired.</param>
        /// <param name="pValue">The value.</param>
        /// <returns>
        /// An object for the converted data.
        /// </returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            IDeclarationListItem vo = pValue as IDeclarationListItem;

            // Not a valid model object - cannot format the request          
            if (vo == null || string.IsNullOrEmpty(vo.DeclarationStatusDescription))
            {
                return string.Empty;
            }

            // If theres no modified time available, then just return the description
            if (!vo.DeclarationStatusModifiedTime.HasValue)
            {
                return vo.DeclarationStatusDescription;
            }

            // Otherwise, return the description + modified time in an agreed format
            return string.Format(
                "{0} at {1}", 
                vo.DeclarationStatusDescription, 
                vo.DeclarationStatusModifiedTime.Value.ToString("g"));
        }

        #endregion
    }
}
