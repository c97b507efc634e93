namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMovementMessageResponse
    {
        public string MessageName { get; set; }
        /// <summary>
        /// The Movement Reference Number for the declaration that the message relates to
        /// </summary>
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// The Local Reference Number for the declaration that the message relates to
        /// </summary>
        public string LocalReferenceNumber { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Cancellation Decision response
        /// </summary>
        public NctsMessageNotificationCancellationDecision CancellationDecision { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Declaration Rejected response
        /// </summary>
        public NctsMessageNotificationDeclarationRejected DeclarationRejected { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Mrn Allocated response
        /// </summary>
        public NctsMessageNotificationMrnAllocated MrnAllocated { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Release For Transit response
        /// </summary>
        public NctsMessageNotificationReleaseForTransit ReleaseForTransit { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Write Off Notification response
        /// </summary>
        public NctsMessageNotificationWriteOffNotification WriteOffNotification { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a No Release for Transit response
        /// </summary>
        public NctsMessageNotificationNoReleaseForTransit NoReleaseForTransit { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Guarantee Not Valid response
        /// </summary>
        public NctsMessageNotificationGuaranteeNotValid GuaranteeNotValid { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Control Decision response
        /// </summary>
        public NctsMessageNotificationControlDecision ControlDecision { get; set; }
        /// <summary>
        /// 	 Contains properties relating to CDR that are unique to a Positive Acknowledgement response
        /// </summary>
        public NctsMessageNotificationPositiveAcknowledgement PositiveAcknowledgement { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Arrival Rejected response
        /// </summary>
        public NctsMessageNotificationArrivalRejected ArrivalRejected { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Goods Released response
        /// </summary>
        public NctsMessageNotificationGoodsReleased GoodsReleased { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Unloading Permission response
        /// </summary>
        public NctsMessageNotificationUnloadingPermission UnloadingPermission { get; set; }
        /// <summary>
        /// Contains properties relating to CDR that are unique to a Unloading Remarks Rejection response
        /// </summary>
        public NctsMessageNotificationUnloadingRemarksRejection UnloadingRemarksRejection { get; set; }
    }
}
