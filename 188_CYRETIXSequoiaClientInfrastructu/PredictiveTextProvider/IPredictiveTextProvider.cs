using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    public interface IPredictiveTextProvider
    {                               
        /// <summary>
        /// If this hasn't been set (set to null), then a recently used items (Sent to the server before??)
        /// </summary>
        /// <remarks>
        /// Expects and Entity Query
        /// </remarks>
        Func<string, IEntityQuery> QueryProvider { get; set; }

        /// <summary>
        /// The Mast Callback
        /// </summary>
        Func<string, bool> MaskingCallback { get; }

        /// <summary>
        /// The Validating Callback
        /// </summary>
        Func<string, bool> ValidatingCallback { get; }

        /// <summary>
        /// The Manager/Controller for performing queries
        /// </summary>
        IPersistenceController Manager { get; }

        /// <summary>
        ///   Setup provider for use on a specified predictive text capable control, specifying max length and display name
        ///   that will be shown in suggestion box(so a query using a specific business object field value of a business
        ///   that contains a property, Location, could have a displayColumnName of 'Location'. Mulptiple fields can be
        ///   specified, seperated by a comma(the first being the display field, throuoght the data table).
        /// </summary>
        /// <param name="control">PredictiveTexTextBox, predictive text capable control.</param>
        /// <param name="persistenceController">PersistenceController.</param>
        /// <param name="displayColumnName">Display Business object field value, that is shown in suggestion box.</param>
        /// <param name="maxLength">PTTextBox' maximum length.</param>
        /// <param name="queryProvider">
        ///   A method delegate that performs the entity query, performed only once/at time of binding
        ///   /provider's setup for use with control.
        /// </param>
        void SetupForPredictiveText(Control control, IPersistenceController persistenceController,
            string displayColumnName, int maxLength, Func<string, IEntityQuery> queryProvider);
                               
        /// <summary>
        ///   Setup provider for use on a specified predictive text capable control, specifying max length and display name
        ///   that will be shown in suggestion box(so a query using a specific business object field value of a business
        ///   that contains a property, Location, could have a displayColumnName of 'Location'. Mulptiple fields can be
        ///   specified, seperated by a comma(the first being the display field, throuoght the data table).
        /// </summary>        
        /// <param name="persistenceController">PersistenceController.</param>
        /// <param name="displayColumnName">Display Business object field value, that is shown in suggestion box.</param>
        /// <param name="maxLength">PTTextBox' maximum length.</param>
        /// <param name="queryProvider">
        ///   A method delegate that performs the entity query, performed only once/at time of binding
        ///   /provider's setup for use with control.
        /// </param>
        void SetupForPredictiveText(IPersistenceController persistenceController, string displayColumnName,
            int maxLength, Func<string, IEntityQuery> queryProvider);

        /// <summary>
        /// Setup provider for use on a specified predictive text capable control, specifying max length and display name that will be shown in suggestion box(so a query using a specific business object field value of a business that contains a property, Location, could have a displayColumnName of 'Location'. Mulptiple fields can be specified, seperated by a comma(the first being the display field, throuoght the data table).
        /// </summary>
        /// <param name="persistenceController">PersistenceController</param>
        /// <param name="displayColumnName">Display Business object field value, that is shown in suggestion box.</param>
        /// <param name="maxLength">PTTextBox' maximum length</param>
        /// <param name="query">A pre-defined(set at the time of binding/provider's setup for use with control)Query </param>
        void SetupForPredictiveText(IPersistenceController persistenceController, string displayColumnName,
            int maxLength, IEntityQuery query);

        /// <summary>
        /// Tear down the specified control
        /// </summary>
        void TearDown();

        /// <summary>
        /// Manage /initialise predictive text handling of a control associated with this provider, this method is to be called by a control and a predictive text child boolean property specified.
        /// </summary>
        /// <param name="control">A predictive text capable control.</param>
        void ManageControl(object control);

        void SetInteractiveMaskingCallback(Func<string, bool> maskingCallback);

        void SetValidatingCallback(Func<string, bool> validatingCallback);

        /// <summary>
        /// Queries for a recently used items list.
        /// </summary>
        void QueryForMruList(string queryText);
        /// <summary>
        /// Queries for a recently used items list.
        /// </summary>

        void QueryForMruList();
    }
}
