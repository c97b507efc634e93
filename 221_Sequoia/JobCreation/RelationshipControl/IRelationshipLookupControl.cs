/*
 * Defines the relationship lookup control that a presenter drives. It hosts a dropdown view, shows
 * consignee and consignor values, and can close the dropdown, take focus or invalidate itself.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
    public interface IRelationshipLookupControl
    {
        IRelationshipLookupControlPresenter Presenter { get; set; }

        void SetDropDownControl(IRelationshipDropdownView dropdownControl);

        void SetConsigneeValue(string consignee);

        void SetConsignorValue(string consignor);

        void CloseDropDown();

        void SetFocusToRelationshipControl();

        void Invalidate();
    }
}
