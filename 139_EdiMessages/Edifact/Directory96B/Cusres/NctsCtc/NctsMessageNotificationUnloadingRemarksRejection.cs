using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMessageNotificationUnloadingRemarksRejection
    {
        /// <summary>
        /// When the rejection occurred
        /// </summary>
        public DateTime? RejectionDate { get; set; }
        /// <summary>
        /// Reason for rejection
        /// </summary>
        public string Reason { get; set; }
        /// <summary>
        /// Reason language of the reason field
        /// </summary>
        public string ReasonLanguage { get; set; }
        /// <summary>
        /// The list of errors for the unloading remarks rejection
        /// </summary>
        public IList<NctsMessageNotificationInternalFunctionalError> Errors { get; set; }
    }
}
