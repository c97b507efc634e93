namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties {
    /// <summary>
    ///   Klasa zasobu fortyfikującego wyszukiwanie zlokalizowanych ciągów itd.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć element składowy, wyedytuj plik ResX i ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie przez klasę ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków wyszukiwania zasobu przy użyciu tej klasy zasobu fortyfikującego wyszukiwanie.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Alert na koncie.
        /// </summary>
        internal static string AccountAlertMessageBoxCaption {
            get {
                return ResourceManager.GetString("AccountAlertMessageBoxCaption", resourceCulture);
            }
        }

        internal static string AccountEditHint {
            get {
                return ResourceManager.GetString("AccountEditHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wartość rzeczywista.
        /// </summary>
        internal static string ActualValue {
            get {
                return ResourceManager.GetString("ActualValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dodaj klienta do CRM.
        /// </summary>
        internal static string AddToCrmCaption {
            get {
                return ResourceManager.GetString("AddToCrmCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Użytkownik rozważa pozyskanie Klienta z poziomu sequoia.
        /// </summary>
        internal static string AddToCrmDescription {
            get {
                return ResourceManager.GetString("AddToCrmDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pozyskanie Klienta z poziomu Sequoia.
        /// </summary>
        internal static string AddToCrmTitle {
            get {
                return ResourceManager.GetString("AddToCrmTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Status odpraw dla zapasów: BWN=Bez Waznego Numeru, WNS=Wymaga Numeru Sed, WND=Wymaga Numeru Sed o Drugi Kraju, BEZ=Bez odpraw, WOK=Nastapilo Wyjscie Towaraz Kraju, DPS=Dodano do Partii Statusze, DPE=Dodano informacje o ekwiwalentności, TEK=Towar o charakterze Edukacyjnym lub Kulturalnym, ZAD=Zadysponowany do Celu, URZ=Towar uzywany do Celow Urzedowych Ambasady. {0} BWN{1}, {0} WNS{2}, {0} WND{3}, {0} BEZ{4}, {0} WOK{5}, {0} DPS{6}, {0} DPE{7}, {0} TE [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string AgentInventorySummaryCustomsStatusFormat {
            get {
                return ResourceManager.GetString("AgentInventorySummaryCustomsStatusFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nazwy Agenta w odprawie.
        /// </summary>
        internal static string AgentLookupDescription {
            get {
                return ResourceManager.GetString("AgentLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybór w Odprawie: Nazwa Agenta.
        /// </summary>
        internal static string AgentLookupTitle {
            get {
                return ResourceManager.GetString("AgentLookupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kody Linii lotniczych.
        /// </summary>
        internal static string AircarrierLookupDialogDescription {
            get {
                return ResourceManager.GetString("AircarrierLookupDialogDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybór Kodu Linii Lotniczej.
        /// </summary>
        internal static string AircarrierLookupDialogTitle {
            get {
                return ResourceManager.GetString("AircarrierLookupDialogTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Szukanie Pozycji Manifestu po Numerze Deklaracji.
        /// </summary>
        internal static string AiStatementCodeDescription {
            get {
                return ResourceManager.GetString("AiStatementCodeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Szukaj Rodzaju Pozycji.
        /// </summary>
        internal static string AiStatementCodeImportItemLookupCaption {
            get {
                return ResourceManager.GetString("AiStatementCodeImportItemLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Szukaj po kodzie lub kolumnie nazwa.
        /// </summary>
        internal static string AiStatementCodeImportItemLookupDescription {
            get {
                return ResourceManager.GetString("AiStatementCodeImportItemLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Selekcja po deklaracji AI.
        /// </summary>
        internal static string AiStatementCodeTitle {
            get {
                return ResourceManager.GetString("AiStatementCodeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do OPUŚĆ DEPOZYT.
        /// </summary>
        internal static string ArriveGoodsInDepCaption {
            get {
                return ResourceManager.GetString("ArriveGoodsInDepCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Czy oznaczasz wszystkie nieodpoczonę colis w tym depozytze jako odpoczęte?.
        /// </summary>
        internal static string ArriveGoodsInDepQuestion {
            get {
                return ResourceManager.GetString("ArriveGoodsInDepQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wszystkie nieotwnięte zapasy zostaną oznaczone jako Odpoczęte.
        /// </summary>
        internal static string ArriveGoodsInDepWarning {
            get {
                return ResourceManager.GetString("ArriveGoodsInDepWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Uwaga.
        /// </summary>
        internal static string AuthorisationServiceNotAuthorisedAlertCaption {
            get {
                return ResourceManager.GetString("AuthorisationServiceNotAuthorisedAlertCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Prosimy o kontakt z Administratorem..
        /// </summary>
        internal static string AuthorisationServiceNotAuthorisedAlertInstruction {
            get {
                return ResourceManager.GetString("AuthorisationServiceNotAuthorisedAlertInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Uwaga, niepoprawne uwierzytelnienie!.
        /// </summary>
        internal static string AuthorisationServiceNotAuthorisedAlertMessage {
            get {
                return ResourceManager.GetString("AuthorisationServiceNotAuthorisedAlertMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Binary operator type {0} is not supported..
        /// </summary>
        internal static string BinaryOperatorTypeIsNotSupported {
            get {
                return ResourceManager.GetString("BinaryOperatorTypeIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BusyAnimation {
            get {
                object obj = ResourceManager.GetObject("BusyAnimation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można wykonać zapisu, ponieważ w systemie występują konflikty danych..
        /// </summary>
        internal static string CannotSaveChangesText {
            get {
                return ResourceManager.GetString("CannotSaveChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Concurrency {
            get {
                object obj = ResourceManager.GetObject("Concurrency", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zmiana kraju powstania.
        /// </summary>
        internal static string CountryRepositoryLookupCaption {
            get {
                return ResourceManager.GetString("CountryRepositoryLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wprowadź kod kraju i nazwę w celu użycia na koncie.
        /// </summary>
        internal static string CountryRepositoryLookupDescription {
            get {
                return ResourceManager.GetString("CountryRepositoryLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Metoda kryteriów.
        /// </summary>
        internal static string CriteriaOperatortype {
            get {
                return ResourceManager.GetString("CriteriaOperatortype", resourceCulture);
            }
        }

        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap crmCriticalNoteLarge {
            get {
                object obj = ResourceManager.GetObject("crmCriticalNoteLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap crmInformationNoteLarge {
            get {
                object obj = ResourceManager.GetObject("crmInformationNoteLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap crmWarningNoteLarge {
            get {
                object obj = ResourceManager.GetObject("crmWarningNoteLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz procedurę celno-skarbową..
        /// </summary>
        internal static string CustomsProcedureCodeLookupCaption {
            get {
                return ResourceManager.GetString("CustomsProcedureCodeLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz kod CSPR, którego używasz w sekwencji..
        /// </summary>
        internal static string CustomsProcedureCodeLookupDescription {
            get {
                return ResourceManager.GetString("CustomsProcedureCodeLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można usunąc .
        /// </summary>
        internal static string DefaultDeleteErrorCaption {
            get {
                return ResourceManager.GetString("DefaultDeleteErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można usunąc tego rekordu. Przyczyną może być łączenie się z inną tabelą..
        /// </summary>
        internal static string DefaultDeleteErrorMessage {
            get {
                return ResourceManager.GetString("DefaultDeleteErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do &lt;p&gt;Operacja usuwania nie została zakończona pomyślnie.&lt;/p&gt;&lt;p&gt;Wybrany element jest używany w systemie i próba jego usunięcia powoduje wystąpienie niespójności danych.&lt;br/&gt;Aby ten element usunąć, należy skontaktować się z administratorem.&lt;/p&gt;.
        /// </summary>
        internal static string DefaultDeleteErrorText {
            get {
                return ResourceManager.GetString("DefaultDeleteErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił błąd w trakcie wczytywania danych do tabeli.
        /// </summary>
        internal static string DefaultLookupContentPresenterErrorMessageFormat {
            get {
                return ResourceManager.GetString("DefaultLookupContentPresenterErrorMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wyszukiwanie nie powiodło się.
        /// </summary>
        internal static string DefaultLookupContentPresenterFetchFailedErrorTitle {
            get {
                return ResourceManager.GetString("DefaultLookupContentPresenterFetchFailedErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił błąd w trakcie konfigurowania grida.
        /// </summary>
        internal static string DefaultLookupContentPresenterGridSetupErrorMessage {
            get {
                return ResourceManager.GetString("DefaultLookupContentPresenterGridSetupErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie ma zarejestrowanego dostawcy obiektów siatki.
        /// </summary>
        internal static string DefaultLookupContentPresenterNoGridBuilderRegisteredErrorMessage {
            get {
                return ResourceManager.GetString("DefaultLookupContentPresenterNoGridBuilderRegisteredErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do wyszukiwanie-typ-opisu.
        /// </summary>
        internal static string DefaultLookupContentPresenterRequiredDescriptionParameterName {
            get {
                return ResourceManager.GetString("DefaultLookupContentPresenterRequiredDescriptionParameterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do wyszukiwanie-typ-tytułu.
        /// </summary>
        internal static string DefaultLookupContentPresenterRequiredTitleParameterName {
            get {
                return ResourceManager.GetString("DefaultLookupContentPresenterRequiredTitleParameterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił błąd w trakcie konfigurowania prezentera zawartości.
        /// </summary>
        internal static string DefaultLookupContentPresenterSettingUpErrorTitle {
            get {
                return ResourceManager.GetString("DefaultLookupContentPresenterSettingUpErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie znaleziono.
        /// </summary>
        internal static string DefaultLookupContentViewFormCaption {
            get {
                return ResourceManager.GetString("DefaultLookupContentViewFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie ma możliwości zapisania.
        /// </summary>
        internal static string DefaultSaveErrorCaption {
            get {
                return ResourceManager.GetString("DefaultSaveErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błędnie wprowadzona wartość uniemożliwia zapisanie dokumentu..
        /// </summary>
        internal static string DefaultSaveErrorMessage {
            get {
                return ResourceManager.GetString("DefaultSaveErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do &lt;p&gt;Operacja zapisu nie została zakończona pomyślnie.&lt;/p&gt;&lt;p&gt;Komunikat jest zawsze wyświetlany kiedy jakikolwiek błąd uniemożliwia zapisanie dokumentu (dane wprowadzone w prawidłowy format, wymagane wartości zostały podane itp.).&lt;/p&gt;.
        /// </summary>
        internal static string DefaultSaveErrorText {
            get {
                return ResourceManager.GetString("DefaultSaveErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DeleteIcon {
            get {
                object obj = ResourceManager.GetObject("DeleteIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kody typów dokumentu dostarczone przez Partnera.
        /// </summary>
        internal static string DocumentCodesLookupDescription {
            get {
                return ResourceManager.GetString("DocumentCodesLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dostarczone przez kody dokumentu.
        /// </summary>
        internal static string DocumentCodesLookupTitle {
            get {
                return ResourceManager.GetString("DocumentCodesLookupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kody stanu dla urządzeń.
        /// </summary>
        internal static string DocumentStatusCodesLookupDescription {
            get {
                return ResourceManager.GetString("DocumentStatusCodesLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kody statusu dokumentu.
        /// </summary>
        internal static string DocumentStatusCodesLookupTitle {
            get {
                return ResourceManager.GetString("DocumentStatusCodesLookupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EditIcon {
            get {
                object obj = ResourceManager.GetObject("EditIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap error {
            get {
                object obj = ResourceManager.GetObject("error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można dodać konta ponieważ istnieje już takie konto.
        /// </summary>
        internal static string ExistingAccountWithShortCodeErrorMessage {
            get {
                return ResourceManager.GetString("ExistingAccountWithShortCodeErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Oczekiwana wartość.
        /// </summary>
        internal static string ExpectedValue {
            get {
                return ResourceManager.GetString("ExpectedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Eksportowanie danych dostarczonych przez użytkownika.
        /// </summary>
        internal static string ExportableTabularReportPreviewViewExportingMessage {
            get {
                return ResourceManager.GetString("ExportableTabularReportPreviewViewExportingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Eksportowanie danych raportu.
        /// </summary>
        internal static string ExportableTabularReportPreviewViewExportingReportDataCaption {
            get {
                return ResourceManager.GetString("ExportableTabularReportPreviewViewExportingReportDataCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dane raportu ładowania.
        /// </summary>
        internal static string ExportableTabularReportPreviewViewLoadingReportDataCaption {
            get {
                return ResourceManager.GetString("ExportableTabularReportPreviewViewLoadingReportDataCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportToExcel {
            get {
                object obj = ResourceManager.GetObject("ExportToExcel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportToHtml {
            get {
                object obj = ResourceManager.GetObject("ExportToHtml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportToPdf {
            get {
                object obj = ResourceManager.GetObject("ExportToPdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportToRichText {
            get {
                object obj = ResourceManager.GetObject("ExportToRichText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportToText {
            get {
                object obj = ResourceManager.GetObject("ExportToText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap find {
            get {
                object obj = ResourceManager.GetObject("find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił błąd podczas próby odczytania ustawień siatki.
        /// </summary>
        internal static string GridSettingsReadError {
            get {
                return ResourceManager.GetString("GridSettingsReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił błąd podczas próby zapisania ustawień siatki.
        /// </summary>
        internal static string GridSettingsSaveError {
            get {
                return ResourceManager.GetString("GridSettingsSaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Usiłowano utworzyć powiązanie do kolumny w widoku kratki {0} ale kolumna {1} nie istnieje w grupach źródłowych danych.
        /// </summary>
        internal static string GridViewColumnBindingError {
            get {
                return ResourceManager.GetString("GridViewColumnBindingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Usiłowano utworzyć powiązanie do niezwiązanej kolumny w widoku  {0} został już utworzony - jest zbyt późno, aby doadc nowe elementy do kolekcji kolumny niezwiązanej.
        /// </summary>
        internal static string GridViewColumnUnboundBindingError {
            get {
                return ResourceManager.GetString("GridViewColumnUnboundBindingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Podaj Kod IATA o długości 5 znaków i nazwę używaną dla lokalizacji przeszukiwania i niszczenia.
        /// </summary>
        internal static string IataLookupDescription {
            get {
                return ResourceManager.GetString("IataLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kod IATA miejsca docelowego.
        /// </summary>
        internal static string IataLookupDestinationTitle {
            get {
                return ResourceManager.GetString("IataLookupDestinationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kod IATA pochodzenia .
        /// </summary>
        internal static string IataLookupOriginTitle {
            get {
                return ResourceManager.GetString("IataLookupOriginTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kod IATA .
        /// </summary>
        internal static string IataLookupTitle {
            get {
                return ResourceManager.GetString("IataLookupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap link_delete {
            get {
                object obj = ResourceManager.GetObject("link_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Konwerter listy {0} nie jest zarejestrowany z niepowtarzalną nazwą.
        /// </summary>
        internal static string ListConverterMustBeRegisteredWithUniqueName {
            get {
                return ResourceManager.GetString("ListConverterMustBeRegisteredWithUniqueName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wyższy kod i nazwę używaną służącą do identyfikacji i sortowania konta.
        /// </summary>
        internal static string LookupAccountDescription {
            get {
                return ResourceManager.GetString("LookupAccountDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Szukaj konta.
        /// </summary>
        internal static string LookupAccountTitle {
            get {
                return ResourceManager.GetString("LookupAccountTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wyższy kod i nazwę używaną dla nazwy kraju rozważanego.
        /// </summary>
        internal static string LookupCountryDescription {
            get {
                return ResourceManager.GetString("LookupCountryDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Poszukaj kraju.
        /// </summary>
        internal static string LookupCountryTitle {
            get {
                return ResourceManager.GetString("LookupCountryTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zbliż poszukiwane wyrażenie dla wzoru.
        /// </summary>
        internal static string LookupDefaultDescription {
            get {
                return ResourceManager.GetString("LookupDefaultDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Szablon wyszukiwania.
        /// </summary>
        internal static string LookupDefaultTitle {
            get {
                return ResourceManager.GetString("LookupDefaultTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Binding to grid columns takes only one parameter..
        /// </summary>
        internal static string NestedGridBindingErrorText {
            get {
                return ResourceManager.GetString("NestedGridBindingErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NewIcon {
            get {
                object obj = ResourceManager.GetObject("NewIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie ma alertów do wyświetlenia.
        /// </summary>
        internal static string NoAlertsMessage {
            get {
                return ResourceManager.GetString("NoAlertsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie.
        /// </summary>
        internal static string NullableBooleanDataConverterFalseLabel {
            get {
                return ResourceManager.GetString("NullableBooleanDataConverterFalseLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Tak.
        /// </summary>
        internal static string NullableBooleanDataConverterTrueLabel {
            get {
                return ResourceManager.GetString("NullableBooleanDataConverterTrueLabel", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap photo {
            get {
                object obj = ResourceManager.GetObject("photo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kod klasy poprzedni dokument.
        /// </summary>
        internal static string PreviousDocumentClassLookupCaption {
            get {
                return ResourceManager.GetString("PreviousDocumentClassLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Podaj prawidłową klasę dokumentu dla danego klienta.
        /// </summary>
        internal static string PreviousDocumentClassLookupDescription {
            get {
                return ResourceManager.GetString("PreviousDocumentClassLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Podstawowy.
        /// </summary>
        internal static string PrimaryAddressDescriptionDefault {
            get {
                return ResourceManager.GetString("PrimaryAddressDescriptionDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Property name must be of type PropertyPath..
        /// </summary>
        internal static string PropertyNameIsInvalidType {
            get {
                return ResourceManager.GetString("PropertyNameIsInvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do {0} {1} {2}.
        /// </summary>
        internal static string QueryOperation {
            get {
                return ResourceManager.GetString("QueryOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Próbuj ponownie.
        /// </summary>
        internal static string RetryButtonText {
            get {
                return ResourceManager.GetString("RetryButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wprowadź kod SC powiązany z horyzontem celnym, którego używasz w sesji.
        /// </summary>
        internal static string SdcCodeLookupDialogDescription {
            get {
                return ResourceManager.GetString("SdcCodeLookupDialogDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kod Celny obszar.
        /// </summary>
        internal static string SdcCodeLookupDialogTitle {
            get {
                return ResourceManager.GetString("SdcCodeLookupDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił następujący argument wyjątek {0}.
        /// </summary>
        internal static string SendMessageServiceAgrumentExceptionMessage {
            get {
                return ResourceManager.GetString("SendMessageServiceAgrumentExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można wysłać żadnych wiadomości; usługa silnika orkiestracji jest niedostępna. {0} .
        /// </summary>
        internal static string SendMessageServiceOrchestrationEngineServiceUnavailableMessage {
            get {
                return ResourceManager.GetString("SendMessageServiceOrchestrationEngineServiceUnavailableMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił następujący bezpieczeństwa wyjątek {0}.
        /// </summary>
        internal static string SendMessageServiceSecurityExceptionMessage {
            get {
                return ResourceManager.GetString("SendMessageServiceSecurityExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do wydaje się, że nastąpił problem z dostępnością połączenia z serwerem..
        /// </summary>
        internal static string SendMessageServiceTargetInvocationExceptionFriendlyMessage {
            get {
                return ResourceManager.GetString("SendMessageServiceTargetInvocationExceptionFriendlyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie można nawiązać połączenia z serwerem.
        /// </summary>
        internal static string SendMessageServiceUnableToCommunicateWithServerCaption {
            get {
                return ResourceManager.GetString("SendMessageServiceUnableToCommunicateWithServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Przepraszamy, nie trafne szczegóły.
        /// </summary>
        internal static string SendMessageServiceUnableToLogInToServerCaption {
            get {
                return ResourceManager.GetString("SendMessageServiceUnableToLogInToServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Niespodziewany wyjątek wystąpił {0}.
        /// </summary>
        internal static string SendMessageServiceUnexpectedExceptionMessage {
            get {
                return ResourceManager.GetString("SendMessageServiceUnexpectedExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wprowadź IT SHED skojarzony z odprawy celnej, którego używasz w sesji.
        /// </summary>
        internal static string ShedLookupDialogDescription {
            get {
                return ResourceManager.GetString("ShedLookupDialogDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do IT SHED.
        /// </summary>
        internal static string ShedLookupDialogTitle {
            get {
                return ResourceManager.GetString("ShedLookupDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kody TAX przepisu.
        /// </summary>
        internal static string TaxOverrideCodeLookupCaption {
            get {
                return ResourceManager.GetString("TaxOverrideCodeLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dostarczone przez kody przejeżdzające dla kodów AI wymagających dodatkowego opodatkowania.
        /// </summary>
        internal static string TaxOverrideCodeLookupDescription {
            get {
                return ResourceManager.GetString("TaxOverrideCodeLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz formę płatności podatku.
        /// </summary>
        internal static string TaxPaymentMethodLookupCaption {
            get {
                return ResourceManager.GetString("TaxPaymentMethodLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz istniejącą lub wcześniej skonfigurowanego formę płatności podatku.
        /// </summary>
        internal static string TaxPaymentMethodLookupDescription {
            get {
                return ResourceManager.GetString("TaxPaymentMethodLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Szukaj kodów celnych.
        /// </summary>
        internal static string TaxRateLookupCaption {
            get {
                return ResourceManager.GetString("TaxRateLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Szukaj kodów na kolumnie kodów celnych.
        /// </summary>
        internal static string TaxRateLookupDescription {
            get {
                return ResourceManager.GetString("TaxRateLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Przepraszamy nie udało się dodać Klienta do CRM.
        /// </summary>
        internal static string UnableToAddAccountToCrmMessage {
            get {
                return ResourceManager.GetString("UnableToAddAccountToCrmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Proszę być cierpliwym i następnym razem, upewnij się, że jesteś podłączyony.
        /// </summary>
        internal static string UnableToConnectToServerInstruction {
            get {
                return ResourceManager.GetString("UnableToConnectToServerInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Spróbuj ponownie, gdy nie można połączyć z serwerem.
        /// </summary>
        internal static string UnableToConnectToServerMessage {
            get {
                return ResourceManager.GetString("UnableToConnectToServerMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Łączenie z serwerem.
        /// </summary>
        internal static string UnableToConnectToServerTitle {
            get {
                return ResourceManager.GetString("UnableToConnectToServerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Kod portu IATA.
        /// </summary>
        internal static string UnLocationIataPortCode {
            get {
                return ResourceManager.GetString("UnLocationIataPortCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wprowadź  UN kod i nazwę używaną dla lokalizacji poszukiwań i niszczenia.
        /// </summary>
        internal static string UnLocationlookupDialogDescription {
            get {
                return ResourceManager.GetString("UnLocationlookupDialogDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do UN / LOCODE.
        /// </summary>
        internal static string UnLocationlookupDialogTitle {
            get {
                return ResourceManager.GetString("UnLocationlookupDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nazwa IATA.
        /// </summary>
        internal static string UnLocationName {
            get {
                return ResourceManager.GetString("UnLocationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Unsupported query operation of type {0}.
        /// </summary>
        internal static string UnsupportedQueryOperation {
            get {
                return ResourceManager.GetString("UnsupportedQueryOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie podano obiektu biznesowego dla zachowania trwałości określonego danego.
        /// </summary>
        internal static string ValidateBusinessObjectPersistenceBehaviourNoBusinessObjectSpecified {
            get {
                return ResourceManager.GetString("ValidateBusinessObjectPersistenceBehaviourNoBusinessObjectSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Validation {
            get {
                object obj = ResourceManager.GetObject("Validation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Walidacja.
        /// </summary>
        internal static string ValidationError {
            get {
                return ResourceManager.GetString("ValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ValidationFailure {
            get {
                object obj = ResourceManager.GetObject("ValidationFailure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do &lt;p&gt;Dane formularza zawierają nieprawidłowe elementy.&lt;/p&gt;&lt;p&gt;Wszystkie problemy zostaną zaznaczone w formularzu. Ustaw wskaźnik myszy na ikonie, aby zobaczyć szczegóły problemu..
        /// </summary>
        internal static string ValidationPleaseAddressIssues {
            get {
                return ResourceManager.GetString("ValidationPleaseAddressIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Lokalizacja magazynu/Zmiana miejsca nadania.
        /// </summary>
        internal static string WarehouseRepositoryLocationLookupCaption {
            get {
                return ResourceManager.GetString("WarehouseRepositoryLocationLookupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Magazynowa lokalizacja repozytorium.
        /// </summary>
        internal static string WarehouseRepositoryLocationLookupDescription {
            get {
                return ResourceManager.GetString("WarehouseRepositoryLocationLookupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje lokalizowany zasób typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap warning {
            get {
                object obj = ResourceManager.GetObject("warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ShipmentContainerNumbersColumnCaption {
            get;
            internal set;
        }
    }
}
