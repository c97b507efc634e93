/*
 * Holds one party's identity and postal address for a job report. JobReportData uses this single
 * shape for its Customer, Consignor and Consignee. Every value is a plain string that stays null
 * until it is set.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    public class JobReportAccountData
    {
        public string Eori { get; set; }

        public string ShortCode { get; set; }

        public string Name { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }
}
