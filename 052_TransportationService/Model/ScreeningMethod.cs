/*
 * Flat data record linking a screening method to a consignment security declaration, with free
 * text for another method and a display order.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public class ScreeningMethod : IScreeningMethodData
    {
        public Guid ConsignmentSecurityDeclarationScreeningMethodId { get; set; }
        public Guid ConsignmentSecurityDeclarationId { get; set; }
        public Guid ScreeningMethodId { get; set; }
        public string OtherScreeningMethod { get; set; }
        public int DisplayOrder { get; set; }
    }
}
