using System.Collections.Generic;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup
{
    /// <summary>
    /// Defines the interface that the <see cref="IcsStatusInputView"/> uses to communicate with it's Presenter
    /// </summary>
    internal interface IIcsStatusInputView : IQueryInputView
    {
        void SetDataSource(IList<IcsStatusInputViewObject> icsStatusInputViewObjects);
    }
}
