/*
 * EIDR header presenter contract that extends the common header presenter with lookup commands for
 * parties, offices and the warehouse. It also adds commands that show the accounts of the person
 * presenting, the importer and the representative.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsEidrDeclarationHeaderPresenter : ICdsDeclarationHeaderPresenter
    {
        ICommand LookupPersonPresentingCommand { get; }
        ICommand LookupImporterCommand { get; }
        ICommand ShowPersonPresentingAccountCommand { get; }
        ICommand ShowImporterAccountCommand { get; }
        ICommand LookupSupervisingOfficeCommand { get; }
        ICommand LookupPresentationOfficeCommand { get; }
        /// <summary>
        /// Unlike the other commands here, this one has a setter, so it can be assigned from
        /// outside.
        /// </summary>
        ICommand ToggleCpcProcedureCodesCommand { get; set; }
        ICommand LookupRepresentativeCommand { get; }
        ICommand ShowRepresentativeAccountCommand { get; }
        ICommand WarehouseLookupCommand { get; }
    }
}
