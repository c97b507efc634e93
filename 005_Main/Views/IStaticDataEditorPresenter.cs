namespace CYRETIX.Sequoia.Client.Interface.Views
{
    /// <summary>
    /// Abstraction of a presenter.   Required for type safety in IMenuAdapter 
    /// </summary>
    public interface IStaticDataEditorPresenter
    {
        #region Properties

        object View { get;  }
        #endregion

        #region Methods

        void NewEntity();

        void OpenEntity(object uniqueIdentifier);

        #endregion
    }
}
