using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
   /// <summary>
   /// The Import Freight message (CUSDEC, v04A, ifd).
   /// </summary>
    [Serializable]
   public class CusdecIfdMessage : CusdecMessageBase, ICusdec04AMessage, IUkctrlReferencesMessage
   {
      private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
      private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
      private readonly CusdecLocEuLocationSegment m_LocEuArrivalLocation;
      private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfLoading;
      private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfUnloading;
      private readonly CusdecLocCountrySegment m_LocDispatchCountry;
      private readonly CusdecLocAirportSegment m_LocForeignAirport;
      private readonly CusdecLocLocationSegment m_LocGoodsLocation;
      private readonly DtmDateTimeSegment m_DtmIntendedArrivalDateTime;
      private readonly DtmDateTimeSegment m_DtmAcceptanceDateTime;
      private readonly DtmDateTimeSegment m_DtmEntryDateTime;
      private readonly CusdecGeiFreightApportionmentSegment m_GeiFreightApportionment;
      private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
      private readonly CusdecRffDefermentSegment m_RffFirstDeferment;
      private readonly CusdecRffDefermentSegment m_RffSecondDeferment;
      private readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;
      private readonly CusdecNadSegment m_NadConsignor;
      private readonly CusdecNadSegment m_NadConsignee;
      private readonly CusdecNadSegment m_NadDeclarant;
      private readonly CusdecNadTurnSegment m_NadGovernmentContractorsTurn;
      private readonly CusdecNadTurnSegment m_NadRegisteredConsigneesTurn;
      private readonly CusdecNadSegment m_NadNotifyParty;
      private readonly CusdecNadSegment m_NadWarehouse;
      private readonly CusdecNadSegment m_NadSupervisingOffice;
      private readonly CusdecTodTransportChargeMethodOfPaymentSegment m_TodTransportChargeMethodOfPayment;
      private readonly CusdecDmsTradersReferenceSegment m_DmsTradersOwnReference;
      private readonly CusdecMoaValueSegment m_MoaTransportCost;
      private readonly CusdecMoaSegment m_MoaFreightCharge;
      private readonly CusdecMoaSegment m_MoaInsuranceCost;
      private readonly CusdecMoaSegment m_MoaInvoiceTotal;
      private readonly CusdecMoaSegment m_MoaOtherCharges;
      private readonly CusdecMoaSegment m_MoaVatAdjustment;
      private readonly CusdecMoaSegment m_MoaInvoiceDiscount;
      private readonly CusdecPcdDiscountPercent m_PcdInvoiceDiscountPercent;
      private readonly Collection<CusdecCstItemSegment> m_CstItems;
      private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;

      /// <summary>
      /// Gets the code for the CSD import declaration
      /// </summary>
      /// <remarks>Always returns 'IFD'</remarks>
      public override string MessageSubType
      {
         get { return m_BgmBeginningOfMessage.MessageCode; }
      }

      /// <summary>
      /// Gets the BGM header segment
      /// </summary>
      /// <value>The BGM header segment</value>
      public CusdecBgmSegment BgmBeginningOfMessage
      {
         get { return m_BgmBeginningOfMessage; }
      }

      /// <summary>
      /// Gets the Cst header segment
      /// </summary>
      /// <value>The CST header segment</value>
      public CusdecCstCustomsTypeSegment CstCustomsType
      {
         get { return m_CstCustomsType; }
      }

      /// <summary>
      /// Gets the arrival location using the loc header segment
      /// </summary>
      /// <value>The loc header segment containing the UKERS number</value>
      public CusdecLocEuLocationSegment LocEUArrivalLocation
      {
         get { return m_LocEuArrivalLocation; }
      }

      /// <summary>
      /// Gets the place of loading using the loc header segment
      /// </summary>
      /// <value>The loc header segment containing the UKPOL code</value>
      public CusdecLocLoadingUnloadingSegment LocPlaceOfLoading
      {
         get { return m_LocPlaceOfLoading; }
      }

      /// <summary>
      /// Gets the place of unlaoding using the loc header segment
      /// </summary>
      /// <value>The loc header segment containing the UKPOU code</value>
      public CusdecLocLoadingUnloadingSegment LocPlaceOfUnloading
      {
         get { return m_LocPlaceOfUnloading; }
      }

      /// <summary>
      /// Gets the dispatch country using the LOC header segment
      /// </summary>
      /// <value>The LOC header segment containing the dispatch Country code</value>
      public CusdecLocCountrySegment LocDispatchCountry
      {
         get { return m_LocDispatchCountry; }
      }


      /// <summary>
      /// Gets the Foreign Airport using the LOC header
      /// </summary>
      /// <value>he LOC header segment containing the Foreign Airport Code</value>
      public CusdecLocAirportSegment LocForeignAirport
      {
         get { return m_LocForeignAirport; }
      }

      /// <summary>
      /// Gets the Goods location using the LOC header segment
      /// </summary>
      /// <value>The LOC header segment containing the Goods Location Code</value>
      public CusdecLocLocationSegment LocGoodsLocation
      {
         get { return m_LocGoodsLocation; }
      }

      /// <summary>
      /// Gets the intended date of arrival using the DTM header segment
      /// </summary>
      /// <value>The DTM header segment containing the intended date of arrival</value>
      public DtmDateTimeSegment DtmIntendedDateOfArrival
      {
         get { return m_DtmIntendedArrivalDateTime; }
      }

      /// <summary>
      /// Gets the date of acceptance using the DTM header segment
      /// </summary>
      /// <value>The DTM header segment containing the date of acceptance</value>
      public DtmDateTimeSegment DtmAcceptanceDateTime
      {
         get { return m_DtmAcceptanceDateTime; }
      }

      /// <summary>
      /// Gets the entry date using the DTM header segment
      /// </summary>
      /// <value>The DTM header segment containing the entry date</value>
      public DtmDateTimeSegment DtmEntryDateTime
      {
         get { return m_DtmEntryDateTime; }
      }

      /// <summary>
      /// Gets the freight apportionment code using the GEI header segment
      /// </summary>
      /// <value>The GEI header segment containing the freight apportionment code</value>
      public CusdecGeiFreightApportionmentSegment GeiFreightApportionmentCode
      {
         get { return m_GeiFreightApportionment; }
      }

      /// <summary>
      /// Gets the RFF header segments
      /// </summary>
      /// <value>The RFF header segments</value>
      public CusdecRffHeaderReferencesSegments RffReferences
      {
         get { return m_RffHeaderReferences; }
      }

      /// <summary>
      /// Gets the first deferment using the RFf header segment
      /// </summary>
      /// <value>The RFF header segment containing the first deferment</value>
      public CusdecRffDefermentSegment RffFirstDeferment
      {
         get { return m_RffFirstDeferment; }
      }

      /// <summary>
      /// Gets the second deferment using the RFF header segment
      /// </summary>
      /// <value>The RFF header segment containing the second deferment</value>
      public CusdecRffDefermentSegment RffSecondDeferment
      {
         get { return m_RffSecondDeferment; }
      }

      public CusdecTdtTransportDetailsSegments TdtTransportDetails
      {
         get { return m_TdtTransportDetails; }
      }

      /// <summary>
      /// Gets the consignor name and address using the NAD header segment
      /// </summary>
      /// <value>The NAD header segment containing the consignor name and address</value>
      public CusdecNadSegment NadConsignor
      {
         get { return m_NadConsignor; }
      }

      /// <summary>
      /// Gets the consignee name and address using the NAD header segment
      /// </summary>
      /// <value>The NAD header segment containing the consignee name and address</value>
      public CusdecNadSegment NadConsignee
      {
         get { return m_NadConsignee; }
      }

      /// <summary>
      /// Gets the declarant's name and address using the NAD header segment
      /// </summary>
      /// <value>The NAD header segment containing the declarant's name and address</value>
      public CusdecNadSegment NadDeclarant
      {
         get { return m_NadDeclarant; }
      }

      /// <summary>
      /// Gets the government contractor codes and addresses using the NAD header segment
      /// </summary>
      /// <value>The NAD hheader segment containing the government contractor codes and addresses</value>
      public CusdecNadTurnSegment NadGovernmentContractorsTurn
      {
         get { return m_NadGovernmentContractorsTurn; }
      }

      /// <summary>
      /// Gets the registered consignees codes and addresses using the NAD header segment
      /// </summary>
      /// <value>The NAD hheader segment containing the registered consignees codes and addresses</value>
      public CusdecNadTurnSegment NadRegisteredConsigneesTurn
      {
         get { return m_NadRegisteredConsigneesTurn; }
      }

      /// <summary>
      /// Gets the notify party name and address using the NAD header segment
      /// </summary>
      /// <value>The NAD header segment containing the notify party name and address</value>
      public CusdecNadSegment NadNotifyParty
      {
         get { return m_NadNotifyParty; }
      }

      /// <summary>
      /// Gets the NAD warehouse address
      /// </summary>
      /// <value>The warehouse address</value>
      public CusdecNadSegment NadWarehouse
      {
         get { return m_NadWarehouse; }
      }

      /// <summary>
      /// Gets the supervising office using the NAD header segment
      /// </summary>
      /// <value>The NAD header segment containing the supervising office</value>
      public CusdecNadSegment NadSupervisingOffice
      {
         get { return m_NadSupervisingOffice; }
      }

      /// <summary>
      /// Gets the method of payment using the TOD header segment
      /// </summary>
      /// <value>The TOD header segment containing the method of payment</value>
      public CusdecTodTransportChargeMethodOfPaymentSegment TodTransportCostMethodOfPayment
      {
         get { return m_TodTransportChargeMethodOfPayment; }
      }

      /// <summary>
      /// Gets the traders own reference using the DMS header segment
      /// </summary>
      /// <value>The DMS header segment containing the traders own reference</value>
      public CusdecDmsTradersReferenceSegment DmsTradersOwnReference
      {
         get { return m_DmsTradersOwnReference; }
      }

      /// <summary>
      /// Gets the transport cost using the MOA header segment
      /// </summary>
      /// <value>The MOA header segment containing the transport cost</value>
      public CusdecMoaValueSegment MoaTransportCost
      {
         get { return m_MoaTransportCost; }
      }

      /// <summary>
      /// GEts the freight charge using the MOA header segment
      /// </summary>
      /// <value>The MOA header segment containing the freight charge</value>
      public CusdecMoaSegment MoaFreightCharge
      {
         get { return m_MoaFreightCharge; }
      }

      /// <summary>
      /// Gets the insurance cost using the MOA header segment
      /// </summary>
      /// <value>The MOA header segment containing the insurance cost</value>
      public CusdecMoaSegment MoaInsuranceCost
      {
         get { return m_MoaInsuranceCost; }
      }

      /// <summary>
      /// Gets the invoice total using the MOA header segment
      /// </summary>
      /// <value>The MOA header segment containing the invoice total</value>
      public CusdecMoaSegment MoaInvoiceTotal
      {
         get { return m_MoaInvoiceTotal; }
      }

      /// <summary>
      /// Gets the other charges using the MOA header segment
      /// </summary>
      /// <value>The MOA header segment containing the other charges</value>
      public CusdecMoaSegment MoaOtherCharges
      {
         get { return m_MoaOtherCharges; }
      }

      /// <summary>
      /// Gets the VAT adjustment using the MOA header segment
      /// </summary>
      /// <value>The MOA header segment containing the VAT adjustment</value>
      public CusdecMoaSegment MoaVatAdjustment
      {
         get { return m_MoaVatAdjustment; }
      }

      /// <summary>
      /// Gets the invoice discount using the MOA header segment
      /// </summary>
      /// <value>The MOA header segment containing the the invoice discount</value>
      public CusdecMoaSegment MoaInvoiceDiscount
      {
         get { return m_MoaInvoiceDiscount; }
      }

      /// <summary>
      /// Gets the invoice discount percent using the PCD header segment
      /// </summary>
      /// <value>The PCD header segment containing the the invoice discount percentage</value>
      public CusdecPcdDiscountPercent PcdInvoiceDiscountPercent
      {
         get { return m_PcdInvoiceDiscountPercent; }
      }

      /// <summary>
      /// Gets the read only collection of items in the import freight message.
      /// </summary>
      /// <value>The items in the import freight message.</value>
      public ReadOnlyCollection<CusdecCstItemSegment> CstItems
      {
         get { return new ReadOnlyCollection<CusdecCstItemSegment> ( m_CstItems ); }
      }

      /// <summary>
      /// Gets the total packages using the CNT header segment
      /// </summary>
      /// <value>The CNT header segment containing the total packages for the whole shipment</value>
      public CusdecCntTotalPackagesSegment CntTotalPackages
      {
         get { return m_CntTotalPackages; }
      }

      /// <summary>
      /// Gets the declaration UCR
      /// </summary>
      /// <value>The declaration UCR</value>
      public string DeclarationUcr
      {
         get { return RffReferences.DeclarationUcr; }
      }

      /// <summary>
      /// Gets the declaration UCR part number
      /// </summary>
      /// <value>The declaration UCR part number</value>
      public string DeclarationUcrPartNumber
      {
         get { return RffReferences.DeclarationUcrPartNumber; }
      }

      /// <summary>
      /// Gets the message description
      /// </summary>
      /// <value>The message description</value>
      public string MessageDescription
      {
         get { return Properties.Resources.CusdecIfdMessageDescription; }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="CusdecIfdMessage"/> class.
      /// </summary>
      /// <param name="characterSet">The character set handler instance.</param>
      public CusdecIfdMessage ( IEdiCharacterSet characterSet )
         : base ( characterSet )
      {
         m_BgmBeginningOfMessage = new CusdecBgmSegment ( CharacterSet, "IFD" );
         m_CstCustomsType = new CusdecCstCustomsTypeSegment ( CharacterSet );
         m_LocEuArrivalLocation = new CusdecLocEuLocationSegment ( CharacterSet, "60" );
         m_LocPlaceOfLoading = new CusdecLocLoadingUnloadingSegment ( CharacterSet, "9" );
         m_LocPlaceOfUnloading = new CusdecLocLoadingUnloadingSegment ( CharacterSet, "11" );
         m_LocDispatchCountry = new CusdecLocCountrySegment ( CharacterSet, "35" );
         m_LocForeignAirport = new CusdecLocAirportSegment ( CharacterSet, "76" );
         m_LocGoodsLocation = new CusdecLocLocationSegment ( CharacterSet, "14" );
         m_DtmIntendedArrivalDateTime = new DtmDateTimeSegment ( CharacterSet, "132", "203" );
         m_DtmAcceptanceDateTime = new DtmDateTimeSegment ( CharacterSet, "148", "203" );
         m_DtmEntryDateTime = new DtmDateTimeSegment ( CharacterSet, "7", "102" );
         m_GeiFreightApportionment = new CusdecGeiFreightApportionmentSegment ( CharacterSet );
         m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments ( CharacterSet );
         m_RffFirstDeferment = new CusdecRffDefermentSegment ( CharacterSet, "ABI" );
         m_RffSecondDeferment = new CusdecRffDefermentSegment ( CharacterSet, "DA" );
         m_TdtTransportDetails = new CusdecTdtTransportDetailsSegments ( CharacterSet );
         m_NadConsignor = new CusdecNadSegment ( CharacterSet, "CZ" );
         m_NadConsignee = new CusdecNadSegment ( CharacterSet, "CN" );
         m_NadDeclarant = new CusdecNadSegment ( CharacterSet, "DT" );
         m_NadGovernmentContractorsTurn = new CusdecNadTurnSegment ( CharacterSet, "PG", "109" );
         m_NadRegisteredConsigneesTurn = new CusdecNadTurnSegment(CharacterSet, "LC", "109");
         m_NadNotifyParty = new CusdecNadSegment ( CharacterSet, "NI" );
         m_NadWarehouse = new CusdecNadSegment ( CharacterSet, "WH" );
         m_NadSupervisingOffice = new CusdecNadSegment ( CharacterSet, "CM" );
         m_TodTransportChargeMethodOfPayment = new CusdecTodTransportChargeMethodOfPaymentSegment ( CharacterSet );
         m_DmsTradersOwnReference = new CusdecDmsTradersReferenceSegment ( CharacterSet );
         m_MoaTransportCost = new CusdecMoaValueSegment ( CharacterSet, "144" );
         m_MoaFreightCharge = new CusdecMoaSegment ( CharacterSet, "64" );
         m_MoaInsuranceCost = new CusdecMoaSegment ( CharacterSet, "70" );
         m_MoaInvoiceTotal = new CusdecMoaSegment ( CharacterSet, "39" );
         m_MoaOtherCharges = new CusdecMoaSegment ( CharacterSet, "103" );
         m_MoaVatAdjustment = new CusdecMoaSegment ( CharacterSet, "105" );
         m_MoaInvoiceDiscount = new CusdecMoaSegment ( CharacterSet, "52" );
         m_PcdInvoiceDiscountPercent = new CusdecPcdDiscountPercent ( CharacterSet, "12" );
         m_CstItems = new Collection < CusdecCstItemSegment > ( );
         m_CntTotalPackages = new CusdecCntTotalPackagesSegment ( CharacterSet );
         MaximumNumberProcessingInstructions = 4;
      }

      /// <summary>
      /// Adds the CST item.
      /// </summary>
      /// <returns>
      /// The CST item added to the message.
      /// </returns>
      /// <exception cref="EdiMessageException">
      /// No more than 99 items can be added to the CST item collection.
      /// </exception>
      public CusdecCstItemSegment AddCstItem ( )
      {
         if ( m_CstItems.Count == 99 )
         {
            throw new EdiMessageException ( string.Format ( CultureInfo.InvariantCulture, Properties.Resources.MaximumNumberOfSegmentsExceededForX, "CST" ) );
         }
         var cstItemSegment = new CusdecCstItemSegment ( CharacterSet );
         m_CstItems.Add ( cstItemSegment );
         return cstItemSegment;
      }

      /// <summary>
      /// Builds the message content.
      /// </summary>
      /// <returns>the Edifact payload for the Cusdec import freight message</returns>
      protected override string BuildMessageContent ( )
      {
          AssociationAssignedCode = DetermineAssociationAssignedCode();
         var message = new StringBuilder ( );
         m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();
         message.Append(m_BgmBeginningOfMessage.BuildSegment());
         BuildHeader ( message );
         BuildItems ( message );
         BuildUnsSegment ( message, "S" );
         BuildCntSegment(message);
         return RemoveInvalidCharactersFromMessage(message.ToString());
      }

      /// <summary>
      /// Initialises the message properties.
      /// </summary>
      protected override void InitialiseMessageProperties ( )
      {
         base.InitialiseMessageProperties();
         ControllingAgency = "UN";
         MessageReleaseVersion = "D";
         MessageType = "CUSDEC";
         RecipientQualifier = "IATA";
         SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
         SenderQualifier = "IATA";
         SyntaxVersion = "2";
      }

      /// <summary>
      /// Builds the CusdecImport header.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildHeader ( StringBuilder message )
      {
          message.Append(m_CstCustomsType.BuildSegment());
          BuildLocSegments(message);
          BuildDtmSegments(message);
          BuildGeiSegments(message);
          BuildFtxSegments(message);
          BuildRffSegments(message);
          BuildTdtSegment(message);
          BuildDocSegments(message);
          BuildNadSegments(message);
          BuildTodSegment(message);
          BuildUnsSegment(message, "D");
          BuildDmsSegment(message);
          BuildMoaSegments(message);
      }

      /// <summary>
      /// Builds the loc segments.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildLocSegments(StringBuilder message)
      {
          message.Append(m_LocEuArrivalLocation.BuildSegment());
          message.Append(m_LocPlaceOfLoading.BuildSegment());
          message.Append(m_LocPlaceOfUnloading.BuildSegment());
          message.Append(m_LocDispatchCountry.BuildSegment());
          foreach (CusdecLocCountrySegment routeCountry in LocRouteCountries)
          {
              message.Append(routeCountry.BuildSegment());
          }
          message.Append(m_LocForeignAirport.BuildSegment());
          message.Append(m_LocGoodsLocation.BuildSegment());
      }

      /// <summary>
      /// Builds the Dtm segments.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildDtmSegments(StringBuilder message)
      {
          message.Append(m_DtmIntendedArrivalDateTime.BuildSegment());
          message.Append(m_DtmAcceptanceDateTime.BuildSegment());
          message.Append(m_DtmEntryDateTime.BuildSegment());
      }

      /// <summary>
      /// Builds the GEI segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <remarks>GEI processing instructions must be contiguous</remarks>
      private void BuildGeiSegments(StringBuilder message)
      {
          foreach (CusdecGeiProcessingInstructionSegment instruction in GeiProcessingInstructions)
          {
              message.Append(instruction.BuildSegment());
          }
          message.Append(m_GeiFreightApportionment.BuildSegment());
      }

      /// <summary>
      /// Inserts the ftx header AI statements
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildFtxSegments(StringBuilder message)
      {
          foreach (CusdecFtxAiStatementSegment ftxAiStatement in FtxHeaderAiStatements)
          {
              message.Append(ftxAiStatement.BuildSegment());
          }
          message.Append(BuildFtxReasonForAmendment());
      }

      /// <summary>
      /// Builds the Rff segments.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildRffSegments(StringBuilder message)
      {
          message.Append(m_RffHeaderReferences.BuildSegment());
          message.Append(m_RffFirstDeferment.BuildSegment());
          message.Append(m_RffSecondDeferment.BuildSegment());
      }

       /// <summary>
      /// Builds the Tdt segment.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildTdtSegment(StringBuilder message)
      {
          message.Append(m_TdtTransportDetails.BuildSegment());
      }

      /// <summary>
      /// Builds the Doc segments.
         /// </summary>
      /// <param name="message">The message.</param>
      private void BuildDocSegments(StringBuilder message)
      {
          foreach (CusdecDocDocumentSegment docSegment in DocHeaderDocuments)
          {
              message.Append(docSegment.BuildSegment());
          }
      }

      /// <summary>
      /// Builds the Nad segments.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildNadSegments(StringBuilder message)
      {
          message.Append(m_NadConsignee.BuildSegment());
          message.Append(m_NadDeclarant.BuildSegment());
          message.Append(m_NadConsignor.BuildSegment());
          message.Append(m_NadGovernmentContractorsTurn.BuildSegment());
          message.Append(m_NadRegisteredConsigneesTurn.BuildSegment());
          message.Append(m_NadNotifyParty.BuildSegment());
          message.Append(m_NadWarehouse.BuildSegment());
          message.Append(m_NadSupervisingOffice.BuildSegment());
      }

      /// <summary>
      /// Builds the Tod segment.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildTodSegment(StringBuilder message)
       {
           message.Append(m_TodTransportChargeMethodOfPayment.BuildSegment());
       }

      /// <summary>
      /// Builds the Dms segment.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildDmsSegment(StringBuilder message)
      {
          message.Append(m_DmsTradersOwnReference.BuildSegment());
      }

      /// <summary>
      /// Builds the Moa segments.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildMoaSegments(StringBuilder message)
      {
          message.Append(m_MoaTransportCost.BuildSegment());
          message.Append(m_MoaFreightCharge.BuildSegment());
          message.Append(m_MoaInsuranceCost.BuildSegment());
          message.Append(m_MoaInvoiceTotal.BuildSegment());
          message.Append(m_MoaOtherCharges.BuildSegment());
          message.Append(m_MoaVatAdjustment.BuildSegment());
          BuildMoaInvoiceDiscountSegment(message);
      }

      /// <summary>
      /// Builds the Moa invoice discount segment.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildMoaInvoiceDiscountSegment(StringBuilder message)
      {
          if (string.IsNullOrEmpty(m_MoaInvoiceDiscount.Amount) && string.IsNullOrEmpty(m_PcdInvoiceDiscountPercent.Percentage)) return;
          BuildAlcSegment(message);
          if (!string.IsNullOrEmpty(m_MoaInvoiceDiscount.Amount))
          {
              message.Append(m_MoaInvoiceDiscount.BuildSegment());
              return;
          }
          message.Append(m_PcdInvoiceDiscountPercent.BuildSegment());
      }

      /// <summary>
      /// Builds the Alc segment.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildAlcSegment(StringBuilder message)
      {
          message.Append("ALC");
          message.Append(CharacterSet.IS3);
          message.Append("A");
          message.Append(CharacterSet.IS4);
      }

      /// <summary>
      /// Builds the Uns segment.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="segmentQualifier">The section description qualifier.</param>
      private void BuildUnsSegment ( StringBuilder message, string segmentQualifier )
      {
         var  unsSegment = new UnsSegment ( CharacterSet,  segmentQualifier);
         message.Append ( unsSegment.BuildSegment ( ) );
      }

      /// <summary>
      /// BUilds the cst item segments.
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildItems ( StringBuilder message )
      {
         foreach ( CusdecCstItemSegment item in m_CstItems )
         {
            BuildItemSegments ( message, item );
         }
      }

      /// <summary>
      /// Builds the cst item segment components.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The item to be built.</param>
      private static void BuildItemSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          message.Append(item.BuildSegment());
          BuildItemFtxSegments(message, item);
          BuildItemLocSegments(message, item);
          BuildItemMeaSegments(message, item);
          BuildItemNadSegments(message, item);
          BuildItemPacSegments(message, item);
          BuildItemMoaSegments(message, item);
          BuildItemRffSegments(message, item);
          BuildItemDocSegments(message, item);
          BuildItemGeiSegments(message, item);
          BuildItemTaxSegments(message, item);
      }

      /// <summary>
      /// Builds the item FTX segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The item</param>
      private static void BuildItemFtxSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          foreach (CusdecFtxAiStatementSegment statementSegment in item.FtxAiStatements)
          {
              message.Append(statementSegment.BuildSegment());
          }
      }

      /// <summary>
      /// Builds the Item Loc segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemLocSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          message.Append(item.LocOriginCountry.BuildSegment());
          foreach (CusdecLocCountrySegment routeCountry in item.LocRouteCountries)
          {
              message.Append(routeCountry.BuildSegment());
          }
      }

      /// <summary>
      /// Builds the Item Mea segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemMeaSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          message.Append(item.MeaMeasurements.BuildSegment());
      }

      /// <summary>
      /// Builds the Item Nad segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemNadSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          message.Append(item.NadConsignor.BuildSegment());
          message.Append(item.NadConsignee.BuildSegment());
          message.Append(item.NadSupervisingOffice.BuildSegment());

      }

      /// <summary>
      /// Builds the PAC segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The item.</param>
      private static void BuildItemPacSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          foreach (CusdecPacPackagesSegment packages in item.PacPackages)
          {
              message.Append(packages.BuildSegment());
          }
      }

      /// <summary>
      /// Builds the Moa segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemMoaSegments(StringBuilder message, CusdecCstItemSegment item)
      {
         message.Append(item.MoaStatisticalValue.BuildSegment());
         message.Append(item.MoaItemPrice.BuildSegment());
      }

      /// <summary>
      /// Builds the item Rff segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemRffSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          foreach (CusdecRffContainerNumberSegment containerNumber in item.RffContainerNumbers)
          {
              message.Append(containerNumber.BuildSegment());
          }
          message.Append(item.RffQuotaOrderNumber.BuildSegment());
          message.Append(item.RffDangerousGoodsCodeSegment.BuildSegment());
          message.Append(item.RffGoodsDescription.BuildSegment());
      }

      /// <summary>
      /// Builds the item Doc segments..
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemDocSegments(StringBuilder message, CusdecCstItemSegment item)
      {
          foreach (CusdecDocPreviousDocumentSegment previousDocument in item.DocPreviousDocuments)
          {
              message.Append(previousDocument.BuildSegment());
          }

          foreach (CusdecDocDocumentSegment itemDocument in item.DocItemDocuments)
          {
              message.Append(itemDocument.BuildSegment());
          }
      }

      /// <summary>
      /// Builds the item GEI segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemGeiSegments ( StringBuilder message, CusdecCstItemSegment item )
      {
         message.Append ( item.GeiValuationMethod.BuildSegment ( ) );
         message.Append ( item.GeiValuationAdjustment.BuildSegment ( ) );
         foreach ( CusdecGeiProcessingInstructionSegment instruction in item.GeiProcessingInstructions )
         {
            message.Append ( instruction.BuildSegment ( ) );
         }
      }

      /// <summary>
      /// Builds the item TAX segments.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="item">The Item.</param>
      private static void BuildItemTaxSegments ( StringBuilder message, CusdecCstItemSegment item )
      {
         foreach ( CusdecTaxTaxlineSegment taxLine in item.TaxTaxLines )
         {
            message.Append ( taxLine.BuildSegment ( ) );
         }
      }

      /// <summary>
      /// Determines the association assigned code.
      /// </summary>
      private string DetermineAssociationAssignedCode()
      {
          if ((!FtxReasonsForAmendment.Any()) || (string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText)))
          {
              return "109700";
          }
          return "109701";
      }

      /// <summary>
      /// builds the CNT segment
      /// </summary>
      /// <param name="message">The message.</param>
      private void BuildCntSegment(StringBuilder message)
      {
          message.Append(CntTotalPackages.BuildSegment());
      }
   }
}
