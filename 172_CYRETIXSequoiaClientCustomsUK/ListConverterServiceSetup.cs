/*
 * Registers the UK customs pick lists with the list converter service. Each Register call pairs a
 * key string with a query from the query libraries, a property descriptor of the listed entity and
 * ListSortDirection.Ascending. The constructor stores the service and the module controller, and
 * RegisterListConverters then makes every registration in one pass. So none of these keys is
 * registered until RegisterListConverters has run on an instance built with a service.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    class ListConverterServiceSetup
    {
        /// <summary>
        /// Receives every registration made in RegisterListConverters.
        /// </summary>
        protected IListConverterService ListConverterService { get; set; }
        protected UKCustomsModuleController ModuleController { get; set; }

        public ListConverterServiceSetup(IListConverterService listConverterService, UKCustomsModuleController moduleController)
        {
            ListConverterService = listConverterService;
            ModuleController = moduleController;
        }

        public void RegisterListConverters()
        {
            /*** Load Converter Services for UK Customs ***/
            ListConverterService.Register("listConverterService://declarationTransportMode", RdbQueryLibrary.GetDeclarationTransportModes(), EntityPropertyDescriptors.TransportMode.Code, ListSortDirection.Ascending);
            // Representation and deferment prefix lists use their Value property, while transport
            // mode above uses Code.
            ListConverterService.Register("listConverterService://declarationRepresentation", RdbQueryLibrary.GetDeclarationRepresentations(), EntityPropertyDescriptors.Representation.Value, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationDefermentPrefix", RdbQueryLibrary.GetDeclarationDanPrefix(), EntityPropertyDescriptors.DanPrefix.Value, ListSortDirection.Ascending);
            // The sub-division lists differ only in the declaration type code passed to
            // GetAllowedSubDivisionsForDeclaration and in the key suffix. All of them use
            // SubDivision.SubDivision, so another type needs one more line of this form with its
            // own code and key.
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionIFD", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("IFD"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionIFW", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("IFW"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionISD", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("ISD"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionISW", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("ISW"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);

            // The key suffix here is written Icr while the argument is ICR; the Ecr key below
            // likewise takes ECR.
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionIcr", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("ICR"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionSFD", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("SFD"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionEFD", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("EFD"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionELP", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("ELP"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);

            ListConverterService.Register("listConverterService://declarationTypeSubDivisionESP", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("ESP"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionESD", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("ESD"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationTypeSubDivisionEcr", RdbQueryLibrary.GetAllowedSubDivisionsForDeclaration("ECR"), EntityPropertyDescriptors.SubDivision.SubDivision, ListSortDirection.Ascending);

            // Valuation methods and adjustments come from their own query classes rather than
            // RdbQueryLibrary, and both lists use the entity's Code property.
            ListConverterService.Register("listConverterService://declarationValuationMethod", ValuationMethodQueries.GetValuationMethods(), EntityPropertyDescriptors.ValuationMethod.Code, ListSortDirection.Ascending);
            ListConverterService.Register("listConverterService://declarationValuationAdjust", ValuationAdjustmentQueries.GetValuationAdjustments(), EntityPropertyDescriptors.ValuationAdjustment.Code, ListSortDirection.Ascending);
            // The supervising office list uses the office's Name_ property rather than a code.
            ListConverterService.Register("listConverterService://declarationSupervisingOffice", RdbQueryLibrary.GetAllQuasalixSupervisingOffices(), EntityPropertyDescriptors.QuasalixSupervisingOffice.Name_, ListSortDirection.Ascending);
            // The transport charges payment method list uses MethodOfPayment.Code.
            ListConverterService.Register("listConverterService://declarationTransportMethodOfPayment", MethodOfPaymentQueries.GetTransportChargesMethodsOfPayment(), EntityPropertyDescriptors.MethodOfPayment.Code, ListSortDirection.Ascending);

            // This list uses the same DanPrefix.Value property as the declaration deferment prefix
            // list but a different query, GetDanPrefixesForDeclarationDefaultList, under its own
            // crmAccount key. The two lists can therefore hold different prefixes.
            ListConverterService.Register("listConverterService://crmAccountDeclarationDefermentPrefix", DanPrefixQueries.GetDanPrefixesForDeclarationDefaultList(), EntityPropertyDescriptors.DanPrefix.Value, ListSortDirection.Ascending);
        }
    }
}
