using System;
using FensaFen.UI;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    /// <summary>
    /// Data converter for IATA location titles
    /// </summary>
    public class IataLocationTitleDataConverter : BaseTitleConverter<UnLocation>
    {
        /// <summary>
        /// Convert the given object to a title string
        /// </summary>
        protected override string Format(UnLocation pValue)
        {
            if (pValue.IsNullEntity)
            {
                return string.Empty;
            }

            return string.Format(DataConverterConstants.CaptionDisplayFormat,
                                 pValue.IataPortCode,
                                 pValue.Name);
        }
    }
}
