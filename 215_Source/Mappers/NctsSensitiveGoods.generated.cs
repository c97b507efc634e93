/*
 * Settable data holder for INctsSensitiveGoods; its double Quantity is cast to decimal by the item
 * mapper.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal class NctsSensitiveGoods : INctsSensitiveGoods
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int Code { get; set; }
        public double Quantity { get; set; }
    }
}
