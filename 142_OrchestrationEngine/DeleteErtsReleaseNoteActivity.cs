/*
 * Deletes a bound collection of ERTS release notes from within a workflow. Execute marks each note
 * deleted and commits them all through one SaveChanges on the first note's persistence manager.
 * The nested validator runs at design or compile time and adds an error when the collection
 * property has no binding.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities {
	[ActivityValidator(typeof(DeleteErtsReleaseNoteActivity.DeleteErtsReleaseNoteActivityValidator))]
	public class DeleteErtsReleaseNoteActivity : Activity {

		/// <summary>
		/// Stored in ReleaseNotesToDeleteProperty so a workflow binding can supply it.
		/// </summary>
		public ReadOnlyCollection<ErtsReleaseNote> ReleaseNotesToDelete {
			get { return (ReadOnlyCollection<ErtsReleaseNote>) GetValue(ReleaseNotesToDeleteProperty); }
			set { SetValue(ReleaseNotesToDeleteProperty, value); }
		}

		public static readonly DependencyProperty ReleaseNotesToDeleteProperty =
			DependencyProperty.Register(Utilities.GetMemberName<DeleteErtsReleaseNoteActivity>(x => x.ReleaseNotesToDelete), typeof(ReadOnlyCollection<ErtsReleaseNote>),
				typeof(DeleteErtsReleaseNoteActivity));


		public DeleteErtsReleaseNoteActivity() {
			InitializeComponent();
		}


		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
			// An empty collection closes the activity at once, before index 0 is read for a
			// persistence manager.
			if (ReleaseNotesToDelete.Count == 0) {
				return ActivityExecutionStatus.Closed;
			}
			// Every note is saved through the first note's persistence manager, so the notes are
			// expected to share that manager.
			var pm = ReleaseNotesToDelete[0].PersistenceManager;
			foreach (var releaseNoteToDelete in ReleaseNotesToDelete) {
				releaseNoteToDelete.Delete();
			}
			// A single commit after the loop saves all deletions together rather than one per
			// note.
			pm.SaveChanges();
			return ActivityExecutionStatus.Closed;
		}


		[DebuggerNonUserCode]
		private void InitializeComponent() {
			Name = "DeleteErtsReleaseNoteActivity";
		}


		private class DeleteErtsReleaseNoteActivityValidator : ActivityValidator {
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
				var activity = obj as DeleteErtsReleaseNoteActivity;
				if (activity == null) {
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteErtsReleaseNoteActivity)));
				}
				var errors = base.ValidateProperties(manager, obj);
				// The binding check runs only once the activity sits inside a parent, that is,
				// when it is placed in a workflow.
				if (activity.Parent != null) {
					CheckReleaseNotesToDeleteProperty(activity, errors);
				}
				return errors;
			}

			private static void CheckReleaseNotesToDeleteProperty(DeleteErtsReleaseNoteActivity activity, ValidationErrorCollection errors) {
				// A binding is required here, so a value assigned directly without a binding still
				// produces error 5001.
				if (activity.GetBinding(ReleaseNotesToDeleteProperty) == null) {
					var propertyName = activity.GetMemberName(x => x.ReleaseNotesToDelete);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001) { PropertyName = propertyName };
					errors.Add(error);
				}
			}
		}
	}
}
