/*
 * Turns the text a user types for a worksheet supplier into a Supplier. LookupSupplier first
 * returns the header's current supplier when the text matches it, then a one-entry cache of the
 * previous query. Otherwise it extracts a short code with GetSupplierShortCode and asks the
 * presenter for a known supplier, falling back to an account lookup. Each result is stored in the
 * cache.
 */
#region Namespaces

using System;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;

#endregion

namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor
{
    public class WorksheetSupplierManager
    {
        //performance enhancement
        private string m_LastQuery;
        /// <summary>
        /// Together with m_LastQuery this caches one entry: repeating the same text returns the
        /// stored supplier, even a null one, without calling the presenter.
        /// </summary>
        private Supplier m_LastSupplier;

        #region Properties

        public IWorksheetEditorPresenter WorksheetEditorPresenter { get; set; }
        public Header Header { get; set; }

        #endregion

        #region Constructors

        public WorksheetSupplierManager(IWorksheetEditorPresenter worksheetEditorPresenter, Header header)
        {
            WorksheetEditorPresenter = worksheetEditorPresenter;
            Header = header;
        }

        #endregion

        /// <summary>
        /// Gets the supplier short code from the string entered by the user
        /// </summary>
        internal static string GetSupplierShortCode(string enteredValue)
        {
            //Copmare short code
            if (enteredValue.Contains("["))
            {
                //take bit after [
                int indexStart = enteredValue.IndexOf("[",StringComparison.Ordinal)+1;

                // "Acme [AC1]" gives start 6 and end 9, so "AC1". With no "]" the end becomes the
                // string length, so "Acme [AC1" also gives "AC1". A "]" at index 0 is treated as
                // missing.
                int indexEnd = enteredValue.LastIndexOf("]",StringComparison.Ordinal);
                if (indexEnd <= 0)
                {
                    indexEnd = enteredValue.Length;
                }

                int textLength = indexEnd - indexStart;
                // Inputs such as "x[]", or "a]b[" where the last "]" comes before the "[", give a
                // length of zero or less. These return null instead of reaching Substring.
                if (textLength < 1)
                {
                    return null;
                }


                return enteredValue.Substring(indexStart, textLength);
            }

            // Without "[" the whole entry is the short code.
            return enteredValue;
        }

        internal Supplier LookupSupplier(string enteredValue)
        {
            if (string.IsNullOrEmpty(enteredValue))
            {
                return null;
            }

            //performance
            if (SupplierAlreadySet(enteredValue))
            {
                // Returned before the cache is read or updated.
                return Header.Supplier;
            }

            if (m_LastQuery == enteredValue)
            {
                return m_LastSupplier;
            }
            // Recorded before the short code is checked, so an entry with no usable code also
            // caches a null result.
            m_LastQuery = enteredValue;

            string shortCode = GetSupplierShortCode(enteredValue);
            if (string.IsNullOrEmpty(shortCode))
            {
                m_LastSupplier = null;
                return null;
            }

            //look up the supplier as we might already have the details,
            //so we won't need to go to the server
            var existingSupplier = WorksheetEditorPresenter.GetSupplierFromShortCode(shortCode);
            var account = existingSupplier
                          //if we don't have the supplier look up the account
                          ?? WorksheetEditorPresenter.LookupAccount(shortCode);

            if (account == null)
            {
                // When neither lookup finds a match, a Supplier holding only the short code is
                // cached and returned.
                m_LastSupplier = new Supplier {ShortCode = shortCode};
                return m_LastSupplier;
            }

            var returnValue = new Supplier
                                  {
                                      Eori = account.Eori,
                                      Name = account.Name,
                                      ShortCode = account.ShortCode,
                                      Id = account.Id,
                                  };

            m_LastSupplier = returnValue;
            return returnValue;
        }

        private bool SupplierAlreadySet(string enteredValue)
        {
            // A missing header or supplier, or a supplier whose text is empty, never counts as a
            // match.
            if (Header == null || Header.Supplier == null || string.IsNullOrEmpty(Header.Supplier.ToString()))
            {
                return false;
            }

            // The comparison is case-sensitive and uses the current culture.
            return Header.Supplier.ToString().Equals(enteredValue, StringComparison.CurrentCulture);
        }
    }
}
