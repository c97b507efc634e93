using System.Text;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// Translates CargoImpFsaFsuDdlStatusDetailSegments with a status detail code of DDL
    /// into corresponding FSU status summary information.
    /// </summary>
    public class FsuDdlSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Gets the FsuStatusDetailsObject instance which represents the status details 
        /// associated with the given CargoImpFsaFsuDdlStatusDetailSegment.
        /// </summary>
        /// <param name="segment">The CargoImpFsaFsuDdlStatusDetailSegment.</param>
        /// <returns>An FsuStatusDetailsObject.</returns>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            Check.ArgumentNotNull(segment as CargoImpFsaFsuDdlStatusDetailSegment, "segment");

            CargoImpFsaFsuDdlStatusDetailSegment statusDetailSegment = (CargoImpFsaFsuDdlStatusDetailSegment)segment;

            return new FsuStatusDetailsObject
            {
                Code = "DDL",
                Description = GetDescription(statusDetailSegment)
            };
        }

        private string GetDescription(CargoImpFsaFsuDdlStatusDetailSegment segment)
        {
            StringBuilder description = new StringBuilder();

            description.AppendFormat
                (
                "Delivered to {0} at {1} on {2} {3}{4}.",
                string.IsNullOrEmpty(segment.DeliveryToDetailName) ? "the consignee's door" : segment.DeliveryToDetailName,
                segment.MovementDetailAirportCode,
                segment.MovementDetailDate.Day,
                segment.MovementDetailDate.Month,
                string.IsNullOrEmpty(segment.MovementDetailDate.Time) ? string.Empty : string.Format(" at {0}", segment.MovementDetailDate.Time)
                );

            return description.ToString();
        }
    }
}
