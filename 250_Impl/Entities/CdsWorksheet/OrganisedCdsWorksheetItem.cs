/*
 * Groups worksheet rows under one item number. The constructor starts Rows empty, and nothing here
 * checks that item numbers are unique or that the rows share one header.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CdsWorksheet {

    public class OrganisedCdsWorksheetItem : IOrganisedCdsWorksheetItem {

        public OrganisedCdsWorksheetItem() {
            Rows = new List<ICdsWorksheetRow>();
        }

        public Guid Id { get; set; }
        public int ItemNumber { get; set; }
        public IList<ICdsWorksheetRow> Rows { get; set; }
        public ISequoiaEntity Parent { get; set; }
    }
}
