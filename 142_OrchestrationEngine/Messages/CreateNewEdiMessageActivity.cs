/*
 * Creates a new EDI message for the destination described by a ProcessUri and hands it on through
 * the NewMessage property. Execute requires DestinationProcessUri, chooses a character set from a
 * Unity container, with a registration under the URI's host name first, then under its gateway
 * name, then EdiCharacterSetB as the default. It then asks EdiMessageProvider for a message of the
 * upper-cased type, and of the subtype when one is given. The container is loaded in Initialize
 * and again on demand by the CharacterSetContainer getter whenever the field is null. The nested
 * validator requires DestinationProcessUri to be either set or bound.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.Unity;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    [ActivityValidator(typeof(CreateNewEdiMessageActivity.CreateNewEdiMessageActivityValidator))]
    public class CreateNewEdiMessageActivity : Activity
    {
        /// <summary>
        /// These strings are the dependency property registration names and must match the property
        /// names they back.
        /// </summary>
        private const string DestinationProcessUriPropertyName = "DestinationProcessUri";
        private const string NewMessagePropertyName = "NewMessage";

        #region Database Container

        /// <summary>
        /// NonSerialized keeps the container out of serialized activity state, so after
        /// deserialization the field is null until the getter reloads it.
        /// </summary>
        [NonSerialized]
        IUnityContainer m_CharacterSetContainer;

        IUnityContainer CharacterSetContainer
        {
            get
            {
                // Lazy reload covers any instance whose field is null, whether Initialize has not
                // run on it or it was deserialized.
                if (m_CharacterSetContainer == null)
                    ConfigureAndLoadUnityContainer();

                return m_CharacterSetContainer;
            }
        }
        #endregion

        public CreateNewEdiMessageActivity() { InitializeComponent(); }

        public IEdiMessage NewMessage
        {
            get { return (IEdiMessage)GetValue(NewMessageProperty); }
            set { SetValue(NewMessageProperty, value); }
        }

        public static readonly DependencyProperty NewMessageProperty =
        DependencyProperty.Register(NewMessagePropertyName, typeof(IEdiMessage),
        typeof(CreateNewEdiMessageActivity));

        /// <summary>
        /// The custom validator below also accepts a binding in place of a literal value.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public ProcessUri DestinationProcessUri
        {
            get { return (ProcessUri)GetValue(DestinationProcessUriProperty); }
            set { SetValue(DestinationProcessUriProperty, value); }
        }

        public static readonly DependencyProperty DestinationProcessUriProperty =
        DependencyProperty.Register(DestinationProcessUriPropertyName, typeof(ProcessUri),
        typeof(CreateNewEdiMessageActivity));


        private void ConfigureAndLoadUnityContainer()
        {
            try
            {
                using (var businessTracer = new Tracer("TraceListener"))
                {
                    var containerFactory = new UnityContainerFactory();
                    // The container is looked up by the shared character set container name; the
                    // Tracer scope around it is disposed when the block ends.
                    m_CharacterSetContainer = containerFactory.GetContainer(Constants.CharacterSetContainerName);
                }
            }
            catch
            {
                throw;
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            
            try
            {
                // Checked first because GetMessageCharacterSet and the message creation below both
                // dereference DestinationProcessUri.
                Guard.Check.PropertyNotNull(DestinationProcessUri, this.GetMemberName(x => x.DestinationProcessUri));

                var characterSet = GetMessageCharacterSet();

                IMessageProvider messageProvider = new EdiMessageProvider();     

                // A non-empty subtype selects the two-name overload, while a null or empty one
                // selects the type-only overload. For example, type "orders" with subtype "d96a"
                // becomes "ORDERS" and "D96A". Invariant culture keeps the upper-casing the same
                // under every locale.
                if (!String.IsNullOrEmpty(DestinationProcessUri.MessageSubTypeName))
                    NewMessage = messageProvider.CreateMessageFromType(characterSet, DestinationProcessUri.MessageTypeName.ToUpper(CultureInfo.InvariantCulture), DestinationProcessUri.MessageSubTypeName.ToUpper(CultureInfo.InvariantCulture));
                else
                    NewMessage = messageProvider.CreateMessageFromType(characterSet, DestinationProcessUri.MessageTypeName.ToUpper(CultureInfo.InvariantCulture));

                return ActivityExecutionStatus.Closed;

            }
            catch
            {
                throw;
            }

        }

        private IEdiCharacterSet GetMessageCharacterSet()
        {
            try
            {
                using (var businessTracer = new Tracer("TraceListener"))
                {
                    // Kept as the result when neither the host nor the gateway name resolves in
                    // the container.
                    IEdiCharacterSet characterSet = new EdiCharacterSetB();

                    var gateway = DestinationProcessUri.GatewayName;

                    // The host name is tried before the gateway name. If both are registered, the
                    // host's character set wins.
                    if (CharacterSetContainer.CanResolve<IEdiCharacterSet>(DestinationProcessUri.Host))
                        characterSet = CharacterSetContainer.Resolve<IEdiCharacterSet>(DestinationProcessUri.Host);
                    else if (CharacterSetContainer.CanResolve<IEdiCharacterSet>(gateway))
                        characterSet = CharacterSetContainer.Resolve<IEdiCharacterSet>(gateway);

                    return characterSet;                   
                }
            }
            catch
            {
                throw;
            }
        }

        protected override void Initialize(IServiceProvider provider)
        {
            try
            {
                base.Initialize(provider);
                // Runs after the base initialization so the container is ready before Execute
                // first reads CharacterSetContainer.
                ConfigureAndLoadUnityContainer();
            }
            catch
            {
                throw;
            }
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "CreateNewEdiMessageActivity";
        }

        private class CreateNewEdiMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                try
                {
                    var activity = obj as CreateNewEdiMessageActivity;
                    // Any other object type raises InvalidOperationException instead of adding a
                    // validation error.
                    if (activity == null)
                        throw new InvalidOperationException(
                            String.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                                          obj.GetType(),
                                          typeof (CreateNewEdiMessageActivity)));


                    var errors = base.ValidateProperties(manager, obj);

                    // A parentless activity gets only the base validation errors.
                    if (activity.Parent != null)
                        CheckDestinationProcessUri(activity, errors);

                    return errors;
                }
                catch
                {
                    throw;
                }
            }



            private static void CheckDestinationProcessUri(CreateNewEdiMessageActivity activity,
                                                           ValidationErrorCollection errors)
            {
                try
                {
                    // The error is added only when the property has neither a literal value nor a
                    // binding, because either one is enough. Like the other activity, it uses code
                    // 5001 as an error rather than a warning.
                    if ((activity.DestinationProcessUri == null && activity.GetBinding(DestinationProcessUriProperty) == null))
                    {
                        var name = activity.GetMemberName(x => x.DestinationProcessUri);
                        var error = new ValidationError(
                            String.Format(
                                Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, name),
                            5001,
                            false,
                            name);
                        errors.Add(error);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
