using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS {
	public partial class CdsModule : IModule {
		/// <summary>
		/// Relies on m_Container already being assigned. Unity lets a later RegisterType for the
		/// same type and name replace an earlier one, so running this after other registrations
		/// with these keys overrides them.
		/// </summary>
		private void RegisterExpandableGrids() {
			// grid registration for customs declaration grids
			var declarationCollectionFactory =
				m_Container.RegisterType<IExpandableListFactory, ExpandableListFactory>(
					"listFactory://CdsDeclaration",
					new ContainerControlledLifetimeManager()).Resolve<IExpandableListFactory>(
						"listFactory://CdsDeclaration");

			// we can reuse it for all declarations since all of them are cds declarations
			declarationCollectionFactory.RegisterItemList<ICdsPreviousDocument, PreviousDocumentViewObject>();
			declarationCollectionFactory.RegisterItemList<ICdsContainer, ContainerViewObject>();
			declarationCollectionFactory.RegisterItemList<ICdsFiscalReference, FiscalReferenceViewObject>();
			declarationCollectionFactory.RegisterItemList<ICdsSupplyChainActor, SupplyChainActorViewObject>();
			declarationCollectionFactory.RegisterItemList<ICdsAdditionsDeductions, AdditionsAndDeductionsViewObject>();
			declarationCollectionFactory.RegisterItemList<ICdsTaxline, TaxlineViewObject>();
			// Packages get their presenter and view mapping just below. Unlike the entries above
			// it, this entry also gets separate import and export grid builders.
			declarationCollectionFactory.RegisterItemList<ICdsPackage, PackagesViewObject>();

			// package grids has been changed with the new cds, updating the list content
			m_Container.RegisterType<ISequoiaEntityGridPresenter<PackagesViewObject>, SequoiaEntityGridPresenter<PackagesViewObject>>()
				.RegisterType<IGridView<PackagesViewObject>, GridViewControl<PackagesViewObject>>();

			// The import and export builders share ISequoiaEntityGridBuilder, so only the name
			// tells them apart when resolving.
			m_Container.RegisterType<ISequoiaEntityGridBuilder, ImportDeclarationPackagesGridBuilder>(
				"grid://importDeclarationPackagesGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridBuilder, ExportDeclarationPackagesGridBuilder>(
				"grid://exportDeclarationPackagesGridBuilder");

			m_Container.RegisterType<ISequoiaEntityGridBuilder, ImportDeclarationPackagesDataElementGridBuilder>(
				"grid://importDeclarationPackagesGridBuilder" + "DataElement");
			m_Container.RegisterType<ISequoiaEntityGridBuilder, ExportDeclarationPackagesDataElementGridBuilder>(
				"grid://exportDeclarationPackagesGridBuilder" + "DataElement");

			// Follows the same shape as packages: an item-list mapping, an unnamed presenter and
			// view pair, and a base builder plus a "DataElement" variant.
			declarationCollectionFactory.RegisterItemList<ICdsDocumentCertificateAuthorisationReference, DocumentCertificateAuthorisationReferenceViewObject>();
			// The presenter and view are unnamed default mappings keyed by the generic view object
			// type, so each view object can have only one of each in the container.
			m_Container.RegisterType<ISequoiaEntityGridPresenter<DocumentCertificateAuthorisationReferenceViewObject>, SequoiaEntityGridPresenter<DocumentCertificateAuthorisationReferenceViewObject>>()
				.RegisterType<IGridView<DocumentCertificateAuthorisationReferenceViewObject>, GridViewControl<DocumentCertificateAuthorisationReferenceViewObject>>();
			m_Container.RegisterType<ISequoiaEntityGridBuilder, DocumentCertificateAuthorisationReferenceGridBuilder>(
				"grid://documentCertificateAuthorisationReferenceGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridBuilder, DocumentCertificateAuthorisationReferenceDataElementGridBuilder>(
				"grid://documentCertificateAuthorisationReferenceGridBuilder" + "DataElement");

			// Additional information has three builders: import, export and C21. The C21 name
			// starts with a lowercase "c21", and a lookup must use that same spelling.
			declarationCollectionFactory.RegisterItemList<ICdsAdditionalInformation, AdditionalInformationViewObject>();
			m_Container.RegisterType<ISequoiaEntityGridBuilder, ImportDeclarationAdditionalInformationGridBuilder>(
				"grid://importDeclarationAdditionalInformationGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridBuilder, ExportDeclarationAdditionalInformationGridBuilder>(
				"grid://exportDeclarationAdditionalInformationGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridBuilder, C21AdditionalInformationGridBuilder>(
				"grid://c21additionalInformationGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<AdditionalInformationViewObject>, SequoiaEntityGridPresenter<AdditionalInformationViewObject>>()
				.RegisterType<IGridView<AdditionalInformationViewObject>, GridViewControl<AdditionalInformationViewObject>>();


			// The FSD report gets a builder and a presenter and view pair, but neither factory in
			// this method receives an item-list mapping for it. Its builder name includes
			// "GridBuilder" twice, and lookups must match it as written.
			m_Container.RegisterType<ISequoiaEntityGridBuilder, FsdReportGridBuilder>(
				"grid://cdsFsdReportGridBuilderGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<FsdReportViewObject>, SequoiaEntityGridPresenter<FsdReportViewObject>>()
				.RegisterType<IGridView<FsdReportViewObject>, GridViewControl<FsdReportViewObject>>();


			// grid registration for safety and security declaration
			var safetyAndSecurityCollectionFactory =
				m_Container.RegisterType<IExpandableListFactory, ExpandableListFactory>(
					"listFactory://SafetyAndSecurityDeclaration",
					new ContainerControlledLifetimeManager()).Resolve<IExpandableListFactory>(
						"listFactory://SafetyAndSecurityDeclaration");

			// These mappings go to the second, separately named factory instance. An entity
			// registered here is not known to the customs declaration factory, and the reverse
			// also holds.
			safetyAndSecurityCollectionFactory.RegisterItemList<ISafetyAndSecurityContainer, SafetyAndSecurityContainerViewObject>();
			m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityContainerGridBuilder>(
				"grid://safetyAndSecurityContainerGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityContainerViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityContainerViewObject>>()
				.RegisterType<IGridView<SafetyAndSecurityContainerViewObject>, GridViewControl<SafetyAndSecurityContainerViewObject>>();

			// Uses the same pattern as the container entry above: item list, named builder, then
			// presenter and view.
			safetyAndSecurityCollectionFactory.RegisterItemList<ISafetyAndSecurityPackage, SafetyAndSecurityPackageViewObject>();
			m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityPackagesGridBuilder>(
				"grid://safetyAndSecurityPackagesGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityPackageViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityPackageViewObject>>()
				.RegisterType<IGridView<SafetyAndSecurityPackageViewObject>, GridViewControl<SafetyAndSecurityPackageViewObject>>();

			// The builder key uses the plural "ProducedDocuments" while the builder type name is
			// singular, so lookups must use the key as written.
			safetyAndSecurityCollectionFactory.RegisterItemList<ISafetyAndSecurityDocument, SafetyAndSecurityProducedDocumentViewObject>();
			m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityProducedDocumentGridBuilder>(
				"grid://safetyAndSecurityProducedDocumentsGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityProducedDocumentViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityProducedDocumentViewObject>>()
				.RegisterType<IGridView<SafetyAndSecurityProducedDocumentViewObject>, GridViewControl<SafetyAndSecurityProducedDocumentViewObject>>();

			// Routing country is the first entry in this block that also registers an
			// ExpandableListControllerPresenter for its entity and view-object pair.
			safetyAndSecurityCollectionFactory.RegisterItemList<ISafetyAndSecurityRoutingCountry, SafetyAndSecurityRoutingCountryViewObject>();
			// The controller presenter is an unnamed mapping, keyed by both generic arguments.
			m_Container.RegisterType<IExpandableListControllerPresenter<ISafetyAndSecurityRoutingCountry, SafetyAndSecurityRoutingCountryViewObject>, ExpandableListControllerPresenter<ISafetyAndSecurityRoutingCountry, SafetyAndSecurityRoutingCountryViewObject>>();
			// The name reads "Country", not "RoutingCountry", so the lookup string differs from
			// the type name.
			m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecurityRoutingCountryGridBuilder>(
				"grid://safetyAndSecurityCountryGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecurityRoutingCountryViewObject>, SequoiaEntityGridPresenter<SafetyAndSecurityRoutingCountryViewObject>>()
				.RegisterType<IGridView<SafetyAndSecurityRoutingCountryViewObject>, GridViewControl<SafetyAndSecurityRoutingCountryViewObject>>();

			// Seals get a controller presenter, builder and presenter and view pair here, but
			// neither factory receives a RegisterItemList call for ISafetyAndSecuritySeal in this
			// method.
			m_Container.RegisterType<IExpandableListControllerPresenter<ISafetyAndSecuritySeal, SafetyAndSecuritySealViewObject>, ExpandableListControllerPresenter<ISafetyAndSecuritySeal, SafetyAndSecuritySealViewObject>>();
			m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecuritySealGridBuilder>(
				"grid://safetyAndSecuritySealGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecuritySealViewObject>, SequoiaEntityGridPresenter<SafetyAndSecuritySealViewObject>>()
				.RegisterType<IGridView<SafetyAndSecuritySealViewObject>, GridViewControl<SafetyAndSecuritySealViewObject>>();

			// The last entry takes the plain item-list, builder, presenter and view form, with no
			// controller presenter.
			safetyAndSecurityCollectionFactory.RegisterItemList<ISafetyAndSecuritySpecialMention, SafetyAndSecuritySpecialMentionViewObject>();
			m_Container.RegisterType<ISequoiaEntityGridBuilder, SafetyAndSecuritySpecialMentionGridBuilder>(
				"grid://safetyAndSecuritySpecialMentionGridBuilder");
			m_Container.RegisterType<ISequoiaEntityGridPresenter<SafetyAndSecuritySpecialMentionViewObject>, SequoiaEntityGridPresenter<SafetyAndSecuritySpecialMentionViewObject>>()
				.RegisterType<IGridView<SafetyAndSecuritySpecialMentionViewObject>, GridViewControl<SafetyAndSecuritySpecialMentionViewObject>>();
		}
	}
}
