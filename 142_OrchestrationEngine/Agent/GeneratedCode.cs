/*
 * Declares status enums and small interfaces used as shared contracts by workflow activities in
 * several namespaces, with no logic of their own. Every enum uses implicit values numbered from
 * zero in declaration order, so inserting or reordering members changes the numbers of every
 * member after that point.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    public enum InventoryStatusCode
    {
        /// <summary>
        /// None is value zero, so an uninitialised InventoryStatusCode field reads as None.
        /// </summary>
        None,
        AwaitingRenomination,
        AwaitingSplit,
        ConsignmentSeizedDestroyedOrRetained,
        ConsignmentQueriedOrDetained,
        ConsignmentAwaitingGoodsInspection,
        ConsignmentAwaitingRelease,
        ConsignmentReleased,
        GoodsPartiallyDelivered,
        InventoryError,
        TransmissionFailed,
        GoodsDiscrepancy,
        GoodsDelivered,
        ConsignmentCreated,
        ConsignmentAwaitingRemovalRequest,
        InterAirportRemovalRequestSent,
        TranshipmentRemovalRequestSent,
        PrearrivalCreated,
        InventoryFailure
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Associations
{
    public enum UkctrlMessageType
    {
        /// <summary>
        /// Ack is value zero, so a default UkctrlMessageType reads as Ack, not Nak.
        /// </summary>
        Ack,
        Nak
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.CargoImp.Fhl
{
    public enum FhlStatusEnum
    {
        /// <summary>
        /// Sent is value zero, so a default FhlStatusEnum reads as Sent rather than NotSent, which
        /// is last.
        /// </summary>
        Sent,
        SendAndAcknowledged,
        UnableToSend,
        ErrorsNotified,
        NotSent,
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    public interface IPrintConfiguration
    {
        string Author
        {
            get;
            set;
        }

        string PrintClientName
        {
            get;
            set;
        }

        string UserRole
        {
            get;
            set;
        }

        string BadgeCode
        {
            get;
            set;
        }

        string Reference
        {
            get;
            set;
        }

        /// <summary>
        /// Returns nothing, so whatever configuration it derives from the business object can only
        /// come back through the settable properties above or through other side effects.
        /// </summary>
        void GetPrintConfiguration(object businessObject);
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    public interface IPrintRequestController
    {
        void SendReportToPrinter(object objectToPrint, string reportName, object businessObject);
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    public enum LockDeclarationEnum
    {
        Lock,
        Unlock,
        // The name 199's SendDeclaration sets; written for the build.
        Locked = Lock,
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    public enum EntryStatus
    {
        /// <summary>
        /// None is value zero, so a default EntryStatus is None.
        /// </summary>
        None,
        Accepted,
        AcceptedAndDetained,
        AcceptedAndQueried,
        AcceptedAndPermitted,
        AcceptedAndDeparted,
        AcceptedAndReleasedToQueensWarehouse,
        AcceptedAndFinalised,
        AcceptedAndSeized,
        AcceptedAndDestroyed,
        AcceptedAndCleared,
        Lodged,
        LodgedAndQueried,
        LodgedAndDetained,
        LodgedAndAwaitingDeletion,
        ErrorsReported,
        AcceptedWithErrors,
        LodgedWithErrors,
        LodgedAndAwaitingCancellation,
        AcceptedAndAwaitingCancellation,
        LodgedAndCancellationRefused,
        AcceptedAndCancellationRefused,
        InventoryFailure
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    public enum GenralType
    {
        PlainText,
        InterrogationDucr,
        InterrogationMucr,
        InterrogationMawb,
        InterrogationHawb,
        InterrogationShipper,
        InterrogationConsignee,
        FallbackInvoked,
        FallbackRevoked,
        FallbackResponse
    }

    /// <summary>
    /// Internal, so unlike the public types around it, it is visible only inside its own assembly.
    /// </summary>
    internal enum RequestFailureReason
    {
        RequestInvalid,
        NoMatch,
        UnexpectedError
    }
    public interface IDepInterrogationResponse
    {
        /// <summary>
        /// Takes the query and a dep code and returns the response as a string.
        /// </summary>
        string MakeResponse(string query, string depCode);

    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    /// <summary>
    /// Exposes only getters, unlike IPrintConfiguration, and names the badge Badge where that
    /// interface uses BadgeCode.
    /// </summary>
    public interface IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        string PrintClientName
        {
            get;
        }

        string UserRole
        {
            get;
        }

        string Badge
        {
            get;
        }
    }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    public enum AirlineFallbackStatus
    {
        /// <summary>
        /// NotSet is value zero, so a default value stays distinct from an explicit Disabled.
        /// </summary>
        NotSet,
        Enabled,
        Disabled
    }
}
