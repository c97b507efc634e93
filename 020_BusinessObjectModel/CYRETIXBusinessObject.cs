using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public abstract class CYRETIXBusinessObject : CommonEntity, ICyretixBusinessObject
    {
        protected CYRETIXBusinessObject(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
        string m_PrimaryKeyName;
        ValidationHelper m_ValidationHelper;
        private ValidationHelper ValidationHelper
        {
            get
            {
                if (m_ValidationHelper == null)
                {
                    m_ValidationHelper = new ValidationHelper();
                }

                return m_ValidationHelper;
            }
        }

        public string PrimaryKeyName
        {
            get
            {
                if (m_PrimaryKeyName == null)
                {
                    var entityColumns = EntityColumn.GetEntityColumns(GetType());
                    foreach (var o in entityColumns)
                        if (o.IsPrimaryKeyColumn)
                        {
                            m_PrimaryKeyName = o.ColumnName;
                            break;
                        }

                }
                return m_PrimaryKeyName;
            }
        }

        internal User LoggedInUser
        {
            get
            {
                var user = PersistenceManager.GetLoggedInUser();
                if (user == null)
                    throw new InvalidOperationException("Current user could not be found");

                return user;
            }
        }

        public override bool AllowUpdate
        {
            get
            {
                return true;
            }
        }

        public override bool AllowDelete
        {
            get
            {
                return true; // always allow delete
            }
        }


        public override void BeforeSave()
        {
            if (RowState == DataRowState.Added || RowState == DataRowState.Modified)
            {
                SetCreatedModifiedDateTime();
            }
        }

        private void SetCreatedModifiedDateTime()
        {
            var businessObject = this as IEditableEntity;
            var now = DateTime.Now;
            if (businessObject != null)
                SetCreatedFieldValues(businessObject, now);
        }

        private void SetCreatedFieldValues(IEditableEntity businessObject, DateTime modified)
        {
            businessObject.ModifiedBy = new Nullable<Guid>(((Entity)businessObject).PersistenceManager.GetLoggedInUserId());
            businessObject.ModifiedOn = new Nullable<DateTime>(modified);
            if (RowState != DataRowState.Added)
                return;
            businessObject.CreatedOn = modified;
            businessObject.CreatedBy = businessObject.ModifiedBy.Value;
        }

        protected internal static T Create<T>(PersistenceManager pManager)
            where T : CYRETIXBusinessObject
        {
            var child = BusinessObjectFunctions.Create<T>(pManager);
            SetCreated(child as ICreationDetails);
            return child;
        }

        private static void SetCreated(ICreationDetails businessObject)
        {
            if (businessObject == null)
                return;
            try
            {
                businessObject.CreatedOn = DateTime.Now;
                businessObject.CreatedBy = ((Entity)businessObject).PersistenceManager.GetLoggedInUserId();
            }
            catch (NullReferenceException) { }
        }

        protected static void CloneEntityValues<T>(T originalEntity, T newEntity) where T : CYRETIXBusinessObject
        {
            BusinessObjectFunctions.CloneEntityValues<T>(originalEntity, newEntity);
        }

        private static EntityColumn[] GetEntityColumns<T>(bool checkForPrimaryKey)
            where T : Entity, ICyretixBusinessObject
        {
            return BusinessObjectFunctions.GetEntityColumns<T>(checkForPrimaryKey);
        }

        public EntitySet GetAllCachedEntities()
        {
            return this.PersistenceManager.GetEntitySet();
        }


        #region ICyretixBusinessObject Members

        public virtual void OnPersistenceManagerSaving(IList<Entity> entitiesToSave)
        {
        }

        /// <summary>
        /// Perform all validation for the current entity; entities with rules of their own override this.
        /// The metadata rules run under the entity's name as context.
        /// </summary>
        public virtual IEnumerable<IFailedValidationResult> ValidateThis()
        {
            return ValidateThis(GetType().Name);
        }

        /// <summary>
        /// Perform the validation of the current entity whose failures are of the given type.
        /// </summary>
        public virtual IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            return ValidateThis(GetType().Name, validationType);
        }

        /// <summary>
        /// Perform all validation for the current entity, as already defined in the metadata, controlled by the provided context
        /// </summary>
        /// <param name="validationContext">Validation rules that match the specified context will be executed</param>
        /// <returns>A collection of validation errors found, or an empty collection if no errors found.</returns>
        protected IEnumerable<IFailedValidationResult> ValidateThis(string validationContext)
        {
            return ValidationController.PerformValidation(this, validationContext);
        }

        /// <summary>
        /// Perform all validation for the current entity, as already defined in the metadata
        /// </summary>
        /// <param name="validationContext">Validation rules that match the specified context will be executed</param>
        /// <param name="validationType">Only validation rules that match the specified validation type will be executed</param>
        /// <returns>
        /// A collection of validation errors found, or an empty collection if no errors found.
        /// </returns>
        protected IEnumerable<IFailedValidationResult> ValidateThis(string validationContext, FailedValidationType validationType)
        {
            return ValidationController.PerformValidationForValidationType(this, validationContext, validationType);
        }
        #endregion

        protected string BuildValidationMessage(IEnumerable<IFailedValidationResult> errors)
        {
            var validationMessage = new StringBuilder();
            var first = true;
            foreach (var error in errors)
            {
                if (!first)
                {
                    validationMessage.Append(Environment.NewLine);
                }

                validationMessage.Append(error.ErrorMessage);
                first = false;
            }

            return validationMessage.ToString();
        }

        internal string GenerateNonUsableReference(int referenceLength)
        {
            var builder = new StringBuilder();
            var rand = new Random();

            if (referenceLength == 0)
            {
                referenceLength = 32;
            }

            for (var i = 0; i < referenceLength; i++)
            {
                var letter = Convert.ToChar(Convert.ToInt32(Math.Floor(32 * rand.NextDouble())));
                builder.Append(letter);
            }

            return builder.ToString();
        }
    }
}
