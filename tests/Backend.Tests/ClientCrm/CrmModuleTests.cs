/*
 * Tests of the CRM client module, each building its subject from real Unity containers or from its
 * single constructor found by reflection. Interface parameters are filled by CallRecorder fakes
 * that log every call into a shared list, and the asserts read that list. Dialogs and EnteredCodes
 * script the short-code prompt together: each dialog shown enters the next queued code, reads the
 * presenter's output and returns the next queued answer. CreateContainer registers the real event
 * aggregator and command factory before the fakes, so the fakes only cover interfaces still
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm;
using CYRETIX.Sequoia.Client.Crm.DataModel;
using CYRETIX.Sequoia.Client.Crm.Editors;
using CYRETIX.Sequoia.Client.Crm.ServiceFacade;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.CrmService;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientCrm
{
    /// <summary>
    /// Tests in the same named xUnit collection run one after another, not in parallel, so the
    /// WinForms views and grid made here are never built on two test threads at once.
    /// </summary>
    [Collection("Windows Forms")]
    public class CrmModuleTests
    {
        // The client loads the CRM module from its catalog and initialises it: the module registers its start entry and the
        // short-code prompt that the account edit control and the static-data toolbars resolve
        [Fact]
        public void ModuleRegistersItsStartEntryAndTheShortCodePrompt()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);

            // Initialize is where the module registers its start entry and its types, so both are
            // only there after this call.
            container.Resolve<CrmModule>().Initialize();

            // Single fails if no recorded Register call carries an IStartableModuleInfo, or if
            // more than one does.
            var start = (IStartableModuleInfo)calls.Single(x => x.MethodName == "Register" && x.Args[0] is IStartableModuleInfo).Args[0];
            Assert.Equal("CRM", start.NavBarName);
            // Resolving the presenter works only if the module mapped IPromptShortCodePresenter in
            // the container.
            var prompt = container.Resolve<IPromptShortCodePresenter>();
            Assert.IsType<PromptShortCodeView>(prompt.AccountAddToCrmView);
        }

        // The short-code prompt asks again while the code entered is already used, tells the user why, and hands back the first
        // unused code; a cancelled dialog gives no code
        [Fact]
        public void ShortCodePromptAsksAgainUntilTheCodeIsUnused()
        {
            var calls = new List<IMethodCallMessage>();
            // The scripted codes come out one per dialog shown: "ACME" first, then "ACME2", then
            // null once the queue is empty.
            var view = new EnteredCodes("ACME", "ACME2");
            var presenter = new PromptShortCodePresenter(view);
            // Answers per dialog: Ok for "ACME", Ok for "ACME2", then Cancel for the third dialog,
            // which the second PromptForShortCode call opens.
            var dialogs = new Dialogs(view, MessageDialogResult.Ok, MessageDialogResult.Ok, MessageDialogResult.Cancel);
            // Every call on this fake answers false.
            var validation = (IValidationDialogService)Fake(typeof(IValidationDialogService), calls, c => false);

            // Trace: dialog 1 enters "ACME", the check x != "ACME" rejects it and the user is
            // told; dialog 2 enters "ACME2", the check passes and that code is returned.
            var code = presenter.PromptForShortCode(dialogs, x => x != "ACME", validation);

            Assert.Equal("ACME2", code);
            // Only the rejected "ACME" may cause a CheckAndNotify call; the accepted code must
            // not.
            Assert.Single(calls, x => x.MethodName == "CheckAndNotify");
            // The code queue is empty, so the view's ShortCode is null, and the scripted answer is
            // Cancel; the check accepts everything, so the null result comes from the cancel.
            Assert.Null(presenter.PromptForShortCode(dialogs, x => true, validation));
        }

        // The user edits a product, closes its editor and chooses Save at the prompt: the editor hands back the product with the
        // edit on the entity the product list sends to the service
        [Fact]
        public void ProductEditorClosedWithSaveHandsBackTheEditedProduct()
        {
            var calls = new List<IMethodCallMessage>();
            // PromptSave answers Save so closing takes the save path; IsAuthorised and
            // CheckAndNotify answer true; the (object) cast gives the conditional branches a
            // shared type.
            Func<IMethodCallMessage, object> answer = c => c.MethodName == "PromptSave" ? PromptSaveResult.Save
                : c.MethodName == "IsAuthorised" || c.MethodName == "CheckAndNotify" ? (object)true : null;
            var constructor = typeof(ProductEditorPresenter).GetConstructors().Single();
            // The presenter gets a real empty container for IUnityContainer and a recording fake
            // for every other parameter; Single fails if the presenter gains a second constructor.
            var presenter = (ProductEditorPresenter)constructor.Invoke(constructor.GetParameters()
                .Select(x => x.ParameterType == typeof(IUnityContainer) ? new UnityContainer() : Fake(x.ParameterType, calls, answer)).ToArray());
            presenter.AcceptCommand = (ICommand)Fake(typeof(ICommand), calls, null);
            // IsDirty is true so that closing the editor prompts to save; "P-2" is the edit
            // checked on the wrapped entity.
            presenter.ProductToManage = new Product(new DomainEntitiesProvider(new UnityContainer()).CreateSequoiaEntity<ICrmProduct>()) { ProductCode = "P-2", IsDirty = true };

            var cancel = false;
            // cancel starts false; HostClosing sets it to true to keep the editor open, so it must
            // stay false after a Save.
            presenter.HostClosing(ref cancel);

            Assert.False(cancel);
            var product = Assert.IsType<Product>(presenter.GetDialogOutput());
            Assert.Equal("P-2", ((ICrmProduct)product.WrappedEntity).ProductCode);
        }

        // The user deletes a product saved before from the account's product list: the page becomes dirty, so that closing the
        // account editor offers to save the deletion
        [Fact]
        public void DeletingASavedProductMakesTheProductListDirty()
        {
            var calls = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            // The authorisation fake answers true to every call.
            container.RegisterInstance((IAuthorisationService)Fake(typeof(IAuthorisationService), calls, c => true));
            var product = new DomainEntitiesProvider(new UnityContainer()).CreateSequoiaEntity<ICrmProductSummary>();
            // A product with an Id set is one saved before, which is the case this test covers.
            product.Id = Guid.NewGuid();
            // The grid is disposed at the end of the using block, after the delete.
            using (var grid = new GridViewControl<ICrmProductSummary>(null, null))
            {
                // The fakes hand the presenter the real grid as its view, the product as the
                // selected row, an empty product list, and Delete at the delete prompt.
                Func<IMethodCallMessage, object> answer = c => c.MethodName == "get_View" ? grid
                    : c.MethodName == "get_SelectedRows" ? new List<ICrmProductSummary> { product }
                    : c.MethodName == "GetProductList" ? new List<ICrmProductSummary>()
                    : c.MethodName == "PromptDelete" ? (object)PromptDeleteResult.Delete : null;
                var constructor = typeof(ProductListPresenter).GetConstructors().Single();
                // The real container and a real DelegateCommandFactory built on it give the
                // presenter a working DeleteItemCommand; every other parameter is a fake.
                var presenter = (ProductListPresenter)constructor.Invoke(constructor.GetParameters().Select(x => x.ParameterType == typeof(IUnityContainer) ? container
                    : x.ParameterType == typeof(IDelegateCommandFactory) ? new DelegateCommandFactory(container) : Fake(x.ParameterType, calls, answer)).ToArray());
                presenter.SetAccount(BusinessObjectFunctions.Create<Account>(new PersistenceManager()));
                // Reading Handle creates the grid's window handle, so the grid is a live control
                // when the delete runs.
                Assert.NotEqual(IntPtr.Zero, grid.Handle);

                presenter.DeleteItemCommand.Execute(null);

                Assert.True(presenter.IsDirty);
            }
        }

        // Saving the account's edited products while the CRM service cannot be reached: the failure reaches the account editor's
        // save instead of the edits being dropped as if they were saved
        [Fact]
        public void ProductUpdateTheServiceRefusesFailsTheSave()
        {
            var calls = new List<IMethodCallMessage>();
            // Every UpdateProduct call on the client throws EndpointNotFoundException, the error
            // WCF raises when no endpoint answers; any other call returns null.
            var client = (ICrmServiceClient)Fake(typeof(ICrmServiceClient), calls, c => c.MethodName == "UpdateProduct" ? throw new EndpointNotFoundException("No CRM service") : null);
            var facade = new CrmProductServiceFacade(new DomainEntitiesProvider(new UnityContainer()), new UnityContainer(), client,
                (ICredentialService)Fake(typeof(ICredentialService), calls, null));
            var product = new DomainEntitiesProvider(new UnityContainer()).CreateSequoiaEntity<ICrmProduct>();

            // The service's exception must leave UpdateProducts unchanged rather than be caught
            // inside the facade.
            Assert.Throws<EndpointNotFoundException>(() => facade.UpdateProducts(new List<ICrmProduct> { product }));
        }

        // The modal dialog service as the client's does it: the user answers, then the dialog's output is read from its presenter
        private class Dialogs : IModalDialogService
        {
            private readonly EnteredCodes m_View;
            /// <summary>
            /// The answers are returned in the order they were given, one for each dialog shown.
            /// </summary>
            private readonly Queue<MessageDialogResult> m_Answers;

            public Dialogs(EnteredCodes view, params MessageDialogResult[] answers)
            {
                m_View = view;
                m_Answers = new Queue<MessageDialogResult>(answers);
            }

            /// <summary>
            /// Advancing the view before GetDialogOutput makes the presenter read the newly entered
            /// code; Dequeue throws InvalidOperationException if more dialogs are shown than
            /// answers were scripted.
            /// </summary>
            public MessageDialogResult ShowDialog(IModalDialogPresenter dialogPresenter, out object result)
            {
                m_View.Next();
                result = dialogPresenter.GetDialogOutput();
                return m_Answers.Dequeue();
            }

            /// <summary>
            /// The prompt here only opens dialogs through the presenter overload, so this overload
            /// throws.
            /// </summary>
            public MessageDialogResult ShowDialog<TDialogPresenter>() where TDialogPresenter : IModalDialogPresenter { throw new NotSupportedException(); }

            public MessageDialogResult ShowDialog(object view) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// One object serves as both the prompt's view and its input, so the presenter reads the
        /// entered code from the same object that the Dialogs advance.
        /// </summary>
        private class EnteredCodes : IPromptShortCodeView, IPromptShortCodeInput
        {
            private readonly Queue<string> m_Codes;

            public EnteredCodes(params string[] codes)
            {
                m_Codes = new Queue<string>(codes);
            }

            public IPromptShortCodePresenter Presenter { get; set; }

            /// <summary>
            /// Only Next changes ShortCode.
            /// </summary>
            public string ShortCode { get; private set; }

            public void Next()
            {
                // Once every scripted code is used, further dialogs enter no code.
                ShortCode = m_Codes.Count > 0 ? m_Codes.Dequeue() : null;
            }
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            // Registering these before the loops means the IsRegistered filter gives them no fake.
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The controller type is looked up by its full name in the module's assembly; GetType
            // returns null if no type has that name.
            foreach (var type in new[] { typeof(CrmModule), typeof(CrmModule).Assembly.GetType("CYRETIX.Sequoia.Client.Crm.CrmModuleController") })
            {
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls, null));
                }
            }

            // These are services the module uses without taking them as constructor parameters;
            // the IsRegistered check keeps any fake already registered from the loop above.
            foreach (var type in new[] { typeof(IStartableModuleService), typeof(ICredentialService), typeof(ITreeNavigationPanelPresenter), typeof(IDomainEntitiesProvider) })
            {
                if (!container.IsRegistered(type)) container.RegisterInstance(type, Fake(type, calls, null));
            }

            return container;
        }
    }
}
