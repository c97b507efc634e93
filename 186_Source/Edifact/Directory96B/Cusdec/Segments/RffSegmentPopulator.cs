/*
 * Adds RFF reference segments to CUSDEC 015 and 007 messages and container references to item
 * segments. Guarantees become a nested tree: one ABL reference per guarantee, one supplementary
 * PAC per guarantee reference, and PCI children for the EC validity flag and for each validity
 * limitation. Each en-route event becomes an AIV reference whose children are built by
 * DtmSegmentPopulator and PacSegmentPopulator. Incident and transhipment details are added only
 * when present.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    static class RffSegmentPopulator
    {
        internal static void PopulateLocalReferenceNumber(Cusdec015Message message, NctsDeclarationHeader header)
        {
            message.AddReference("ABE", header.NctsDeclaration.NctsMovement.LocalReference);
        }

        internal static void PopulateGuarantees(Cusdec015Message message, NctsDeclarationHeader header)
        {
            foreach (var guarantee in header.Guarantees)
            {
                var rff = message.AddReference("ABL", guarantee.NctsGuaranteeType.NctsGuaranteeTypeCode);
                foreach (var reference in guarantee.GuaranteeReferences)
                {
                    var pac = rff.AddSupplementaryReference();
                    pac.Qualifier = "1";
                    pac.IdentificationTypeOfPackages1 = reference.ReferenceNumber;
                    pac.IdentificationTypeOfPackages2 = reference.OtherReference;
                    pac.ItemDescription = reference.AccessCode;
                    // A PCI with qualifier 19 and value "1" is added only when IsNotValidForEc is
                    // true; null and false add nothing.
                    if (reference.IsNotValidForEc.HasValue)
                        if (reference.IsNotValidForEc.Value)
                        {
                            var pci = pac.AddNewPciSegment();
                            pci.ShippingMarksLine1 = "1"; 
                            pci.Qualifier = "19";
                        }
                    foreach (var guaranteeValidityLimitation in reference.GuaranteeValidityLimitations)
                    {
                        // Each validity limitation gets its own PCI with qualifier 28 carrying the
                        // country's EU code, after any qualifier 19 PCI.
                        var pci = pac.AddNewPciSegment();
                        pci.Qualifier = "28";
                        pci.ShippingMarksLine1 = guaranteeValidityLimitation.Country.EuCode;
                    }
                }
            }
        }

        internal static void PopulateContainers(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            foreach (var container in item.NctsDeclarationItemContainers)
                itemSegment.AddContainer(container.ContainerNumber);
        }

        internal static void PopulateEnRouteEvents(Cusdec007Message message, NctsArrival arrival)
        {
            foreach (var nctsEvent in arrival.NctsEvents)
            {
                var rffSegment = message.AddReference("AIV", nctsEvent.Place);
                // The children are requested in a fixed order: the date, the event PAC, then the
                // optional incident and transhipment parts.
                DtmSegmentPopulator.PopulateNctsControlSegment(rffSegment, nctsEvent);
                PacSegmentPopulator.PopulateNctsEventSegment(rffSegment, nctsEvent);
                AddOptionalNctsIncidentDetails(rffSegment, nctsEvent);
                AddOptionalNctsTranshipmentDetails(rffSegment, nctsEvent);
            }
        }

        private static void AddOptionalNctsIncidentDetails(Directory96BRffSegment rffSegment, NctsEvent nctsEvent)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsEvent.NctsIncident))
                return;

            PacSegmentPopulator.PopulateNctsIncidentSegment(rffSegment, nctsEvent.NctsIncident);
            // The seal PAC is added only for an incident with at least one seal; an incident
            // without seals still gets its own segment.
            if (nctsEvent.NctsIncident.NctsIncidentSeals.Count == 0)
                return;

            PacSegmentPopulator.PopulateNctsIncidentSealSegment(rffSegment, nctsEvent.NctsIncident);
        }

        private static void AddOptionalNctsTranshipmentDetails(Directory96BRffSegment rffSegment, NctsEvent nctsEvent)
        {
            // Transhipment details are skipped when IsBusinessObjectNull reports none; otherwise
            // the populator is given the whole event, not just the transhipment.
            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsEvent.NctsTranshipment))
                return;

            PacSegmentPopulator.PopulateNctsTranshipmentSegment(rffSegment, nctsEvent);
        }
    }
}
