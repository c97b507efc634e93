/*
 * Checks the job costing client module against fakes from CallRecorder. Each fake adds the calls
 * made on it to one call list per test, and the assertions search that list by method name and
 * argument. The first test fakes every unregistered interface that the module, its controller, the
 * invoice number search provider and the control presenter take in their constructors, then
 * initialises the module. It then reads the recorded registrations and resolves the control
 * presenter. The second test binds a real editor view to a faked presenter, switches the view to
 * read-only and clicks both Apportion Cost items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingControl;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor;
using CYRETIX.Sequoia.Client.JobCosting.SearchProviders;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using DevExpress.XtraBars;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientJobCosting
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, so this class never runs in
    /// parallel with the other "Windows Forms" classes.
    /// </summary>
    [Collection("Windows Forms")]
    public class JobCostingModuleTests
    {
        // The client loads the job costing module from its catalog and initialises it: the module registers its start entry (named
        // from its resources), its menu commands and its views and presenters, among them the job costing control editor that the
        // "Job Costing Control" command opens
        [Fact]
        public void ModuleRegistersItsStartEntryCommandsAndEditors()
        {
            // All fakes in this test share this list, so a call on any of them shows up here.
            var calls = new List<IMethodCallMessage>();
            var serviceClient = Fake<IJobCostingServiceClient>(calls);
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The factory fake answers every call with the same serviceClient, so whichever client
            // the module asks the factory for, it gets that one fake.
            container.RegisterInstance(Fake<IServiceClientFactory>(calls, call => serviceClient));
            // GetConstructors returns public constructors only, and Single throws if a type has
            // none or more than one. Parameters of concrete types are left for Unity to build.
            foreach (var type in new[] { typeof(JobCostingModule), typeof(JobCostingModuleController), typeof(JobCostingInvoiceNumberSearchProvider), typeof(JobCostingControlPresenter) })
            {
                // The IsRegistered check runs per parameter. An interface taken by two of these
                // constructors is therefore faked once, and the registrations above are not
                // replaced.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls, null));
                }
            }

            // These three are registered without a check, so a fake made in the loop above for the
            // same type is replaced by this one.
            foreach (var type in new[] { typeof(IStartableModuleService), typeof(ICredentialService), typeof(ITreeNavigationPanelPresenter) })
            {
                container.RegisterInstance(type, Fake(type, calls, null));
            }

            // Resolve builds the module from the fakes, and Initialize then does the registering
            // that the assertions below read from calls.
            container.Resolve<JobCostingModule>().Initialize();

            // Single requires exactly one call named Register across all fakes; a second Register
            // anywhere makes this throw.
            var start = (IStartableModuleInfo)calls.Single(x => x.MethodName == "Register").Args[0];
            Assert.Equal("Job_Costing", start.NavBarName);
            // The display text comes from the module's resources, so only its presence is checked,
            // not its wording.
            Assert.False(string.IsNullOrEmpty(start.DisplayText));
            // The command uri is the first argument of RegisterCommand.
            Assert.Contains(calls, x => x.MethodName == "RegisterCommand" && (string)x.Args[0] == "command://showJobCostingControl");
            // Nothing in the test registers the sales invoice editor view, so this registration
            // must come from Initialize.
            Assert.True(container.IsRegistered<ISalesInvoiceEditorView>());

            Assert.IsType<JobCostingControlView>(container.Resolve<IJobCostingControlPresenter>().View);
        }

        // A job costing that is read-only (complete, or held by someone else) answers Apportion Cost, on the bar as in the
        // charge lines' menu, with the read-only prompt, as it does its other buttons
        [Fact]
        public void ApportionCostOnAReadOnlyJobCostingShowsTheReadOnlyPrompt()
        {
            // Calls on the presenter go to calls, and calls on the prompt command go to prompts.
            // Counting Execute in prompts therefore counts only prompt runs.
            var calls = new List<IMethodCallMessage>();
            var prompts = new List<IMethodCallMessage>();
            var prompt = Fake<ICommand>(prompts);
            // The presenter answers its PromptReadOnlyCommand getter with the prompt command and
            // every other member with null.
            var presenter = Fake<IJobCostingEditorPresenter>(calls, call => call.MethodName == "get_PromptReadOnlyCommand" ? prompt : null);
            var view = new JobCostingEditorView(new UnityContainer());
            view.SetPresenter(presenter);

            // The view is switched to read-only before the clicks, since both clicks are expected
            // to reach the prompt.
            view.ToggleReadOnly(ReadOnlyState.ReadOnly);
            // Both bar items are private instance fields read by reflection. If either field is
            // renamed, GetField returns null and the line after throws.
            foreach (var button in new[] { "btnApportionCost", "contextBtnApportionCost" })
            {
                ((BarItem)typeof(JobCostingEditorView).GetField(button, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view)).PerformClick();
            }

            // Two Execute calls means one per click: the bar button and the context menu button
            // each ran the prompt.
            Assert.Equal(2, prompts.Count(x => x.MethodName == "Execute"));
        }
    }
}
