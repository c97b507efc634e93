/*
 * Shows a SAD header's first deferment as the DAN prefix value joined directly to the deferment
 * number, or empty when the header or prefix is absent.
 */
using FensaFen.UI;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class FirstDefermentDataConverter : BaseTitleConverter<SadHeader>
    {
        protected override string Format(SadHeader pValue)
        {
            if (pValue.IsNullEntity)
            {
                return string.Empty;
            }
            
            if (!pValue.FirstDanPrefix.IsBusinessObjectNull())
            {
                // No separator is added, so prefix "A" and number "1234" give "A1234".
                return pValue.FirstDanPrefix.Value + pValue.FirstDefermentNumber;
            }

            return string.Empty;
        }
    }
}
