using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.TermsOfPaymentImplementation
{
    using System;

    /// <summary>
    /// A Job Costing Services PetaPoco Terms Of Payment DataService Object
    /// </summary>
    internal class JobCostingTermsOfPaymentData : IJobCostingTermsOfPaymentData
    {
        public Guid TermsOfPaymentId { get; set; }
        public string PaymentTerm { get; set; }
        public string Description { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
    }
}
