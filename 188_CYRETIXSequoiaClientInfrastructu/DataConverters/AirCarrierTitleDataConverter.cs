/*
 * Renders an AirCarrier as the caption "code [name]", for example "XX [Carrier Name]", and gives
 * an empty string for the null-entity placeholder.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class AirCarrierTitleDataConverter : BaseTitleConverter<AirCarrier> {
        protected override string Format(AirCarrier pValue) {
            if (pValue.IsNullEntity) {
                return string.Empty;
            }

            return string.Format(DataConverterConstants.CaptionDisplayFormat, pValue.Code, pValue.Name);
        }
    }
}
