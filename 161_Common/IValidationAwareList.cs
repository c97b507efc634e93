/*
 * Contracts through which validation code inspects and configures a list: a non-generic view for
 * flags and items, and an internal generic one for attaching delegates and a parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    public interface IValidationAwareList
    {
        Boolean ValidationDelegateSet { get; }
        /// <summary>
        /// Settable so the reader can mark items as re-parented once and skip the work later.
        /// </summary>
        Boolean ItemsChecked { get; set; }
        ICollection UnderlyingList { get; }
    }

    internal interface IValidationAwareList<T> : IList<T>, IValidationAwareList where T : ISequoiaEntity
    {
        void SetAddDelegate(Func<T, IEnumerable<IValidationError>> validationDelegate);
        void SetRemoveDelegate(Func<T, IEnumerable<IValidationError>> validationDelegate);
        void SetParent(ISequoiaEntity parent);
    }
}
