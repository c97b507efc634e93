/*
 * Wraps a worksheet row so it can be validated on demand and report its validity to bound views.
 * Validate runs the wrapped entity's validation only while IsValidated is false, then stores the
 * errors, sets IsValid and raises PropertyChanged for IsValid. The unbound lookup identifiers come
 * from the parent header's id and this row's own id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public partial class Row : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
    {
        public Row(IWorksheetRow worksheetRow)
        {
            m_WorksheetRow = worksheetRow;
            // Starts with an empty list so reading ValidationErrors before any validation yields
            // no errors rather than null.
            ValidationErrors = new List<IValidationError>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            //only validate if we haven't done so already
            if (!IsValidated)
            {
                // ToList copies the results, so later changes to IsValid and the returned list
                // rest on one fixed snapshot.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();
                if (PropertyChanged != null)
                {
                    // With a UI context the event goes through SafeInvokeAsync, so handlers run on
                    // that context's thread; without one it fires synchronously on the caller's
                    // thread.
                    if (uiContext != null)
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                }
            }
            // When validation is skipped, the errors from the earlier run are returned unchanged.
            return ValidationErrors;
        }

        #region generated properties

        public bool HasBeenLinkedToDeclaration
        {
            get { return m_WorksheetRow.HasBeenLinkedToDeclarationItem; }
        }

        public string DutyMethodOfPayment { get; set; }

        #region unbound

        public Guid ParentId
        {
            get { return Parent.WorksheetHeaderId; }
        }

        public Guid EntityId
        {
            get { return WorksheetRowId; }
        }

        #endregion

        #endregion
    }
}
