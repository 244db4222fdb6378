namespace Elvilix.PaymentProcessing.MonitoringClientRemoting.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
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
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elvilix.PaymentProcessing.MonitoringClientRemoting.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        ///   Looks up a localized string similar to Добавление.
        /// </summary>
        internal static string ActionID_Add {
            get {
                return ResourceManager.GetString("ActionID_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Пополнение задолженности.
        /// </summary>
        internal static string ActionID_AddDeposit {
            get {
                return ResourceManager.GetString("ActionID_AddDeposit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Блокирование.
        /// </summary>
        internal static string ActionID_Block {
            get {
                return ResourceManager.GetString("ActionID_Block", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Удаление.
        /// </summary>
        internal static string ActionID_Delete {
            get {
                return ResourceManager.GetString("ActionID_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Редактирование.
        /// </summary>
        internal static string ActionID_Modify {
            get {
                return ResourceManager.GetString("ActionID_Modify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Вывод из задолженности в компенсацию.
        /// </summary>
        internal static string ActionID_PayDepositToSubdealer {
            get {
                return ResourceManager.GetString("ActionID_PayDepositToSubdealer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Вывод из задолженности на виртуальный счет.
        /// </summary>
        internal static string ActionID_PayDepositToVirtual {
            get {
                return ResourceManager.GetString("ActionID_PayDepositToVirtual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разблокирование.
        /// </summary>
        internal static string ActionID_UnBlock {
            get {
                return ResourceManager.GetString("ActionID_UnBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Назначить и послать профиль рекламы.
        /// </summary>
        internal static string ApplyLaterCommandID_AssignAndSendAdvertProfile {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_AssignAndSendAdvertProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Назначить и послать профиль.
        /// </summary>
        internal static string ApplyLaterCommandID_AssignAndSendProfile {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_AssignAndSendProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Назначить координатора.
        /// </summary>
        internal static string ApplyLaterCommandID_AssignCoordinator {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_AssignCoordinator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Назначение комиссий.
        /// </summary>
        internal static string ApplyLaterCommandID_AssignSubcom {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_AssignSubcom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Запуск SMS-рекламы.
        /// </summary>
        internal static string ApplyLaterCommandID_ExecuteSmsAdvert {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_ExecuteSmsAdvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Запросить данные аппаратно-конфигурационный комплекс.
        /// </summary>
        internal static string ApplyLaterCommandID_RequestConfigs {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_RequestConfigs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Послать профиль пользователя.
        /// </summary>
        internal static string ApplyLaterCommandID_SendProfile {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_SendProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обновить данные в базе ТМ.
        /// </summary>
        internal static string ApplyLaterCommandID_SendUpdate {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_SendUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Остановка SMS-рекламы.
        /// </summary>
        internal static string ApplyLaterCommandID_StopSmsAdvert {
            get {
                return ResourceManager.GetString("ApplyLaterCommandID_StopSmsAdvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Прием всех ключей.
        /// </summary>
        internal static string CommandID_AcceptUpdateKeys {
            get {
                return ResourceManager.GetString("CommandID_AcceptUpdateKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Блокировка ТМ. Возможные значения Status
        ///Complete - ТМ заблокирован через буфер команд,
        ///InProcess - ТМ заблокирован оперативно,
        ///Failed - ТМ не отвечает,
        ///Stopped - локально достигнут лимит блокировок. /// .
        /// </summary>
        internal static string CommandID_Block {
            get {
                return ResourceManager.GetString("CommandID_Block", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отмена платежа.
        /// </summary>
        internal static string CommandID_CancelPayment {
            get {
                return ResourceManager.GetString("CommandID_CancelPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отмена зарезервированного платежа.
        /// </summary>
        internal static string CommandID_CancelPreprocessingPayment {
            get {
                return ResourceManager.GetString("CommandID_CancelPreprocessingPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отмена платежа в платежном сервере.
        /// </summary>
        internal static string CommandID_CancelPreprocessingPaymentPS {
            get {
                return ResourceManager.GetString("CommandID_CancelPreprocessingPaymentPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Запуск процесса сверки.
        /// </summary>
        internal static string CommandID_ClaimsPayments {
            get {
                return ResourceManager.GetString("CommandID_ClaimsPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Резервирование платежа.
        /// </summary>
        internal static string CommandID_CreatePreprocessingPayment {
            get {
                return ResourceManager.GetString("CommandID_CreatePreprocessingPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отмена &quot;повышенной защиты&quot; в купюроприемнике.
        /// </summary>
        internal static string CommandID_DisableValidatorHighSecurity {
            get {
                return ResourceManager.GetString("CommandID_DisableValidatorHighSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Включение &quot;повышенной защиты&quot; в купюроприемнике.
        /// </summary>
        internal static string CommandID_EnableValidatorHighSecurity {
            get {
                return ResourceManager.GetString("CommandID_EnableValidatorHighSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Передача файла FileSend.
        /// </summary>
        internal static string CommandID_FileSend {
            get {
                return ResourceManager.GetString("CommandID_FileSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Передача файла FileSend2.
        /// </summary>
        internal static string CommandID_FileSend2 {
            get {
                return ResourceManager.GetString("CommandID_FileSend2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Генерация и передача ключей.
        /// </summary>
        internal static string CommandID_GenerateAndSendKeys {
            get {
                return ResourceManager.GetString("CommandID_GenerateAndSendKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отдельная печать квитанции.
        /// </summary>
        internal static string CommandID_HandbillPayment {
            get {
                return ResourceManager.GetString("CommandID_HandbillPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отдельная печать квитанции (зарезервированный поток).
        /// </summary>
        internal static string CommandID_HandbillPreprocessingPayment {
            get {
                return ResourceManager.GetString("CommandID_HandbillPreprocessingPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Перезагрузка аппаратно-конфигурационного комплекса.
        /// </summary>
        internal static string CommandID_Reboot {
            get {
                return ResourceManager.GetString("CommandID_Reboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Перезагрузка программно-конфигурационного комплекса.
        /// </summary>
        internal static string CommandID_RebootSW {
            get {
                return ResourceManager.GetString("CommandID_RebootSW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Возврат платежа.
        /// </summary>
        internal static string CommandID_RefundPayment {
            get {
                return ResourceManager.GetString("CommandID_RefundPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отказ от зарезервированного платежа.
        /// </summary>
        internal static string CommandID_RefundPreprocessingPayment {
            get {
                return ResourceManager.GetString("CommandID_RefundPreprocessingPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Запросить данные аппаратно-конфигурационный комплекс.
        /// </summary>
        internal static string CommandID_RequestConfigs {
            get {
                return ResourceManager.GetString("CommandID_RequestConfigs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Получить файл конфигурации.
        /// </summary>
        internal static string CommandID_RequestConfigXml {
            get {
                return ResourceManager.GetString("CommandID_RequestConfigXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выгрузка логов.
        /// </summary>
        internal static string CommandID_RequestLogs {
            get {
                return ResourceManager.GetString("CommandID_RequestLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Получить скриншот.
        /// </summary>
        internal static string CommandID_RequestScreenshot {
            get {
                return ResourceManager.GetString("CommandID_RequestScreenshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Запросить данные о терминале.
        /// </summary>
        internal static string CommandID_RequestTermInfo {
            get {
                return ResourceManager.GetString("CommandID_RequestTermInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обнуление counter&apos;а банковских карт.
        /// </summary>
        internal static string CommandID_ResetCaptureCardCounter {
            get {
                return ResourceManager.GetString("CommandID_ResetCaptureCardCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обнуление counter&apos;а обманутых пользователей.
        /// </summary>
        internal static string CommandID_ResetCheatedCounter {
            get {
                return ResourceManager.GetString("CommandID_ResetCheatedCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обнуление counter&apos;а ЭКЛЗ.
        /// </summary>
        internal static string CommandID_ResetEKLZCounter {
            get {
                return ResourceManager.GetString("CommandID_ResetEKLZCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Переподписать файлы.
        /// </summary>
        internal static string CommandID_ResignFiles {
            get {
                return ResourceManager.GetString("CommandID_ResignFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Оживление платежа.
        /// </summary>
        internal static string CommandID_ResurrectPayment {
            get {
                return ResourceManager.GetString("CommandID_ResurrectPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Оживление зарезервированного платежа.
        /// </summary>
        internal static string CommandID_ResurrectPreprocessingPayment {
            get {
                return ResourceManager.GetString("CommandID_ResurrectPreprocessingPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Перепечать всех платежей.
        /// </summary>
        internal static string CommandID_RetryAllPayments {
            get {
                return ResourceManager.GetString("CommandID_RetryAllPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Перепечать платежа.
        /// </summary>
        internal static string CommandID_RetryPayment {
            get {
                return ResourceManager.GetString("CommandID_RetryPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Передача сообщения.
        /// </summary>
        internal static string CommandID_SendMessage {
            get {
                return ResourceManager.GetString("CommandID_SendMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выключение аппаратно-программного комплекса.
        /// </summary>
        internal static string CommandID_ShutDown {
            get {
                return ResourceManager.GetString("CommandID_ShutDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разблокировка ТМ.
        /// </summary>
        internal static string CommandID_Unblock {
            get {
                return ResourceManager.GetString("CommandID_Unblock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Посылка профиля рекламы стандарт.
        /// </summary>
        internal static string CommandID_UpdateAdvertsProfile {
            get {
                return ResourceManager.GetString("CommandID_UpdateAdvertsProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Посылка профиля рекламы ТОП.
        /// </summary>
        internal static string CommandID_UpdateAdvertsTopProfile {
            get {
                return ResourceManager.GetString("CommandID_UpdateAdvertsTopProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Посылка профиля аппаратно-конфигурационный комплекс.
        /// </summary>
        internal static string CommandID_UpdateConfigProfile {
            get {
                return ResourceManager.GetString("CommandID_UpdateConfigProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обновление ключей.
        /// </summary>
        internal static string CommandID_UpdateKeys {
            get {
                return ResourceManager.GetString("CommandID_UpdateKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Посылка профиля операторы и меню.
        /// </summary>
        internal static string CommandID_UpdateOperatorsProfile {
            get {
                return ResourceManager.GetString("CommandID_UpdateOperatorsProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Передача Белых списков.
        /// </summary>
        internal static string CommandID_UpdateWhiteList {
            get {
                return ResourceManager.GetString("CommandID_UpdateWhiteList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выполнена.
        /// </summary>
        internal static string CommandStatus_Complete {
            get {
                return ResourceManager.GetString("CommandStatus_Complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Создана.
        /// </summary>
        internal static string CommandStatus_Created {
            get {
                return ResourceManager.GetString("CommandStatus_Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Удалена.
        /// </summary>
        internal static string CommandStatus_Deleted {
            get {
                return ResourceManager.GetString("CommandStatus_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Не исполнилась.
        /// </summary>
        internal static string CommandStatus_Failed {
            get {
                return ResourceManager.GetString("CommandStatus_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Начата передача файла.
        /// </summary>
        internal static string CommandStatus_FileTransfer {
            get {
                return ResourceManager.GetString("CommandStatus_FileTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to В процессе.
        /// </summary>
        internal static string CommandStatus_InProcess {
            get {
                return ResourceManager.GetString("CommandStatus_InProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Получена.
        /// </summary>
        internal static string CommandStatus_Received {
            get {
                return ResourceManager.GetString("CommandStatus_Received", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Прервана.
        /// </summary>
        internal static string CommandStatus_Stopped {
            get {
                return ResourceManager.GetString("CommandStatus_Stopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Счета.
        /// </summary>
        internal static string ObjectID_Accounts {
            get {
                return ResourceManager.GetString("ObjectID_Accounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Автомат автоматического внесения.
        /// </summary>
        internal static string ObjectID_AutoDepositSystem {
            get {
                return ResourceManager.GetString("ObjectID_AutoDepositSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Субдилеры.
        /// </summary>
        internal static string ObjectID_Subdealers {
            get {
                return ResourceManager.GetString("ObjectID_Subdealers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Терминалы.
        /// </summary>
        internal static string ObjectID_Terminals {
            get {
                return ResourceManager.GetString("ObjectID_Terminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to высокий.
        /// </summary>
        internal static string Priority_High {
            get {
                return ResourceManager.GetString("Priority_High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to низкий.
        /// </summary>
        internal static string Priority_Low {
            get {
                return ResourceManager.GetString("Priority_Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to обычный.
        /// </summary>
        internal static string Priority_Normal {
            get {
                return ResourceManager.GetString("Priority_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Равно.
        /// </summary>
        internal static string PrivateCabinetConditionTypes_Equal {
            get {
                return ResourceManager.GetString("PrivateCabinetConditionTypes_Equal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Меньше.
        /// </summary>
        internal static string PrivateCabinetConditionTypes_Less {
            get {
                return ResourceManager.GetString("PrivateCabinetConditionTypes_Less", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Меньше или равно.
        /// </summary>
        internal static string PrivateCabinetConditionTypes_LessOrEqual {
            get {
                return ResourceManager.GetString("PrivateCabinetConditionTypes_LessOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Больше.
        /// </summary>
        internal static string PrivateCabinetConditionTypes_More {
            get {
                return ResourceManager.GetString("PrivateCabinetConditionTypes_More", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Больше или равно.
        /// </summary>
        internal static string PrivateCabinetConditionTypes_MoreOrEqual {
            get {
                return ResourceManager.GetString("PrivateCabinetConditionTypes_MoreOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Закрытие счета.
        /// </summary>
        internal static string PrivateCabinetEventTypes_Close {
            get {
                return ResourceManager.GetString("PrivateCabinetEventTypes_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Оплата через кабинет.
        /// </summary>
        internal static string PrivateCabinetEventTypes_PrivateCabinetPayment {
            get {
                return ResourceManager.GetString("PrivateCabinetEventTypes_PrivateCabinetPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Пополнение счета из кабинета.
        /// </summary>
        internal static string PrivateCabinetEventTypes_PrivateCabinetReplenish {
            get {
                return ResourceManager.GetString("PrivateCabinetEventTypes_PrivateCabinetReplenish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Регистрация пользователя.
        /// </summary>
        internal static string PrivateCabinetEventTypes_Register {
            get {
                return ResourceManager.GetString("PrivateCabinetEventTypes_Register", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выпуск виртуальной карты.
        /// </summary>
        internal static string PrivateCabinetEventTypes_VirtualCardProduce {
            get {
                return ResourceManager.GetString("PrivateCabinetEventTypes_VirtualCardProduce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Android.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_android_client {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_android_client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IOS.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_ios_client {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_ios_client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Партнеры Сityads.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_lead_cityads {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_lead_cityads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Партнеры Salesleads.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_lead_salesleads {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_lead_salesleads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to microsites QIWI.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_microsite_qiwi {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_microsite_qiwi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Терминал.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_terminal {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_terminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Не определен.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_unknown {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Интернет.
        /// </summary>
        internal static string PrivateCabinetSourceTypes_website {
            get {
                return ResourceManager.GetString("PrivateCabinetSourceTypes_website", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реклама.
        /// </summary>
        internal static string ProfileType_Advert {
            get {
                return ResourceManager.GetString("ProfileType_Advert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реклама топ.
        /// </summary>
        internal static string ProfileType_AdvertTOP {
            get {
                return ResourceManager.GetString("ProfileType_AdvertTOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Комиссия.
        /// </summary>
        internal static string ProfileType_Comission {
            get {
                return ResourceManager.GetString("ProfileType_Comission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Аппаратно-конфигурационный комплекс.
        /// </summary>
        internal static string ProfileType_Config {
            get {
                return ResourceManager.GetString("ProfileType_Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Координатор.
        /// </summary>
        internal static string ProfileType_Coordinator {
            get {
                return ResourceManager.GetString("ProfileType_Coordinator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Фиктивная поставщику комиссий.
        /// </summary>
        internal static string ProfileType_FictiveAddComission {
            get {
                return ResourceManager.GetString("ProfileType_FictiveAddComission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Профиль шлюза.
        /// </summary>
        internal static string ProfileType_GateProfile {
            get {
                return ResourceManager.GetString("ProfileType_GateProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Интерфейс.
        /// </summary>
        internal static string ProfileType_Interface {
            get {
                return ResourceManager.GetString("ProfileType_Interface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Меню.
        /// </summary>
        internal static string ProfileType_Menu {
            get {
                return ResourceManager.GetString("ProfileType_Menu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Дополнительная графа.
        /// </summary>
        internal static string ProfileType_MenuExtra {
            get {
                return ResourceManager.GetString("ProfileType_MenuExtra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ограничения операторов.
        /// </summary>
        internal static string ProfileType_OperatorRestriction {
            get {
                return ResourceManager.GetString("ProfileType_OperatorRestriction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ограничение на сумму.
        /// </summary>
        internal static string ProfileType_PaymentLimit {
            get {
                return ResourceManager.GetString("ProfileType_PaymentLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Профиль.
        /// </summary>
        internal static string ProfileType_Profile {
            get {
                return ResourceManager.GetString("ProfileType_Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Роли.
        /// </summary>
        internal static string ProfileType_Role {
            get {
                return ResourceManager.GetString("ProfileType_Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Комиссия субдилера.
        /// </summary>
        internal static string ProfileType_SubdealerComission {
            get {
                return ResourceManager.GetString("ProfileType_SubdealerComission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Налоги для операторов.
        /// </summary>
        internal static string ProfileType_TaxesForOperator {
            get {
                return ResourceManager.GetString("ProfileType_TaxesForOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Налоговый профиль.
        /// </summary>
        internal static string ProfileType_TaxProfile {
            get {
                return ResourceManager.GetString("ProfileType_TaxProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Квитанция.
        /// </summary>
        internal static string ProfileType_Ticket {
            get {
                return ResourceManager.GetString("ProfileType_Ticket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Список терминалов.
        /// </summary>
        internal static string Reports_DataListName {
            get {
                return ResourceManager.GetString("Reports_DataListName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отчетный период.
        /// </summary>
        internal static string Reports_ReportPeriodHeader {
            get {
                return ResourceManager.GetString("Reports_ReportPeriodHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Дата формирования отчета.
        /// </summary>
        internal static string Reports_ReportTimeHeader {
            get {
                return ResourceManager.GetString("Reports_ReportTimeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Инкассаторский реестр.
        /// </summary>
        internal static string SchedulerTaskType_SolretoIncassationReestr {
            get {
                return ResourceManager.GetString("SchedulerTaskType_SolretoIncassationReestr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей БАННЕРА.
        /// </summary>
        internal static string SchedulerTaskType_BannerRegestrum {
            get {
                return ResourceManager.GetString("SchedulerTaskType_BannerRegestrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей Башнефти.
        /// </summary>
        internal static string SchedulerTaskType_BashRegestrum {
            get {
                return ResourceManager.GetString("SchedulerTaskType_BashRegestrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наблюдатель ДПН.
        /// </summary>
        internal static string SchedulerTaskType_BDPNObserver {
            get {
                return ResourceManager.GetString("SchedulerTaskType_BDPNObserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей ContentPayment.
        /// </summary>
        internal static string SchedulerTaskType_ContentPaymentRegestrum {
            get {
                return ResourceManager.GetString("SchedulerTaskType_ContentPaymentRegestrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Получение справочников.
        /// </summary>
        internal static string SchedulerTaskType_DownloadDirectories {
            get {
                return ResourceManager.GetString("SchedulerTaskType_DownloadDirectories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обновление курсов валют.
        /// </summary>
        internal static string SchedulerTaskType_DownloadExchangeRates {
            get {
                return ResourceManager.GetString("SchedulerTaskType_DownloadExchangeRates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Загрузка справочника Unistream.
        /// </summary>
        internal static string SchedulerTaskType_DownloadUnistreamDirectories {
            get {
                return ResourceManager.GetString("SchedulerTaskType_DownloadUnistreamDirectories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей FlyerBANNER.
        /// </summary>
        internal static string SchedulerTaskType_FlyerBannerRegestrum {
            get {
                return ResourceManager.GetString("SchedulerTaskType_FlyerBannerRegestrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Автоматическая регистрация платежных точек для шлюза.
        /// </summary>
        internal static string SchedulerTaskType_GatewayPointsRegistration {
            get {
                return ResourceManager.GetString("SchedulerTaskType_GatewayPointsRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Передача отчетов шлюза.
        /// </summary>
        internal static string SchedulerTaskType_GatewayReportSender {
            get {
                return ResourceManager.GetString("SchedulerTaskType_GatewayReportSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Передача статистики шлюза.
        /// </summary>
        internal static string SchedulerTaskType_GatewayStatisticsSender {
            get {
                return ResourceManager.GetString("SchedulerTaskType_GatewayStatisticsSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Импорт данных о пользователях.
        /// </summary>
        internal static string SchedulerTaskType_ImportUserData {
            get {
                return ResourceManager.GetString("SchedulerTaskType_ImportUserData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей КИВИ.
        /// </summary>
        internal static string SchedulerTaskType_KBRegistry {
            get {
                return ResourceManager.GetString("SchedulerTaskType_KBRegistry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Сбор вложении для почтового сервера.
        /// </summary>
        internal static string SchedulerTaskType_MailAttachmentCollector {
            get {
                return ResourceManager.GetString("SchedulerTaskType_MailAttachmentCollector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Отправка статистики через почту.
        /// </summary>
        internal static string SchedulerTaskType_MailGatewayStatisticsSender {
            get {
                return ResourceManager.GetString("SchedulerTaskType_MailGatewayStatisticsSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Генератор операторов.
        /// </summary>
        internal static string SchedulerTaskType_OperatorsGenerator {
            get {
                return ResourceManager.GetString("SchedulerTaskType_OperatorsGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей Оператора.
        /// </summary>
        internal static string SchedulerTaskType_OperatorsPaymentRegestrum {
            get {
                return ResourceManager.GetString("SchedulerTaskType_OperatorsPaymentRegestrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to База Оператора пополнений.
        /// </summary>
        internal static string SchedulerTaskType_OrsReportImport {
            get {
                return ResourceManager.GetString("SchedulerTaskType_OrsReportImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей OsmpHttp.
        /// </summary>
        internal static string SchedulerTaskType_OsmpHttpRegestrum {
            get {
                return ResourceManager.GetString("SchedulerTaskType_OsmpHttpRegestrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to консолидированная почта.
        /// </summary>
        internal static string SchedulerTaskType_RapidaConsolidatorMail {
            get {
                return ResourceManager.GetString("SchedulerTaskType_RapidaConsolidatorMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to консолидированный реестр.
        /// </summary>
        internal static string SchedulerTaskType_RapidaConsolidatorRecon {
            get {
                return ResourceManager.GetString("SchedulerTaskType_RapidaConsolidatorRecon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Сбор и отправка отчетов.
        /// </summary>
        internal static string SchedulerTaskType_ReportTask {
            get {
                return ResourceManager.GetString("SchedulerTaskType_ReportTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр банера RSB.
        /// </summary>
        internal static string SchedulerTaskType_RSBBannerRegistry {
            get {
                return ResourceManager.GetString("SchedulerTaskType_RSBBannerRegistry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей RSB.
        /// </summary>
        internal static string SchedulerTaskType_RSBTransactions {
            get {
                return ResourceManager.GetString("SchedulerTaskType_RSBTransactions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр платежей RSBMAIL.
        /// </summary>
        internal static string SchedulerTaskType_RSBTransactionsMail {
            get {
                return ResourceManager.GetString("SchedulerTaskType_RSBTransactionsMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Универсальный реестр.
        /// </summary>
        internal static string SchedulerTaskType_UniversalRegistry {
            get {
                return ResourceManager.GetString("SchedulerTaskType_UniversalRegistry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр ЖКХ через почту.
        /// </summary>
        internal static string SchedulerTaskType_ZKHAhMail {
            get {
                return ResourceManager.GetString("SchedulerTaskType_ZKHAhMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Реестр ЖКХ в онлайне.
        /// </summary>
        internal static string SchedulerTaskType_ZKHTurboMail {
            get {
                return ResourceManager.GetString("SchedulerTaskType_ZKHTurboMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Аппаратная ошибка считывателя.
        /// </summary>
        internal static string TerminalBlocked_CardReaderError {
            get {
                return ResourceManager.GetString("TerminalBlocked_CardReaderError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Нет связи с сервером.
        /// </summary>
        internal static string TerminalBlocked_ConnectionError {
            get {
                return ResourceManager.GetString("TerminalBlocked_ConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обнаружена критическая ошибка (возможен сбой программного обеспечения).
        /// </summary>
        internal static string TerminalBlocked_CriticalError {
            get {
                return ResourceManager.GetString("TerminalBlocked_CriticalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Аппаратная ошибка диспенсера.
        /// </summary>
        internal static string TerminalBlocked_DispenserError {
            get {
                return ResourceManager.GetString("TerminalBlocked_DispenserError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Аппаратная ошибка файловой системы.
        /// </summary>
        internal static string TerminalBlocked_FileSystemError {
            get {
                return ResourceManager.GetString("TerminalBlocked_FileSystemError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Невозможно загрузить курсы валют.
        /// </summary>
        internal static string TerminalBlocked_InvalidExchangedRates {
            get {
                return ResourceManager.GetString("TerminalBlocked_InvalidExchangedRates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ошибка загрузки ключей.
        /// </summary>
        internal static string TerminalBlocked_KeyDownloadError {
            get {
                return ResourceManager.GetString("TerminalBlocked_KeyDownloadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Аппаратный сбой принтера.
        /// </summary>
        internal static string TerminalBlocked_PrinterError {
            get {
                return ResourceManager.GetString("TerminalBlocked_PrinterError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Команда сервера.
        /// </summary>
        internal static string TerminalBlocked_ServerCommand {
            get {
                return ResourceManager.GetString("TerminalBlocked_ServerCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Аппаратная ошибка купюроприемника.
        /// </summary>
        internal static string TerminalBlocked_ValidatorError {
            get {
                return ResourceManager.GetString("TerminalBlocked_ValidatorError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обманутые пользователи.
        /// </summary>
        internal static string TerminalFlag_BlockCheatedPayments {
            get {
                return ResourceManager.GetString("TerminalFlag_BlockCheatedPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Конфигурация отсутствует.
        /// </summary>
        internal static string TerminalFlag_ConfigAbsent {
            get {
                return ResourceManager.GetString("TerminalFlag_ConfigAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Конфигурация отличается.
        /// </summary>
        internal static string TerminalFlag_ConfigDiffer {
            get {
                return ResourceManager.GetString("TerminalFlag_ConfigDiffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Меню отличается.
        /// </summary>
        internal static string TerminalFlag_MenuDiffer {
            get {
                return ResourceManager.GetString("TerminalFlag_MenuDiffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Операторы отсутствуют.
        /// </summary>
        internal static string TerminalFlag_OperatorsAbsent {
            get {
                return ResourceManager.GetString("TerminalFlag_OperatorsAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Операторы отличаются.
        /// </summary>
        internal static string TerminalFlag_OperatorsDiffer {
            get {
                return ResourceManager.GetString("TerminalFlag_OperatorsDiffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Нет квитовок 3-х рекламных ленты.
        /// </summary>
        internal static string TerminalFlag_ReceiptsAbsent {
            get {
                return ResourceManager.GetString("TerminalFlag_ReceiptsAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Квитовки 3-х рекламных лент отличаются.
        /// </summary>
        internal static string TerminalFlag_ReceiptsDiffer {
            get {
                return ResourceManager.GetString("TerminalFlag_ReceiptsDiffer", resourceCulture);
            }
        }
    }
}
