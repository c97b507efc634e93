using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData
{
    public class CdsWorksheetTransitionRowInformation
    {        
        /// <summary>
        /// Gets or sets the worksheet reference.
        /// </summary>
        /// <value>The worksheet reference.</value>
        public string WorksheetReference
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        /// <value>The item number.</value>
        public int ItemNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the worksheet row.
        /// </summary>
        /// <value>The worksheet row.</value>
        public ICdsWorksheetRow WorksheetRow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the transitional row.
        /// </summary>
        /// <value>The transitional row.</value>
        public ITransitionalRow TransitionalRow
        {
            get;
            set;
        }
    }
}
