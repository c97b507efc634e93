#region

using System;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationErrors
{
    public class DeclarationError
    {
        public String ErrorText { get; private set; }

        public String ItemText { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeclarationError"/> class.
        /// </summary>
        /// <param name="itemNumber">The item number.</param>
        /// <param name="errorText">The error text.</param>
        public DeclarationError(int? itemNumber, string errorText)
        {
            ErrorText = errorText;
            SetItemText(itemNumber);
        }

        void SetItemText(int? number)
        {
            if (number == null || number < 1)
            {
                ItemText = String.Empty;
                return;
            }

            ItemText = String.Format("{0} {1}", Resources.DeclarationErrorItemLabel, number);
        }
    }
}
