namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using System;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;

    using PostSharp.Aspects.Internals;
    using PostSharp.ImplementationDetails;
    using PostSharp.Reflection;


    /// <summary>
    ///     Proxy class for the EntityLinkingService Service
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class EntityLinkingServiceProxy : IEntityLinkingService
    {
        /// <summary>
        ///     Look up the removal declaration linked to a specific agentInventory
        /// </summary>
        /// <param name="request"> Object containing the agentInventoryId to retrieve linked removal declaration</param>
        /// <returns> Removal declaration associated to the specified agentInventoryId</returns>
        public GetRemovalDeclarationAssociatedToAgentInventoryResponse GetRemovalDeclarationAssociatedToAgentInventory(GetRemovalDeclarationAssociatedToAgentInventoryRequest request)
        {
            var arguments = new Arguments<GetRemovalDeclarationAssociatedToAgentInventoryRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetRemovalDeclarationAssociatedToAgentInventoryResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374867L),
                Method = EntityLinkingProxyCache.GetRemovalDeclarationAssociatedToAgentInventoryMethod,
                TypedBinding = GetRemovalDeclarationAssociatedToAgentInventoryBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect493.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Looks up the stock header linked to a specified job
        /// </summary>
        /// <param name="request">Object containing jobId to retrieve linked stock header</param>
        /// <returns>Response object containing the stock header associated with the job</returns>
        public GetStockHeaderLinkedToJobResponse GetStockHeaderLinkedToJob(GetStockHeaderLinkedToJobRequest request)
        {
            var arguments = new Arguments<GetStockHeaderLinkedToJobRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetStockHeaderLinkedToJobResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374868L),
                Method = EntityLinkingProxyCache.GetStockHeaderLinkedToJobMethod,
                TypedBinding = GetStockHeaderLinkedToJobBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect494.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Look up the ACID declaration linked to a specific agentInventory
        /// </summary>
        /// <param name="request"> Object containing the agentInventoryId to retrieve linked acid declaration</param>
        /// <returns> acid declaration associated to the specified agentInventoryId</returns>
        public GetDeclarationLinkedToAgentInventoryResponse GetDeclarationLinkedToAgentInventory(GetDeclarationLinkedToAgentInventoryRequest request)
        {
            var arguments = new Arguments<GetDeclarationLinkedToAgentInventoryRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetDeclarationLinkedToAgentInventoryResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374869L),
                Method = EntityLinkingProxyCache.GetDeclarationLinkedToAgentInventoryMethod,
                TypedBinding = DeclarationLinkedToAgentInventoryBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect495.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Look up a jobId linked to an CDS Declaration
        /// </summary>
        /// <param name="request"> Object containing the CDS GUID search parameters</param>
        /// <returns> jobId associated with the specified request</returns>
        public GetJobLinkedToCdsDeclarationResponse GetJobLinkedToCdsDeclaration(GetJobLinkedToCdsDeclarationRequest request)
        {
            var arguments = new Arguments<GetJobLinkedToCdsDeclarationRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetJobLinkedToCdsDeclarationResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374870L),
                Method = EntityLinkingProxyCache.GetJobLinkedToCdsDeclarationMethod,
                TypedBinding = GetJobLinkedToCdsDeclarationBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect496.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Links a Depot header to a specified declaration
        /// </summary>
        /// <param name="request">Request object containing the ACID Guid and the Depot header</param>
        /// <returns>Result object containing the success status of the linking process</returns>
        public LinkDepHeaderToDeclarationResponse LinkDepHeaderToDeclaration(LinkDepHeaderToDeclarationRequest request)
        {
            var arguments = new Arguments<LinkDepHeaderToDeclarationRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<LinkDepHeaderToDeclarationResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374871L),
                Method = EntityLinkingProxyCache.LinkDepHeaderToDeclarationMethod,
                TypedBinding = DepHeaderToDeclarationLinkBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect497.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Links a Depot header to a specified job
        /// </summary>
        /// <param name="request">Request object containing the job Id and the Depot header</param>
        /// <returns>Result object containing the success status of the linking process</returns>
        public LinkDepHeaderToJobResponse LinkDepHeaderToJob(LinkDepHeaderToJobRequest request)
        {
            var arguments = new Arguments<LinkDepHeaderToJobRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<LinkDepHeaderToJobResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374872L),
                Method = EntityLinkingProxyCache.LinkDepHeaderToJobMethod,
                TypedBinding = DepHeaderToJobLinkBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect498.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Look up the cds declaration linked to a specific agentInventory
        /// </summary>
        /// <param name="request"> Object containing the agentInventoryId to retrieve linked cds declaration</param>
        /// <returns> cds declaration associated to the specified agentInventoryId</returns>
        public GetCdsDeclarationAssociatedToAgentInventoryResponse GetCdsDeclarationAssociatedToAgentInventory(GetCdsDeclarationAssociatedToAgentInventoryRequest request)
        {
            var arguments = new Arguments<GetCdsDeclarationAssociatedToAgentInventoryRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetCdsDeclarationAssociatedToAgentInventoryResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374873L),
                Method = EntityLinkingProxyCache.GetCdsDeclarationAssociatedToAgentInventoryMethod,
                TypedBinding = CdsDeclarationAssociatedToAgentInventoryBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect499.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Links a CDS declaration to a specified Agent Inventory
        /// </summary>
        /// <param name="request"> Object containing the GUID and the agent inventory</param>
        /// <returns> The response object containing the success of the request</returns>
        public LinkCdsDeclarationToAgentInventoryResponse LinkCdsDeclarationToAgentInventory(LinkCdsDeclarationToAgentInventoryRequest request)
        {
            var arguments = new Arguments<LinkCdsDeclarationToAgentInventoryRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<LinkCdsDeclarationToAgentInventoryResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374874L),
                Method = EntityLinkingProxyCache.LinkCdsDeclarationToAgentInventoryMethod,
                TypedBinding = CdsDeclarationToAgentInventoryLinkBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect500.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Removes the link between a CDS declaration and the agent inventory
        /// </summary>
        /// <param name="request">Object containing the ID of the agent inventory to remove the link from</param>
        /// <returns>Response object indicating the success of the request</returns>
        public UnlinkCdsDeclarationFromAgentInventoryResponse UnlinkCdsDeclarationFromAgentInventory(UnlinkCdsDeclarationFromAgentInventoryRequest request)
        {
            var arguments = new Arguments<UnlinkCdsDeclarationFromAgentInventoryRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<UnlinkCdsDeclarationFromAgentInventoryResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374875L),
                Method = EntityLinkingProxyCache.UnlinkCdsDeclarationFromAgentInventoryMethod,
                TypedBinding = CdsDeclarationFromAgentInventoryUnlinkBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect501.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Returns a list of CDS guids associated with a specified job
        /// </summary>
        /// <param name="getCdsDeclarationsLinkedToJobRequest">Request object allowing for the capture of the specific job</param>
        /// <returns>Collection of CDS guids associated with the selected job</returns>
        public GetCdsDeclarationsLinkedToJobResponse GetCdsDeclarationsLinkedToJob(GetCdsDeclarationsLinkedToJobRequest getCdsDeclarationsLinkedToJobRequest)
        {
            var arguments = new Arguments<GetCdsDeclarationsLinkedToJobRequest> { Arg0 = getCdsDeclarationsLinkedToJobRequest };
            var interception = new MethodInterceptionArgsImpl<GetCdsDeclarationsLinkedToJobResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374876L),
                Method = EntityLinkingProxyCache.GetCdsDeclarationsLinkedToJobMethod,
                TypedBinding = CdsDeclarationsLinkedToJobBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect502.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Response object containing LRNs, MRNs, MUCRs and PAC numbers
        /// </summary>
        /// <param name="request">LRN of the entity that all the reference numbers should be retrieved for</param>
        public GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobRequest request)
        {
            var arguments = new Arguments<GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374877L),
                Method = EntityLinkingProxyCache.GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobMethod,
                TypedBinding = CdsOfflineExportMovementReferenceNumbersBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect503.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///     Removes the link between a Shipment and the specified Consolidation
        /// </summary>
        /// <param name="unlinkShipmentFromConsolidationRequest">Request containing the details of consolidation and shipment</param>
        /// <returns>Object containing the success status of this action.</returns>
        public UnlinkShipmentFromConsolidationResponse UnlinkShipmentFromConsolidation(UnlinkShipmentFromConsolidationRequest unlinkShipmentFromConsolidationRequest)
        {
            var arguments = new Arguments<UnlinkShipmentFromConsolidationRequest> { Arg0 = unlinkShipmentFromConsolidationRequest };
            var interception = new MethodInterceptionArgsImpl<UnlinkShipmentFromConsolidationResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374878L),
                Method = EntityLinkingProxyCache.UnlinkShipmentFromConsolidationMethod,
                TypedBinding = ShipmentFromConsolidationUnlinkBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect504.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        ///    Looks up the QUANEBEX inventory linked to a specified agentInventory.
        /// </summary>
        /// <param name="request">Contains the agentInventoryId from which to retrieve the QUANEBEX</param>
        /// <returns>Response object containing the QUANEBEX inventory associated with the specified agentInventoryId</returns>
        public GetQuanebexInventoryAssociatedToAgentInventoryResponse GetQuanebexInventoryAssociatedToAgentInventory(GetQuanebexInventoryAssociatedToAgentInventoryRequest request)
        {
            var arguments = new Arguments<GetQuanebexInventoryAssociatedToAgentInventoryRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetQuanebexInventoryAssociatedToAgentInventoryResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374879L),
                Method = EntityLinkingProxyCache.GetQuanebexInventoryAssociatedToAgentInventoryMethod,
                TypedBinding = QuanebexInventoryAssociatedToAgentInventoryBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect505.OnInvoke(interception);
            return interception.TypedReturnValue;
        }

        /// <summary>
        /// Returns a list of CDS guids and associated MRN of offline declarations associated with a specified job
        /// </summary>
        /// <param name="request">
        /// Request object allowing for the capture of the specific job
        /// </param>
        /// <returns>Collection of offline CDS guids and associated MRN's linked to the selected job</returns>
        public GetOfflineCdsDeclarationsLinkedToJobResponse GetOfflineCdsDeclarationsLinkedToJob(GetOfflineCdsDeclarationsLinkedToJobRequest request)
        {
            var arguments = new Arguments<GetOfflineCdsDeclarationsLinkedToJobRequest> { Arg0 = request };
            var interception = new MethodInterceptionArgsImpl<GetOfflineCdsDeclarationsLinkedToJobResponse>(this, arguments)
            {
                DeclarationIdentifier = new DeclarationIdentifier(8093356121120374880L),
                Method = EntityLinkingProxyCache.GetOfflineCdsDeclarationsLinkedToJobMethod,
                TypedBinding = GetOfflineCdsDeclarationsLinkedToJobBinding.singleton
            };
            EntityLinkingProxyCache.ProxyAspect506.OnInvoke(interception);
            return interception.TypedReturnValue;
        }
    }
}
