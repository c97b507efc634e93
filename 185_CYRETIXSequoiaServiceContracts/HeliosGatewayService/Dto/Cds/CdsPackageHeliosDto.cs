using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Package entry: Number is nullable, so unknown differs from zero, while Order is a plain int.
    /// </summary>
    public class CdsPackageHeliosDto
    {
        public String Type { get; set; }
        public Int32? Number { get; set; }
        public String Marks { get; set; }
        public Int32 Order { get; set; }
    }
}
