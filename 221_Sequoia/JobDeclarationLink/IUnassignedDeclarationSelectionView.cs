/*
 * Defines the unassigned declaration selection view. It hosts a grid object, shows a title and
 * description, starts on a given customs system type and can hide its ENS radio button.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
    public interface IUnassignedDeclarationSelectionView
    {
        void SetGridView(object gridToHost);

        void SetTitleAndDescription(string title, string description);

        void SetInitialCustomsSystemType(CustomsSystemTypeEnum systemType);

        void SetPresenter(IUnassignedDeclarationSelectionPresenter presenter);

        void HideEnsDeclarationRadioButton();
    }
}
