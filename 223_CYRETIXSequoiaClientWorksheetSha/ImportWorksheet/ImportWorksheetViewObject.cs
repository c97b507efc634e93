/*
 * Holds the user's choices for importing a worksheet (reference, customer, data source file,
 * translator name and type option) and tells bound listeners about changes through
 * PropertyChanged. Each backed setter stores its value and then raises the event with that
 * property's name. The Customer setter also clears TranslatorName first, so a newly chosen
 * customer starts with no translator. WorksheetType turns the numeric option and the CDS flag set
 * at construction into a display label. ValidateThis walks four private checks lazily and yields a
 * failure record for each field that breaks its rule, without throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using Account = CYRETIX.Sequoia.BusinessObjectModel.Account;

namespace CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet
{
    public class ImportWorksheetViewObject : INotifyPropertyChanged
    {
        private string m_Reference;
        private Account m_Customer;
        private string m_DataSource;
        private string m_TranslatorName;
        /// <summary>
        /// Numeric choice read by WorksheetType: 0 and 1 give labels that depend on the CDS flag, 2
        /// gives "Import", and anything else gives "Export".
        /// </summary>
        private int m_WorksheetTypeOption;

        public string Reference
        {
            get
            {
                return m_Reference;
            }
            set
            {
                m_Reference = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Reference));
            }
        }

        public Account Customer
        {
            get
            {
                return m_Customer;
            }
            set
            {
                // Assigning a value that compares equal with == returns early, so TranslatorName
                // is left alone and no event fires.
                if (m_Customer == value)
                    return;
                // The translator is cleared before the customer is stored, so listeners receive
                // the TranslatorName change before the Customer change. ValidateTranslatorName
                // then reports an empty name until a new one is chosen.
                TranslatorName = string.Empty;
                m_Customer = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Customer));
            }
        }

        public string DataSource
        {
            get
            {
                return m_DataSource;
            }
            set
            {
                m_DataSource = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DataSource));
            }
        }

        public string TranslatorName
        {
            get
            {
                return m_TranslatorName;
            }
            set
            {
                m_TranslatorName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TranslatorName));
            }
        }

        /// <summary>
        /// Plain auto-property: changing it raises no PropertyChanged. No event is ever raised for
        /// WorksheetType either, although its label depends on this flag.
        /// </summary>
        public bool IsCdsWorksheetEnabled { set; get; }
        
        public int WorksheetTypeOption
        {
            get
            {
                return m_WorksheetTypeOption;
            }
            set
            {
                m_WorksheetTypeOption = value;
                RaisePropertyChanged(this.GetMemberName(x => x.WorksheetTypeOption));
            }
        }

        public string WorksheetType
        {
            get
            {
                // The loop body runs at most once. Options 0 and 1 return a label chosen by the
                // CDS flag, e.g. option 1 with the flag set gives "CDS Export"; any other option
                // reaches the break.
                while (true)
                {
                    if (WorksheetTypeOption == 0 && IsCdsWorksheetEnabled)
                        return "CDS Import";
                    if (WorksheetTypeOption == 0 && !IsCdsWorksheetEnabled)
                        return "Import";
                    if (WorksheetTypeOption == 1 && IsCdsWorksheetEnabled)
                        return "CDS Export";
                    if (WorksheetTypeOption == 1 && !IsCdsWorksheetEnabled)
                        return "Export";
                    break;
                }
                // Options other than 0 and 1 ignore the CDS flag: 2 gives "Import", and every
                // other value, such as 3 or -1, gives "Export".
                switch (WorksheetTypeOption)
                {
                    case 2:
                        return "Import";
                    default:
                        return "Export";
                }
            }
        }

        public ImportWorksheetViewObject(bool isCdsWorksheetEnabled)
        {
            IsCdsWorksheetEnabled = isCdsWorksheetEnabled;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs lazily as an iterator, so nothing is checked until the result is enumerated, and
        /// each new enumeration re-reads the properties and the file system. Results come in the
        /// order reference, data source, translator, customer, with at most one per field, so up to
        /// four in all.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateThis()
        {
            foreach (var result in ValidateReference())
            {
                yield return result;
            }
            foreach (var result in ValidateDataSource())
            {
                yield return result;
            }
            foreach (var result in ValidateTranslatorName())
            {
                yield return result;
            }
            foreach (var result in ValidateCustomer())
            {
                yield return result;
            }
        }

        private IEnumerable<IFailedValidationResult> ValidateReference()
        {
            // A null or empty reference gets only the missing-reference error; the length rule is
            // applied only to non-empty values.
            if (String.IsNullOrEmpty(Reference))
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage =
                                         Resources.ImportWorksheetViewObjectValidateReferenceMissingReference,
                                     RuleName = "ValidateReferenceMissingReference",
                                     ErrorType = FailedValidationType.Error
                                 };
            }
            else
            {
                // Up to 20 characters pass; a 21-character reference yields the length error.
                if (Reference.Length > 20)
                {
                    yield return new FailedValidationResult
                    {
                        ErrorMessage =
                            Resources.ImportWorksheetViewObjectValidateReferenceLength,
                        RuleName = "ValidateReferenceInvalidReference",
                        ErrorType = FailedValidationType.Error
                    };
                }
            }
        }

        private IEnumerable<IFailedValidationResult> ValidateCustomer()
        {
            // Whether the customer counts as missing is decided by the IsBusinessObjectNull
            // extension.
            if (Customer.IsBusinessObjectNull())
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage = Resources.ImportWorksheetViewObjectValidateCustomerInvalidCustomer,
                                     RuleName = "ValidateCustomerInvalidCustomer",
                                     ErrorType = FailedValidationType.Error
                                 };
            }
        }

        private IEnumerable<IFailedValidationResult> ValidateTranslatorName()
        {
            if (string.IsNullOrEmpty(TranslatorName))
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage =
                                         Resources.ImportWorksheetViewObjectValidateTranslatorNameEmptyTranslatorName,
                                     RuleName = "ValidateTranslatorNameEmptyTranslatorName",
                                     ErrorType = FailedValidationType.Error
                                 };
            }
        }

        private IEnumerable<IFailedValidationResult> ValidateDataSource()
        {
            if (String.IsNullOrEmpty(DataSource))
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage =
                        Resources.ImportWorksheetViewObjectValidateDataSourceEmptyDataSource,
                    RuleName = "ValidateDataSourceEmptyDataSource",
                    ErrorType = FailedValidationType.Error
                };
            }
            else
            {
                // The existence check hits the file system on every enumeration, so a file removed
                // after it was selected is reported on the next validation run.
                if (!String.IsNullOrEmpty(DataSource) && new FileWrapper(DataSource).Exists == false)
                {
                    yield return new FailedValidationResult
                    {
                        ErrorMessage =
                            Resources.ImportWorksheetViewObjectValidateDataSourceInvalidFile,
                        RuleName = "ValidateDataSourceInvalidFile",
                        ErrorType = FailedValidationType.Error
                    };
                }
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // The check is needed because the event is null when nobody has subscribed, and
            // invoking it then would throw NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
