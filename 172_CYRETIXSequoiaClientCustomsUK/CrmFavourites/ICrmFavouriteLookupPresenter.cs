using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    /// <summary>
    /// Defines the behaviour of a presenter that shows a list of
    /// favourites that can be imported into
    /// a new declaration.
    /// </summary>
    public interface ICrmFavouriteLookupPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets or sets the command associated with the ok/save action button
        /// </summary>
        ICommand AcceptChangesCommand { get; set; }

        IList<Template> SelectedTemplates { get; }

        ICommand LookupTemplateCommand { get; set; }

        /// <summary>
        /// Entry point; shows the dialog.
        /// </summary>
        /// <returns></returns>
        MessageDialogResult ShowDialog();

        void SetupPresenter(DeclarationType declarationType, IPersistenceController persistenceController);
    }
}
