/*
 * Contract for the non-searchable lookup dialog view, supplied with its grid control, title, size,
 * skin and presenter.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityNonSearchableLookupDialog
{
    public interface ISequoiaEntityNonSearchableLookupView
    {
        void SetGridView(Control gridView);

        void SetDialogTitleAndDescription(string title, string description);

        /// <summary>
        /// Height comes before width.
        /// </summary>
        void SetDialogSize(int height, int width);

        void SetFocusToGrid();
        
        void SetPresneter(ISequoiaEntityNonSearchableLookupPresenter presenter);

        void SetSkinName(string skinName);
    }
}
