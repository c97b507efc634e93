/*
 * A summary row for one template: its name, description, creator and creation time. CreatedOn is
 * non-nullable, so an unset value reads DateTime.MinValue.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class PagedFindIcsDeclarationTemplateResult
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }
    }
}
