namespace CYRETIX.Sequoia.Common {
    /// <summary>
    /// IScriptHelper has 1 method: ExecuteScript<TDataType>, which executes a script.
    /// </summary>
    public interface IScriptHelper {

        /// <summary>
        /// Executes Client-side Javascript or Python script
        /// </summary>
        /// <typeparam name="TDataType">Type of the value expected to be returned from the script execution</typeparam>
        /// <param name="script">The script to execute</param>
        /// <param name="parameter1">Paramater containing the value of the property to evalutate.</param>
        /// <param name="parameter1Name">The name of Parameter 1 to alias in the script</param>
        /// <param name="parameter2">Paramater containing the value of the property to evalutate.</param>
        /// <param name="parameter2Name">The name of Parameter 2 to alias in the script</param>
        /// <returns>Returns the result of the execution. Will return null if the result could not be cast to 
        /// the specified TDataType</returns>
        TDataType ExecuteScript<TDataType>(string script, object parameter1, string parameter1Name, object parameter2, string parameter2Name);
    }
}
