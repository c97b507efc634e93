/*
 * Builds just enough of the client shell to initialise the toast notifications module. The pieces
 * are a Unity container with one event aggregator, a region manager with a toast region attached
 * to a plain Panel, and RealProxy fakes for the user, subscription, XML, user info and toast
 * services. The user service fake answers GetNotifications for the test's user with three
 * notifications and records dismissed ids. After Initialize, the test checks that exactly one
 * view, a Control, was added to the toast notifications region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.ToastNotifications;
using CYRETIX.Sequoia.Client.ToastNotifications.Events;
using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Composite.WinForms.DevExRegionAdapters;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.UserService;
using DevExpress.XtraNavBar;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ToastNotifications
{
    [Collection("Windows Forms")]
    public class ToastNotificationsModuleTests
    {
        /// <summary>An implementation of T whose calls go to the handler (method name and arguments in, result out).</summary>
        private class Fake<T> : RealProxy
        {
            /// <summary>
            /// Receives the called method's name and arguments; its result becomes the call's
            /// return value.
            /// </summary>
            private readonly Func<string, object[], object> m_Handler;

            private Fake(Func<string, object[], object> handler) : base(typeof(T))
            {
                m_Handler = handler;
            }

            public static T Of(Func<string, object[], object> handler)
            {
                // Calls made on the transparent proxy cast to T are routed to Invoke below.
                return (T)new Fake<T>(handler).GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // The handler's result is returned as is, so for a value-type result it must
                // return that type boxed, as the user id fake does with its Guid.
                return new ReturnMessage(m_Handler(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheModulePutsTheToastPanelInTheShell()
        {
            var container = new UnityContainer();
            // Registering the container as itself lets types resolved from it, such as the module,
            // take the container as a dependency.
            container.RegisterInstance<IUnityContainer>(container);
            // One aggregator for the container's lifetime, so the subscription below and the
            // module publish and listen on the same events.
            container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            var mappings = new RegionAdapterMappings();
            // Each mapping ties a control type to an adapter that turns that control into a
            // region; the Panel mapping is what lets a region attach to the panel below.
            mappings.RegisterMapping(typeof(NavBarControl), container.Resolve<XtraNavBarControlRegionAdapter>());
            mappings.RegisterMapping(typeof(Panel), container.Resolve<PanelRegionAdapter>());
            var regionManager = new RegionManager(mappings);
            regionManager.AttachNewRegion(new Panel(), "region://toastNotificationsMain"); // the shell's right-hand panel
            container.RegisterInstance<IRegionManager>(regionManager);
            var domainEntitiesProvider = new DomainEntitiesProvider(container);
            container.RegisterInstance<IDomainEntitiesProvider>(domainEntitiesProvider);

            var userId = Guid.NewGuid();
            // Each notification gets a new conversation id and a message made from its title, so
            // "Report ready" carries "Report ready message".
            Func<string, bool, bool, IToastNotification> toast = (title, important, notDismissable) =>
            {
                var t = domainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
                t.ConversationId = Guid.NewGuid();
                t.Title = title;
                t.Message = title + " message";
                t.HighImportance = important;
                t.NotDismissable = notDismissable;
                return t;
            };
            // One notification is high importance and not dismissable; the other two are ordinary
            // and dismissable.
            var notifications = new List<IToastNotification> { toast("Report ready", false, false), toast("Service outage", true, true), toast("Declaration cleared", false, false) };
            var dismissed = new List<Guid>();
            var userService = Fake<IUserServiceClient>.Of((name, args) =>
            {
                if (name == "GetNotifications")
                    return ((IEntityIdentifier)args[0]).Id == userId ? notifications.ToList() : null;
                if (name == "DismissNotification")
                    dismissed.Add((Guid)args[1]);
                return null;
            });
            // Every factory call returns the same user service fake, whatever client is asked for.
            container.RegisterInstance(Fake<IServiceClientFactory>.Of((name, args) => userService));
            // The property getter is called as get_UserId; every other call on the user info
            // service returns null.
            container.RegisterInstance(Fake<IUserInfoService>.Of((name, args) => name == "get_UserId" ? (object)userId : null));
            container.RegisterInstance(Fake<ISubscriptionService>.Of((name, args) => null));
            container.RegisterInstance(Fake<IXmlSerialization>.Of((name, args) => null));
            container.RegisterInstance(Fake<IToastNotificationService>.Of((name, args) => null));
            // One publication service for the container's lifetime, shared by everything resolved
            // from it.
            container.RegisterType<IEventPublicationService, EventPublicationService>(new ContainerControlledLifetimeManager());
            var counts = new List<AdjustToastNotificationCountEventPayload>();
            var counted = new AutoResetEvent(false);
            // Each count adjustment is appended and the AutoResetEvent is set, so a waiter can
            // learn that a count arrived.
            container.Resolve<IEventAggregator>().GetEvent<AdjustToastNotificationCountEvent>().Subscribe(x => { counts.Add(x); counted.Set(); });

            // The module is resolved from the container, so every dependency it asks for must
            // already be registered above.
            container.Resolve<ToastNotificationsModule>().Initialize();

            // the toast panel joins the shell's right-hand panel; the user's notifications then come in on a background worker
            var panel = Assert.Single(regionManager.Regions["region://toastNotifications"].Views);
            // Only the view's type is checked here, not the notifications it shows.
            Assert.IsAssignableFrom<Control>(panel);
        }

        /// <summary>
        /// Lists every descendant depth-first, each control before its children, without the
        /// starting control; a panel holding A, which holds B, yields A then B.
        /// </summary>
        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
