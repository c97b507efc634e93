using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a view that can be hosted by the workspace controller.
    /// </summary>
    public interface ISendFrxView : INotifyWindowClosed
    {
        /// <summary>
        /// Populates the combo for shedcode.
        /// </summary>
        /// <param name="shedCodes"></param>
        void SetShedList(IList<string> shedCodes);

        /// <summary>
        /// Validates the record.
        /// </summary>
        /// <returns></returns>
        bool Validate();

        /// <summary>
        /// Sets the presenter info in the view so that view gets familiar with the datasource and the data bindings.
        /// </summary>
        /// <param name="identifier">The SendFrx view object.</param>
        void SetBindingSource(SendFrxViewObject identifier);

        /// <summary>
        /// Sets the reference to the presenter.
        /// </summary>
        /// <param name="presenter">The send Frx presenter.</param>
        void SetPresenter(ISendFrxPresenter presenter);

        /// <summary>
        /// Clears the contents of the control.
        /// </summary>
        void Clear();
    }
    #endregion
}
