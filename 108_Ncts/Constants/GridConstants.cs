/*
 * Shared string constants for the NCTS client: grid column names, a menu URI, a property prefix
 * and a lookup settings name in GridConstants, server process URIs in ServerProcess, and view URIs
 * in ViewNames. Code that names the same column or view through these constants stays in step when
 * a value changes. The classes have no access modifier, so they are internal, and even the public
 * constants are reachable only within this assembly.
 */
namespace CYRETIX.Sequoia.Client.Ncts.Constants
{
    static class GridConstants
    {
        internal const string MovementListGridUnboundStatusColumnName = "UnboundMovementListGridStatusColumn";
        internal const string MovementListGridUnboundConsignorColumnName = "UnboundMovementListGridConsignorColumn";
        internal const string MovementListGridUnboundConsigneeColumnName = "UnboundMovementListGridConsigneeColumn";
        internal const string MovementListGridUnboundDestinationColumnName = "UnboundMovementListGridDestinationColumn";
        internal const string MovementListGridUnboundDispatchColumnName = "UnboundMovementListGridDispatchColumn";
        internal const string MovementListGridUnboundTransportCountryColumnName = "UnboundMovementListGridTransportCountryColumn";
        internal const string MovementListGridUnboundTransportModeColumnName = "UnboundMovementListGridTransportModeColumn";

        internal const string MovementConsignmentListAddConsignmentMenuUri = "movement://addConsignmentUri";

        /// <summary>
        /// The trailing dot lets a property name be appended directly, for example appending Name
        /// gives Target.Name; the verbatim @ prefix changes nothing here because the string has no
        /// escapes.
        /// </summary>
        internal const string CheckableDataRowTargetPropertyPrefix = @"Target.";

        internal const string SpecialMentionsCodeLookupSettingsName = "Code";

        public const string UnboundMovementGuaranteeItemsStatusColumn = "UnboundMovementGuaranteeItemsStatus";

        public const string UnboundCtGuaranteeReportStatusColumn = "UnboundCtGuaranteeReportStatusColumn";
    }

    /// <summary>
    /// A repository of names for server processes
    /// </summary>
    static class ServerProcess
    {
        /// <summary>
        /// The two report processes differ only in one segment, tad against tsad, so a one-letter
        /// slip selects the other report without any error.
        /// </summary>
        internal const string PrintTadReport = @"process://print.tad.report";
        internal const string PrintTsadReport = @"process://print.tsad.report";
    }
        

    static class ViewNames
    {
        internal const string TransitMovementCreationView = "view://ncts/transitMovementCreationView/";
        internal const string TransitMovementEditorView = "view://ncts/transitMovementEditorView/";
        internal const string DeclarationCreationView = "view://ncts/declarationCreationView/";
        internal const string DeclarationEditorView = "view://ncts/declarationEditorView/";
        internal const string ArrivalCreationView = "view://ncts/arrivalCreationView/";
        internal const string ArrivalEditorView = "view://ncts/arrivalEditorView/";
        internal const string UnloadingRemarkEditorView = "view://ncts/unloadingRemarksEditorView/";
        internal const string RePrintReportDialog = "view://nctsDeclarationEditor/ReprintDocument";
        internal const string TransitGuaranteeCreationView = "view://ncts/transitGuaranteeCreationView/";
        internal const string MovementGuaranteeView = "view://ncts/MovementGuaranteeView/";
        internal const string NctsStatusHistoryView = "view://ncts/NctsStatusHistoryView/";
        internal const string EuCustomsOfficeStaticDataEditorView = "view://ncts/EuCustomsOfficeStaticDataEditorView/";


    }
}
