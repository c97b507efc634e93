/*
 * Holds the input of the create-worksheet dialog: reference, customer and data source, each
 * raising PropertyChanged when set so bound views refresh. A numeric option together with a CDS
 * flag yields the worksheet type label. ValidateThis lazily yields reference failures first, then
 * customer failures. An empty sequence means the input passed both checks, and at most two
 * failures can appear.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet
{
    public class CreateWorksheetViewObject : INotifyPropertyChanged
    {
        private string m_Reference;
        private Account m_Customer;
        private string m_DataSource;
        
        public string Reference
        {
            get { return m_Reference; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                m_Reference = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Reference));
            }
        }

        public Account Customer
        {
            get { return m_Customer; }
            set
            {
                // Skips both the assignment and the notification when == finds the customer
                // unchanged.
                if (m_Customer == value) return;
                m_Customer = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Customer));
            }
        }

        public string DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DataSource));
            }
        }

        public int WorksheetTypeOption { get; set; }
        
        public bool IsCdsWorksheetEnabled { get; set; }

        /// <summary>
        /// Option 0 and 1 map to Import and Export, with a "CDS " prefix when the CDS flag is set.
        /// Option 2 gives "Import" whatever the flag. Any other value, such as 3, gives "Export".
        /// </summary>
        public string WorksheetType
        {
            get
            {
                if (WorksheetTypeOption == 0 && IsCdsWorksheetEnabled) return "CDS Import";
                if (WorksheetTypeOption == 0 && !IsCdsWorksheetEnabled) return "Import";
                if (WorksheetTypeOption == 1 && IsCdsWorksheetEnabled) return "CDS Export";
                if (WorksheetTypeOption == 1 && !IsCdsWorksheetEnabled) return "Export";
                return WorksheetTypeOption == 2 ? "Import" : "Export";
            }
        }

        /// <summary>
        /// Nothing runs until the caller enumerates the result, so it reflects the property values
        /// at that moment.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateThis()
        {
            foreach (var result in ValidateReference())
                yield return result;

            foreach (var result in ValidateCustomer())
                yield return result;
        }

        private IEnumerable<IFailedValidationResult> ValidateReference()
        {
            // A whitespace-only reference counts as present here. A reference of 20 characters
            // passes, and one of 21 fails the length check.
            if (string.IsNullOrEmpty(Reference))
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.ImportWorksheetViewObjectValidateReferenceMissingReference,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ValidateReferenceMissingReference"
                };
            }
            else if (Reference.Length > 20)
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.ImportWorksheetViewObjectValidateReferenceLength,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ValidateReferenceInvalidReference"
                };
            }
        }

        private IEnumerable<IFailedValidationResult> ValidateCustomer()
        {
            // Fails when IsBusinessObjectNull reports the customer as a null business object.
            if (Customer.IsBusinessObjectNull())
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.ImportWorksheetViewObjectValidateCustomerInvalidCustomer,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ValidateCustomerInvalidCustomer"
                };
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
