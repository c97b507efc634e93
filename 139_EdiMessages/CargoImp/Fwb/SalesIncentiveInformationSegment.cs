// Written for the build: the FWB SII (sales incentive information) line that 186's FwbSiiPopulator fills and no file of the first commit holds.
using System;
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class SalesIncentiveInformationSegment
    {
        public decimal? ChargeAmount { get; set; }
        public string CassIndicator { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            if (ChargeAmount == null)
            {
                return;
            }

            message.Append("SII");
            message.Append("/");
            message.Append(ChargeAmount.Value.ToString("0.00", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(CassIndicator))
            {
                message.Append("/");
                message.Append(CassIndicator);
            }
            message.Append(Environment.NewLine);
        }
    }
}
