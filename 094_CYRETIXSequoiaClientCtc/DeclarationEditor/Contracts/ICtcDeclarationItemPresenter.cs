namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Presenter for the Ctc Declaration Item View
    /// </summary>
    public interface ICtcDeclarationItemPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        ICtcDeclarationItemView View { get; }

        /// <summary>
        /// Gets the supported command for adding a house.
        /// </summary>
        ICommand AddHouseCommand { get; }

        /// <summary>
        /// Gets the command for removing a house.
        /// </summary>
        ICommand RemoveHouseCommand { get; }

        /// <summary>
        /// Gets the supported dispatch country lookup command for House.
        /// </summary>
        ICommand LookupDispatchCountry { get; }

        /// <summary>
        /// Gets the supported command for adding a house Item.
        /// </summary>
        ICommand AddHouseItemCommand { get; }

        /// <summary>
        /// Gets the command for removing a house item.
        /// </summary>
        ICommand RemoveHouseItemCommand { get; }

        /// <summary>
        /// Gets the supported dispatch country lookup command for House Item.
        /// </summary>
        ICommand LookupItemDispatchCountry { get; }

        /// <summary>
        /// Gets the supported destination country lookup command for House Item.
        /// </summary>
        ICommand LookupItemDestinationCountry { get; }

        /// <summary>
        /// Gets or sets the supported destination country lookup command for items.
        /// </summary>
        ICommand LookupDestinationCountry { get; set; }

        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">the View Object</param>
        void SetupPresenter(CtcDeclarationViewObject viewObject);

        /// <summary>
        /// Sets up the data element conditions control.
        /// </summary>
        /// <param name="ctcDataElementConditionLookups">the Ctc Data Element Condition Lookups</param>
        void SetupDataElementConditions(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups);
        void TearDown();
    }
}
