/*
 * Forms the root of the declaration contract: header values such as declarant, local reference,
 * declaration types, dates and customs offices, plus lists of authorisations, transit offices and
 * guarantees, one consignment object and a list of house consignments. Every value is optional at
 * the type level, so a null reference or null nullable marks data that was not supplied.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5DeclarationHeliosDto
    {
        public string DeclarantEori { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string DeclarationType { get; set; }
        public string DeclarationTypeAdditional { get; set; }
        public string CarnetNumber { get; set; }
        /// <summary>
        /// Both date properties carry a Utc suffix, but each is a plain nullable DateTime, so no
        /// DateTimeKind is enforced here.
        /// </summary>
        public DateTime? PresentationOfGoodsUtc { get; set; }
        public int? SecurityIndicator { get; set; }
        public int? ReducedDatasetIndicator { get; set; }
        public string SpecificCircumstances { get; set; }
        public string DepartureLanguage { get; set; }
        public int? BindingItinerary { get; set; }
        public DateTime? LimitDateUtc { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public List<Ncts5AuthorisationHeliosDto> Authorisations { get; set; }
        public List<Ncts5DeclaredTransitOfficeHeliosDto> DeclaredTransitOffices { get; set; }
        public List<Ncts5DeclaredExitTransitOfficeHeliosDto> DeclaredExitTransitOffices { get; set; }
        public Ncts5TirHolderHeliosDto TirHolder { get; set; }
        public Ncts5RepresentativeHeliosDto Representative { get; set; }
        public List<Ncts5GuaranteesHeliosDto> Guarantees { get; set; }
        public Ncts5ConsignmentHeliosDto Consignment { get; set; }
        public List<Ncts5HouseConsignmentHeliosDto> HouseConsignments { get; set; }
    }
}
