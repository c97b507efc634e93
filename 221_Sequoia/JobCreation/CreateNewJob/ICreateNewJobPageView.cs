/*
 * Defines what the create-new-job page view offers its presenter. It lists job builders with
 * titles and icons, exposes and sets the job reference, and selects a job type. It also validates,
 * sets or resets the customer, and wires in the relationship lookup and customer account
 * presenters.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl;
using System.Drawing;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.CreateNewJob
{
    public interface ICreateNewJobPageView
    {
        ICreateNewJobPagePresenter Presenter { get; set; }

        string JobReference { get; }

        /// <summary>
        /// Each list item carries its IJobBuilder as well as its display title and icon.
        /// </summary>
        void AddListViewItem(string title, Image icon, IJobBuilder jobBuilder);

        void SelectJobType(TypeOfJob typeOfJob);

        bool Validate();

        void SetRelationshipControlPresenter(IRelationshipLookupControlPresenter relationshipLookupControlPresenter, IPersistenceController persistenceController);

        /// <summary>
        /// Takes the Unity container and persistence controller that the view needs to configure
        /// its customer account presenter.
        /// </summary>
        void ConfigureCustomerAccountPresenter(IUnityContainer unityContainer, IPersistenceController persistenceController);

        void SetJobReference(string jobReference);

        void SetCustomer(Account customer);

        void ResetCustomer(Account account);
    }
}
