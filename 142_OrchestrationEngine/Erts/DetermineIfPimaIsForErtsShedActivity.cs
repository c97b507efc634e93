/*
 * Classifies a PIMA code as an ERTS Shed code when a workflow runs this activity. Execute reads
 * the code from a bindable dependency property, sets IsSpecifiedType, and closes at once, so later
 * activities can read the result. The nested validator reports error 5001 when the code is neither
 * set nor bound. It makes that check only for activities placed under a parent.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    ///<summary>
    ///<para>Determines if a PIMA Code is an ERTS Shed PIMA Code.</para>
    ///</summary>
    [ActivityValidator( typeof( DetermineIfPimaIsForErtsShedActivity.DetermineIfPimaIsForErtsShedValidator ) )]
    public class DetermineIfPimaIsForErtsShedActivity : Activity
    {
        [DebuggerNonUserCode]
        [SuppressMessage( "Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode" )]
        private void InitializeComponent()
        {
            Name = "DetermineIfPimaIsForErtsShedActivity";
        }
        
        #region Private Fields

        /// <summary>
        /// Backing field for the result. It stays false until Execute runs.
        /// </summary>
        private Boolean isSpecifiedType = false;

        #endregion

        #region Public Properties

        /// <summary>
        /// Registered as a dependency property so the code can come from a workflow binding as well
        /// as a literal value.
        /// </summary>
        public static DependencyProperty PimaCodeToCheckProperty = DependencyProperty.Register( Utilities.GetMemberName<DetermineIfPimaIsForErtsShedActivity>( x => x.PimaCodeToCheck ), typeof( String ), typeof( DetermineIfPimaIsForErtsShedActivity ) );

        [ValidationOption( ValidationOption.Required )]
        public String PimaCodeToCheck
        {
            get { return (String)GetValue( PimaCodeToCheckProperty ); }
            set { SetValue( PimaCodeToCheckProperty, value ); }
        }

        /// <summary>
        /// Only Execute writes this, through the private setter. It is a plain field rather than a
        /// dependency property.
        /// </summary>
        public Boolean IsSpecifiedType
        {
            get { return this.isSpecifiedType; }
            private set { this.isSpecifiedType = value; }
        }

        #endregion

        public DetermineIfPimaIsForErtsShedActivity()
        {
            InitializeComponent();
        }

        #region Protected Methods

        /// <summary>
        /// Example: "ABCDEFGHXJKLMN" has 14 characters and 'X' at index 8, so the result is true. A
        /// 13-character code, or one with '5' at index 8, gives false. The length test is evaluated
        /// first, so Substring(8, 1) is never reached for a string shorter than 14 characters.
        /// </summary>
        protected override ActivityExecutionStatus Execute( ActivityExecutionContext executionContext )
        {
            // ERTS Shed PIMA codes do not contain a number at character index 8
            IsSpecifiedType = PimaCodeToCheck.Length == 14 && !Char.IsNumber( PimaCodeToCheck.Substring( 8, 1 ), 0 );

            return ActivityExecutionStatus.Closed;
        } 

        #endregion

        #region Private Types

        private class DetermineIfPimaIsForErtsShedValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj )
            {
                DetermineIfPimaIsForErtsShedActivity activity = obj as DetermineIfPimaIsForErtsShedActivity;

                if ( activity == null )
                    throw new InvalidOperationException( String.Format( WorkflowStringResources.InvalidActivityType,
                                                                        obj.GetType(), typeof( DetermineIfPimaIsForErtsShedActivity ) ) );

                ValidationErrorCollection errors = base.ValidateProperties( manager, obj );

                // The code check is skipped for a root activity, so it runs only when the activity
                // sits inside a workflow.
                if ( activity.Parent != null )
                {
                    CheckPimaCodeToCheck( activity, errors );
                }

                return errors;
            }

            private static void CheckPimaCodeToCheck( DetermineIfPimaIsForErtsShedActivity activity, ValidationErrorCollection errors )
            {
                // A null value is allowed when a binding exists, because the binding supplies the
                // code at run time. Otherwise a non-warning error is added for the property.
                if ( activity.PimaCodeToCheck == null )
                {
                    if ( activity.GetBinding( PimaCodeToCheckProperty ) == null )
                    {
                        String propertyName = activity.GetMemberName( x => x.PimaCodeToCheck );
                        ValidationError error = new ValidationError( String.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName ), 5001, false, propertyName );
                        errors.Add( error );
                    }
                }
            }
        }

        #endregion
    }
}
