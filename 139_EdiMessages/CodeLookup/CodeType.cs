namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    /// <summary>
    /// Types of code table.
    /// </summary>
    public enum CodeType
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Import.
        /// </summary>
        Import,

        /// <summary>
        /// Export.
        /// </summary>
        Export,

        /// <summary>
        /// Shed.
        /// </summary>
        Shed,

        /// <summary>
        /// Carrier.
        /// </summary>
        Carrier,

        /// <summary>
        /// Customs.
        /// </summary>
        Customs,

        /// <summary>
        /// Ccsuk.
        /// </summary>
        Ccsuk,

        /// <summary>
        /// Cns.
        /// </summary>
        Cns,

        /// <summary>
        /// Mcp.
        /// </summary>
        Mcp,

        /// <summary>
        /// Dep.
        /// </summary>
        Dep,

        /// <summary>
        /// Fallback.
        /// </summary>
        Fallback,

        /// <summary>
        /// Ncts.
        /// </summary>
        Ncts,

        /// <summary>
        /// NctsCustoms.
        /// </summary>
        NctsCustoms,

        /// <summary>
        /// Drabenix.
        /// </summary>
        Drabenix,

        /// <summary>
        /// Warehouse right of access (the agent a CCS-UK FSN is addressed to; written for the build, the CCS-UK MPE (209) reads it).
        /// </summary>
        WarehouseRightAccess,

        // Address book recipient types (looked up by name) that the import and export MPEs (043, 122) address their
        // CHIEF (CUSDEC, UKCINV) and CIM (FWB, FHL) messages with; written for the build.
        X121, X400, CimSenderAddress, CimRecipientAddress, C272, C058, C306,

        // Code tables (looked up by name) that the orchestration engine's activities (142) read badges, gateways, CHIEF,
        // PIMA, port, SITA and FHL codes from; written for the build.
        Badge, Chief, Egateway, FcsCcsuk, FcsGovUk, FullSaticaCode, Gateway, IataSsr, Id, InformationClearingHouse,
        MessageToAcc1Code, NotSet, OracleOfficeIdentifier, Pima, PortCode, ReceiverSenderCode, RegisteredQualifier, Sita,
        TncCode, TpsCode, TypeDtmMessageQualifier, UKCC, Unknown, Vpn, XmlFunction,
        // Code tables (looked up by name) that the orchestration engine's workflows (199) address their messages and read badges,
        // offices and ports with; written for the build.
        AEA, AdPimsName, Agent, AuthorisedPersonBadge, Bar, CargoImp, Ccgw, CcsukGateway, ChiefExport, CustomsOfficeCode, CustomsProcedurePermissionManagement,
        DepCustomsOffice, DepartureDestination, EPSCarrier, EdiCodeForCimfOnly, EdiRecipient, EdiSender, Empty, ExportationOffice, LocationCode, Mailbox, Ncts5,
        NctsRecipient, NctsSender, NetworkExporterServicesCode, Office, OutputIlve, OutputStreet, Paragon_Code, PimaCode, PimaId, Port, Post, Recipient, Role, Sender, VehicleMovementSender,
    }
}
