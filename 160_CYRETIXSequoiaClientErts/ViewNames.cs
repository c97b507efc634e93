namespace CYRETIX.Sequoia.Client.Erts
{
    static class ViewNames
    {
        /// <summary>
        /// The editor and the pre-arrival editor have separate addresses, so each consignment kind
        /// opens its own view.
        /// </summary>
        internal const string ConsignmentEditor = @"view://ertsEditorView/";
        internal const string PrearrivalConsignmentEditor = @"view://ertsPrearrivalEditorView/";
        internal const string ReceiveAllConsignments = @"view://ertsReceiveAllConsignments/";
        internal const string InterShedRemoval = @"view://interShedRemovalView/";
        internal const string DeliverGoods = @"view://deliverGoodsView/";
        internal const string UnidentifiedFreight = @"view://unidentifiedFreightView/";
        internal const string ReleaseNote = @"view://releaseNoteRemovalView/";
        internal const string AmendGoodsReceipt = "view://amendGoodsReceiptView/";
        /// <summary>
        /// The text is used exactly as written here, so any caller matching this view must use the
        /// constant and not retype the address.
        /// </summary>
        internal const string SendFrxMessage = @"view://sednFrxMesage/";
        /// <summary>
        /// This address has two extra path segments, unlike the others, which have one.
        /// </summary>
        internal const string ConfirmFinaliseDialog = @"view://erts/finalise/confirm/";
        internal const string ProofOfDelivery = "view://proofOfDeliveryView/";
        internal const string DuplicateAwbPrefix = @"view://duplicateAwbPrefix/";
    }
}
