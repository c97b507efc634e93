using CYRETIX.Sequoia.Service.Contracts;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using PostSharp.Aspects.Internals;
using PostSharp.ImplementationDetails;
using PostSharp.Reflection;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	public partial class TransportationServiceProxy : ITransportationService
	{
		public BuildCollectionNoteResponse BuildCollectionNote(BuildCollectionNoteRequest request)
		{
			var arguments = new Arguments<BuildCollectionNoteRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<BuildCollectionNoteResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685520L);
			args.Method = ProxyAspectCache2.BuildCollectionNoteMethod;
			args.TypedBinding = BuildCollectionNoteBinding.singleton;
			ProxyAspectCache2.BuildCollectionNoteAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public BuildDeliveryNoteResponse BuildDeliveryNote(BuildDeliveryNoteRequest request)
		{
			var arguments = new Arguments<BuildDeliveryNoteRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<BuildDeliveryNoteResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685521L);
			args.Method = ProxyAspectCache2.BuildDeliveryNoteMethod;
			args.TypedBinding = BuildDeliveryNoteBinding.singleton;
			ProxyAspectCache2.BuildDeliveryNoteAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public SaveAirWaybillResponse SaveAirWaybill(SaveAirWaybillRequest request)
		{
			var arguments = new Arguments<SaveAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<SaveAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685522L);
			args.Method = ProxyAspectCache2.SaveAirWaybillMethod;
			args.TypedBinding = SaveAirWaybillBinding.singleton;
			ProxyAspectCache2.SaveAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public GetAirWaybillResponse GetAirWaybill(GetAirWaybillRequest request)
		{
			var arguments = new Arguments<GetAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685523L);
			args.Method = ProxyAspectCache2.GetAirWaybillMethod;
			args.TypedBinding = GetAirWaybillBinding.singleton;
			ProxyAspectCache2.GetAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public DeleteAirWaybillResponse DeleteAirWaybill(DeleteAirwaybillRequest request)
		{
			var arguments = new Arguments<DeleteAirwaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<DeleteAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685524L);
			args.Method = ProxyAspectCache2.DeleteAirWaybillMethod;
			args.TypedBinding = DeleteAirWaybillBinding.singleton;
			ProxyAspectCache2.DeleteAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public GetIataOtherChargeCodeMaintenanceResponse GetIataOtherChargeCodeMaintenance(GetIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<GetIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685525L);
			args.Method = ProxyAspectCache2.GetIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = GetIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.GetIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public CreateIataOtherChargeCodeMaintenanceResponse CreateIataOtherChargeCodeMaintenance(CreateIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<CreateIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<CreateIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685526L);
			args.Method = ProxyAspectCache2.CreateIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = CreateIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.CreateIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public UpdateIataOtherChargeCodeMaintenanceResponse UpdateIataOtherChargeCodeMaintenance(UpdateIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<UpdateIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<UpdateIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685527L);
			args.Method = ProxyAspectCache2.UpdateIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = UpdateIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.UpdateIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public DeleteIataOtherChargeCodeMaintenanceResponse DeleteIataOtherChargeCodeMaintenance(DeleteIataOtherChargeCodeMaintenanceRequest request)
		{
			var arguments = new Arguments<DeleteIataOtherChargeCodeMaintenanceRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<DeleteIataOtherChargeCodeMaintenanceResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685528L);
			args.Method = ProxyAspectCache2.DeleteIataOtherChargeCodeMaintenanceMethod;
			args.TypedBinding = DeleteIataOtherChargeCodeMaintenanceBinding.singleton;
			ProxyAspectCache2.DeleteIataOtherChargeCodeMaintenanceAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public GetIataOtherChargeCodeSummariesResponse GetIataOtherChargeCodeSummaries(GetIataOtherChargeCodeSummariesRequest request)
		{
			var arguments = new Arguments<GetIataOtherChargeCodeSummariesRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetIataOtherChargeCodeSummariesResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685529L);
			args.Method = ProxyAspectCache2.GetIataOtherChargeCodeSummariesMethod;
			args.TypedBinding = GetIataOtherChargeCodeSummariesBinding.singleton;
			ProxyAspectCache2.GetIataOtherChargeCodeSummariesAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public PrintAirWaybillResponse PrintAirWaybill(PrintAirWaybillRequest request)
		{
			var arguments = new Arguments<PrintAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<PrintAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685530L);
			args.Method = ProxyAspectCache2.PrintAirWaybillMethod;
			args.TypedBinding = PrintAirWaybillBinding.singleton;
			ProxyAspectCache2.PrintAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public GenerateAirWaybillResponse GenerateAirWaybill(GenerateAirWaybillRequest request)
		{
			var arguments = new Arguments<GenerateAirWaybillRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GenerateAirWaybillResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685531L);
			args.Method = ProxyAspectCache2.GenerateAirWaybillMethod;
			args.TypedBinding = GenerateAirWaybillBinding.singleton;
			ProxyAspectCache2.GenerateAirWaybillAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public GetAirWaybillTermsResponse GetAirWaybillTerms(GetAirWaybillTermsRequest request)
		{
			var arguments = new Arguments<GetAirWaybillTermsRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetAirWaybillTermsResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685532L);
			args.Method = ProxyAspectCache2.GetAirWaybillTermsMethod;
			args.TypedBinding = GetAirWaybillTermsBinding.singleton;
			ProxyAspectCache2.GetAirWaybillTermsAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public SaveBarcodeLabelResponse SaveBarcodeLabel(SaveBarcodeLabelRequest request)
		{
			var arguments = new Arguments<SaveBarcodeLabelRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<SaveBarcodeLabelResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685533L);
			args.Method = ProxyAspectCache2.SaveBarcodeLabelMethod;
			args.TypedBinding = SaveBarcodeLabelBinding.singleton;
			ProxyAspectCache2.SaveBarcodeLabelAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}

		public GetBarcodeLabelResponse GetBarcodeLabel(GetBarcodeLabelRequest request)
		{
			var arguments = new Arguments<GetBarcodeLabelRequest> { Arg0 = request };
			var args = new MethodInterceptionArgsImpl<GetBarcodeLabelResponse>(this, arguments);
			args.DeclarationIdentifier = new DeclarationIdentifier(8093356121121685534L);
			args.Method = ProxyAspectCache2.GetBarcodeLabelMethod;
			args.TypedBinding = GetBarcodeLabelBinding.singleton;
			ProxyAspectCache2.GetBarcodeLabelAspect.OnInvoke(args);
			return args.TypedReturnValue;
		}
	}
}
