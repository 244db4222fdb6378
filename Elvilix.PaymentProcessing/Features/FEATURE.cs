namespace Elvilix.PaymentProcessing.Features
{
    /// <summary>
    /// all features (for all applications)
    /// </summary>
    public enum FEATURE : int
    {
        /// <summary>
        /// Values identify features in data exchanged with the central server, so each number must
        /// stay fixed once assigned; add new features at the end with a fresh number rather than
        /// renumbering.
        /// </summary>
        TERMINAL_LEXIM = 1,
        TERMINAL_LCOM = 2,
        INCASS_CHEQUE = 3,
        FLASH_DETAILS = 4,
        RESTART_KIOSK = 5,
        TERMINAL_PRINTER_LEFT_MARGIN = 6,
        TERMINAL_SCANNER = 7,
        PAYBACK_ON_CHEQUE = 8,
        TERMINAL_PRINTER_OUT_SPEED = 9,
        TERMINAL_SKYLINK_MODEM_REBOOT = 10,
        TERMINAL_UPS = 11,
        TOUCHSCREEN_TEST = 12,
        PRINT_OLD_CHEQUES = 13,
        RETRY_ALL_PAYMENTS = 14,
        SEARCH_PAYMENTS = 15,
        CREATE_PAYMENTS = 16,
        SAFE_KEY_SEND = 17,
        TRAFFIC_STATISTICS = 18,
        EVERY_DAY_LOG_SEND = 19,
        TIME_SYNCHRONIZATION = 20,
        RECEIVE_TERMINAL_INFO = 21,
        PAYBACK_STATISTICS = 22,
        PAYSYSTEM_SETTLEMENT = 23,
        INDENTIFY_TECHNICIAN = 24,
        CREATING_TERMINAL_EVENTS = 25,
        GPRS_REVISION = 26,
        MANAGING_GATES_4_SUBS = 27,
        /// <summary>
        /// The numbering skips 28 here and 63 further down; reusing a skipped value would give it a
        /// second meaning wherever the old one is still stored or sent.
        /// </summary>
        REFRESH_TIME = 29,
        REPORT_PREPROCESSING = 30,
        REPORT_PAYMENTS = 31,
        REPORT_INCASSATIONS = 32,
        REPORT_TERMSTATISTICS = 33,
        REPORT_SUBDEALERS = 34,
        REPORT_SUBREWARDS = 35,
        REPORT_TERMINALS = 36,
        REPORT_COMMANDS = 37,
        REPORT_CONFIGDIFF = 38,
        REPORT_SETTLEMENT = 39,
        CONSOLIDATOR = 40,
        GATE_ANTHILL = 41,
        GATE_BIS = 42,
        GATE_PSKB = 43,
        GATE_TIERA = 44,
        GATE_MTS = 45,
        GATE_SKYLINK = 46,
        METRO_SPB = 47,
        TSZH_SOLARIS = 48,
        TSZH_TIHWIN = 49,
        TSZH_TOLIATTI = 50,
        POS_TERMINALS = 51,
        EXTRA_AMOUNT_COLUMN = 52,
        SHOW_GATE_BALANCES = 53,
        WHITE_LIST = 54,
        PRINTER_FONT_SIZE = 55,
        REPORT_RESURRECT = 56,
        COORDINATOR = 57,
        EXTRA_INFO = 58,
        PACKET_PROCESSING = 59,
        RESET_HOPPER = 60,
        GROUPS = 61,
        VISIBLE_COLUMNS = 62,
        NEWS = 64,
        REPORT_EVENTS = 65,
        REPORT_PROFILES = 66,
        AUTO_CONFIGDIFF = 67,
        IMAGE_DOWNLOAD = 68,
        CHECK_PREPROC_LIMIT = 69,
        MANUAL_PREDPROC_BLOCK = 70,
        SELECTION_CONTROL_SEARCH = 71,
        ACCOUNTS_HIERARCHY = 72,
        REFUND_PAYMENTS = 73,
        SUBCOM_GROUP_MODIFY = 74,
        APPLY_LATER_COMMANDS = 75,
        REPORT_TERMINALS_HISTORY = 76,
        PROFILE_SUB_MINMAX = 77,
        REPORT_BALANCES = 78,
        REPORT_SUMMARY = 79,
        ADVANCED_SUBCOM = 80,
        COORDINATE_ALL_TO_ONE = 81,
        NO_MONEY_SWITCH_GATE = 82,
        PAYMENT_COMMENTS = 83,
        PAYMENT_PAYDATETIME = 84,
        REPORT_TERMINALWORK = 85,
        RESURRECT_OPERATOR_COMIS = 86,
        RADMIN = 87,
        REPORT_STOREDPROC = 88,
        PAYMENT_STATUS_WEB = 89,
        MEGABONUS = 90,
        RESPONSIBLE_ACCOUNTS = 91,
        SUBDEALER_CONFIG = 92,
        INHERIT_FIXED_CONFIG = 93,
        ADDITIONAL_MENU = 94,
        PRIVATE_CABINET = 95,
        GATE_GIBDD_SPB = 96,
        REPORT_QUERIES = 97,
        SMS_ADVERT = 98,
        START_GAG = 99,
        GATE_RAPIDA = 100,
        GATE_YANDEX_MONEY = 101,
        GATE_CREDIT_PILOT = 102,
        GATE_MEGAFON_NW = 103,
        INCASS_PAYDATETIME = 104,
        VIEW_PAYMENTS_BOTH = 105,
        ADDITIONAL_CONFIG = 106,
        TERMINAL_BALANCE_BLOCK = 107,
        REPORT_TERMINFO = 108,
        ERROR_RECEIPT = 109,
        EXPORT_INCASSATIONS = 110,
        SIM_OPERATOR_INFO = 111,
        COMISSION_RESTRICTIONS = 112,
        RESURRECT_OPERATOR_ASK_CHANGE_PARAMS = 113,
        GATEWAY_RESTRICTIONS = 114,
        REPORT_TASKS = 115,
        PROFILE_COMISSION2 = 116,
        TERMINAL_MODEL = 117,
        ADVERT_PROFILE = 118,
        GATE_BEELINE = 119,
        GATE_YOTA = 120,
        NEW_RESURRECT = 121,
        PRINT_RECEIPT = 122,
        PRINT_FISCAL1 = 123,
        PRINT_FISCAL1_YARUS = 124,
        WHITE_LIST_SERVER = 125,
        GATE_INFO_ON_RECEIPT = 126,
        ADVERT_COUNTERS = 127,
        YOTA_INTERNET = 128,
        SHOW_FISCAL_MODE = 129,
        /// <summary>
        /// Members are plain sequential integers, not bit flags, so a set of enabled features
        /// cannot be combined with bitwise OR into one value of this type.
        /// </summary>
        IGNORE_MIN_AMOUNT = 130, //игнорировать минимум суммы на терминал при создании платежных поручений
        SHOW_CARD_PAYMENTS = 131, //отображать столбец для оплат с банковской карты
        FISCAL_REPORTS = 132,
        SUB_COMIS_REPORT = 133, //отображать вкладку "Агентские коммиссии" в отчетах
        EXTENDED_FILTER_COMBO = 134, //Отображать "расширенный фильтр" в гриде
        PRINT_INCASS = 135, //Печать инкассаций
        ETOKEN = 136, //Разрешить ведение ключей в ЕТОКЕНЕ
        MANAGE_PRIVATE_CABINET = 137,//разрешить работу с настройками л/каб
        GOSLOTO = 138, //разрешить Гослото
        AUTO_PROFILE_UPDATE = 139, //Иногда надо выключить постоянное обновление профиля, например при проблемах с сим-картой
        ONLINE_CHECK_CONDITIONS = 140, //проверка онлайн балансов агентов
        GENERATE_SEND_KEYS = 141, //разрешить перезаписывать ключи
        AUTO_SOFT_UPDATE = 142, //разрешить обновление программного обеспечения в автоматическом режиме
        COPY_PROFILE_FROM = 143, //Позволить копировать профиль
        ANALIZE_SUBCOMIS = 144, //разрешить исследовать агентские коммиссии для платежей
        GATE_THRESHOLD = 145, //Пороговые шлюзы
        BLOCK_TIME = 146, //Блокировка по времени
        USE_PARENT_MONEY = 147,
        PGP_REPORTS = 148, //Включить скрипты для отображения в отчетах коммиссий для агентов, для которых установлен flag USE_REPGRP_SCRIPTS
        SUBDEALER_SERVICES = 149, //разрешить работу с таблицей _subscom.
        VALIDATOR_TEST = 150, //разрешить тест валидаторов 
        COIN_ACCEPTOR = 151, //Разрешить вывод суммы до 10 рублей
        PGP_TASKS = 152, //Разрешить работу с PG-TASKS
        EXTENDED_FILTER_GROUPS = 153,
        MULTY_CURRENCY = 154, //Поддержка валют
        VIEW_PROFILE_PERMISSIONS = 155, 
        OPERATORS_PROFILE_VISIBLE_COLUMNS = 156, //Разрешить пользователю выбирать любые колонки в кофнигурации операторов
        COIN_COMISSION = 157, //Монетная коммиссия
        DEVICE_ERRORS = 158, //Разрешить отображение и просмотр ошибок
        INCASSATION_PROHIBITION = 159, //Запрет на проведение инкассации
        SMS_CONFIRM_PK = 160, //Подтверждение входа в л/к по SMS-коду
        TERMINAL_AMOUNT_DETAILS = 161, //Отображать детали сумм платежей по терминалу
        CONTROL_WORD_PIN_RECOVERY_PK = 162, //Восстановление PIN-кода контролного слова в ЛК
        CHECK_LIMITS_PK = 163,
        REGISTRY_WITH_TEL_NUMBERS = 164,//Разрешение использования реестров, которые содержат номера телефона с префиксом +7 или 8
        DISABLE_CCNETCOINS = 165,
        USE_CHAINPAYMENTS = 166,
        PROFILE_SEARCH = 167,
        UPLOADING_FILES_TO_SERVER = 168,
        GATEWAY_ALARM = 169,
        IMPORT_PAYMENTS = 170,
        SHOW_KIOSKVER = 171,
        SHOW_PROTOCOL_VALIDATORFIRMWARE_IP = 172,
        OPERATORS_PROFILE_SEARCH = 173,
        USE_TERMINAL_SCREENSHOTS = 174,
        SEND_PROFILE_ADVERT_LATER = 175, //Доступность для выполнения команды "Отправить обновление профиля и рекламу в профиль отложенно"
        SEND_UPDATE_LATER = 176, //Доступность для выполнения команды "Отправить обновление отложенно"
        COORDINATOR_GROUP_MODIFY = 177,
        ASSIGN_COORDINATOR_LATER = 178,
        MODULES = 179,
        TERMINAL_COUNTERS = 180,
        /// <summary>
        /// Membership of this list only names a feature; the 30-day threshold in the trailing note
        /// is not applied anywhere in this enum.
        /// </summary>
        LAST_CARD_TRANSACTION_TIME = 181, //!Терменал, по которому транзакции с карт производились давно (>30 дней назад)
        SHOW_EURO_ID = 182,
        PAYMENT_LIMITS = 183,
        SHOW_SENDER_CARD_NUMBER = 184,
        SHOW_INCASS_CASSETE_ID = 185,
        SHOW_ICCID = 186,
        SHOW_BILL_REJECT_COUNTER = 187,
        SMS_ADVERT_PRIVATECABINET = 188,
        CHECK_SMS_ADVERT_AGREEMENT = 189,
        BLACK_LIST = 190,
        TERMINALS_WORK_TIME = 191,
        SCHEDULER_SEARCH = 192,
        SHOW_CHEATED = 193,
        MASS_PROFILE_MODIFYING = 194,
        IMPORT_XLS_REGISTRY = 195,
        FOLDER_SYNC = 196,
        CLAIMS_PAYMENTS = 197,
        ROUNDING = 198,
        SHOW_FULL_MONITORING_AMOUNT_FOR_DAY = 199,
        /// <summary>
        /// The last two members use mixed case unlike the rest; their names are used as they stand,
        /// so renaming them changes any text produced from the enum name.
        /// </summary>
        Taxes = 200,
        FixComissionRestrict = 201
    }
}
