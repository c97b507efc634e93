/*
 * Currency-tagged Amount, nullable so an absent amount differs from zero, plus a code and a
 * default-0 Order.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    public class CdsAdditionsDeductionsHeliosDto
    {
        public String Currency { get; set; }
        public Decimal? Amount { get; set; }
        public String Code { get; set; }
        public Int32 Order { get; set; }
    }
}
