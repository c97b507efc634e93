/*
 * Turns each regulatory control entry of an other control information object into one entry of the
 * OCI segment, in list order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using System.Linq;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
  /// <summary>
  /// A FwbOci populator.
  /// The populator populates the <see cref="OtherCustomsSecurityAndRegulatoryControlInformationSegment"/> segment with a 
  /// <see cref="IFwbOtherControlInformation"/> domain object.
  /// </summary>
  public class FwbOciPopulator
  {
    internal void PopulateMessage(OtherCustomsSecurityAndRegulatoryControlInformationSegment segment, IFwbOtherControlInformation otherControlInformation)
    {
      // A null object, a null list or an empty list all return without touching the segment.
      if (otherControlInformation?.RegulatoryControlInformation == null || !otherControlInformation.RegulatoryControlInformation.Any())
      {
        return;
      }
      foreach (var regulatoryControlInformation in otherControlInformation.RegulatoryControlInformation)
      {
        // A missing country or an empty ISO code becomes an empty string, so every entry still
        // passes a non-null country to the segment; the three identifiers are passed on unchanged.
        segment.AddSegmentInformation(string.IsNullOrEmpty(regulatoryControlInformation.Country?.IsoCode) ? string.Empty : regulatoryControlInformation.Country.IsoCode,
                                      regulatoryControlInformation.InformationIdentifier,
                                      regulatoryControlInformation.ControlInformationIdentifier,
                                      regulatoryControlInformation.RegulatoryControlInformationIdentifier);
      }

    }
  }
}
