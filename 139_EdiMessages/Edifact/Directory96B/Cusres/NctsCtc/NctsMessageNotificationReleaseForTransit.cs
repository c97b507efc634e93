using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMessageNotificationReleaseForTransit
    {
        /// <summary>
        /// The Declaration to which the message refers
        /// </summary>
        public NctsMessageNotificationInternalDeclaration Declaration { get; set; }
        /// <summary>
        /// Specifies the total number of copies (TAD documents) to be returned after the arrival formalities at the office of destination
        /// </summary>
        public int? NctsReturnCopy { get; set; }
        /// <summary>
        /// DateTime Acceptance
        /// To be populated in declarations (acceptance) function for IE015
        /// and IE029
        /// Indicates the date and time an Arrival Record is accepted.(qualifier 317)
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }
        /// <summary>
        /// A Date/Time indicating when the document was issued to the trader (qualifier 137)
        /// To be populated in declarations (acceptance) function for IE015
        /// and IE029
        /// </summary>
        public DateTime? IssuingDate { get; set; }
        /// <summary>
        /// Identifies the binding validity time of a guarantee used. This informs the trader of the time by which the T1 must be received at the local office of departure for a GUA to be valid.
        /// </summary>
        public int? BindingItinerary { get; set; }
        /// <summary>
        /// Identifies the authorisation type that has been invoked by the declarant being ‘authorised consignor’ for RMS or ‘authorised consignee’ for RMR
        /// 
        /// This is a 11|17D concatenation. 17D means certified Consignor|Consigner
        /// </summary>
        public string AuthorisationId { get; set; }
        /// <summary>
        /// Integer that provides the selected consignee identifier for a security type C Data group
        /// </summary>
        public string AuthorisedConsignee { get; set; }
        /// <summary>
        /// The Return Office Information
        /// </summary>
        public NctsMessageNotificationInternalCustomsOfficeParty ReturnOffice { get; set; }
        /// <summary>
        /// URefetch date.
        /// Note – applicable only if ‘Control Result’ is ‘3’ and ‘ReasonRefetch’ is ‘5’
        /// </summary>
        public DateTime? ControlDate { get; set; }
        /// <summary>
        /// 1 – Control Requested
        /// 
        /// 2 – AECC selected
        /// 
        /// 3 – Not Applicable – AECC not selected
        /// </summary>
        public string ControlResultCode { get; set; }
        /// <summary>
        /// The code specifying the reason controlled by office.
        /// </summary>
        public string ControlledBy { get; set; }
        /// <summary>
        /// Language of Controlling office
        /// </summary>
        public string ControlledByLanguage { get; set; }
    }
}
