using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Declaration
{
    public interface IDeclarationCreationPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Show the new declaration dialog.  The dialog will clear out state and customise the declaration type choices based on the passed in objectsToCreateFrom.
        /// </summary>
        /// <param name="objectToCreateFrom">Zero, one or many business objects to create the declaration from.</param>
        MessageDialogResult ShowDialog(IEnumerable<object> objectToCreateFrom);

        ICommand CreateNewDeclarationCommand { get; }

        ICommand ReturnValueSelectedCommand { get; }

        ICommand BlankPageSelectedCommand { get; }

        bool InventoryLinkedOnly { get; set; }

        bool ImportOnly { get; set; }

        bool ExportOnly { get; set; }

        bool ShouldIncludeJobOnlyDeclarationTypes { get; set; }

        TransportTypeEnum TransportType { get; set; }

        void HostClosed();

        void SwitchView(System.Windows.Forms.Control viewToDisplay, string tabName);

        /// <summary>
        /// Sets up presenter editing state for the passed arguments.
        /// </summary>
        /// <param name="arguments">Data provided to the presenter to determine editing state. This should usually be sent by <see cref="ShowDialog"/>.</param>
        void SetupPresenter(IEnumerable<object> arguments);
    }
}
