/*
 * Template list row with type, name, description and creator strings. CreatedOn is non-nullable
 * and stays DateTime.MinValue when unset.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    public class PagedDeclarationTemplateResult
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public PagedDeclarationTemplateResult()
        {

        }
    }
}
