/*
 * Wraps a CRM CDS additional-information entity for data binding. The constructor copies the
 * entity's matching properties into view properties that raise PropertyChanged and mark the object
 * dirty when set. UpdateWrappedEntity copies the values back. Validate passes the work to the
 * entity and stores the outcome in IsValid and ValidationErrors. Validate reads the entity and not
 * the view properties, so UpdateWrappedEntity must run first if pending edits are to be checked.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using Omu.ValueInjecter;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    public class CrmCdsAdditionalInformationViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// Both copies go through this same instance: the constructor reads from it and
        /// UpdateWrappedEntity writes into it, so the caller's own object receives the edits.
        /// </summary>
        public ICrmCdsAdditionalInformation WrappedEntity { get; }
        public bool IsValid { get; set; }
        public List<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Validate does its work only while this is false; once it is true, Validate returns the
        /// stored ValidationErrors without validating again.
        /// </summary>
        public bool IsValidated { get; set; }


        #region Properties

        private string m_RecordDescription;
        public string RecordDescription
        {
            get { return m_RecordDescription; }
            // Setters have no equality check, so assigning an unchanged value still raises the
            // event and sets IsDirty.
            set { m_RecordDescription = value; OnPropertyChanged("RecordDescription"); }
        }

        private string m_Code;
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; OnPropertyChanged("Code"); }
        }

        private string m_Description;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; OnPropertyChanged("Description"); }
        }

        private string m_ProcedureCode;
        public string ProcedureCode
        {
            get { return m_ProcedureCode; }
            set { m_ProcedureCode = value; OnPropertyChanged("ProcedureCode"); }
        }

        private string m_AdditionalProcedureCode1;
        public string AdditionalProcedureCode1
        {
            get { return m_AdditionalProcedureCode1; }
            set { m_AdditionalProcedureCode1 = value; OnPropertyChanged("AdditionalProcedureCode1"); }
        }

        private string m_AdditionalProcedureCode2;
        public string AdditionalProcedureCode2
        {
            get { return m_AdditionalProcedureCode2; }
            set { m_AdditionalProcedureCode2 = value; OnPropertyChanged("AdditionalProcedureCode2"); }
        }

        private string m_AdditionalProcedureCode3;
        public string AdditionalProcedureCode3
        {
            get { return m_AdditionalProcedureCode3; }
            set { m_AdditionalProcedureCode3 = value; OnPropertyChanged("AdditionalProcedureCode3"); }
        }


        private string m_AdditionalProcedureCode4;
        public string AdditionalProcedureCode4
        {
            get { return m_AdditionalProcedureCode4; }
            set { m_AdditionalProcedureCode4 = value; OnPropertyChanged("AdditionalProcedureCode4"); }
        }


        private string m_AdditionalProcedureCode5;

        public string AdditionalProcedureCode5
        {
            get { return m_AdditionalProcedureCode5; }
            set { m_AdditionalProcedureCode5 = value; OnPropertyChanged("AdditionalProcedureCode5"); }
        }


        private bool m_AutoInsertIntoDeclaration;

        public bool AutoInsertIntoDeclaration
        {
            get { return m_AutoInsertIntoDeclaration; }
            set { m_AutoInsertIntoDeclaration = value; OnPropertyChanged("AutoInsertIntoDeclaration"); }
        }

        /// <summary>
        /// Plain auto-properties: assigning them raises no event and leaves IsDirty untouched, yet
        /// InjectFrom still copies them whenever the entity has matching names.
        /// </summary>
        public string Level { get; set; }
        public string ApplicableDeclarationTypes { get; set; }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// ctor
        /// </summary>
        public CrmCdsAdditionalInformationViewObject(ICrmCdsAdditionalInformation wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
            // ValueInjecter assigns each same-named, same-typed property through its setter, so
            // the notifying setters fire here and set IsDirty.
            this.InjectFrom(wrappedEntity);
            // This must come after InjectFrom, otherwise a freshly loaded object would already
            // report IsDirty as true.
            IsDirty = false; // loading the entity is not a user change
        }

        #endregion Constructors

        #region Public Functions

        public void UpdateWrappedEntity()
        {
            // IsDirty is not reset here, so the caller decides when the object counts as clean.
            WrappedEntity.InjectFrom(this);
        }
        #endregion Public Functions

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An override that skips the base call stops both the event and the dirty flag for every
        /// notifying setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            IsDirty = true; // super set the dirty flag when a property changes
        }

        public bool IsDirty { get; set; }

        #endregion

        #region Validation

        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // For example, two errors give IsValid false, and an empty result gives IsValid
                // true.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                if (PropertyChanged != null)
                {
                    // Given a synchronizing object, the event is raised asynchronously on that
                    // object's thread and IsDirty is left alone. Without one, OnPropertyChanged
                    // raises the event inline and also sets IsDirty to true.
                    if (uiContext != null)
                    {
                        // Async in the UI context
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        // Inline
                        OnPropertyChanged("IsValid");
                    }
                }
            }

            return ValidationErrors;
        }

        #endregion
    }
}
