/*
 * Declares a sequential workflow that adds no child activities, so running it does nothing, and
 * that only carries four untyped values (Entity, UserId, DestinationProcessUri, RequestingClient)
 * as dependency properties the workflow runtime can bind, get and set. Warning 1591, about missing
 * XML documentation, is turned off for the whole file.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities {
    
    
    /// <summary>
    /// This is a dummy workflow class.
    /// </summary>
    public sealed class DummyWorkflow : System.Workflow.Activities.SequentialWorkflowActivity {

        #region Public Properties

        /// <summary>
        /// Registered with type object, so any value is accepted and callers must cast what the
        /// getter returns to the type they expect.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty EntityProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Entity", typeof(object), typeof(DummyWorkflow));
        public object Entity {
            get {
                return ((object)(this.GetValue(DummyWorkflow.EntityProperty)));
            }
            set {
                this.SetValue(DummyWorkflow.EntityProperty, value);
            }
        }

        /// <summary>
        /// Also typed object, so the runtime enforces no particular type for the user id.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty UserIdProperty = System.Workflow.ComponentModel.DependencyProperty.Register("UserId", typeof(object), typeof(DummyWorkflow));
        public object UserId {
            get {
                return ((object)(this.GetValue(DummyWorkflow.UserIdProperty)));
            }
            set {
                this.SetValue(DummyWorkflow.UserIdProperty, value);
            }
        }

        /// <summary>
        /// Typed object like the others, so a string, a Uri or any other value can be stored here.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty DestinationProcessUriProperty = System.Workflow.ComponentModel.DependencyProperty.Register("DestinationProcessUri", typeof(object), typeof(DummyWorkflow));
        public object DestinationProcessUri {
            get {
                return ((object)(this.GetValue(DummyWorkflow.DestinationProcessUriProperty)));
            }
            set {
                this.SetValue(DummyWorkflow.DestinationProcessUriProperty, value);
            }
        }

        /// <summary>
        /// The same pattern: the static field is the key, and the instance property reads and
        /// writes through GetValue and SetValue.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty RequestingClientProperty = System.Workflow.ComponentModel.DependencyProperty.Register("RequestingClient", typeof(object), typeof(DummyWorkflow));
        public object RequestingClient {
            get {
                return ((object)(this.GetValue(DummyWorkflow.RequestingClientProperty)));
            }
            set {
                this.SetValue(DummyWorkflow.RequestingClientProperty, value);
            }
        }
        
        #endregion
        /// <summary>
        /// The activity gets its Name only through InitializeComponent, so any other constructor
        /// must call it as well.
        /// </summary>
        public DummyWorkflow() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Only sets Name. No child activities are added, so the sequence the runtime executes is
        /// empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent() {
            this.Name = "DummyWorkflow";
        }
    }
}
#pragma warning restore 1591
