using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.PartySummary;

namespace CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl
{
    public interface IPartySummaryControl
    {
        #region Public Methods

        bool Validate();
        void SetBindingSource(AccountViewObject viewObject);
        void HostClosed();

        #endregion Public Methods

        #region Public Properties

        IPartySummaryLookupPresenter Presenter { get; set; }

        bool ReadOnly { get; set; }

        #endregion Public Properties
        #region True Party Control Properties

        #region CYRETIX Declaration Properties

        /// <summary>
        /// Gets or sets the caption for the readonly textbox and the party code edit box.
        /// At runtime will also set the tooltip shown for the party code edit box if no
        /// tooltip has been set.
        /// </summary>
        /// <value>The party type caption.</value>
        [Category("CYRETIX CDS Declaration Properties")]
        [Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        string PartyTypeCaption { get; set; }

        #endregion CYRETIX Declaration Properties

        #endregion True Party Control Properties
    }
}
