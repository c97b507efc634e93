/*
 * Drives the NCTS new-declaration presenter against a RealProxy view that keeps each BindingSource
 * the presenter passes it, keyed by method name. The services come from AnsweringProxy.For, whose
 * dictionaries name the members to answer and the values to return. After SetupPresenter the test
 * takes the declaration view object from the SetupBindings source and the procedure list from
 * SetProcedureBinding. It then watches that list for a Reset and sets two profiles on the view
 * object in turn, checking how many entries the list held when it was reset. Entities are made in
 * memory by NewEntity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.DeclarationCreation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientNcts
{
    public class NctsDeclarationCreationTests
    {
        // The user picks a profile in the new declaration dialog: the procedure list is told of its entries once they are all
        // in it, for a profile of an authorised consignor (normal and simplified) as for one with a default procedure type
        [Fact]
        public void TheProcedureListIsResetAfterItsEntriesAreAdded()
        {
            var manager = new PersistenceManager(false);
            var bindings = new Dictionary<string, BindingSource>();
            var container = new UnityContainer();
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // get_LoggedInUser is the getter of LoggedInUser as the proxy sees it; the logged-in
            // user is a fresh User entity.
            var persistenceController = AnsweringProxy.For<IPersistenceController>(new Dictionary<string, object> { { "get_LoggedInUser", NewEntity<User>(manager, "UserID") } });
            // Every call the presenter makes on the view goes through the transparent proxy to
            // View.Invoke.
            var presenter = new NctsDeclarationCreationPresenter(container, (INctsDeclarationCreationView)new View(bindings).GetTransparentProxy(),
                AnsweringProxy.For<IModalDialogService>(),
                AnsweringProxy.For<IPersistenceControllerService>(new Dictionary<string, object> { { "CreatePersistenceController", persistenceController } }),
                AnsweringProxy.For<IListConverterService>(), AnsweringProxy.For<IValidationDialogService>(), AnsweringProxy.For<IServiceClientFactory>(),
                AnsweringProxy.For<IDomainEntitiesProvider>(), AnsweringProxy.For<IRegionManager>());
            // SetupPresenter is what hands the binding sources to the view. Before it, bindings is
            // empty and the two lookups below would throw KeyNotFoundException.
            presenter.SetupPresenter(NewEntity<NctsMovement>(manager, "NctsMovementID"));
            var record = (NctsDeclarationViewObject)bindings["SetupBindings"].DataSource;
            var procedures = bindings["SetProcedureBinding"];
            // -1 stands for "no reset seen yet".
            var shown = -1;
            // The count is taken at the moment of the Reset, not afterwards, so an entry added
            // after the reset leaves shown below the list's final count.
            procedures.ListChanged += (sender, e) => { if (e.ListChangedType == ListChangedType.Reset) shown = procedures.Count; };
            var authorisedConsignor = NewEntity<NctsProfile>(manager, "NctsProfileID");
            authorisedConsignor.AuthorisedConsignor = true;
            var withDefault = NewEntity<NctsProfile>(manager, "NctsProfileID");
            withDefault.ProcedureType = NewEntity<ProcedureType>(manager, "ProcedureTypeID");

            // Setting the profile on the view object reloads the procedure list. Here the profile
            // is an authorised consignor, and two entries must be in the list when it is reset.
            record.NctsProfile = authorisedConsignor;
            Assert.Equal(2, shown);

            // The same count is expected for a profile that carries a default procedure type but
            // is not an authorised consignor.
            record.NctsProfile = withDefault;
            Assert.Equal(2, shown);
        }

        /// <summary>
        /// Creates an entity in the given manager, gives its key column a fresh Guid and adds it to
        /// the manager, so two entities of one type (the two profiles) get distinct keys.
        /// </summary>
        private static T NewEntity<T>(PersistenceManager manager, string keyColumn) where T : Entity
        {
            var entity = manager.CreateEntity<T>();
            entity[keyColumn] = Guid.NewGuid();
            entity.AddToManager();
            return entity;
        }

        // The dialog's view: it keeps the binding sources that the presenter hands it
        private class View : RealProxy
        {
            /// <summary>
            /// This is the test's own dictionary, so what Invoke stores here is what the test
            /// reads.
            /// </summary>
            private readonly Dictionary<string, BindingSource> m_Bindings;

            public View(Dictionary<string, BindingSource> bindings) : base(typeof(INctsDeclarationCreationView))
            {
                m_Bindings = bindings;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Only calls with exactly one argument that is a BindingSource are kept. If a
                // method is called again, its last source replaces the earlier one.
                if (call.ArgCount == 1 && call.Args[0] is BindingSource) m_Bindings[call.MethodName] = (BindingSource)call.Args[0];
                var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // Members returning bool answer true, and every other member answers null.
                return new ReturnMessage(returnType == typeof(bool) ? (object)true : null, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
