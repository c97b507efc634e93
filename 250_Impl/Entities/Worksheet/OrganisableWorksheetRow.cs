/*
 * Pairs a worksheet row with an Id, a parent entity and a KeepSeparate flag. It has no behaviour
 * of its own, so whatever reads the flag decides what it means.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    public class OrganisableWorksheetRow : IOrganisableWorksheetRow
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        public IWorksheetRow WorksheetRow { get; set; }
        public bool KeepSeparate { get; set; }
    }
}
