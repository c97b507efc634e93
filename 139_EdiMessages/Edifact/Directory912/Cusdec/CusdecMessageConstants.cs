/*
 * Holds constants for the directory 912 CUSDEC messages ISR, TSR, IAR and FBK. Each of these
 * message names has its own association-assigned code. The remaining values fill envelope,
 * reference, transport, monetary and section-control fields. The envelope values (UNOB version 2,
 * IATA sender and recipient, agency UN, directory 912) match those in CuscarConstants.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    [Serializable]
    internal static class CusdecMessageConstants
    {
        internal const string MessageIsr = "ISR";

        internal const string MessageTsr = "TSR";

        internal const string MessageIar = "IAR";

        internal const string MessageFbk = "FBK";

        /// <summary>
        /// There is one association-assigned code per message name above, and all four differ, so
        /// the code chosen has to follow the chosen message name.
        /// </summary>
        internal const string IsrMessageAssociationAssignedCode = "109605";

        internal const string TsrMessageAssociationAssignedCode = "109604";

        internal const string IarMessageAssociationAssignedCode = "109603";

        internal const string FbkMessageAssociationAssignedCode = "109601";

        internal const string MessageSyntaxVersion = "2";

        internal const string MessageReleaseVersion = "2";

        internal const string MessageSyntaxIdentifier = "UNOB";

        internal const string MessageSenderQualifier = "IATA";

        internal const string MessageRecipientQualifier = "IATA";

        internal const string MessageControllingAgency = "UN";

        internal const string MessageDirectory = "912";

        internal const string MessageType = "CUSDEC";

        internal const string HwbReferenceQualifier = "HWB";

        internal const string AcdReferenceQualifier = "ACD";

        internal const string AirWaybillQualifier = "740";

        internal const string ReferenceNumberQualifier = "ABE";

        internal const string TransportStageQualifier = "12";

        internal const string CarrierCodeListQualifier = "172";

        internal const string CodeListResponsibleAgency = "3";

        internal const string ModeOfTransaportTestValue = "40";

        internal const string GisCodeListQualifier = "109";

        internal const string GisCodeListAgency = "ZZZ";

        /// <summary>
        /// Anchored at both ends, so only the exact text "LIC" matches, which is the
        /// ProcessingIndicator value below.
        /// </summary>
        internal const string LicenseProcessingIndicatorExpresssion = @"^LIC$";

        internal const string SectionControlIdentifierExpression = @"^D|S$";

        internal const string MonetaryFunctionQualifier = "14";

        internal const string MonetaryAmountTypeQualifier = "40";

        internal const string CurrencyQualifier = "1";

        /// <summary>
        /// Holds a property name rather than an EDIFACT code, like RffReferencesPropertyName below.
        /// </summary>
        internal const string SectionControllIndentification = "SectionControlIdentification";

        internal const string ControlQualifier = "11";

        internal const string UnsTypeD = "D";

        internal const string UnsTypeS = "S";

        internal const string ProcessingIndicator = "LIC";

        /// <summary>
        /// Equals the RffReferences property name declared on ICusdec04AMessage. Renaming that
        /// property leaves this text out of step.
        /// </summary>
        internal const string RffReferencesPropertyName = "RffReferences";
    }
}
