/*
 * Intercepts reads of a list field or property and hands back a list wired for validation. On a
 * read where the stored value is null, it builds a ValidationAwareList of the configured item type
 * through reflection. It gives that list add and remove delegates that call ValidationRuleRunner,
 * sets its parent, and writes it back before the read goes on. On reads of an existing
 * validation-aware list, it attaches the delegates if they are missing and, once per list, sets
 * each item's Parent to the owning instance.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.Domain.Validation.Aspects
{
    /// <summary>
    /// This aspect instantiates a <see cref="ValidationAwareList{T}" /> when a list property is read for the first time.
    /// </summary>
    [Serializable]
    public class LazyLoadValidationAwareListAttribute : LocationInterceptionAspect
    {
        /// <summary>
        /// Owner type passed to ValidationRuleRunner by both the add and the remove delegate.
        /// </summary>
        private readonly Type m_ParentType;
        /// <summary>
        /// The generic helpers are closed over this type, so it must implement ISequoiaEntity or
        /// MakeGenericMethod throws.
        /// </summary>
        private readonly Type m_ListItemType;

        public LazyLoadValidationAwareListAttribute(Type parentType, Type listItemType)
        {
            m_ParentType = parentType;
            m_ListItemType = listItemType;
        }

        public override void OnGetValue(LocationInterceptionArgs args)
        {
            var currentValue = args.GetCurrentValue();
                                                         // The field configured by this aspect has null value
            if (currentValue == null)
            {
                // The new list already carries its delegates and parent, so only the write-back
                // below is still needed.
                args.Value = MakeValidatableList(args.Instance, args.LocationName);

                // Set the field to the new validation aware list
                args.ProceedSetValue();
            }

            // When the stored value was null this cast gives null, so the branch only handles a
            // list that existed before this read; a freshly built list is empty and needs no
            // re-parenting.
            var existingAwareList = currentValue as IValidationAwareList;
            if (existingAwareList != null)
            {
                if (!existingAwareList.ValidationDelegateSet)
                {
                    SetValidationDelegates(currentValue, args.Instance, args.LocationName);
                }

                if (!existingAwareList.ItemsChecked)
                {
                    // Each item is cast to ISequoiaEntity, so an item of another type throws
                    // InvalidCastException; the flag set after the loop makes this run once per
                    // list instance.
                    foreach (var item in existingAwareList.UnderlyingList)
                    {
                        ((ISequoiaEntity)item).Parent = (ISequoiaEntity)args.Instance;
                    }
                    existingAwareList.ItemsChecked = true;
                }
            }
           
            // After the null branch this reads back the list that was just written.
            args.ProceedGetValue();
        }

        private object MakeValidatableList(object parentInstance, string locationName)
        {
            // The helper is looked up by its name as a string, so renaming DoMakeValidatableList
            // makes GetMethod return null and this call fail; reflection is needed because the
            // item type is only known at run time.
            return GetType().GetMethod("DoMakeValidatableList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .MakeGenericMethod(m_ListItemType)
                .Invoke(this, new[] { parentInstance, locationName });
        }

        private IValidationAwareList<T> DoMakeValidatableList<T>(ISequoiaEntity parentInstance, string locationName) where T : ISequoiaEntity
        {
            var lst = new ValidationAwareList<T>();
            DoSetValidationDelegates(lst, parentInstance, locationName);

            return lst;
        }

        private void SetValidationDelegates(object list, object parentInstance, string locationName)
        {

            GetType().GetMethod("DoSetValidationDelegates", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .MakeGenericMethod(m_ListItemType)
                .Invoke(this, new[] { list, parentInstance, locationName });
        }

        /// <summary>
        /// The lambdas capture this list, parentInstance and locationName, so each delegate
        /// validates against the owner it was created for and also hands the runner the list
        /// itself.
        /// </summary>
        private void DoSetValidationDelegates<T>(IValidationAwareList<T> list, ISequoiaEntity parentInstance, string locationName) where T : ISequoiaEntity
        {
            list.SetAddDelegate(itemToAdd => ValidationRuleRunner.Instance.DoObjectIntegrityValidation(m_ParentType, locationName, ListMethodToValidate.Add, parentInstance, itemToAdd, list));
            list.SetRemoveDelegate(itemToRemove => ValidationRuleRunner.Instance.DoObjectIntegrityValidation(m_ParentType, locationName, ListMethodToValidate.Remove, parentInstance, itemToRemove, list));
            list.SetParent(parentInstance);
        }
    }
}
