namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services
{
    using System.ComponentModel;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using Enums;
    using System.Windows.Forms;
    using DevForce.Services;

    public interface IEditablePartyControl
    {
        #region Properties
        IEditablePartyPresenter Presenter { get; set; }
        
        /// <summary>
        /// Gets or sets the caption of the party control to allow it to be applied in context. e.g., 'Party [85]'
        /// </summary>
        /// <value>The party type caption.</value>
        [Category("CYRETIX Declaration Properties"),
        Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        string PartyTypeCaption { get; set; }
        
        bool ReadOnly { get; set; }
        #endregion


        #region Methods
        /// <summary>
        /// Sets the binding source to use for updates e.g., on lookup etc.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);

        /// <summary>
        /// Shows or hides add To CRM button.
        /// </summary>
        /// <param name="switchButton"></param>
        void ToggleAddToCrm(ToggleAddToCrmEnum switchButton);

        /// <summary>
        /// Validates the controls and bindings on the form.
        /// </summary>
        /// <returns></returns>
        bool Validate();

        /// <summary>
        /// Called when the host is closed.
        /// </summary>
        void HostClosed();
        #endregion
    }
}
