namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary> NCTS Declaration status. </summary>
    /// <remarks> Table [Sequoia].[dbo].[NctsDeclarationStatus]. </remarks>
    public enum NctsDeclarationStatusEnum
    {
        /// <summary> None. </summary>
        None = 0,
        /// <summary> Declaration created. </summary>
        [PrimaryKey("854e2eb9-7635-4ac7-95eb-9f8e00a7e5b2")]
        DeclarationCreated,
        /// <summary> Declaration awaiting transmission. </summary>
        [PrimaryKey("28ded4c8-ab94-4e8a-a0a6-9f8e00a7fc8b")]
        DeclarationAwaitingTransmission,
        /// <summary> Declaration transmission failed. </summary>
        [PrimaryKey("8155cfbb-4e5f-4180-8099-9f8e00a813d7")]
        DeclarationTransmissionFailed,
        /// <summary> Declaration transmitted. </summary>
        [PrimaryKey("6e2677d5-8950-4c31-88f7-9f8e00a81ee8")]
        DeclarationTransmitted,
        /// <summary> Declaration cancelled. </summary>
        [PrimaryKey("ac0d39b0-3fb7-47e0-9ea0-9f8e00a8286e")]
        DeclarationCancelled,
        /// <summary> The declaration cancellation requested. </summary>
        [PrimaryKey("1596e147-1341-4a9a-926c-9f8e00a830ce")]
        DeclarationCancellationRequested,
        /// <summary> Declaration cancellation request awaiting transmission. </summary>
        [PrimaryKey("70ed557f-0502-4f8d-a5e0-9f8e00a83e34")]
        DeclarationCancellationRequestAwaitingTransmission,
        /// <summary> Declaration cancellation request transmitted. </summary>
        [PrimaryKey("25d113cc-25ce-4390-bc7e-9f8e00a875a4")]
        DeclarationCancellationRequestTransmitted,
        /// <summary> Declaration cancellation request transmission failed. </summary>
        [PrimaryKey("77409020-b5c5-45da-b177-9f8e00a8a192")]
        DeclarationCancellationRequestTransmissionFailed,
        /// <summary> Declaration rejected. </summary>
        [PrimaryKey("3ea0261a-f708-440b-9497-9f8e00a8b5c5")]
        DeclarationRejected,
        /// <summary> Declaration cancellation refused. </summary>
        [PrimaryKey("ce8884f6-26b9-47bc-97c4-9f8e00a8c646")]
        DeclarationCancellationRefused,
        /// <summary> Declaration acknowledged. </summary>
        [PrimaryKey("e590f329-b672-4b7b-8f21-9f8e00a8d352")]
        DeclarationAcknowledged,
        /// <summary> Declaration MRN allocated. </summary>
        [PrimaryKey("4bd6f117-319a-4548-9185-9f8e00a8e33d")]
        DeclarationMrnAllocated,
        /// <summary> Declaration under control. </summary>
        [PrimaryKey("2fa35615-8aa8-4dbc-b125-9f8e00a8f05b")]
        DeclarationUnderControl,
        /// <summary> Declaration not released for transit. </summary>
        [PrimaryKey("c8c30818-08fd-4ece-ae4e-9f8e00a90330")]
        DeclarationNotReleasedForTransit,
        /// <summary> Declaration guarantee not valid. </summary>
        [PrimaryKey("d024ce24-ba3e-43ca-9dd3-9f8e00a91233")]
        DeclarationGuaranteeNotValid,
        /// <summary> Declaration released for transit. </summary>
        [PrimaryKey("e82473f0-f8ac-4575-ae2c-9f8e00a91f0a")]
        DeclarationReleasedForTransit,
        /// <summary> Goods released from transit. </summary>
        [PrimaryKey("06ea4ef2-65ea-4162-ae4f-9f8e00a93074")]
        GoodsReleasedFromTransit,
        // Names that the orchestration engine's workflows of other versions (199) set; written for the build, each the same row as the member it names.
        AwaitingTransmission = DeclarationAwaitingTransmission,
        Transmitted = DeclarationTransmitted,
        TransmissionFailed = DeclarationTransmissionFailed,
        Failed = DeclarationTransmissionFailed,
        Cancelled = DeclarationCancelled,
        CancellationRequested = DeclarationCancellationRequested,
        CancellationRequested_Success = DeclarationCancellationRequestTransmitted,
        CancellationRequested_Failed = DeclarationCancellationRequestTransmissionFailed,
        MrnAllocated = DeclarationMrnAllocated,
        Releasedforsurveillance = DeclarationUnderControl,
        DeclarationNoReleaseForTransit = DeclarationNotReleasedForTransit,
        DeclarationGoodsReleasedFromTransit = GoodsReleasedFromTransit,
    }
}
