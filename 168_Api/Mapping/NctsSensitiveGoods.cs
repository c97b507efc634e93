/*
 * Plain settable implementation of INctsSensitiveGoods that the mapper uses to hold each sensitive
 * goods entry's code and quantity.
 */
namespace CYRETIX.Sequoia.Api.Mapping
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    internal class NctsSensitiveGoods : INctsSensitiveGoods
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public int Code { get; set; }

        public Double Quantity { get; set; }
    }
}
