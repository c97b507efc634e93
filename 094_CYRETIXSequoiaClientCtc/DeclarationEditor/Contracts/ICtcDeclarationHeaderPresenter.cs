namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// presenter contract for the CTCDeclarationHeader
    /// </summary>
    public interface ICtcDeclarationHeaderPresenter
    {
        /// <summary>
        /// Gets the declaration header's view.
        /// </summary>
        ICtcDeclarationHeaderView View { get; }

        /// <summary>
        /// Gets the supported lookup command for the declaration header's Customs office of departure field.
        /// </summary>
        ICommand CustomsOfficeOfDepartureLookupCommand { get; }

        /// <summary>
        /// Gets the supported lookup command for the declaration header's Customs office of destination field.
        /// </summary>
        ICommand CustomsOfficeOfDestinationLookupCommand { get; }

        /// <summary>
        /// Gets the supported lookup command for opening TIR Holder's account.
        /// </summary>
        ICommand ShowTirHolderAccountCommand { get; }
        
        /// <summary>
        /// Gets the supported lookup command for the Lookup Tir Holder.
        /// </summary>
        ICommand LookupTirHolderCommand { get; }

        /// <summary>
        /// Gets the supported lookup command for looking up a dispatch country.
        /// </summary>
        ICommand LookupDispatchCountryCommand { get; }

        /// <summary>
        /// Gets the supported lookup command for looking up a destination country.
        /// </summary>
        ICommand LookupDestinationCountryCommand { get; }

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

        /// <summary>
        /// Hides the limit date.
        /// </summary>
        void HideLimitDate();

        /// <summary>
        /// Tears this down.
        /// </summary>
        void TearDown();
    }
}
