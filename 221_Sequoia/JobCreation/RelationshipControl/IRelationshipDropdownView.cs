/*
 * Defines the relationship dropdown view. It is bound through a BindingSource, filtered separately
 * by consignee and consignor text, and can show an unable-to-display state.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
    public interface IRelationshipDropdownView
    {
        IRelationshipLookupControlPresenter Presenter { get; set; }

        void SetUnableToDisplay(bool show);

        void SetBindingSource(BindingSource dropDownViewBindingSource);

        void FilterConsignee(string consigneeText);

        void FilterConsignor(string consignorText);
    }
}
