/*
 * Wraps one worksheet row with a KeepSeparate flag and its own id and parent link. The flag is
 * only stored here, not acted on.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CdsWorksheet {

    public class OrganisableCdsWorksheetRow : IOrganisableCdsWorksheetRow {


        public Guid Id { get; set; }
        public bool KeepSeparate { get; set; }
        public ICdsWorksheetRow Row { get; set; }
        public ISequoiaEntity Parent { get; set; }
    }
}
