/*
 * Adds Directory 96B PCI segments beneath PAC segments to carry NCTS endorsement, seal,
 * transhipment, container and unloading-remark details. Each method appends one PCI per call or
 * per collection element, sets a numeric qualifier for its content and fills the shipping-marks
 * lines by position. In the endorsement layouts, date, authority, place and country sit in fixed
 * lines, with an EN line after each free-text value. Optional free text is attached as an FTX
 * segment only when present.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class PciSegmentPopulator
    {

        /// <summary>
        /// Populates a PCI Segment with Endorsement information.
        /// </summary>
        /// <param name="pacSegment">The Directory96BPacSegment.</param>
        /// <param name="nctsIncident">The NctsIncident.</param>
        internal static void PopulateEndorsementSegment(Directory96BPacSegment pacSegment, NctsIncident nctsIncident)
        {
            Directory96BPciSegment pciSegment = pacSegment.AddNewPciSegment();
            pciSegment.Qualifier = "18";
            
            // EdiMessageDateTimeConverter renders the endorsement date in CCYYMMDD form, an
            // eight-digit year-month-day value.
            pciSegment.ShippingMarksLine1 = EdiMessageDateTimeConverter.DateTimeToEdi(nctsIncident.EndorsementDate, DateTimeFormat.CCYYMMDD);
            
            pciSegment.ShippingMarksLine2 = nctsIncident.EndorsementAuthority;
            // ShippingMarksLine3 and ShippingMarksLine5 hold a fixed EN after the authority and
            // the place, so the country code lands in ShippingMarksLine6.
            pciSegment.ShippingMarksLine3 = "EN";
            pciSegment.ShippingMarksLine4 = nctsIncident.EndorsementPlace;
            pciSegment.ShippingMarksLine5 = "EN";
            pciSegment.ShippingMarksLine6 = nctsIncident.EndorsementCountry.EuCode;

            // Incident information is optional; FTX text is added under the PCI only when it is
            // non-empty.
            if (String.IsNullOrEmpty(nctsIncident.Information))
                return;

            FtxSegmentPopulator.PopulateNctsIncidentInformation(pciSegment, nctsIncident);
        }

        /// <summary>
        /// Populates a PCI Segment with NctsIncidentSeal information.
        /// </summary>
        /// <param name="pacSegment">The Directory96BPacSegment.</param>
        /// <param name="nctsIncident">The NctsIncident.</param>
        internal static void PopulateNctsIncidentSealSegment(Directory96BPacSegment pacSegment, NctsIncident nctsIncident)
        {

            // Adds one qualifier 21 PCI per seal, each holding the seal number and EN; with no
            // seals, no PCI segments are added and the caller's count reads "0".
            foreach (NctsIncidentSeal seal in nctsIncident.NctsIncidentSeals)
            {
                Directory96BPciSegment pciSegment = pacSegment.AddNewPciSegment();
                pciSegment.Qualifier = "21";
                
                pciSegment.ShippingMarksLine1 = seal.SealNumber;
                pciSegment.ShippingMarksLine2 = "EN";
            }
        }

        /// <summary>
        /// Populates a PCI Segment with Transhipment information.
        /// </summary>
        /// <param name="pacSegment">The Directory96BPacSegment.</param>
        /// <param name="nctsTranshipment">The nctsTranshipment.</param>
        internal static void PopulateNctsTranshipmentSegment(Directory96BPacSegment pacSegment, NctsTranshipment nctsTranshipment)
        {
            Directory96BPciSegment pciSegment = pacSegment.AddNewPciSegment();
            pciSegment.Qualifier = "23";
            
            // Uses the same positional layout as the endorsement PCI, under qualifier 23.
            pciSegment.ShippingMarksLine1 = EdiMessageDateTimeConverter.DateTimeToEdi(nctsTranshipment.EndorsementDate, DateTimeFormat.CCYYMMDD);
            pciSegment.ShippingMarksLine2 = nctsTranshipment.EndorsementAuthority;
            pciSegment.ShippingMarksLine3 = "EN";
            pciSegment.ShippingMarksLine4 = nctsTranshipment.EndorsementPlace;
            pciSegment.ShippingMarksLine5 = "EN";
            pciSegment.ShippingMarksLine6 = nctsTranshipment.EndorsementCountry.EuCode;

            if (string.IsNullOrEmpty(nctsTranshipment.TransportIdentity))
            {
                return;
            }

            // A transport identity, when present, is written here directly as TRA free text with
            // EN language, not through FtxSegmentPopulator.
            Directory96BFtxSegment ftxSegment = pciSegment.AddFreeText();
            ftxSegment.SubjectQualifier = "TRA";
            ftxSegment.AddFreeText(nctsTranshipment.TransportIdentity);
            ftxSegment.Language = "EN";
        }

        /// <summary>
        /// Populates the pac segment with NctsTranshipmentContainer information.
        /// </summary>
        /// <param name="pacSegment">The Directory96BPacSegment.</param>
        /// <param name="nctsTranshipment">The NctsTranshipment.</param>
        internal static void PopulateNctsTranshipmentContainerSegment(Directory96BPacSegment pacSegment, NctsTranshipment nctsTranshipment)
        {

            // Each container yields a qualifier 30 PCI holding only the container number; an empty
            // container list adds none.
            foreach (NctsTranshipmentContainer container in nctsTranshipment.NctsTranshipmentContainers)
            {
                Directory96BPciSegment pciSegment = pacSegment.AddNewPciSegment();
                pciSegment.Qualifier = "30";
                
                pciSegment.ShippingMarksLine1 = container.ContainerNumber;
            }
        }

        internal static void PopulateUnloadingRemarkSegment(Directory96BPacSegment segment, NctsPackage package)
        {
            Directory96BPciSegment pciSegment = segment.AddNewPciSegment();
            pciSegment.Qualifier = "28";
            
            // Null marks, or marks shorter than 35 characters, stay on line one. From 35
            // characters up they are split at 35, e.g. 40 characters give 35 and 5. No language is
            // set here, unlike PopulatePackages.
            if (package.Marks == null || package.Marks.Length < 35)
            {
                pciSegment.ShippingMarksLine1 = package.Marks;
            }
            else
            {
                pciSegment.ShippingMarksLine1 = package.Marks.Substring(0, 35);
                pciSegment.ShippingMarksLine2 = package.Marks.Substring(35);
            }
        }
    }
}
