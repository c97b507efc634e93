/*
 * Adds TDT-style details to CUSDEC 96B messages built from NCTS declaration and unloading-remarks
 * data. Each method first returns without adding anything when none of its source fields is set.
 * Otherwise it appends a new segment, sets a fixed qualifier ("10", "1", "11" or "12"), and fills
 * only the fields whose sources are present. The methods share no state. Each call appends one
 * more segment, so a caller that runs a method twice gets two segments.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class TdtSegmentPopulator
    {
        #region Internal methods

        /// <summary>
        /// Writes one charges segment under an item's CST segment. The payment method code goes
        /// into TypeOfMeansOfTransport and the UN dangerous goods code goes into
        /// IdentityOfMeansOfTransport.
        /// </summary>
        internal static void PopulateTransportChargesAndUnDangerousGoods(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            // If both the payment method and the dangerous goods code are missing, no charges
            // segment is created. If only one is present, the segment is created with just that
            // field.
            if (BusinessObjectFunctions.IsBusinessObjectNull(item.MethodOfPayment)
                && String.IsNullOrEmpty(item.UnDangerousGoodsCode))
            {
                return;
            }

            var tdtSegment = itemSegment.AddCharges();
            tdtSegment.Qualifier = "10";

            if (!BusinessObjectFunctions.IsBusinessObjectNull(item.MethodOfPayment))
            {
                tdtSegment.TypeOfMeansOfTransport = item.MethodOfPayment.Code;
            }


            if (!String.IsNullOrEmpty(item.UnDangerousGoodsCode))
            {
                tdtSegment.IdentityOfMeansOfTransport = item.UnDangerousGoodsCode;
            }
        }

        /// <summary>
        /// Writes qualifier "1" with the inland transport mode code, and does so only when the mode
        /// is set.
        /// </summary>
        internal static void PopulateInlandTransportMode(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(header.InlandTransportMode))
            {
                return;
            }

            var tdtSegement = message.AddTransportDetails();
            tdtSegement.ModeOfTransport = header.InlandTransportMode.Code;
            tdtSegement.Qualifier = "1";
        }

        /// <summary>
        /// Writes qualifier "11" with border transport data. If any one of mode, crossing mode or
        /// identity is present, the segment is created.
        /// </summary>
        internal static void PopulateBorderTransportDetails(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(header.BorderTransportMode)
                && BusinessObjectFunctions.IsBusinessObjectNull(header.CrossingBorderTransportMode)
                && String.IsNullOrEmpty(header.BorderTransportIdentity))
            {
                return;
            }

            var tdtSegment = message.AddTransportDetails();
            tdtSegment.Qualifier = "11";
            // The language is set to "EN" as soon as the segment exists, whichever fields follow.
            tdtSegment.TransportPlacement.Language = "EN";

            if (!BusinessObjectFunctions.IsBusinessObjectNull(header.BorderTransportMode))
            {
                tdtSegment.ModeOfTransport = header.BorderTransportMode.Code;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(header.CrossingBorderTransportMode))
            {
                tdtSegment.TypeOfMeansOfTransport = header.CrossingBorderTransportMode.Code;
            }

            if (!String.IsNullOrEmpty(header.BorderTransportIdentity))
            {
                tdtSegment.IdentityOfMeansOfTransport = header.BorderTransportIdentity;

                // The nationality comes from BorderTransportCountry.EuCode. It is written only
                // when an identity is present, so a country given on its own is ignored.
                if (!BusinessObjectFunctions.IsBusinessObjectNull(header.BorderTransportCountry))
                {
                    tdtSegment.NationalityOfMeansOfTransport = header.BorderTransportCountry.EuCode;
                }
            }
        }

        /// <summary>
        /// Writes qualifier "12" for departure transport on a Cusdec015Message. Either the identity
        /// or the country alone is enough to create the segment.
        /// </summary>
        internal static void PopulateDepartureTransportDetails(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            if (String.IsNullOrEmpty(declarationHeader.DepartureTransportIdentity)
                && BusinessObjectFunctions.IsBusinessObjectNull(declarationHeader.DepartureTransportCountry))
            {
                return;
            }

            var segment = message.AddTransportDetails();

            segment.Qualifier = "12";
            // The identity is assigned without a check. When only the country is set, it may carry
            // a null or empty value.
            segment.IdentityOfMeansOfTransport = declarationHeader.DepartureTransportIdentity;
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationHeader.DepartureTransportCountry))
            {
                segment.NationalityOfMeansOfTransport = declarationHeader.DepartureTransportCountry.EuCode;
            }
        }

        /// <summary>
        /// This overload does the same for a Cusdec044Message built from unloading remarks, and it
        /// also sets the language to "EN".
        /// </summary>
        internal static void PopulateDepartureTransportDetails(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            if (String.IsNullOrEmpty(unloadingRemarks.IdentityOfMeansOfTransportAtDeparture)
                && BusinessObjectFunctions.IsBusinessObjectNull(unloadingRemarks.NationalityOfMeansOfTransport))
            {
                return;
            }

            var segment = message.AddTransportDetails();

            segment.Qualifier = "12";
            // This is also assigned without a check, as in the Cusdec015 overload.
            segment.IdentityOfMeansOfTransport = unloadingRemarks.IdentityOfMeansOfTransportAtDeparture;
            if (!BusinessObjectFunctions.IsBusinessObjectNull(unloadingRemarks.NationalityOfMeansOfTransport))
            {
                segment.NationalityOfMeansOfTransport = unloadingRemarks.NationalityOfMeansOfTransport.EuCode;
            }

            segment.TransportPlacement.Language = "EN";
        }

        #endregion
    }
}
