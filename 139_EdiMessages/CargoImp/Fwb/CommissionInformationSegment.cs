// Written for the build: the FWB COI (commission information) line that 186's FwbCoiPopulator fills and no file of the first commit holds.
using System;
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class CommissionInformationSegment
    {
        public string CassIndicator { get; set; }
        public decimal? CommissionAmount { get; set; }
        public decimal? CommissionPercentage { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            if (string.IsNullOrEmpty(CassIndicator) && CommissionAmount == null && CommissionPercentage == null)
            {
                return;
            }

            message.Append("COI");
            message.Append("/");
            message.Append(CassIndicator);
            message.Append("/");
            message.Append(CommissionAmount?.ToString("0.00", CultureInfo.InvariantCulture));
            message.Append("/");
            message.Append(CommissionPercentage?.ToString("0.00", CultureInfo.InvariantCulture));
            message.Append(Environment.NewLine);
        }
    }
}
