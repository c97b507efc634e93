using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Provides a shellless view over the provide lookup dialog presenter. 
    /// </summary>
    public interface ILookupDialogService
    {
        /// <summary>
        /// Look up the specific named lookup dialog presenter, with the supplied extra parameters.
        /// </summary>
        /// <param name="name">Name of the dialog presenter to use (as defined by the <see cref="DefaultLookupDialogParameterNames"/>).</param>
        /// <param name="extraParameters">Extra parameters used to control this instance of the dialog presenter.</param>
        /// <returns>If the user cancels the dialog, this will be <b>NULL</b> regardless of return type. Otherwise the object returned will represent the selected record, persisted object reference, or for <see cref="ISimpleBuiltList"/> dialog presenters, the key value pair that represents the selected value and text.</returns>
        object Lookup(string name, Dictionary<string, object> extraParameters);

        /// <summary>
        /// Look up the specific named lookup dialog presenter, with the supplied extra parameters returning the object type specified.
        /// </summary>
        /// <typeparam name="TObject">Expected type resulting from the selection.</typeparam>
        /// <param name="name">Name of the dialog presenter to use (as defined by the <see cref="DefaultLookupDialogParameterNames"/>).</param>
        /// <param name="extraParameters">Extra parameters used to control this instance of the dialog presenter.</param>
        /// <returns>If the user cancels the dialog, this will be <b>NULL</b> regardless of return type. Otherwise the object returned will represent the selected record, persisted object reference, or for <see cref="ISimpleBuiltList"/> dialog presenters the key value pair that represents the selected value and text. </returns>
        TObject Lookup<TObject>(string name, Dictionary<string, object> extraParameters) where TObject : class;
    }
}
