/*
 * Adds the C21-specific commands to the general header presenter: CPC procedure code toggling,
 * plus lookups for dispatch country, commodity code, supervising office, presentation office and
 * warehouse.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsC21DeclarationHeaderPresenter : ICdsDeclarationHeaderPresenter
    {
        /// <summary>
        /// Two of these commands have setters and the rest are read-only, so only those two can be
        /// replaced from outside.
        /// </summary>
        ICommand ToggleCpcProcedureCodesCommand { get; set; }
        ICommand DispatchCountryLookupCommand { get; }
        ICommand CommodityCodeLookupCommand { get; set; }
        ICommand SupervisingOfficeLookupCommand { get; }
        ICommand PresentationOfficeLookupCommand { get; }
        ICommand WarehouseLookupCommand { get; }


    }
}
