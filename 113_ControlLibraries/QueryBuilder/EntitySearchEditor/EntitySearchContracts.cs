/*
 * Declares a smaller search host for entity editing. The host presenter owns ClearAll and a
 * replaceable Search command, and its view displays a single control. A buttons contract points
 * back to the presenter. HostClosed appears on the buttons, the presenter and the view alike, so
 * closing the host can pass through all three.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor
{
    #region query builder entity editor

    #region Search Buttons
    public interface IEntitySearchButtons
    {
        IEntitySearchHostPresenter Presenter { get; set; }
        void ToggleSearchEnabled(bool enabled);
        void HostClosed();
    }
    #endregion

    #region Search Host
    public interface IEntitySearchHostPresenter
    {
        ICommand ClearAll { get; }
        ICommand Search { get; set; }

        IEntitySearchHostView HostView { get; }

        void SetupPresenter(string repositoryName);
        ISequoiaQuery GetSequoiaQuery(string queryDefinitionName);
        void ForceRefresh();
        void ToggleSearchEnabled(bool enabled);
        void HostClosed();
    }

    public interface IEntitySearchHostView
    {
        IEntitySearchHostPresenter Presenter { get; set; }

        void SetControl(Control controlToDisplay);
        
        int GetControlWidth();                
        void ToggleSearchEnabled(bool enabled);        
        void ForceRefresh();
        void HostClosed();
    }
    #endregion
    #endregion
}
