namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using ViewObjects;

    /// <summary>
    /// Provides the contract implemented by the Net Mass Calculation Manager.
    /// </summary>
    public interface INetMassCalculationManager
    {
        /// <summary>
        /// Manages the setup and tear down of event subscriptions required for the net mass calculations to work.
        /// </summary>
        /// <param name="cdsDeclarationViewObject"></param>
        void Manage(CdsDeclarationViewObject cdsDeclarationViewObject);

        /// <summary>
        /// Tears down the subscriptions.
        /// </summary>
        void TearDown();
    }
}
