namespace CPDAexplorer.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CPDAexplorer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на А.
        /// </summary>
        public static string Ed_izm_A {
            get {
                return ResourceManager.GetString("Ed_izm_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на байт.
        /// </summary>
        public static string Ed_izm_bytes {
            get {
                return ResourceManager.GetString("Ed_izm_bytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на дБ.
        /// </summary>
        public static string Ed_izm_dB {
            get {
                return ResourceManager.GetString("Ed_izm_dB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на град.
        /// </summary>
        public static string Ed_izm_Grad {
            get {
                return ResourceManager.GetString("Ed_izm_Grad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гц.
        /// </summary>
        public static string Ed_izm_Hz {
            get {
                return ResourceManager.GetString("Ed_izm_Hz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кбайт.
        /// </summary>
        public static string Ed_izm_KB {
            get {
                return ResourceManager.GetString("Ed_izm_KB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на кВ.
        /// </summary>
        public static string Ed_izm_KV {
            get {
                return ResourceManager.GetString("Ed_izm_KV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на м.
        /// </summary>
        public static string Ed_izm_m {
            get {
                return ResourceManager.GetString("Ed_izm_m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на мкФ.
        /// </summary>
        public static string Ed_izm_mkF {
            get {
                return ResourceManager.GetString("Ed_izm_mkF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на мс.
        /// </summary>
        public static string Ed_izm_ms {
            get {
                return ResourceManager.GetString("Ed_izm_ms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на мВ.
        /// </summary>
        public static string Ed_izm_mV {
            get {
                return ResourceManager.GetString("Ed_izm_mV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на нКл.
        /// </summary>
        public static string Ed_izm_nCl {
            get {
                return ResourceManager.GetString("Ed_izm_nCl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на нКл/В.
        /// </summary>
        public static string Ed_izm_nClvsV {
            get {
                return ResourceManager.GetString("Ed_izm_nClvsV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на нКл/Вус.
        /// </summary>
        public static string Ed_izm_nClvsVus {
            get {
                return ResourceManager.GetString("Ed_izm_nClvsVus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на нс.
        /// </summary>
        public static string Ed_izm_ns {
            get {
                return ResourceManager.GetString("Ed_izm_ns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на пКл.
        /// </summary>
        public static string Ed_izm_pCl {
            get {
                return ResourceManager.GetString("Ed_izm_pCl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В.
        /// </summary>
        public static string Ed_izm_V {
            get {
                return ResourceManager.GetString("Ed_izm_V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вус.
        /// </summary>
        public static string Ed_izm_Vus {
            get {
                return ResourceManager.GetString("Ed_izm_Vus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный параметр.
        /// </summary>
        public static string IncorrectParameter {
            get {
                return ResourceManager.GetString("IncorrectParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на окончена.
        /// </summary>
        public static string str_ended_ {
            get {
                return ResourceManager.GetString("str_ended_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на О программе.
        /// </summary>
        public static string strAboutProgram {
            get {
                return ResourceManager.GetString("strAboutProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отсутствует.
        /// </summary>
        public static string strAbsent {
            get {
                return ResourceManager.GetString("strAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Накопление импульсов.
        /// </summary>
        public static string strAcceptPulses {
            get {
                return ResourceManager.GetString("strAcceptPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        public static string strActionAbort {
            get {
                return ResourceManager.GetString("strActionAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действие отменено.
        /// </summary>
        public static string strActionAborted {
            get {
                return ResourceManager.GetString("strActionAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить.
        /// </summary>
        public static string strAdd {
            get {
                return ResourceManager.GetString("strAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дополнительная информация о линии:.
        /// </summary>
        public static string strAddInfoAboutLine {
            get {
                return ResourceManager.GetString("strAddInfoAboutLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить задание в программу.
        /// </summary>
        public static string strAddTaskToProgram {
            get {
                return ResourceManager.GetString("strAddTaskToProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Распределение по фазам.
        /// </summary>
        public static string strAFdistrib {
            get {
                return ResourceManager.GetString("strAFdistrib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Просмотрены все импульсы.
        /// </summary>
        public static string strAllPulsesHaveSeen {
            get {
                return ResourceManager.GetString("strAllPulsesHaveSeen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Распределение заряда ЧР по кабельной линии, по длине.
        /// </summary>
        public static string strAmplDistOnLen {
            get {
                return ResourceManager.GetString("strAmplDistOnLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Амплитуда.
        /// </summary>
        public static string strAmplitude {
            get {
                return ResourceManager.GetString("strAmplitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на и выше.
        /// </summary>
        public static string strAndAbove {
            get {
                return ResourceManager.GetString("strAndAbove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на и повторить.
        /// </summary>
        public static string strAndRetry {
            get {
                return ResourceManager.GetString("strAndRetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Приложения.
        /// </summary>
        public static string strAnnex {
            get {
                return ResourceManager.GetString("strAnnex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получен ответ.
        /// </summary>
        public static string strAnswerWasRecieved {
            get {
                return ResourceManager.GetString("strAnswerWasRecieved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Площадь.
        /// </summary>
        public static string strArea {
            get {
                return ResourceManager.GetString("strArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы уверены что хотите удалить сегмент.
        /// </summary>
        public static string strAreYouSureToDeleteSegment {
            get {
                return ResourceManager.GetString("strAreYouSureToDeleteSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно хотите удалить все данные.
        /// </summary>
        public static string strAreYouWishToDeleteData {
            get {
                return ResourceManager.GetString("strAreYouWishToDeleteData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание!.
        /// </summary>
        public static string strAttention {
            get {
                return ResourceManager.GetString("strAttention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автом.Шкалир. ЧР.
        /// </summary>
        public static string strAutoScaleRefPD {
            get {
                return ResourceManager.GetString("strAutoScaleRefPD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Усреднённая.
        /// </summary>
        public static string strAverageGraph {
            get {
                return ResourceManager.GetString("strAverageGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на КЛ неудовлетворительна в отношении дефектов. Контроль через 2 года..
        /// </summary>
        public static string strBadDefectsControlIn2Years {
            get {
                return ResourceManager.GetString("strBadDefectsControlIn2Years", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значения амплитуд.
        /// </summary>
        public static string strBigPulses {
            get {
                return ResourceManager.GetString("strBigPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кабельная линия.
        /// </summary>
        public static string strCableLine_noChina {
            get {
                return ResourceManager.GetString("strCableLine_noChina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Калибровка прошла успешно - установлена калибровочная ёмкость.
        /// </summary>
        public static string strCalibComplete {
            get {
                return ResourceManager.GetString("strCalibComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные калибровки.
        /// </summary>
        public static string strCalibData {
            get {
                return ResourceManager.GetString("strCalibData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка. К устройству не подключён калибратор. Калибровка прервана..
        /// </summary>
        public static string strCalibError1 {
            get {
                return ResourceManager.GetString("strCalibError1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция калибровки недоступна, т.к. отсутствуют импульсы от калибратора.
        /// </summary>
        public static string strCalibUnavailable {
            get {
                return ResourceManager.GetString("strCalibUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        public static string strCancel {
            get {
                return ResourceManager.GetString("strCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результаты измерений находятся в прграм файл\CPDA\OUTPUT\ Результаты можно сохранить.
        /// </summary>
        public static string strCanSaveResults {
            get {
                return ResourceManager.GetString("strCanSaveResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Емкость, мкФ.
        /// </summary>
        public static string strCapacitance_uF {
            get {
                return ResourceManager.GetString("strCapacitance_uF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        public static string strCaptionError {
            get {
                return ResourceManager.GetString("strCaptionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заряд.
        /// </summary>
        public static string strCharge {
            get {
                return ResourceManager.GetString("strCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте подключение устройств и повторите попытку.
        /// </summary>
        public static string strCheckConnection {
            get {
                return ResourceManager.GetString("strCheckConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чувствительность импульсов ЧР в КЛ не превышающая 5 нКл..
        /// </summary>
        public static string strChSens {
            get {
                return ResourceManager.GetString("strChSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длина.
        /// </summary>
        public static string strCLLen {
            get {
                return ResourceManager.GetString("strCLLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть текущую пробу.
        /// </summary>
        public static string strCloseCurrentSample {
            get {
                return ResourceManager.GetString("strCloseCurrentSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно хотите закрыть текущую пробу.
        /// </summary>
        public static string strCloseCurrSample {
            get {
                return ResourceManager.GetString("strCloseCurrSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общее.
        /// </summary>
        public static string strCommon {
            get {
                return ResourceManager.GetString("strCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЗАКЛЮЧЕНИЕ.
        /// </summary>
        public static string strCONCLUSION {
            get {
                return ResourceManager.GetString("strCONCLUSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подтверждение удаления.
        /// </summary>
        public static string strConfirmDelete {
            get {
                return ResourceManager.GetString("strConfirmDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Соединение прошло успешно.
        /// </summary>
        public static string strConnectionComplete {
            get {
                return ResourceManager.GetString("strConnectionComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Продолжить.
        /// </summary>
        public static string strContinue {
            get {
                return ResourceManager.GetString("strContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пульт управления.
        /// </summary>
        public static string strCONTROL_PANEL {
            get {
                return ResourceManager.GetString("strCONTROL_PANEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изображение.
        /// </summary>
        public static string strCPDAImage {
            get {
                return ResourceManager.GetString("strCPDAImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение.
        /// </summary>
        public static string strCPDAMeasPrimary {
            get {
                return ResourceManager.GetString("strCPDAMeasPrimary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение ЧР.
        /// </summary>
        public static string strCPDAmesaurePD {
            get {
                return ResourceManager.GetString("strCPDAmesaurePD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение tg(d).
        /// </summary>
        public static string strCPDAmesaureTg {
            get {
                return ResourceManager.GetString("strCPDAmesaureTg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат.
        /// </summary>
        public static string strCPDAreport {
            get {
                return ResourceManager.GetString("strCPDAreport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проба.
        /// </summary>
        public static string strCPDASample {
            get {
                return ResourceManager.GetString("strCPDASample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Статистика.
        /// </summary>
        public static string strCPDAstatistic {
            get {
                return ResourceManager.GetString("strCPDAstatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущий импульс.
        /// </summary>
        public static string strCurrentPulse {
            get {
                return ResourceManager.GetString("strCurrentPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Курсор.
        /// </summary>
        public static string strCursor {
            get {
                return ResourceManager.GetString("strCursor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные калибровки хранятся в папке \DATA\....
        /// </summary>
        public static string strDataCalib {
            get {
                return ResourceManager.GetString("strDataCalib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные загружены.
        /// </summary>
        public static string strDataLoaded {
            get {
                return ResourceManager.GetString("strDataLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные не были загружены.
        /// </summary>
        public static string strDataNotLoaded {
            get {
                return ResourceManager.GetString("strDataNotLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные сохранены.
        /// </summary>
        public static string strDataSaved {
            get {
                return ResourceManager.GetString("strDataSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата.
        /// </summary>
        public static string strDate {
            get {
                return ResourceManager.GetString("strDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата заполнения.
        /// </summary>
        public static string strDateFilling {
            get {
                return ResourceManager.GetString("strDateFilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дефект.
        /// </summary>
        public static string strDefect {
            get {
                return ResourceManager.GetString("strDefect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Зоны дефектов.
        /// </summary>
        public static string strDefectZones {
            get {
                return ResourceManager.GetString("strDefectZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление информации об анализе..
        /// </summary>
        public static string strDELETE_ANALYSE_INFORMATION {
            get {
                return ResourceManager.GetString("strDELETE_ANALYSE_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление файла.
        /// </summary>
        public static string strDeleteFile {
            get {
                return ResourceManager.GetString("strDeleteFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление файла из Архива....
        /// </summary>
        public static string strDELETING_FILE_FROM_ARC {
            get {
                return ResourceManager.GetString("strDELETING_FILE_FROM_ARC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление изображений из приложения...
        /// </summary>
        public static string strDELETING_IMAGES_FROM_ANNEX {
            get {
                return ResourceManager.GetString("strDELETING_IMAGES_FROM_ANNEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление задания.
        /// </summary>
        public static string strDELETING_JOB {
            get {
                return ResourceManager.GetString("strDELETING_JOB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление файлов, относящихся к объекту.
        /// </summary>
        public static string strDeletingFilesFromSample {
            get {
                return ResourceManager.GetString("strDeletingFilesFromSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление задания.
        /// </summary>
        public static string strDelJob {
            get {
                return ResourceManager.GetString("strDelJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рабочий стол.
        /// </summary>
        public static string strDesktop {
            get {
                return ResourceManager.GetString("strDesktop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Устройство не подключено....
        /// </summary>
        public static string strDEVICE_NOT_CONNECTED {
            get {
                return ResourceManager.GetString("strDEVICE_NOT_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Батарея прибора.
        /// </summary>
        public static string strDeviceBattery {
            get {
                return ResourceManager.GetString("strDeviceBattery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Устройство подключено.
        /// </summary>
        public static string strDeviceConnected {
            get {
                return ResourceManager.GetString("strDeviceConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Калибр. значен. не определены..
        /// </summary>
        public static string strDeviceNotCalib {
            get {
                return ResourceManager.GetString("strDeviceNotCalib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Прибор не откалиброван.
        /// </summary>
        public static string strDeviceNotCalibrated {
            get {
                return ResourceManager.GetString("strDeviceNotCalibrated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки измерителя.
        /// </summary>
        public static string strDeviceSettings {
            get {
                return ResourceManager.GetString("strDeviceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Диагностика выполнена.
        /// </summary>
        public static string strDiagPerson {
            get {
                return ResourceManager.GetString("strDiagPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string strDiagPersonComment {
            get {
                return ResourceManager.GetString("strDiagPersonComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Устройство не подключено.
        /// </summary>
        public static string strDisconnected {
            get {
                return ResourceManager.GetString("strDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расстояние.
        /// </summary>
        public static string strDistance {
            get {
                return ResourceManager.GetString("strDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно хотите удалить файлы?.
        /// </summary>
        public static string strDoYouRealyWantDeleteFiles {
            get {
                return ResourceManager.GetString("strDoYouRealyWantDeleteFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно хотите очистить пробу?.
        /// </summary>
        public static string strDoYouRealyWantToClearSample {
            get {
                return ResourceManager.GetString("strDoYouRealyWantToClearSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно хотите удалить изображение?.
        /// </summary>
        public static string strDoYouRealyWantToDeleteImage {
            get {
                return ResourceManager.GetString("strDoYouRealyWantToDeleteImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редактировать задание.
        /// </summary>
        public static string strEditJob {
            get {
                return ResourceManager.GetString("strEditJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редактировать задание.
        /// </summary>
        public static string strEditTask {
            get {
                return ResourceManager.GetString("strEditTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В этой версии программы не доступен режим просмотра..
        /// </summary>
        public static string strEnableInViewMode {
            get {
                return ResourceManager.GetString("strEnableInViewMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить в отчет %.
        /// </summary>
        public static string strEnablePerCent {
            get {
                return ResourceManager.GetString("strEnablePerCent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введено неверное значение паузы.
        /// </summary>
        public static string strEnterInvalidPause {
            get {
                return ResourceManager.GetString("strEnterInvalidPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введено неверное значение Uo.
        /// </summary>
        public static string strEnterInvalidUo {
            get {
                return ResourceManager.GetString("strEnterInvalidUo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        public static string strError {
            get {
                return ResourceManager.GetString("strError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка, калибровка не проведена!.
        /// </summary>
        public static string strErrorCalib {
            get {
                return ResourceManager.GetString("strErrorCalib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка закрытия приложения.
        /// </summary>
        public static string strErrorCloseApplication {
            get {
                return ResourceManager.GetString("strErrorCloseApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка создания директории.
        /// </summary>
        public static string strErrorDirCreating {
            get {
                return ResourceManager.GetString("strErrorDirCreating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение ЧР КЛ завершилось неудачей - источник не заряжался (отсутствовали импульсы в файле подзарядки).
        /// </summary>
        public static string strErrorLineNotCharged {
            get {
                return ResourceManager.GetString("strErrorLineNotCharged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка загрузки данных ВЧ сигнала.
        /// </summary>
        public static string strErrorLoadingLFData {
            get {
                return ResourceManager.GetString("strErrorLoadingLFData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка загрузки данных.
        /// </summary>
        public static string strErrorLoadingSetup {
            get {
                return ResourceManager.GetString("strErrorLoadingSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка измерений.
        /// </summary>
        public static string strErrorMeasure {
            get {
                return ResourceManager.GetString("strErrorMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высокий уровень случайных шумов.
        /// </summary>
        public static string strErrorNoises {
            get {
                return ResourceManager.GetString("strErrorNoises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка открытия файла.
        /// </summary>
        public static string strErrorOpeningFile {
            get {
                return ResourceManager.GetString("strErrorOpeningFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный формат валидационных файлов.
        /// </summary>
        public static string strErrorPulses {
            get {
                return ResourceManager.GetString("strErrorPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выход.
        /// </summary>
        public static string strExit {
            get {
                return ResourceManager.GetString("strExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заключение.
        /// </summary>
        public static string strExplanation {
            get {
                return ResourceManager.GetString("strExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длина кабельной линии задана файлом. Этот файл уже есть в этой пробе.
        /// </summary>
        public static string strFilaExistInSample {
            get {
                return ResourceManager.GetString("strFilaExistInSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл.
        /// </summary>
        public static string strFile {
            get {
                return ResourceManager.GetString("strFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл загружен что бы загрузить измерения в браузер щелкните на файл в левой части.
        /// </summary>
        public static string strFileImageLoadOK___ {
            get {
                return ResourceManager.GetString("strFileImageLoadOK___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл успешно сохранен.
        /// </summary>
        public static string strFileImageSaveOK___ {
            get {
                return ResourceManager.GetString("strFileImageSaveOK___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно найти заданный файл.
        /// </summary>
        public static string strFileNotFound {
            get {
                return ResourceManager.GetString("strFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл не выбран.
        /// </summary>
        public static string strFileNotSelected {
            get {
                return ResourceManager.GetString("strFileNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дерево файлов.
        /// </summary>
        public static string strFileTree {
            get {
                return ResourceManager.GetString("strFileTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В.Ч. сиг.(<=500кГц).
        /// </summary>
        public static string strFreqLF {
            get {
                return ResourceManager.GetString("strFreqLF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Частота.
        /// </summary>
        public static string strFrequency {
            get {
                return ResourceManager.GetString("strFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Частота, Гц.
        /// </summary>
        public static string strFrequency_Hz {
            get {
                return ResourceManager.GetString("strFrequency_Hz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция недоступна на данном типе устройства.
        /// </summary>
        public static string strFuncUnavailable {
            get {
                return ResourceManager.GetString("strFuncUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на КЛ удовлетворительна в отношении дефектов. Контроль через 5 лет..
        /// </summary>
        public static string strGoodControlIn5Years {
            get {
                return ResourceManager.GetString("strGoodControlIn5Years", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на КЛ удовлетворительно в отношении диэлектрических потерь. Контроль через 23 года..
        /// </summary>
        public static string strGoodSomeBadControlIn3Years {
            get {
                return ResourceManager.GetString("strGoodSomeBadControlIn3Years", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Калибровочная зависимость напряжения от амплитуды.
        /// </summary>
        public static string strGraphCalibHV {
            get {
                return ResourceManager.GetString("strGraphCalibHV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сигнал ВЧ сигнала.
        /// </summary>
        public static string strGraphLFSignal {
            get {
                return ResourceManager.GetString("strGraphLFSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Помощь.
        /// </summary>
        public static string strHelp {
            get {
                return ResourceManager.GetString("strHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ВЫСОКОЕ НАПРЯЖЕНИЕ.
        /// </summary>
        public static string strHIGH_VOLTAGE {
            get {
                return ResourceManager.GetString("strHIGH_VOLTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высокий уровень помех..
        /// </summary>
        public static string strHighLevelNoises {
            get {
                return ResourceManager.GetString("strHighLevelNoises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высокая вероятность ошибки определения типа дефекта..
        /// </summary>
        public static string strHighPropabilityOfError {
            get {
                return ResourceManager.GetString("strHighPropabilityOfError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гистограмма.
        /// </summary>
        public static string strHistogram {
            get {
                return ResourceManager.GetString("strHistogram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор выключен.
        /// </summary>
        public static string strHV_NOT_CONNECTED {
            get {
                return ResourceManager.GetString("strHV_NOT_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор включен.
        /// </summary>
        public static string strHVConnected {
            get {
                return ResourceManager.GetString("strHVConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор выключен.
        /// </summary>
        public static string strHVoff {
            get {
                return ResourceManager.GetString("strHVoff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор включен.
        /// </summary>
        public static string strHVon {
            get {
                return ResourceManager.GetString("strHVon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение напряжения.
        /// </summary>
        public static string strHVvalue {
            get {
                return ResourceManager.GetString("strHVvalue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изображение.
        /// </summary>
        public static string strImage {
            get {
                return ResourceManager.GetString("strImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация об объекте.
        /// </summary>
        public static string strInfoAboutObject {
            get {
                return ResourceManager.GetString("strInfoAboutObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация о кабеле.
        /// </summary>
        public static string strInformationAboutCable {
            get {
                return ResourceManager.GetString("strInformationAboutCable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверные данные калибровки для напряжения.
        /// </summary>
        public static string strInvalidCalibData {
            get {
                return ResourceManager.GetString("strInvalidCalibData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный формат файла.
        /// </summary>
        public static string strInvalidFileFormat {
            get {
                return ResourceManager.GetString("strInvalidFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверное значение фильтра.
        /// </summary>
        public static string strInvalidFilterValue {
            get {
                return ResourceManager.GetString("strInvalidFilterValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверная последовательность входных калибровочных импульсов.
        /// </summary>
        public static string strInvalidFreqSequencePulses {
            get {
                return ResourceManager.GetString("strInvalidFreqSequencePulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный индекс для удаления..
        /// </summary>
        public static string strInvalidIndexDel {
            get {
                return ResourceManager.GetString("strInvalidIndexDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректные настройки подключения..
        /// </summary>
        public static string strInvalidNetworkSettings {
            get {
                return ResourceManager.GetString("strInvalidNetworkSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректные параметры.
        /// </summary>
        public static string strInvalidParameters {
            get {
                return ResourceManager.GetString("strInvalidParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверное выражение.
        /// </summary>
        public static string strInvalidProg {
            get {
                return ResourceManager.GetString("strInvalidProg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректное значение.
        /// </summary>
        public static string strInvalidValue {
            get {
                return ResourceManager.GetString("strInvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Коэф.чувст.
        /// </summary>
        public static string strKof {
            get {
                return ResourceManager.GetString("strKof", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ку.
        /// </summary>
        public static string strKu {
            get {
                return ResourceManager.GetString("strKu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ку1.
        /// </summary>
        public static string strKu1 {
            get {
                return ResourceManager.GetString("strKu1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длина.
        /// </summary>
        public static string strLen {
            get {
                return ResourceManager.GetString("strLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длина кабельной линии задается в настройках и оборудовании.
        /// </summary>
        public static string strLenCableOnSysData {
            get {
                return ResourceManager.GetString("strLenCableOnSysData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длинна кабельной линии по документам.
        /// </summary>
        public static string strLenOnDocs {
            get {
                return ResourceManager.GetString("strLenOnDocs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ВЧ и ЧР график.
        /// </summary>
        public static string strLFandPDChart {
            get {
                return ResourceManager.GetString("strLFandPDChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ВЧ графики.
        /// </summary>
        public static string strLFCharts {
            get {
                return ResourceManager.GetString("strLFCharts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Толщ.линии.
        /// </summary>
        public static string strLineWidth {
            get {
                return ResourceManager.GetString("strLineWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные загружены из файла....
        /// </summary>
        public static string strLoadData___ {
            get {
                return ResourceManager.GetString("strLoadData___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка данных в устройство....
        /// </summary>
        public static string strLoadDataInDevice {
            get {
                return ResourceManager.GetString("strLoadDataInDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовки загружены....
        /// </summary>
        public static string strLoadHeaders___ {
            get {
                return ResourceManager.GetString("strLoadHeaders___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка....
        /// </summary>
        public static string strLoading {
            get {
                return ResourceManager.GetString("strLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка загрузки данных о ВЧ сигнале.
        /// </summary>
        public static string strLoadLFError {
            get {
                return ResourceManager.GetString("strLoadLFError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка загрузки tg.
        /// </summary>
        public static string strLoadTANError {
            get {
                return ResourceManager.GetString("strLoadTANError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чрез.пр.завис.
        /// </summary>
        public static string strMainIntensePDinZones {
            get {
                return ResourceManager.GetString("strMainIntensePDinZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создается новый объект измерений....
        /// </summary>
        public static string strMakingNewSample {
            get {
                return ResourceManager.GetString("strMakingNewSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимаьное значение.
        /// </summary>
        public static string strMaximum {
            get {
                return ResourceManager.GetString("strMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения уже проведены....
        /// </summary>
        public static string strMeasAlreadyRun {
            get {
                return ResourceManager.GetString("strMeasAlreadyRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения отменены пользователем....
        /// </summary>
        public static string strMeasCancelByUser_ {
            get {
                return ResourceManager.GetString("strMeasCancelByUser_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение отменено.
        /// </summary>
        public static string strMeasCanceled {
            get {
                return ResourceManager.GetString("strMeasCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена измерений....
        /// </summary>
        public static string strMeasCanceling___ {
            get {
                return ResourceManager.GetString("strMeasCanceling___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения завершены значение шумов не соответствует норме...
        /// </summary>
        public static string strMeasEndedGegNoise_ {
            get {
                return ResourceManager.GetString("strMeasEndedGegNoise_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения завершены линия не подключена...
        /// </summary>
        public static string strMeasEndedLineNotCharge_ {
            get {
                return ResourceManager.GetString("strMeasEndedLineNotCharge_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения проводятся....
        /// </summary>
        public static string strMeasStarted {
            get {
                return ResourceManager.GetString("strMeasStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения остановлены.
        /// </summary>
        public static string strMeasStopped {
            get {
                return ResourceManager.GetString("strMeasStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение успешно завершено.
        /// </summary>
        public static string strMeasSucessComplete {
            get {
                return ResourceManager.GetString("strMeasSucessComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение.
        /// </summary>
        public static string strMeasure {
            get {
                return ResourceManager.GetString("strMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения.
        /// </summary>
        public static string strMeasure_ {
            get {
                return ResourceManager.GetString("strMeasure_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверные данные в измерении: .
        /// </summary>
        public static string strMeasureInvalidData {
            get {
                return ResourceManager.GetString("strMeasureInvalidData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение не добавлено.
        /// </summary>
        public static string strMeasureNotAdded {
            get {
                return ResourceManager.GetString("strMeasureNotAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Программа измерений.
        /// </summary>
        public static string strMeasureProgram {
            get {
                return ResourceManager.GetString("strMeasureProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        public static string strMeasureTime {
            get {
                return ResourceManager.GetString("strMeasureTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание !.
        /// </summary>
        public static string strMessage {
            get {
                return ResourceManager.GetString("strMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Среднее.
        /// </summary>
        public static string strMiddle {
            get {
                return ResourceManager.GetString("strMiddle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Муфты.
        /// </summary>
        public static string strMuffs {
            get {
                return ResourceManager.GetString("strMuffs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Задание должно быть в промежутках.
        /// </summary>
        public static string strMustBeInGates {
            get {
                return ResourceManager.GetString("strMustBeInGates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Задание должно находиться в промежутках.
        /// </summary>
        public static string strMustBeInGates2 {
            get {
                return ResourceManager.GetString("strMustBeInGates2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Начало задания должно быть в промежутках.
        /// </summary>
        public static string strMustBeInGates3 {
            get {
                return ResourceManager.GetString("strMustBeInGates3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конец задания должно быть в промежутках.
        /// </summary>
        public static string strMustBeInGates4 {
            get {
                return ResourceManager.GetString("strMustBeInGates4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Задание должно находиться в промежутках.
        /// </summary>
        public static string strMustBeInGates5 {
            get {
                return ResourceManager.GetString("strMustBeInGates5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Начало задания должно быть в промежутках.
        /// </summary>
        public static string strMustBeInGates6 {
            get {
                return ResourceManager.GetString("strMustBeInGates6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конец задания должно быть в промежутках.
        /// </summary>
        public static string strMustBeInGates7 {
            get {
                return ResourceManager.GetString("strMustBeInGates7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конец диапазона или начало должно быть в промежутках.
        /// </summary>
        public static string strMustBeInGates8 {
            get {
                return ResourceManager.GetString("strMustBeInGates8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ближайшая муфта: .
        /// </summary>
        public static string strNearestJoint {
            get {
                return ResourceManager.GetString("strNearestJoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Для применения фильтра нужно, что бы был полученный хотя бы один импульс.
        /// </summary>
        public static string strNeedOnePulseAtFirst {
            get {
                return ResourceManager.GetString("strNeedOnePulseAtFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Для новой конфигурации устройства необходима перезагрузка.
        /// </summary>
        public static string strNeedRebootDevice {
            get {
                return ResourceManager.GetString("strNeedRebootDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалите калибратор.
        /// </summary>
        public static string strNeedRemoveCalibrator {
            get {
                return ResourceManager.GetString("strNeedRemoveCalibrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отрицательная.
        /// </summary>
        public static string strNegative {
            get {
                return ResourceManager.GetString("strNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание новой усреднённой.
        /// </summary>
        public static string strNewAverage {
            get {
                return ResourceManager.GetString("strNewAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый файл успешно создан.
        /// </summary>
        public static string strNewFileCreated {
            get {
                return ResourceManager.GetString("strNewFileCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на новая папка.
        /// </summary>
        public static string strNewFolder {
            get {
                return ResourceManager.GetString("strNewFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый объект.
        /// </summary>
        public static string strNewSample {
            get {
                return ResourceManager.GetString("strNewSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Следующий файл.
        /// </summary>
        public static string strNextFile {
            get {
                return ResourceManager.GetString("strNextFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Следующий импульс.
        /// </summary>
        public static string strNextPulse {
            get {
                return ResourceManager.GetString("strNextPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет.
        /// </summary>
        public static string strNo {
            get {
                return ResourceManager.GetString("strNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет ответа от устройства.
        /// </summary>
        public static string strNoAnswerFromDevice {
            get {
                return ResourceManager.GetString("strNoAnswerFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не будет посчитано.
        /// </summary>
        public static string strNoCalculate {
            get {
                return ResourceManager.GetString("strNoCalculate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не найдены калибровочные импульсы.
        /// </summary>
        public static string strNoCalibPulses {
            get {
                return ResourceManager.GetString("strNoCalibPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет комментариев.
        /// </summary>
        public static string strNoComment {
            get {
                return ResourceManager.GetString("strNoComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверьте подключение устройств и повторите попытку или перезагрузите конфигурацию..
        /// </summary>
        public static string strNoConnect {
            get {
                return ResourceManager.GetString("strNoConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет соединения.
        /// </summary>
        public static string strNoConnection {
            get {
                return ResourceManager.GetString("strNoConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет правильного ответа от устройства.
        /// </summary>
        public static string strNoCorrectAnswer {
            get {
                return ResourceManager.GetString("strNoCorrectAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отсутствуют данные для анализа.
        /// </summary>
        public static string strNoData {
            get {
                return ResourceManager.GetString("strNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отсутствуют данные для формирования отчета.
        /// </summary>
        public static string strNoDataForReport {
            get {
                return ResourceManager.GetString("strNoDataForReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отсутствуют данные для сохранения.
        /// </summary>
        public static string strNoDataToSave {
            get {
                return ResourceManager.GetString("strNoDataToSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На экране не отображается ни одно измерение.
        /// </summary>
        public static string strNoDataToView {
            get {
                return ResourceManager.GetString("strNoDataToView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет заданной директории.
        /// </summary>
        public static string strNoDir {
            get {
                return ResourceManager.GetString("strNoDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без ошибок.
        /// </summary>
        public static string strNoErrors {
            get {
                return ResourceManager.GetString("strNoErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оценивать нечего.
        /// </summary>
        public static string strNoEvaluatePulses {
            get {
                return ResourceManager.GetString("strNoEvaluatePulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В пробе нет параметров фильтрации.
        /// </summary>
        public static string strNoFilterParameters {
            get {
                return ResourceManager.GetString("strNoFilterParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В настройках программы не установлена папка для сохранения результатов (которая отображается в отчёте)..
        /// </summary>
        public static string strNoFolderReportSet {
            get {
                return ResourceManager.GetString("strNoFolderReportSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Информации для удаления не осталось.
        /// </summary>
        public static string strNoInfoToRemove {
            get {
                return ResourceManager.GetString("strNoInfoToRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В объекте нет измерений.
        /// </summary>
        public static string strNoMeasuresInSample {
            get {
                return ResourceManager.GetString("strNoMeasuresInSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В измерении нет импульсов ЧР.
        /// </summary>
        public static string strNoPDinMeasure {
            get {
                return ResourceManager.GetString("strNoPDinMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на НОРМАТИВЫ И РЕКОМЕНДАЦИИ.
        /// </summary>
        public static string strNORM_AND_RECOMMENDATIONS {
            get {
                return ResourceManager.GetString("strNORM_AND_RECOMMENDATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Норма.
        /// </summary>
        public static string strNorma {
            get {
                return ResourceManager.GetString("strNorma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет открытого объекта.
        /// </summary>
        public static string strNoSample {
            get {
                return ResourceManager.GetString("strNoSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не найден.
        /// </summary>
        public static string strNoStandart {
            get {
                return ResourceManager.GetString("strNoStandart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество импульсов.
        /// </summary>
        public static string strNPulses {
            get {
                return ResourceManager.GetString("strNPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер.
        /// </summary>
        public static string strNumber {
            get {
                return ResourceManager.GetString("strNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество измерений.
        /// </summary>
        public static string strNumMesuresOnPhases {
            get {
                return ResourceManager.GetString("strNumMesuresOnPhases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество.
        /// </summary>
        public static string strNumOfPD {
            get {
                return ResourceManager.GetString("strNumOfPD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество опасных.
        /// </summary>
        public static string strNumRedPD {
            get {
                return ResourceManager.GetString("strNumRedPD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект.
        /// </summary>
        public static string strObject {
            get {
                return ResourceManager.GetString("strObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выкл.
        /// </summary>
        public static string strOFF {
            get {
                return ResourceManager.GetString("strOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Допустимо добавлять только измерения.
        /// </summary>
        public static string strOnlyMeasMayBeAdded {
            get {
                return ResourceManager.GetString("strOnlyMeasMayBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Допустимо добавлять только измерения с одинаковой длиной.
        /// </summary>
        public static string strOnlyMeasTheSameLengthMayBeAdded {
            get {
                return ResourceManager.GetString("strOnlyMeasTheSameLengthMayBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открыть объект.
        /// </summary>
        public static string strOpenSample {
            get {
                return ResourceManager.GetString("strOpenSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данная опция не доступна в этой версии программы..
        /// </summary>
        public static string strOptionDisableInThisVersion {
            get {
                return ResourceManager.GetString("strOptionDisableInThisVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Цел.
        /// </summary>
        public static string strOrganization {
            get {
                return ResourceManager.GetString("strOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Исп.
        /// </summary>
        public static string strOrganizationDiag {
            get {
                return ResourceManager.GetString("strOrganizationDiag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Колебания в линии.
        /// </summary>
        public static string strOscillationInLine {
            get {
                return ResourceManager.GetString("strOscillationInLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь.
        /// </summary>
        public static string strPath {
            get {
                return ResourceManager.GetString("strPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЧР-.
        /// </summary>
        public static string strPD_ {
            get {
                return ResourceManager.GetString("strPD_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЧР диаграмма.
        /// </summary>
        public static string strPDDiagram {
            get {
                return ResourceManager.GetString("strPDDiagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Распределение заряда ЧР по кабельной линии, по длине.
        /// </summary>
        public static string strPDDistrOnLen {
            get {
                return ResourceManager.GetString("strPDDistrOnLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уровень ЧР.
        /// </summary>
        public static string strPDLevel {
            get {
                return ResourceManager.GetString("strPDLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уровень ЧР, пКл.
        /// </summary>
        public static string strPDLevel_pCl {
            get {
                return ResourceManager.GetString("strPDLevel_pCl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уровень ЧР по фазам.
        /// </summary>
        public static string strPDLevelOnPhases {
            get {
                return ResourceManager.GetString("strPDLevelOnPhases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время регистрации ЧИ.
        /// </summary>
        public static string strPDRegTime {
            get {
                return ResourceManager.GetString("strPDRegTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время ЧР.
        /// </summary>
        public static string strPDTime {
            get {
                return ResourceManager.GetString("strPDTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порог ЧР.
        /// </summary>
        public static string strPDTreshold {
            get {
                return ResourceManager.GetString("strPDTreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Процент от всей длины.
        /// </summary>
        public static string strPercentFromAllLen {
            get {
                return ResourceManager.GetString("strPercentFromAllLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фаза.
        /// </summary>
        public static string strPhase {
            get {
                return ResourceManager.GetString("strPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ПЕРВАЯ ФАЗА.
        /// </summary>
        public static string strPHASE1 {
            get {
                return ResourceManager.GetString("strPHASE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Угол фазы.
        /// </summary>
        public static string strPhaseAngle {
            get {
                return ResourceManager.GetString("strPhaseAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 10кВ.
        /// </summary>
        public static string strPO10KV {
            get {
                return ResourceManager.GetString("strPO10KV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 20кВ.
        /// </summary>
        public static string strPO20KV {
            get {
                return ResourceManager.GetString("strPO20KV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 33кВ.
        /// </summary>
        public static string strPO33KV {
            get {
                return ResourceManager.GetString("strPO33KV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 35кВ.
        /// </summary>
        public static string strPO35KV {
            get {
                return ResourceManager.GetString("strPO35KV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 6кВ.
        /// </summary>
        public static string strPO6KV {
            get {
                return ResourceManager.GetString("strPO6KV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полярность.
        /// </summary>
        public static string strPolarity {
            get {
                return ResourceManager.GetString("strPolarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Положительная.
        /// </summary>
        public static string strPositive {
            get {
                return ResourceManager.GetString("strPositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на После.
        /// </summary>
        public static string strPost {
            get {
                return ResourceManager.GetString("strPost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ложное срабатывание.
        /// </summary>
        public static string strPreCrashStateChange {
            get {
                return ResourceManager.GetString("strPreCrashStateChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл.
        /// </summary>
        public static string strPreFile {
            get {
                return ResourceManager.GetString("strPreFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Импульс.
        /// </summary>
        public static string strPrePulse {
            get {
                return ResourceManager.GetString("strPrePulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройка печати.
        /// </summary>
        public static string strPrintSettings {
            get {
                return ResourceManager.GetString("strPrintSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обработка..
        /// </summary>
        public static string strPROCESSING {
            get {
                return ResourceManager.GetString("strPROCESSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Программа уже запущена.
        /// </summary>
        public static string strProgramAlreadyRun {
            get {
                return ResourceManager.GetString("strProgramAlreadyRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки программы.
        /// </summary>
        public static string strProgSettings {
            get {
                return ResourceManager.GetString("strProgSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Свойства.
        /// </summary>
        public static string strProp {
            get {
                return ResourceManager.GetString("strProp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Протокол измерений.
        /// </summary>
        public static string strProtocol {
            get {
                return ResourceManager.GetString("strProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Протокол устройства.
        /// </summary>
        public static string strProtocolSDMT {
            get {
                return ResourceManager.GetString("strProtocolSDMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Импульс принят.
        /// </summary>
        public static string strPulseAccepted {
            get {
                return ResourceManager.GetString("strPulseAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Импульс не принят.
        /// </summary>
        public static string strPulseNotAccepted {
            get {
                return ResourceManager.GetString("strPulseNotAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проблемы при проверке импульсов.
        /// </summary>
        public static string strPulseProcessingError {
            get {
                return ResourceManager.GetString("strPulseProcessingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Импульсы.
        /// </summary>
        public static string strPulsos {
            get {
                return ResourceManager.GetString("strPulsos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Чтение данных с устройства.
        /// </summary>
        public static string strReadDataFromDevice {
            get {
                return ResourceManager.GetString("strReadDataFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получен ответ.
        /// </summary>
        public static string strRecievedAnswer {
            get {
                return ResourceManager.GetString("strRecievedAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Калибровка.
        /// </summary>
        public static string strREF_CALIB {
            get {
                return ResourceManager.GetString("strREF_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Опорный канал ЧР.
        /// </summary>
        public static string strRefPDChannel {
            get {
                return ResourceManager.GetString("strRefPDChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Опорный импульс ЧР.
        /// </summary>
        public static string strRefPDPulse {
            get {
                return ResourceManager.GetString("strRefPDPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск измерительного процесса в оборудовании.
        /// </summary>
        public static string strRegRun {
            get {
                return ResourceManager.GetString("strRegRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остановка измерительного процесса в оборудовании.
        /// </summary>
        public static string strRegStoped {
            get {
                return ResourceManager.GetString("strRegStoped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаленное управление.
        /// </summary>
        public static string strRemoteControl {
            get {
                return ResourceManager.GetString("strRemoteControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результаты измерения.
        /// </summary>
        public static string strResMeasure {
            get {
                return ResourceManager.GetString("strResMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результаты всех измерений.
        /// </summary>
        public static string strResultsMeasures {
            get {
                return ResourceManager.GetString("strResultsMeasures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск калибровки.
        /// </summary>
        public static string strRunCalibration {
            get {
                return ResourceManager.GetString("strRunCalibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск программы.
        /// </summary>
        public static string strRunProgramm {
            get {
                return ResourceManager.GetString("strRunProgramm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проба.
        /// </summary>
        public static string strSample {
            get {
                return ResourceManager.GetString("strSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая проба успешно создана.
        /// </summary>
        public static string strSampleCreated {
            get {
                return ResourceManager.GetString("strSampleCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проба успешно открыта.
        /// </summary>
        public static string strSampleLoaded {
            get {
                return ResourceManager.GetString("strSampleLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая проба не была создана.
        /// </summary>
        public static string strSampleNotCreated {
            get {
                return ResourceManager.GetString("strSampleNotCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проба не была сохранена.
        /// </summary>
        public static string strSampleNotSaved {
            get {
                return ResourceManager.GetString("strSampleNotSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проба успешно сохранена.
        /// </summary>
        public static string strSampleSaved {
            get {
                return ResourceManager.GetString("strSampleSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить.
        /// </summary>
        public static string strSave {
            get {
                return ResourceManager.GetString("strSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить изменения перед закрытием?.
        /// </summary>
        public static string strSaveChangesBeforeClosingS {
            get {
                return ResourceManager.GetString("strSaveChangesBeforeClosingS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранение изображения с устройства в файл.
        /// </summary>
        public static string strSaveImageDeviceToFile {
            get {
                return ResourceManager.GetString("strSaveImageDeviceToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранять объект.
        /// </summary>
        public static string strSaveSample {
            get {
                return ResourceManager.GetString("strSaveSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить в файл.
        /// </summary>
        public static string strSaveToFile {
            get {
                return ResourceManager.GetString("strSaveToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранение данных....
        /// </summary>
        public static string strSavingData___ {
            get {
                return ResourceManager.GetString("strSavingData___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка сохранения данных.
        /// </summary>
        public static string strSavingError {
            get {
                return ResourceManager.GetString("strSavingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранение пробы.
        /// </summary>
        public static string strSavingSample {
            get {
                return ResourceManager.GetString("strSavingSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По умолчанию, данные сохраняются в директорию программы..
        /// </summary>
        public static string strSavingToProgFolder {
            get {
                return ResourceManager.GetString("strSavingToProgFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранение недоступно.
        /// </summary>
        public static string strSavingUnavailable {
            get {
                return ResourceManager.GetString("strSavingUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сегменты и муфты.
        /// </summary>
        public static string strSegAndJoints {
            get {
                return ResourceManager.GetString("strSegAndJoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сегмент.
        /// </summary>
        public static string strSegment {
            get {
                return ResourceManager.GetString("strSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длина сегмента.
        /// </summary>
        public static string strSegmentLen {
            get {
                return ResourceManager.GetString("strSegmentLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбор файла.
        /// </summary>
        public static string strSelectFile {
            get {
                return ResourceManager.GetString("strSelectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция &quot;СЕРВИС&quot; не доступна для данного объекта.
        /// </summary>
        public static string strService {
            get {
                return ResourceManager.GetString("strService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Просмотр пробы.
        /// </summary>
        public static string strShowSample {
            get {
                return ResourceManager.GetString("strShowSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подпись.
        /// </summary>
        public static string strSignature {
            get {
                return ResourceManager.GetString("strSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Стендбай.
        /// </summary>
        public static string strStandBy {
            get {
                return ResourceManager.GetString("strStandBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Системное сообщение.
        /// </summary>
        public static string strSystemMessage {
            get {
                return ResourceManager.GetString("strSystemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Терминал.
        /// </summary>
        public static string strTerminal {
            get {
                return ResourceManager.GetString("strTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длит., мин.
        /// </summary>
        public static string strTestTime {
            get {
                return ResourceManager.GetString("strTestTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Напр. исп., кВ.
        /// </summary>
        public static string strTestVoltage {
            get {
                return ResourceManager.GetString("strTestVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Будет удалена вся информация связанная с этим анализом, включая таблицы и графики. Эта операция не доступна для отмены. Хотите продолжить?.
        /// </summary>
        public static string strThisDataWillRemove {
            get {
                return ResourceManager.GetString("strThisDataWillRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время измерения.
        /// </summary>
        public static string strTime {
            get {
                return ResourceManager.GetString("strTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время появления ЧИ.
        /// </summary>
        public static string strTimeOfPD {
            get {
                return ResourceManager.GetString("strTimeOfPD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Панель инструментов.
        /// </summary>
        public static string strToolbar {
            get {
                return ResourceManager.GetString("strToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Инструменты.
        /// </summary>
        public static string strTools {
            get {
                return ResourceManager.GetString("strTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип кабеля.
        /// </summary>
        public static string strTypeCable {
            get {
                return ResourceManager.GetString("strTypeCable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип изоляции: СПЭ, Длина кабельной линии: 1500 м. (СТО 56947007-29.120.55.058-2008 и ТУ 16-705.426-97).
        /// </summary>
        public static string strTypeInsulationAndNorms {
            get {
                return ResourceManager.GetString("strTypeInsulationAndNorms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип не определен.
        /// </summary>
        public static string strTypeNotDef {
            get {
                return ResourceManager.GetString("strTypeNotDef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип кабеля.
        /// </summary>
        public static string strTypeOfCable {
            get {
                return ResourceManager.GetString("strTypeOfCable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно загрузить лого.
        /// </summary>
        public static string strUnableLoadImageLogo {
            get {
                return ResourceManager.GetString("strUnableLoadImageLogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя объекта невозможно изменить..
        /// </summary>
        public static string strUnableRenameObject {
            get {
                return ResourceManager.GetString("strUnableRenameObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление одного сегмента не возможно.
        /// </summary>
        public static string strUnavailableDeleteSingleSegment {
            get {
                return ResourceManager.GetString("strUnavailableDeleteSingleSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Верхний порог.
        /// </summary>
        public static string strUpTreshold {
            get {
                return ResourceManager.GetString("strUpTreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ну возможно инициализировать USB устройство....
        /// </summary>
        public static string strUSBnotInit___ {
            get {
                return ResourceManager.GetString("strUSBnotInit___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение &quot;от&quot; должно быть меньше &quot;до&quot;.
        /// </summary>
        public static string strValueFromLessTO {
            get {
                return ResourceManager.GetString("strValueFromLessTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение от 30 до 100.
        /// </summary>
        public static string strValueMust30to100 {
            get {
                return ResourceManager.GetString("strValueMust30to100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение должно быть меньше длины..
        /// </summary>
        public static string strValueMustBeLessLen {
            get {
                return ResourceManager.GetString("strValueMustBeLessLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не корректное значение.
        /// </summary>
        public static string strValueUnreal {
            get {
                return ResourceManager.GetString("strValueUnreal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия.
        /// </summary>
        public static string strVersion {
            get {
                return ResourceManager.GetString("strVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид.
        /// </summary>
        public static string strView {
            get {
                return ResourceManager.GetString("strView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Просмотр приложений.
        /// </summary>
        public static string strViewAppendix {
            get {
                return ResourceManager.GetString("strViewAppendix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Длит. ВЧ сигнал.
        /// </summary>
        public static string strVLFTime {
            get {
                return ResourceManager.GetString("strVLFTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Напряжение.
        /// </summary>
        public static string strVoltage {
            get {
                return ResourceManager.GetString("strVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Исп. напряжение, кВ.
        /// </summary>
        public static string strVoltage_incPD {
            get {
                return ResourceManager.GetString("strVoltage_incPD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Напр. КЗ.
        /// </summary>
        public static string strVoltageClearing {
            get {
                return ResourceManager.GetString("strVoltageClearing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Угасание напряжения фаз.
        /// </summary>
        public static string strVoltageClearingOnPhases {
            get {
                return ResourceManager.GetString("strVoltageClearingOnPhases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Испытательное напряжение.
        /// </summary>
        public static string strVoltageDiag {
            get {
                return ResourceManager.GetString("strVoltageDiag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действующее напряжение.
        /// </summary>
        public static string strVoltageRMS {
            get {
                return ResourceManager.GetString("strVoltageRMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ожидание.
        /// </summary>
        public static string strWait {
            get {
                return ResourceManager.GetString("strWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ожидание завершения..
        /// </summary>
        public static string strWaitComplete {
            get {
                return ResourceManager.GetString("strWaitComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ожидаем ответ от устройства....
        /// </summary>
        public static string strWaitDeviceAnswer___ {
            get {
                return ResourceManager.GetString("strWaitDeviceAnswer___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание.
        /// </summary>
        public static string strWarning {
            get {
                return ResourceManager.GetString("strWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на изменены параметры фильтра.
        /// </summary>
        public static string strWarningChangeParams {
            get {
                return ResourceManager.GetString("strWarningChangeParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа с файлами.
        /// </summary>
        public static string strWorkWithFile {
            get {
                return ResourceManager.GetString("strWorkWithFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 10кВ.
        /// </summary>
        public static string strXPLE10kV {
            get {
                return ResourceManager.GetString("strXPLE10kV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 20кВ.
        /// </summary>
        public static string strXPLE20kV {
            get {
                return ResourceManager.GetString("strXPLE20kV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 33кВ.
        /// </summary>
        public static string strXPLE33kV {
            get {
                return ResourceManager.GetString("strXPLE33kV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 35кВ.
        /// </summary>
        public static string strXPLE35kV {
            get {
                return ResourceManager.GetString("strXPLE35kV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По 6кВ.
        /// </summary>
        public static string strXPLE6kV {
            get {
                return ResourceManager.GetString("strXPLE6kV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Год прокладки:.
        /// </summary>
        public static string strYearOfLaying {
            get {
                return ResourceManager.GetString("strYearOfLaying", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да.
        /// </summary>
        public static string strYes {
            get {
                return ResourceManager.GetString("strYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно хотите.
        /// </summary>
        public static string strYouRealyWant {
            get {
                return ResourceManager.GetString("strYouRealyWant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перекрытие.
        /// </summary>
        public static string strОverlap {
            get {
                return ResourceManager.GetString("strОverlap", resourceCulture);
            }
        }
    }
}
