/*
 * Shows where a Removal is headed as a caption built from a code and a name, and only for
 * declarations of the IAR or TSR type. IAR uses the destination location's IATA port code and
 * name. TSR also uses the location when present, otherwise the transhipment destination country's
 * ISO code and name.
 */
using FensaFen.UI;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class RemovalDestinationDataConverter : BaseTitleConverter<Removal>
    {
        protected override string Format(Removal pValue)
        {
            if (pValue.IsNullEntity)
            {
                return string.Empty;
            }

            // Because && binds tighter than ||, this is true when there is no declaration, or when
            // the type is neither IAR nor TSR.
            if (pValue.Declaration.IsBusinessObjectNull() ||
                pValue.Declaration.DeclarationType != DeclarationTypeDataRow.IAR(pValue.PersistenceManager) &&
                pValue.Declaration.DeclarationType != DeclarationTypeDataRow.TSR(pValue.PersistenceManager))
            {
                return string.Empty;
            }

            // Having passed the filter above, any non-IAR type here is TSR.
            if (pValue.Declaration.DeclarationType != DeclarationTypeDataRow.IAR(pValue.PersistenceManager))
            {
                return GetTranshipmentDestination(pValue);
            }

            // The caption format takes the code first and the name second.
            return string.Format(DataConverterConstants.CaptionDisplayFormat,
                                 pValue.DestinationLocation.IataPortCode,
                                 pValue.DestinationLocation.Name);
        }

        private static string GetTranshipmentDestination(Removal removal)
        {
            string isoCode;
            string destination;

            // Without a destination location, the transhipment country supplies both caption
            // parts.
            if (removal.DestinationLocation.IsBusinessObjectNull())
            {
                isoCode = removal.TranshipmentDestinationCountry.IsoCode;
                destination = removal.TranshipmentDestinationCountry.CountryName;

            }
            else
            {
                isoCode = removal.DestinationLocation.IataPortCode;
                destination = removal.DestinationLocation.Name;
            }

            return string.Format(DataConverterConstants.CaptionDisplayFormat,
                                 isoCode,
                                 destination);
        }
    }
}
