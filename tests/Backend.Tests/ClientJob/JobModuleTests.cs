/*
 * Tests parts of the client job module: its container registrations, the tasks page, the
 * link-to-declaration and link-to-job dialogs, the CDS declaration job opener and the inventory
 * task. Constructor interfaces are mostly satisfied with proxies from CallRecorder's Fake, which
 * add each call to a shared list and can return a value chosen by a function. Assertions then read
 * what the code under test called and with what arguments; AnsweringProxy answers by member name
 * from a dictionary. AddTask and NewEntity build job tasks and keyed entities in a
 * PersistenceManager, and the Test classes implement the views and presenters the code resolves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Job;
using CYRETIX.Sequoia.Client.Job.JobCreation;
using CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting;
using CYRETIX.Sequoia.Client.Job.JobDeclarationLink;
using CYRETIX.Sequoia.Client.Job.JobPagePresenter;
using CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.Providers;
using CYRETIX.Sequoia.Client.Job.MaintainInventoryTask;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.Winforms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientJob
{
    /// <summary>
    /// Shares the Windows Forms collection, so these control-creating tests never run in parallel
    /// with the others in it.
    /// </summary>
    [Collection("Windows Forms")]
    public class JobModuleTests
    {
        // The client loads the job module from its catalog and initialises it: the module registers the job editor's pages, the
        // providers that open a customs action task's declaration by its type, and the "link to an existing declaration" dialog
        [Fact]
        public void ModuleRegistersJobPagesDeclarationOpenersAndTheLinkDeclarationDialog()
        {
            // Every recording proxy in this test adds to this one list, including the event
            // registration asserted at the end.
            var calls = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The controller and the job reference search provider are reached by name through
            // JobModule's assembly; their constructors, with JobModule's, decide which interfaces
            // get recording proxies.
            var controllerType = typeof(JobModule).Assembly.GetType("CYRETIX.Sequoia.Client.Job.JobModuleController");
            foreach (var type in new[] { typeof(JobModule), controllerType, typeof(JobModule).Assembly.GetType("CYRETIX.Sequoia.Client.Job.SearchProviders.JobReferenceSearchProvider") })
            {
                // Single expects one public constructor per type; each interface parameter not yet
                // registered gets a recording proxy, while IEventAggregator and
                // IDelegateCommandFactory keep the real types registered above.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls));
                }
            }

            // These three interfaces are registered as recording proxies too, but only if the
            // constructor scan above has not already registered them.
            foreach (var type in new[] { typeof(ICredentialService), typeof(CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider), typeof(IUserInfoService) })
            {
                if (!container.IsRegistered(type))
                {
                    container.RegisterInstance(type, Fake(type, calls));
                }
            }

            // Resolving builds the module from the registrations above; Initialize makes the
            // registrations checked below.
            container.Resolve<JobModule>().Initialize();

            Assert.IsType<TasksPagePresenter>(container.Resolve<IJobPagePresenter>("jobPagePresenter://tasks"));
            // Declaration openers are registered by declaration type name: OLI gets the offline
            // import opener and ICR the ordinary one.
            Assert.IsType<OpenOfflineImportDeclarationProvider>(container.Resolve<IOpenDeclarationProvider>("OLI"));
            Assert.IsType<OpenDeclarationProvider>(container.Resolve<IOpenDeclarationProvider>("ICR"));
            Assert.IsType<UnassignedDeclarationSelectionPresenter>(container.Resolve<ILookupContentPresenter>("lookupDialog://linkToExistingDeclaration"));
            // The open-job event is registered through one of the recording proxies, so it shows
            // up in the call list with its address as the first argument.
            Assert.Contains(calls, x => x.MethodName == "RegisterEvent" && (string)x.Args[0] == "event://job/openJob");
        }

        // The tasks page shows one task presenter per task of the job that is not deleted and whose key a presenter is registered
        // under, in display order, each given the job
        [Fact]
        public void TasksPageShowsTheJobsTasksInDisplayOrder()
        {
            var manager = new PersistenceManager();
            var jobType = NewEntity<JobType>(manager, "JobTypeID");
            jobType.BuilderKey = "builder://import/air";
            var job = JobHeader.Create(manager);
            job.JobType = jobType;
            // Four tasks: customsAction with order 20, inventory with 10, unknown with 5, and an
            // inventory task with 1 that is marked deleted. Expected result: inventory then
            // customsAction, because unknown has no presenter registered and the deleted task is
            // left out, so display order, not insertion order, sets the sequence.
            AddTask(manager, job, "jobTask://customsAction", 20);
            AddTask(manager, job, "jobTask://inventory", 10);
            AddTask(manager, job, "jobTask://unknown", 5);
            ((JobTaskStatusDataRow)AddTask(manager, job, "jobTask://inventory", 1)).IsDeleted = true;

            var container = new UnityContainer();
            // Only these two task keys have presenters in this container.
            container.RegisterType<IJobTaskPresenter, TestTaskPresenter>("jobTask://customsAction");
            container.RegisterType<IJobTaskPresenter, TestTaskPresenter>("jobTask://inventory");
            var page = new TasksPagePresenter(container, null);
            // The page gets the job through a BindingSource holding just this job, and each
            // presenter's DataSource must be this same object.
            page.SetupPage(new BindingSource { DataSource = new List<JobHeader> { job } }, null);

            // GetView is called before TaskPresenters is read.
            Assert.NotNull(page.GetView());

            Assert.Equal(new[] { "jobTask://inventory", "jobTask://customsAction" }, page.TaskPresenters.Select(x => x.Task.JobTask.TaskKey));
            Assert.All(page.TaskPresenters, x => Assert.Same(job, x.DataSource));
        }

        // The link-to-declaration dialog lists the declarations of the customs system chosen (CDS first when the CDS module is
        // enabled) with the job's badges and type, switches list when another system is chosen, and returns the row picked
        [Fact]
        public void LinkDeclarationDialogListsTheChosenCustomsSystemAndReturnsThePickedRow()
        {
            var calls = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // Each list returns a fixed row, so the dialog output shows which list is active; the
            // CDS list is registered as unassignedCdsListPresenter and the CHIEF list as
            // unassignedListPresenter.
            var cdsList = new TestListPresenter { SelectedRow = "cds row" };
            var chiefList = new TestListPresenter { SelectedRow = "chief row" };
            container.RegisterInstance<IUnassignedDeclarationListPresenter>("presenter://unassignedCdsListPresenter", cdsList);
            container.RegisterInstance<IUnassignedDeclarationListPresenter>("presenter://unassignedListPresenter", chiefList);
            // The user info proxy answers true only for IsCdsModuleEnabled and null for every
            // other call, which makes CDS the first system chosen.
            var userInfo = (IUserInfoService)Fake(typeof(IUserInfoService), calls, call => call.MethodName == "IsCdsModuleEnabled" ? (object)true : null);
            var view = new UnassignedDeclarationSelectionView();
            var presenter = new UnassignedDeclarationSelectionPresenter(container, view, container.Resolve<IDelegateCommandFactory>(), userInfo);
            var jobType = NewEntity<JobType>(new PersistenceManager(), "JobTypeID");
            // NamedParameters are set before Initialize, which passes the job type and the exclude
            // flag to the active list's Initialise.
            presenter.NamedParameters = new Dictionary<string, object> { { "JobType", jobType }, { "ExcludeDeclarationsLinkedToAgentInventory", true } };

            presenter.Initialize();

            // With the CDS module on, Initialize selects Cds and initialises the CDS list, so the
            // dialog returns that list's row.
            Assert.Equal(CustomsSystemTypeEnum.Cds, presenter.CustomsSystemType);
            Assert.Same(jobType, cdsList.JobType);
            Assert.True(cdsList.Exclude);
            Assert.Equal("cds row", presenter.GetDialogOutput());

            // Choosing Chief initialises the CHIEF list with the same job type, and the output
            // follows it.
            presenter.DeclarationCustomsSystemChangedCommand.Execute(CustomsSystemTypeEnum.Chief);

            Assert.Same(jobType, chiefList.JobType);
            Assert.Equal("chief row", presenter.GetDialogOutput());
        }

        // Opening a CDS declaration that no job is linked to offers a new job of the declaration's border transport mode:
        // sea for mode 1, road for mode 3
        [Fact]
        public void UnlinkedCdsDeclarationOpensAJobOfItsBorderTransportMode()
        {
            // Runs the opener once for a border transport mode and returns the first argument of
            // the single ShowDialog call, which is the job type offered.
            Func<int, object> jobTypeFor = mode =>
            {
                var calls = new List<IMethodCallMessage>();
                // The declaration answers its mode and an internal declaration type; the linking
                // client gets no prepared answers.
                var declaration = AnsweringProxy.For<ICdsDeclaration>(new Dictionary<string, object> { { "get_BorderTransportMode", mode }, { "get_InternalDeclarationType", AnsweringProxy.For<ICdsInternalDeclarationTypeLookup>() } });
                var clients = new Dictionary<Type, object>
                {
                    { typeof(IEntityLinkingServiceClient), AnsweringProxy.For<IEntityLinkingServiceClient>() },
                    { typeof(ICdsDeclarationServiceClient), AnsweringProxy.For<ICdsDeclarationServiceClient>(new Dictionary<string, object> { { "GetDeclaration", declaration } }) }
                };
                var container = new UnityContainer();
                container.RegisterInstance(AnsweringProxy.For<IAuthorisationService>(new Dictionary<string, object> { { "IsAuthorised", true } }));
                container.RegisterInstance((IJobCreationHostPresenter)Fake(typeof(IJobCreationHostPresenter), calls));
                // The factory proxy picks the client from the dictionary by the called method's
                // return type.
                var factory = Fake(typeof(IServiceClientFactory), calls, call => clients[((System.Reflection.MethodInfo)call.MethodBase).ReturnType]);
                // CdsDeclarationJobOpener is created by reflection with the factory and the
                // container as constructor arguments.
                var opener = (IJobOpener)Activator.CreateInstance(typeof(JobModule).Assembly.GetType("CYRETIX.Sequoia.Client.Job.JobOpener.CdsDeclarationJobOpener"), factory, container);

                // The identifier gives only the entity type; the opener takes the declaration from
                // GetDeclaration.
                opener.OpenJob(AnsweringProxy.For<IEntityIdentifier>(new Dictionary<string, object> { { "get_EntityType", "ICdsDeclaration" } }));

                // Single also checks that the host's dialog is shown exactly once per run.
                return calls.Single(x => x.MethodName == "ShowDialog").Args[0];
            };

            // Each run builds its own container and call list, so the two modes share no state.
            Assert.Equal(TypeOfJob.ExportSea, jobTypeFor(1));
            Assert.Equal(TypeOfJob.ExportRoad, jobTypeFor(3));
        }

        // Double-clicking a job in the "link to an existing job" list of a CDS or a CHIEF declaration confirms it, as the
        // dialog's create button does
        [Fact]
        public void DoubleClickingAJobInTheLinkToExistingJobListConfirmsIt()
        {
            // The CDS and the CHIEF presenters are put through the same steps.
            foreach (var presenterType in new[] { typeof(LinkToExistingJobFromCdsDeclarationPresenter), typeof(LinkToExistingJobFromDeclarationPresenter) })
            {
                var calls = new List<IMethodCallMessage>();
                var container = new UnityContainer();
                container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
                container.RegisterInstance<IGridBuilder>("grid://linkToExistingJobList", (IGridBuilder)Fake(typeof(IGridBuilder), calls));
                // The grid presenter proxy returns a real GridViewControl for View and null for
                // every other call.
                container.RegisterInstance((IGridPresenter<UnassignedJobsByDeclaration>)Fake(typeof(IGridPresenter<UnassignedJobsByDeclaration>), calls, call => call.MethodName == "get_View" ? new GridViewControl<UnassignedJobsByDeclaration>(null, null) : null));
                // Remaining interface parameters get recording proxies, as in the module test.
                foreach (var parameter in presenterType.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls));
                }

                var presenter = (IJobCreationPagePresenter)container.Resolve(presenterType);
                // HostPresenter is a recording proxy, so its calls land in the call list.
                presenter.HostPresenter = (IJobCreationHostPresenter)Fake(typeof(IJobCreationHostPresenter), calls);
                // Setting DoubleClickCommand on one of the proxies is recorded; its argument is
                // the command the grid runs on a double click, and Single requires that it is set
                // exactly once.
                var doubleClick = (ICommand)calls.Single(x => x.MethodName == "set_DoubleClickCommand").Args[0];

                Assert.NotNull(doubleClick);
                // An empty selection is enough for the command to run.
                doubleClick.Execute(new List<UnassignedJobsByDeclaration>());

                // The double click counts as confirming if some recorded Execute call received the
                // page view's text.
                Assert.Contains(calls, x => x.MethodName == "Execute" && Equals(x.Args[0], presenter.PageView.Text));
            }
        }

        // An inventory task whose inventory link is removed shows its link view; linked again, it shows its summary view again
        [Fact]
        public void InventoryTaskShowsItsSummaryAgainWhenLinkedAfterTheLinkWasRemoved()
        {
            var manager = new PersistenceManager();
            var job = JobHeader.Create(manager);
            var task = AddTask(manager, job, "jobTask://imports.air.inventoryConsignment", 1);
            var inventory = NewEntity<CYRETIX.Sequoia.BusinessObjectModel.AgentInventory>(manager, "AgentInventoryID");
            // The task starts linked, so the first view read below is the summary view.
            task.AgentInventory = inventory;
            var container = new UnityContainer();
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The presenter takes both views from the container; TestInventorySummaryView derives
            // from TestInventoryLinkView, so IsType, which matches the exact type, tells them
            // apart.
            container.RegisterType<IMaintainInventoryLinkTask, TestInventoryLinkView>();
            container.RegisterType<IMaintainInventorySummaryTask, TestInventorySummaryView>();
            var calls = new List<IMethodCallMessage>();
            var presenter = new MaintainInventoryPresenter((ILookupDialogService)Fake(typeof(ILookupDialogService), calls), (IMessageBoxService)Fake(typeof(IMessageBoxService), calls), container, new EventAggregator());
            presenter.DataSource = job;
            presenter.Task = task;

            // Each assignment of IsCompleted is followed by a read of View, and the view read
            // matches the task's link at that moment.
            presenter.IsCompleted = false;
            var summary = presenter.View;
            // GetNullEntity gives the empty inventory that stands for no link.
            task.AgentInventory = manager.GetNullEntity<CYRETIX.Sequoia.BusinessObjectModel.AgentInventory>();
            presenter.IsCompleted = false;
            Assert.IsType<TestInventoryLinkView>(presenter.View);
            task.AgentInventory = inventory;
            presenter.IsCompleted = false;

            Assert.IsType<TestInventorySummaryView>(summary);
            // The view after relinking is the same summary instance as before, not a new one.
            Assert.Same(summary, presenter.View);
        }

        /// <summary>
        /// Attaches a keyed JobTask through job.AddTask and sets the display order on the returned
        /// status, which is the order the tasks page sorts by.
        /// </summary>
        private static JobTaskStatus AddTask(PersistenceManager manager, JobHeader job, string taskKey, int displayOrder)
        {
            var task = NewEntity<JobTask>(manager, "JobTaskID");
            task.TaskKey = taskKey;
            var status = job.AddTask();
            status.JobTask = task;
            status.DisplayOrder = displayOrder;
            return status;
        }

        /// <summary>
        /// The key column gets a fresh Guid before AddToManager, so each entity enters the manager
        /// with its own key; keyColumn must name the entity's key column.
        /// </summary>
        private static T NewEntity<T>(PersistenceManager manager, string keyColumn) where T : Entity
        {
            var entity = manager.CreateEntity<T>();
            entity[keyColumn] = Guid.NewGuid();
            entity.AddToManager();
            return entity;
        }

        /// <summary>
        /// DisplayOrder reads through Task, so Task must be set before it is read.
        /// </summary>
        private class TestTaskPresenter : IJobTaskPresenter
        {
            public IPersistenceController PersistenceController { get; set; }
            public string TaskName { get; set; }
            /// <summary>
            /// View returns the same control every time it is read.
            /// </summary>
            public Control View { get; } = new Control();
            public int DisplayOrder { get { return Task.DisplayOrder; } }
            public ItemsContainer ItemsContainer { get; set; }
            public bool IsCompleted { get; set; }
            public object DataSource { get; set; }
            public Action RefreshJobEditor { get; set; }
            public Func<bool> SaveJob { get; set; }
            public JobTaskStatus Task { get; set; }
            public void HostClosed() { }
            public void RefreshView() { }
            public void RemoveTask() { }
            public void OnClosing() { }
        }

        /// <summary>
        /// Derives from Control so the presenter can use it as its view.
        /// </summary>
        private class TestInventoryLinkView : Control, IMaintainInventoryLinkTask
        {
            public IMaintainInventoryPresenter Presenter { get; set; }
            public string Title { get; set; }
            public bool IsComplete { get; set; }
            public void TearDown() { }
        }

        private class TestInventorySummaryView : TestInventoryLinkView, IMaintainInventorySummaryTask
        {
            public void SetBindingSource(BindingSource bindingSource) { }
        }

        /// <summary>
        /// Records what Initialise receives so the test can check the job type and exclude flag
        /// given to each list.
        /// </summary>
        private class TestListPresenter : IUnassignedDeclarationListPresenter
        {
            public object SelectedRow;
            public JobType JobType;
            public bool Exclude;
            public object View { get; } = new Control();
            public ICommand AcceptCommand { get; set; }
            public ICommand RetryCommand { get; set; }
            public IPersistenceController PersistenceController { get; set; }
            /// <summary>
            /// Returns the row the test set, which becomes the dialog's output.
            /// </summary>
            public object GetSelectedRow() { return SelectedRow; }

            public void Initialise(IEnumerable<Badge> badges, JobType jobType, bool excludeDeclarationsLinkedToAgentInventory)
            {
                JobType = jobType;
                Exclude = excludeDeclarationsLinkedToAgentInventory;
            }
        }
    }
}
