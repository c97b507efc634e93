namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;

    /// <summary>
    /// Converts the business model object into a formatted string.
    /// </summary>
    public class OfflineImportDeclarationSubTypeDataConverter : FensaFen.UI.DataConverter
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
                return typeof(IDeclarationSearchCommon);
            }
        }

        /// <summary>
        /// Formats the data.
        /// </summary>
        /// <param name="pDesiredType">Type of the p desired.</param>
        /// <param name="pValue">The value.</param>
        /// <returns>An object to the converted data</returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            if (!(pValue is IDeclarationSearchCommon))
            {
                return string.Empty;
            }

            return this.GetDeclarationSubTypeDescription(pValue as IDeclarationSearchCommon);
        }

        /// <summary>
        /// Gets the declaration sub type description.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        /// <returns>The declaration type.</returns>
        private string GetDeclarationSubTypeDescription(IDeclarationSearchCommon viewObject)
        {
            string description;

            switch (viewObject.DeclarationType)
            {
                case "ICR":
                    description = Resources.DeclarationTypeIcrDescription;
                    break;
                case "IFD":
                    description = Resources.DeclarationTypeIfdDescription;
                    break;
                case "IFW":
                    description = Resources.DeclarationTypeIfwDescription;
                    break;
                case "ISD":
                    description = Resources.DeclarationTypeIsdDescription;
                    break;
                case "ISW":
                    description = Resources.DeclarationTypeIswDescription;
                    break;
                case "SFD":
                    description = Resources.DeclarationTypeSfdDescription;
                    break;
                default:
                    description = string.Empty;
                    break;
            }

            return description;
        }
    }
}
