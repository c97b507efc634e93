using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Linq;
using System.CodeDom;
using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using System.Drawing.Design;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    [LogExceptionAspect]
    [ActivityValidator(typeof(GetReferenceNumbersFromCusdecMessageActivity.GetLrnFromCusdecMessageActivityValidator))]
    public class GetReferenceNumbersFromCusdecMessageActivity : Activity
    {
        #region SourceMessage Property (IEdiMessage)

        public static readonly DependencyProperty SourceMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<GetReferenceNumbersFromCusdecMessageActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(GetReferenceNumbersFromCusdecMessageActivity));

        public IEdiMessage SourceMessage
        {
            get
            {
                return (IEdiMessage)base.GetValue(SourceMessageProperty);
            }
            set
            {
                base.SetValue(SourceMessageProperty, value);
            }
        }

        #endregion
        #region LocalReferenceNumber Property (System.String)

        private String mLocalReferenceNumber = default(System.String);

        public System.String LocalReferenceNumber
        {
            get
            {
                return this.mLocalReferenceNumber;
            }
            private set
            {
                mLocalReferenceNumber = value;
            }
        }

        #endregion
        #region MovementReferenceNumber Property (System.String)

        private String mMovementReferenceNumber = default(System.String);

        public System.String MovementReferenceNumber
        {
            get
            {
                return this.mMovementReferenceNumber;
            }
            private set
            {
                mMovementReferenceNumber = value;
            }
        }

        #endregion

        public GetReferenceNumbersFromCusdecMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var message = this.SourceMessage as Cusdec96BMessage;
            
            if (message == null)
                  throw new InvalidPropertyValueException("Invalid message to process");

            this.MovementReferenceNumber = message.BeginningOfMessage.DocumentReferenceNumber;
            var lrnSegment = message.References.Where(rffSegment => rffSegment.ReferenceQualifier == "ABE").FirstOrDefault();
            if (lrnSegment != null)
                this.LocalReferenceNumber = lrnSegment.ReferenceNumber;
            else if (string.IsNullOrEmpty(this.MovementReferenceNumber)) 
                throw new InvalidOperationException("Unable to find LRN segment to process");

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetReferenceNumbersFromCusdecMessageActivity";
        }

        #region Validation.

        /// <summary>
        /// Validates the GetReferenceNumbersFromCusdecMessageActivity.
        /// </summary>
		private class GetLrnFromCusdecMessageActivityValidator : ActivityValidator
		{
            /// <summary>
            /// Validates the properties of the GetReferenceNumbersFromCusdecMessageActivity.
           /// </summary>
            /// <param name="manager">ValidationManager object passed to the Validate method.</param>
            /// <param name="obj">The GetReferenceNumbersFromCusdecMessageActivity instance to be validated.</param>
            /// <returns>A ValidationErrors containing any errors encountered while validating.</returns>
            public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties(System.Workflow.ComponentModel.Compiler.ValidationManager manager,
                             object obj)
			{
                GetReferenceNumbersFromCusdecMessageActivity activity = obj as GetReferenceNumbersFromCusdecMessageActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetReferenceNumbersFromCusdecMessageActivity)));

                //Run a base validation.
                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null) //This is to skip validation when dragging on parent.
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(GetReferenceNumbersFromCusdecMessageActivity activity, System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
            {
                //Check if message type is set.
                if (activity.SourceMessage == null
                    && activity.GetBinding(GetReferenceNumbersFromCusdecMessageActivity.SourceMessageProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.SourceMessage);
                    var error = new System.Workflow.ComponentModel.Compiler.ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(error);
                }
            }
		}

        #endregion
    }
    
    [LogExceptionAspect]
    [ActivityValidator(typeof(GetReferenceNumbersFromCusresMessageActivity.GetLrnFromCusresMessageActivityValidator))]
    public class GetReferenceNumbersFromCusresMessageActivity : Activity
    {
        #region SourceMessage Property (IEdiMessage)

        public static readonly DependencyProperty SourceMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<GetReferenceNumbersFromCusresMessageActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(GetReferenceNumbersFromCusresMessageActivity));

        public IEdiMessage SourceMessage
        {
            get
            {
                return (IEdiMessage)base.GetValue(SourceMessageProperty);
            }
            set
            {
                base.SetValue(SourceMessageProperty, value);
            }
        }

        #endregion
        #region LocalReferenceNumber Property (System.String)

        private String mLocalReferenceNumber = default(System.String);

        public System.String LocalReferenceNumber
        {
            get
            {
                return this.mLocalReferenceNumber;
            }
            private set
            {
                mLocalReferenceNumber = value;
            }
        }

        #endregion
        #region MovementReferenceNumber Property (System.String)

        private String mMovementReferenceNumber = default(System.String);

        public System.String MovementReferenceNumber
        {
            get
            {
                return this.mMovementReferenceNumber;
            }
            private set
            {
                mMovementReferenceNumber = value;
            }
        }

        #endregion

        public GetReferenceNumbersFromCusresMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var message = this.SourceMessage as Cusres96BMessage;

            if (message == null)
                throw new InvalidPropertyValueException("Invalid message to process");

            this.MovementReferenceNumber = message.BeginningOfMessage.DocumentNumber;
            var lrnSegment = message.ReferenceDetails.Where(rffSegment => rffSegment.ReferenceQualifier == "ABE").FirstOrDefault();
            if (lrnSegment != null)
                this.LocalReferenceNumber = lrnSegment.ReferenceNumber;
            else if (string.IsNullOrEmpty(this.MovementReferenceNumber))
                throw new InvalidOperationException("Unable to find LRN segment to process");

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetReferenceNumbersFromCusresMessageActivity";
        }

        #region Validation.

        /// <summary>
        /// Validates the GetReferenceNumbersFromCusresMessageActivity.
        /// </summary>
        private class GetLrnFromCusresMessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties of the GetReferenceNumbersFromCusresMessageActivity.
            /// </summary>
            /// <param name="manager">ValidationManager object passed to the Validate method.</param>
            /// <param name="obj">The GetReferenceNumbersFromCusresMessageActivity instance to be validated.</param>
            /// <returns>A ValidationErrors containing any errors encountered while validating.</returns>
            public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties(System.Workflow.ComponentModel.Compiler.ValidationManager manager,
                             object obj)
            {
                GetReferenceNumbersFromCusresMessageActivity activity = obj as GetReferenceNumbersFromCusresMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetReferenceNumbersFromCusresMessageActivity)));

                //Run a base validation.
                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null) //This is to skip validation when dragging on parent.
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(GetReferenceNumbersFromCusresMessageActivity activity, System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
            {
                //Check if message type is set.
                if (activity.SourceMessage == null
                    && activity.GetBinding(GetReferenceNumbersFromCusresMessageActivity.SourceMessageProperty) == null)
                {
                    var name = activity.GetMemberName(x => x.SourceMessage);
                    var error = new System.Workflow.ComponentModel.Compiler.ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
