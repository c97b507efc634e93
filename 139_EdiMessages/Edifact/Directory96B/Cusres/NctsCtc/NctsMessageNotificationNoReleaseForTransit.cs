using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMessageNotificationNoReleaseForTransit
    {
        /// <summary>
        /// The Declaration to which the message refers
        /// </summary>
        public NctsMessageNotificationInternalDeclaration Declaration { get; set; }
        /// <summary>
        /// The reason the declaration has not been released for transit
        /// </summary>
        public string NoReleaseReason { get; set; }
        /// <summary>
        /// The Language used for the reason for no release.
        /// Note – In the current version, only ‘EN’ language will be used.
        /// </summary>
        public string NoReleaseReasonLanguage { get; set; }
        /// <summary>
        /// The date when the control was executed
        /// </summary>
        public DateTime? ControlDate { get; set; }
        /// <summary>
        /// Posisble values -
        /// 
        /// 0 – Results of control uncertain or not carried out as there is a reason for suspecting irregularity or fraud and excise movement or quantity presented not viable for transfer to export approach
        /// 
        /// 3 - No results of control recorded as a proctection that control systems can lock up and cannot produce a result
        /// 
        /// 4 - Control not carried out as advised by Customs /  there is a reason for suspecting irregularity or fraud
        /// 
        /// 5 - Control not carried out for commercial reasons of the trader   
        /// </summary>
        public string ControlResultCode { get; set; }
        /// <summary>
        /// OPtional Element - Control date limit
        /// </summary>
        public DateTime? ControlDateLimit { get; set; }
        /// <summary>
        /// Optional collection of Results of Control form CRM
        /// </summary>
        public List<NctsInternalResultsOfControl> ResultsOfControl { get; set; }
    }
}
