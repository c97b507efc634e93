namespace CYRETIX.Sequoia.EdiMessages
{
    /// <summary>
    /// Library of commonly used Edi regular expressions.
    /// </summary>
    public static class EdiRegexLibrary
    {
        /// <summary>
        /// Weight unit of measurement pattern.
        /// </summary>
        public const string WeightUnitOfMeasurement = @"^KGM$|^LBS$";

        /// <summary>
        /// IATA character set pattern.
        /// </summary>
        public const string IataCharacterSet = @"^[0-9A-Za-z\-. <>=/]*$";

        /// <summary>
        /// Level B character set pattern.
        /// </summary>
        public const string LevelBCharacterSet = @"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]";

        /// <summary>
        /// UCR used in declaration messages.
        /// </summary>
        public const string Ucr = "^[0-9A-Za-z\\-%&.,:;'\\*\\+() <=>\\?!/]{1,35}$";

            /// <summary>
        /// Movement reference used G2G messages.
        /// </summary>
        public const string MovementReference = "^[0-9A-Za-z\\-%&.,:;'\\*\\+() <=>\\?!/]{1,25}$";
        
        /// <summary>
        /// Transport ID
        /// </summary>
        public const string TransportId = "^[0-9A-Za-z\\-%&.,:;'\\*\\+() <=>\\?!/]{1,24}$";

        /// <summary>
        /// Import export code.
        /// </summary>
        public const string ShipmentDescriptionCode = "^T$|^M$|^E$|^C$|^P$";

        /// <summary>
        /// Status2 report status.
        /// </summary>
        public const string Status2Indicator = "^Y$|^N$|^S2Y$|^S2N$";
        
        /// <summary>
        /// Decimal pattern with 3 digits before decmial point and 2 after, most commmon Carrier Edifact value.
        /// </summary>
        public const string EdiDecimal3Point2 = @"^[0-9]{1,3}(\.[0-9][0-9]?)?$";

        /// <summary>
        /// Decimal pattern with 10 digits before decmial point and 2 after, for use in Sad/Ucr responses.
        /// </summary>
        public const string EdiDecimal10Point2 = @"^[0-9]{1,10}(\.[0-9][0-9]?)?$";

        /// <summary>
        /// Decimal pattern with 11 digits before decmial point and 3 after.
        /// </summary>
        public const string EdiDecimal11Point3 = @"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$";

        /// <summary>
        /// Unb segment message code.
        /// </summary>
        public const string MessageCode = "^[a-zA-Z0-9]{3}$";

        /// <summary>
        /// Unb segment recipient Id.
        /// </summary>
        public const string RecipientId = "^[A-Za-z0-9]{1,21}$";

        /// <summary>
        /// Edcs route.
        /// </summary>
        public const string EdcsRoute = "^CHIEFTEST$|^CHIEFLIVE$";

        /// <summary>
        /// Interchange sender and recipient identification
        /// </summary>
        public const string InterchangeSenderRecipientIdentification = "^[A-Za-z0-9|]{1,50}$";

        /// <summary>
        /// Master open indicator.
        /// </summary>
        public const string MasterOpenIndicator = "^Y$|^N$|^y$|^n$";

        /// <summary>
        /// Part number for an Edi message.
        /// </summary>
        public const string PartNumber = "^[0-9]{0,3}[A-Za-z]?$";

        /// <summary>
        /// Uk customs ics part.
        /// </summary>
        public const string Ics = "^[A-Za-z0-9][A-Za-z0-9]$";

        /// <summary>
        /// Customs Entry Type.
        /// </summary>
        public const string EntryType = "^[0-9]$";

        /// <summary>
        /// Edi style date time.
        /// </summary>
        public const string EdiDateTime = "^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))([0-1][0-9]|2[0-3])[0-5][0-9]$";

        /// <summary>
        /// EDI Style date.
        /// </summary>
        public const string EdiDate = "^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))$";

        /// <summary>
        /// Customs Location string validation.
        /// </summary>
        public const string LocationCode = "^[0-9A-Za-z]{1,17}$";

        /// <summary>
        /// Customs Dan Prefix Validation.
        /// </summary>
        public const string DanPrefix = "^[A-E]$";

        /// <summary>
        /// Customs EntryNo Bason Number Part.
        /// </summary>
        public const string EntryNo = "^[A-Za-z0-9]{7}$";

        /// <summary>
        /// Customs Entry Number Serial Check Code Part.
        /// </summary>
        public const string ECSupplement = "^[A-Za-z0-9][0-9]{3}$";

        /// <summary>
        /// Master option indicator.
        /// </summary>
        public const string MasterOption = "^[a-zA-Z]$";

        /// <summary>
        /// Transit Accounting reports required indicator.
        /// </summary>
        public const string ReportsRequired = "^[a-zA-Z]$";

        /// <summary>
        /// Customs Response code from 3 dig. Cusres message structure.
        /// </summary>
        public const string CustomsResponseCode = "^[0-9]{3}$";

        /// <summary>
        /// Declaration count.
        /// </summary>
        public const string DeclarationCount = "^[0-9]{1,5}$";

        /// <summary>
        /// Test Indicator.
        /// </summary>
        public const string TestIndicator = "^1$";

        #region Cargo-IMP messages

        /// <summary>
        /// A-Z, 0-9, '.' '-' and space.
        /// </summary>
        public const string CargoImpCharacterSet = "^[0-9A-Za-z.\\- ]*$";

        /// <summary>
        /// Cargo Imp segment up to 9 character.
        /// </summary>
        public const string CargoImpCharacterSet1To9 = "^[0-9A-Za-z.\\- ]{1,9}$";

        /// <summary>
        /// A weight with up to 7 digits.
        /// </summary>
        public const string CargoImpWeight = @"^[0-9]{1,7}(\.[0-9]{1}|[0-9]{1})?$";

        /// <summary>
        /// A time in the formati, HHmm.
        /// </summary>
        public const string CargoImpTime = @"^([0-1][0-9]|[0-2][0-3])[0-5][0-9]$";

        /// <summary>
        /// Cargo-imp Transfer manifest number.
        /// </summary>
        public const string CargoImpTransferManifestNumber = @"^[0-9]{6}$";

        /// <summary>
        /// Cargo-Imp weight code and Weight.
        /// </summary>
        public const string CargoImpWeightCodeAndWeight = @"[KL](-?\d{1,6}(\.\d)+|[0-9]{1,7})";

        /// <summary>
        /// 1-4 numeric characters.
        /// </summary>
        public const string CargoImpPieces = "[0-9]{1,4}";

        /// <summary>
        /// Weight Unit of measurement.
        /// </summary>
        public const string CargoImpWeightUnitOfMeasurement = "^K$|^L$";

        /// <summary>
        /// Cargo-Imp: IATA arrival and departure information.
        /// </summary>
        public const string CargoImpArrivalDepartureInfo = @"[A-Z][0-9]{4}([-][A-Z])?";

        /// <summary>
        /// Cargo-Imp: Flight number from 3-5 characters.
        /// </summary>
        public const string CargoImpFlightNumber = @"[0-9]{3}[0-9]?([A-Za-z]?|[0-9]?)?";

        /// <summary>
        /// Cargo-Imp: Time Type indicator.
        /// </summary>
        public const string CargoImpTimeTypeIndicator = "^[A-Z]?$";

        /// <summary>
        /// Cargo-Imp: Day change flag.
        /// </summary>
        public const string CargoImpDayChange = "^[A-Z]?$";

        /// <summary>
        /// Cargo-Imp: Weight code.
        /// </summary>
        public const string CargoImpWeightCode = "^[A-Z]?$";

        /// <summary>
        /// Cargo-Imp: Density group.
        /// </summary>
        public const string CargoImpDensityGroup = "^[0-9]{1,2}$";

        /// <summary>
        /// Cargo-Imp: ULD Count.
        /// </summary>
        public const string CargoImpUldCount = "^[0-9]{1,2}$";

        /// <summary>
        /// Cargo-Imp: Volume amount.
        /// </summary>
        public const string CargoImpVolumeAmount = @"(?(^[\.0-9]{1,9}$)^([0-9]{1,7}\.?[0-9]{0,2})$|^A$)";

        /// <summary>
        /// Cargo-Imp: Uld Type.
        /// </summary>
        public const string CargoImpUldType = "^[A-Za-z][A-Za-z0-9]{2}$";

        /// <summary>
        /// Cargo-Imp: Ulds serial number.
        /// </summary>
        public const string CargoImpUldSerialNumber = "^[A-Za-z0-9][0-9]{3}[0-9]?";

        /// <summary>
        /// Cargo-Imp: Commodity item number.
        /// </summary>
        public const string CargoImpCommodityItemNumber = "^[0-9]{4,7}$";

        /// <summary>
        /// Cargo-Imp: UldRate class type.
        /// </summary>
        public const string CargoImpUldRateClassType = "^[0-9][A-Za-z]{0,2}$";

        /// <summary>
        /// Cargo-Imp: Class Rate percentage.
        /// </summary>
        public const string CargoImpClassRatePercentage = "^[0-9]{0,3}$";

        /// <summary>
        /// Cargo-Imp: Charge 12 digits with 3 decimals.
        /// </summary>
        public const string CargoImp12Digit3Decimal = @"(?(^[\.0-9]{1,12}$)^([0-9]{1,10}\.?[0-9]{0,3})$|[ ]^$)";

        /// <summary>
        /// Cargo-Imp: Rate or Charge.
        /// </summary>
        public const string CargoImpRateOrCharge =
            @"(^[0-9]{1,3}[\.]{1}[0-9]{4}$)|(^[0-9]{1,4}[\.]{1}[0-9]{3}$)|(^[0-9]{1,5}[\.]{1}[0-9]{2}$)|(^[0-9]{1,6}[\.]{1}[0-9]$)|(^[0-9]{1,8}$)";

        /// <summary>
        /// Cargo-Imp: Exchange Rate.
        /// </summary>
        public const string CargoImpExchangeRate = @"(?(^[\.0-9]{1,11}$)^([0-9]{1,9}\.?[0-9]{0,6})$|A^$)";

        #endregion

        #region CargoImpHouseAirWayBill

        /// <summary>
        /// Validation rule for House Air Way bill's House air way bill number.
        /// </summary>
        public const string FhlHouseAirWaybillNumber = "^[A-Za-z0-9]{1,12}$";
        
        /// <summary>
        /// Validation rule for House Air Way bill's description of Goods.
        /// </summary>
        public const string FhlDescriptionOfGoods = "^[0-9A-Za-z.\\- ]{0,15}$";

        #endregion
    }
}
