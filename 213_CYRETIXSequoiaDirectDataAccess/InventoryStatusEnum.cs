namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary> Inventory Status Type. </summary>
    /// <remarks> Table [dbo].[InventoryStatus]. </remarks>
    public enum InventoryStatusEnum
    {
        /// <summary> None. </summary>
        None = 0,
        /// <summary> Consignment Awaiting Request To Re-nominate. </summary>
        [PrimaryKey("e0049bb4-419e-4a61-a74a-9ad500ad0e15")]
        ConsignmentAwaitingRequestToReNominate,
        /// <summary> Split Requested. </summary>
        [PrimaryKey("bfcc111e-6f42-4bb0-aec6-9ad500ad2806")]
        SplitRequested,
        /// <summary> Consignment Split. </summary>
        [PrimaryKey("be63a7e9-b095-4ae3-aef3-9ad500ad3936")]
        ConsignmentSplit,
        /// <summary> Consignment Is A Master. </summary>
        [PrimaryKey("b187fab2-0e63-4257-95b1-9ad500ad44bf")]
        ConsignmentIsAMaster,
        /// <summary> Inter Airport Removal Request Sent. </summary>
        [PrimaryKey("d20bedca-6055-4a7e-8807-9ad500ad6a18")]
        InterAirportRemovalRequestSent,
        /// <summary> Transhipment Removal Request Sent. </summary>
        [PrimaryKey("865fb131-f7b4-4c2f-9b21-9ad500ad81b7")]
        TranshipmentRemovalRequestSent,
        /// <summary> Declaration Sent. </summary>
        [PrimaryKey("7c244029-f865-4a24-8fdb-9ad500ad97e9")]
        DeclarationSent,
        /// <summary> Declaration With Errors. </summary>
        [PrimaryKey("5cdc157b-2f8e-410d-b187-9ad500adb564")]
        DeclarationWithErrors,
        /// <summary> Declaration Cancellation Sent. </summary>
        [PrimaryKey("a1fd1bb0-1f78-476e-b52a-9ad500adbd2e")]
        DeclarationCancellationSent,
        /// <summary> Consignment Awaiting Renomination. </summary>
        [PrimaryKey("338fdff6-f122-4ff2-8ef5-9ca800fec51b")]
        ConsignmentAwaitingRenomination,
        /// <summary> Awaiting Split. </summary>
        [PrimaryKey("8df244f4-3025-43f0-b7c6-9ca800fee072")]
        AwaitingSplit,
        /// <summary> Consignment Seized, Destroyed Or Retained. </summary>
        [PrimaryKey("62ef59ca-5f77-4af1-9aed-9ca800fef896")]
        ConsignmentSeizedDestroyedOrRetained,
        /// <summary> Consignment Queried Or Detained. </summary>
        [PrimaryKey("5634ff2f-a612-45d4-8f32-9ca800ff0efb")]
        ConsignmentQueriedOrDetained,
        /// <summary> Consignment Awaiting Goods Inspection. </summary>
        [PrimaryKey("4a732b11-bc6f-4465-aa14-9ca800ff1df4")]
        ConsignmentAwaitingGoodsInspection,
        /// <summary> Consignment Awaiting Release. </summary>
        [PrimaryKey("90bd0036-6246-4005-9891-9ca800ff3407")]
        ConsignmentAwaitingRelease,
        /// <summary> Consignment Released. </summary>
        [PrimaryKey("7def6833-4f29-4305-856a-9ca800ff47d8")]
        ConsignmentReleased,
        /// <summary> Goods Partially Delivered. </summary>
        [PrimaryKey("27a2ca3d-e3a2-413e-8535-9ca800ff587c")]
        GoodsPartiallyDelivered,
        /// <summary> Inventory Failure. </summary>
        [PrimaryKey("8a201c22-6c96-40a9-8a43-9ca800ff6921")]
        InventoryFailure,
        /// <summary> Transmission Failed. </summary>
        [PrimaryKey("c8a7ef27-0c08-44b9-a2a9-9ca800ff8234")]
        TransmissionFailed,
        /// <summary> Goods Discrepancy. </summary>
        [PrimaryKey("1cc4ee66-a70e-4f01-9de8-9ca800ff9121")]
        GoodsDiscrepancy,
        /// <summary> Goods Delivered. </summary>
        [PrimaryKey("0728001e-e841-4999-8dbf-9ca800ff9d19")]
        GoodsDelivered,
        /// <summary> Consignment Created. </summary>
        [PrimaryKey("17970004-f3e1-440b-80b9-9ca901009ad0")]
        ConsignmentCreated,
        /// <summary> PreArrivalCreated. </summary>
        [PrimaryKey("3179bbaf-974d-46c3-b4c9-9d3c00c4c639")]
        PreArrivalCreated,
        /// <summary> Consignment Awaiting Removal Request. </summary>
        [PrimaryKey("37490416-849a-4359-999a-9d520099bc0a")]
        ConsignmentAwaitingRemovalRequest,
        // Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
        // (a CCS-UK error or CONTRL on the consignment is an inventory failure; a processed or answered consignment stands as sent or created)
        PrearrivalCreated = PreArrivalCreated,
        Error = InventoryFailure,
        InventoryError = InventoryFailure,
        UkctrlError = InventoryFailure,
        ContrlReceived = InventoryFailure,
        Processed = DeclarationSent,
        RemovalRequestSent = InterAirportRemovalRequestSent,
        MessageReceived = ConsignmentCreated,
    }
}
