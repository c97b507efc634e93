using System;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using DevExpress.XtraTab;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor
{
    /// <summary>
    ///     View Object class to represent a tab page and the presenter that was created when the user added it to the ui
    /// </summary>
    internal class TabPageAndPresenterViewObject
    {
        public TabPageAndPresenterViewObject(XtraTabPage page, ICtcMovementEditorPagePresenter presenter)
        {
            Page = page;
            Presenter = presenter;
        }

        public XtraTabPage Page { get; private set; }
        public ICtcMovementEditorPagePresenter Presenter { get; private set; }
    }
}
