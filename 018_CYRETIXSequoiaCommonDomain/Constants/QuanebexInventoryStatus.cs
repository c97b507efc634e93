/*
 * Holds identifier strings for the states of a Quanebex inventory consignment: requests for
 * creation, amendment, split and deletion, delivery, release, customs queries and seizure, removal
 * requests, pre-arrival, unidentified freight and inter-shed transfer. It also has error and
 * transmission-failure states. Combined states carry values of their own and do not equal their
 * parts, so a check for a broad condition must name each value it accepts.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class QuanebexInventoryStatus
    {
        /// <summary>
        /// Partial delivery has two values, GoodsPartiallyDelivered and
        /// GoodsPartiallyDeliveredAwaitingFurtherDelivery, and the two never compare equal.
        /// </summary>
        public const string GoodsPartiallyDelivered = "25CE1182-A758-461A-91E8-9B2A00988AAD";
        public const string GoodsDelivered = "C37DA06E-1453-4F5F-8328-9B2A0098A2F4";
        public const string GoodsDiscrepancy = "0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA";
        /// <summary>
        /// Release appears in three values: ConsignmentReleased,
        /// ConsignmentReleaseAndAwaitingPartDelivery and ConsignmentReleasedAndAwaitingDelivery.
        /// </summary>
        public const string ConsignmentReleased = "E88E6350-071C-4506-9730-9B2A0098C76D";
        public const string ConsignmentSeizedDestroyedOrRetainedByCustoms = "C843A64D-9C4C-41B9-8D1A-9B2A0098EA6F";
        public const string ConsignmentQueriedOrDetained = "F16A177D-74F9-408B-AB77-9B2A009914C6";
        public const string ConsignmentAwaitingRelease = "8D87B9A9-4B61-43EE-AF68-9BEEC7941560";
        public const string AwaitingRenomination = "0C43FBBD-DB28-42B0-9B1B-9CA800FD7AC2";
        public const string AwaitingSplit = "EBADB96A-1C33-4390-B1E2-9CA800FDC188";
        public const string ConsignmentAwaitingGoodsInspection = "5A95324B-B93A-4DB4-91B7-9CA800FE3753";
        /// <summary>
        /// InventoryError and TransmissionFailed are separate failure values.
        /// </summary>
        public const string InventoryError = "CDCEC09A-0078-4022-9688-9CA800FE77E4";
        public const string TransmissionFailed = "54935C72-239C-4EB1-867E-9CA800FE8D95";
        public const string AwaitingCreation = "A44326E1-A4E7-46EC-B227-9CB500BF8976";
        public const string AwaitingAmendment = "14DCD793-9F55-4A16-A27F-9CB500C01357";
        public const string AwaitingDeletion = "2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC";
        public const string ConsignmentCreated = "D2137EB1-D5C0-447A-87D1-9CB500DF7458";
        public const string ConsignmentSplit = "F73888B6-4BEC-4FF9-8875-9CB900EDB84E";
        public const string SplitConsignmentCreated = "883ECB37-3D0F-45A9-8B14-9CB900EE68BD";
        /// <summary>
        /// AwaitingCreationAndSplit is its own value, so it matches neither AwaitingCreation nor
        /// AwaitingSplit.
        /// </summary>
        public const string AwaitingCreationAndSplit = "AFAC7AE4-B6B1-4401-B22B-9CC400AA143E";
        public const string AwaitingSplitDeletion = "C67D19D1-A405-43EF-B68C-9CCA008B5BFE";
        public const string GoodsPartiallyDeliveredAwaitingFurtherDelivery = "998777C4-DBD2-4BC4-886E-9D28008EB868";
        public const string ConsignmentReleaseAndAwaitingPartDelivery = "FDDC32C7-DF58-4911-A12E-9D28008EF910";
        public const string ConsignmentReleasedAndAwaitingDelivery = "ED5E2347-74F9-43A7-954E-9D28008F3DCD";
        public const string ConsignmentAwaitingRemovalRequest = "212CB264-9D9C-4295-8703-9D2E00D77E86";
        public const string RemovalRequestSent = "36EB3E38-2945-42C5-86E2-9D2E00D79E3A";
        public const string PreArrivalCreated = "B50BD23F-A48D-40DE-BDA5-9D3E00E448D2";
        /// <summary>
        /// UnidentifiedFreight and UnidentifiedFreightAwaitingCreation are distinct values.
        /// </summary>
        public const string UnidentifiedFreight = "4FB53EDA-B189-43C3-935C-9D4000A4F428";
        public const string UnidentifiedFreightAwaitingCreation = "2E341656-17EB-458D-91F4-9D4100B1AC93";
        public const string InterShedTransfer = "E83D004C-9A54-4DB4-8D80-9E150090FBFA";

    }
}
