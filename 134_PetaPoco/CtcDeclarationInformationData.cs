/*
 * Minimal declaration summary behind ICtcDeclarationInformationData: the declaration id with its
 * trader and local reference numbers.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    public class CtcDeclarationInformationData : ICtcDeclarationInformationData
    {
        public Guid CtcDeclarationId { get; set; }
        public string TraderReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
    }
}
