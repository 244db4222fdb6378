/*
 * Holds the monitoring client's shared look-and-feel state and applies it to controls. Colors, the
 * header font and several XML sections live in static fields with built-in defaults. LoadSettings
 * overwrites them from a settings file, and the paint helpers then copy the current values onto
 * Krypton groups, buttons and XPDataTable grids. That means LoadSettings has to run before
 * painting for file values to show. GetText turns Caption enum values into display strings, using
 * the Captions section kept by LoadSettings, and falls back to the enum name when no entry is
 * found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    internal class InterfaceSettings
    {
        /// <summary>
        /// Start and end of the gradient that PaintHeaderGroup puts on the group body; LoadSettings
        /// can replace them from GradientColor0/GradientColor1.
        /// </summary>
        public static Color ColorGradient0 = Color.FromArgb(230, 230, 230);
        public static Color ColorGradient1 = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// Start and end of the header strip gradient; LoadSettings can replace them from
        /// CaptionColor0/CaptionColor1.
        /// </summary>
        public static Color ColorCaption0 = Color.FromArgb(0, 0, 0);
        public static Color ColorCaption1 = Color.FromArgb(0, 0, 0);

        public static Color ColorStatus = Color.FromArgb(46, 46, 46);

        /// <summary>
        /// setButtonsColor uses ButtonColor0 as the flat back of check buttons and as the gradient
        /// start of normal buttons, ButtonColor1 as that gradient's end, and ButtonColor2 for both
        /// ends of disabled buttons.
        /// </summary>
        public static Color ButtonColor0 = Color.FromArgb(255, 255, 255);
        public static Color ButtonColor1 = Color.FromArgb(212, 208, 200);
        public static Color ButtonColor2 = Color.FromArgb(212, 208, 200);

        /// <summary>
        /// Used both for header text and, through SetFontColor, for check-button text.
        /// </summary>
        public static Color HeaderFontColor = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// The Table* colors are read only by PaintXpTable, and LoadSettings never changes them.
        /// </summary>
        public static Color TableAlternatingRowColor = Color.FromArgb(230, 230, 230);

        public static Color TableBackColor = Color.FromArgb(240, 240, 240);

        public static Color TableForeColor = Color.FromArgb(60, 60, 60);

        public static Color TableGridColor = Color.FromArgb(210, 210, 210);

        public static Color TableSelectionBackColor = Color.FromArgb(190, 190, 190);

        public static Color TableSelectionForeColor = Color.FromArgb(80, 80, 80);

        public static Color TableUnfocusedSelectionBackColor = Color.FromArgb(200, 200, 200);

        public static Color TableUnfocusedSelectionForeColor = Color.FromArgb(80, 80, 80);

        /// <summary>
        /// LoadSettings replaces this when the file has a CaptionFont entry.
        /// </summary>
        public static Font HeaderFont = new Font("Arial", 14.25F);

        public static int LabelOffset = 8;

        /// <summary>
        /// The status colors are computed once, during static initialization, from TableBackColor,
        /// which is declared above them; with the default (240,240,240) this gives (220,220,240).
        /// Later assignments to TableBackColor do not update them, and each component of
        /// TableBackColor must be large enough for its subtraction (B at least 80 for
        /// StoppedColor), or Color.FromArgb throws while the type initializes.
        /// </summary>
        public static Color CreatedColor = Color.FromArgb(TableBackColor.R - 20, TableBackColor.G - 20, TableBackColor.B);

        public static Color DeletedColor = Color.FromArgb(TableBackColor.R, TableBackColor.G - 20, TableBackColor.B - 20);

        public static Color ReceivedColor = Color.FromArgb(TableBackColor.R, TableBackColor.G, TableBackColor.B - 35);

        public static Color CompleteColor = Color.FromArgb(TableBackColor.R - 25, TableBackColor.G, TableBackColor.B - 25);

        public static Color FailedColor = Color.FromArgb(TableBackColor.R, TableBackColor.G - 25,  TableBackColor.B);

        /// <summary>
        /// With the default back color this comes out as (240,200,160).
        /// </summary>
        public static Color StoppedColor = Color.FromArgb(TableBackColor.R, TableBackColor.G - 40,  TableBackColor.B - 80);

        public static Color TransferColor = Color.FromArgb(TableBackColor.R - 10, TableBackColor.G, TableBackColor.B);

        public static Color UnknownColor = Color.FromArgb(TableBackColor.R, TableBackColor.G - 35, TableBackColor.B - 35);

        public static Color DeletedTerminalColor = Color.LightGray;

        /// <summary>
        /// Stays null until LoadSettings finds a Captions section; while it is null GetText returns
        /// plain enum names.
        /// </summary>
        private static XmlNode xmlCaptions;

        public static XmlNode XmlTerminalModels;

        public static XmlNode XmlImportExport; // Для экспорта/импорта таблицы растоновки

        public static XmlNode XmlTerminalAdverts; // рекламное ПО (reclama po)

        // Список команд, для которых кнопка удаления вынесена на отдельное окно с выбором платежек для отмены
        public static List<int> CancelPSlist = new List<int>();

        // Цвет для легенды дерева команд
        public static Color GetCommandStatusColor(CommandStatus status)
        {
            // Both "received by terminal" statuses share one color, and any status not listed
            // falls through to UnknownColor.
            switch (status)
            {
                case CommandStatus.Created:
                    return CreatedColor;

                case CommandStatus.DeletedByManager:
                    return DeletedColor;

                case CommandStatus.ReceivedByTerminal:
                case CommandStatus.CancelReceivedByTerminal:
                    return ReceivedColor;

                case CommandStatus.Aborted:
                    return StoppedColor;

                case CommandStatus.Complete:
                    return CompleteColor;

                case CommandStatus.Error:
                    return FailedColor;

                case CommandStatus.Prepared:
                    return TransferColor;

                default:
                    return UnknownColor;
            }
        }

        // Получить строку для названия контрола по базовой строке на именительном падеже
        public static String GetText(Caption caption)
        {
            // The three shorter overloads all forward to the four-argument GetText, filling in the
            // nominative case and no capitalization.
            return GetText(caption, Padej.Imenit);
        }

        // Получить строку для названия контрола по базовой строке для заданного падежа
        public static String GetText(Caption caption, Padej padej)
        {
            return GetText(caption, padej, false);
        }

        // Получить строку для названия контрола по базовой строке на именительном падеже с возможностью отобразить с большой буквы
        public static String GetText(Caption caption, bool uppercaseFirstLetter)
        {
            return GetText(caption, Padej.Imenit, uppercaseFirstLetter);
        }

        // Получить строку для названия контрола по базовой строке для заданного падежа с возможностью отобразить с большой буквы
        public static String GetText(Caption caption, Padej padej, bool uppercaseFirstLetter)
        {
            // Стандартное значение
            String result = caption.ToString();

            // Попытаемся получить падеж
            if (xmlCaptions != null)
            {
                // Any exception during the lookup, including an index past the end of the split
                // entry, is swallowed and leaves the enum-name fallback in place.
                try
                {
                    // Нашли узел с подходящей записью
                    XmlElement node = xmlCaptions[caption.ToString()];

                    // The Captions child element is found by the enum name; if it is missing, the
                    // enum name is returned.
                    if (node != null)
                    {
                        // Разбиваем на массив
                        String[] tmp = node.InnerText.Split('|');

                        // Получаем нужную запись
                        if (tmp.Length > 1)
                        {
                             // The first part is the stem and the part at the case's numeric index
                             // is a suffix. For "Abc|d|e" with a case valued 2 the result is
                             // "Abce"; if that suffix is empty, only "Abc" is returned.
                             result = (tmp[(int)padej] != "") ? tmp[0]+tmp[(int)padej] : tmp[0];
                        }
                        else
                        {
                            // An entry with no '|' is used unchanged for every case.
                            result = tmp[0];
                        }
                    }
                }
                catch
                {}
            }

            // Если нужно возвращаем строку с большой буквы
            if (uppercaseFirstLetter)
            {
                // Only the first character is upper-cased; the rest stays as found.
                return result.Substring(0, 1).ToUpper() + result.Substring(1);
            }
            
            return result;
        }

        // Загрузка файла с настройками
        public static void LoadSettings(string filename)
        {
            // Разбираем XML
            XmlDocument xml = new XmlDocument();
            // A missing or malformed file is ignored, and DocumentElement then stays null. Every
            // later section is guarded, so the static fields keep whatever values they had before.
            try
            {
                xml.Load(filename);
            }
            catch
            { }

            try
            {
                // The null-conditional keeps an unloaded document from throwing here.
                XmlNode xmlInterface = xml.DocumentElement?["Interface"];

                // All entries below share one try block, so the first value that fails to parse
                // skips the remaining entries, while values already applied are kept.
                if (xmlInterface != null)
                {
                    // "CaptionColor0"
                    XmlElement xmlCaptionColor0 = xmlInterface["CaptionColor0"];
                    if (xmlCaptionColor0 != null)
                    {
                        // The text is hex for a full 32-bit ARGB value: "FF336699" gives an opaque
                        // color, while a six-digit "336699" parses with alpha 0 and the color
                        // comes out fully transparent.
                        ColorCaption0 = Color.FromArgb(int.Parse(xmlCaptionColor0.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "CaptionColor1"
                    XmlElement xmlCaptionColor1 = xmlInterface["CaptionColor1"];
                    if (xmlCaptionColor1 != null)
                    {
                        ColorCaption1 = Color.FromArgb(int.Parse(xmlCaptionColor1.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "GradientColor0"
                    XmlElement xmlGradientColor0 = xmlInterface["GradientColor0"];
                    if (xmlGradientColor0 != null)
                    {
                        ColorGradient0 = Color.FromArgb(int.Parse(xmlGradientColor0.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "GradientColor1"
                    XmlElement xmlGradientColor1 = xmlInterface["GradientColor1"];
                    if (xmlGradientColor1 != null)
                    {
                        ColorGradient1 = Color.FromArgb(int.Parse(xmlGradientColor1.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "StatusColor"
                    XmlElement xmlStatusColor = xmlInterface["StatusColor"];
                    if (xmlStatusColor != null)
                    {
                        ColorStatus = Color.FromArgb(int.Parse(xmlStatusColor.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "ButtonColor0"
                    XmlElement xmlButtonColor0 = xmlInterface["ButtonColor0"];
                    if (xmlButtonColor0 != null)
                    {
                        ButtonColor0 = Color.FromArgb(int.Parse(xmlButtonColor0.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "ButtonColor1"
                    XmlElement xmlButtonColor1 = xmlInterface["ButtonColor1"];
                    if (xmlButtonColor1 != null)
                    {
                        ButtonColor1 = Color.FromArgb(int.Parse(xmlButtonColor1.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "ButtonColor2"
                    XmlElement xmlButtonColor2 = xmlInterface["ButtonColor2"];
                    if (xmlButtonColor2 != null)
                    {
                        ButtonColor2 = Color.FromArgb(int.Parse(xmlButtonColor2.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "HeaderFontColor"
                    XmlElement xmlHeaderFontColor = xmlInterface["HeaderFontColor"];
                    if (xmlHeaderFontColor != null)
                    {
                        HeaderFontColor = Color.FromArgb(int.Parse(xmlHeaderFontColor.InnerText, NumberStyles.AllowHexSpecifier));
                    }
                    // "CaptionFont"
                    XmlElement xmlCaptionFont = xmlInterface["CaptionFont"];
                    if (xmlCaptionFont != null)
                    {
                        // The entry has the form "family|size"; the size part goes through
                        // Tools.OtoF and is cast to float.
                        string[] parameters = xmlCaptionFont.InnerText.Split('|');
                        HeaderFont = new Font(parameters[0], (float)Tools.OtoF(parameters[1]));
                    }
                }
            }
            catch{}

            // Прочитать заголовки окон
            try
            {
                // If the document did not load, this throws NullReferenceException, which is
                // swallowed, and the previous captions stay in use.
                xmlCaptions = xml.DocumentElement["Captions"];
            }
            catch
            { }

            // XML с настройками таблицы терминалов
            try
            {
                // This and the next two sections are stored as raw nodes for other code to read;
                // an absent element sets the field to null.
                XmlTerminalModels = xml.DocumentElement["TerminalModels"];
            }
            catch
            { }

            // XML с настройками импортируемых полей
            try
            {
                XmlImportExport = xml.DocumentElement["ImportExport"];
            }
            catch
            { }

            // XML с настройками индивидуал рекламных роликов терминалов
            try
            {
                XmlTerminalAdverts = xml.DocumentElement["TerminalAdverts"];
            }
            catch
            { }

            // Загружаем список платежек для кнопки
            try
            {
                // The list is emptied before parsing, so a missing CancelPSButton element or a
                // conversion failure leaves it empty rather than holding the old values.
                CancelPSlist = new List<int>();
                CancelPSlist.AddRange(
                    Tools.StrToInt(xml.DocumentElement["CancelPSButton"].InnerText.Split(',')));
            }
            catch
            { }
        }

        // Окрасить группу
        public static void PaintGroup(KryptonGroup group)
        {
            // Only direct children are styled; buttons nested inside further containers are not
            // reached.
            foreach (Control c in group.Controls)
            {
                setButtonsColor(c);
            }
        }

        // Окрасить группу с заголовком
        public static void PaintHeaderGroup(KryptonHeaderGroup headerGroup)
        {
            // Группа
            headerGroup.GroupBackStyle = PaletteBackStyle.FormMainClientArea;
            // Color1 and Color2 are the start and end of the Krypton gradient.
            headerGroup.StateCommon.Back.Color1 = ColorGradient0;
            headerGroup.StateCommon.Back.Color2 = ColorGradient1;
            // Заголовок
            headerGroup.StateCommon.HeaderPrimary.Back.Color1 = ColorCaption0;
            headerGroup.StateCommon.HeaderPrimary.Back.Color2 = ColorCaption1;
            headerGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = HeaderFontColor;
            headerGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = HeaderFontColor;
            headerGroup.StateCommon.HeaderPrimary.Content.ShortText.Font=HeaderFont;

            foreach (Control c in headerGroup.Controls)
            {
                setButtonsColor(c);
            }
        }

        // Окрасить таблицу
        public static void PaintXpTable(XPDataTable.XPDataTable dataTable)
        {
            dataTable.AlternatingRowColor = TableAlternatingRowColor;
            dataTable.BackColor = TableBackColor;
            dataTable.ForeColor = TableForeColor;
            dataTable.GridColor = TableGridColor;
            dataTable.SelectionBackColor = TableSelectionBackColor;
            dataTable.SelectionForeColor = TableSelectionForeColor;
            dataTable.UnfocusedSelectionBackColor = TableUnfocusedSelectionBackColor;
            dataTable.UnfocusedSelectionForeColor = TableUnfocusedSelectionForeColor;
            // Every call installs a new renderer instance.
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
        }

        private static void setButtonsColor(object o)
        {
            // Check buttons get a flat back, because both gradient ends are ButtonColor0.
            KryptonCheckButton checkButton = o as KryptonCheckButton;
            if (checkButton != null)
            {
                checkButton.StateNormal.Back.Color1 = ButtonColor0;
                checkButton.StateNormal.Back.Color2 = ButtonColor0;
            }

            KryptonButton button = o as KryptonButton;
            // Any control that is not a KryptonButton stops here unchanged.
            if (button == null) return;
            button.StateNormal.Back.Color1 = ButtonColor0;
            button.StateNormal.Back.Color2 = ButtonColor1;
            button.StateDisabled.Back.Color1 = ButtonColor2;
            button.StateDisabled.Back.Color2 = ButtonColor2;
        }

        // Окрасить цвет шрифта для кнопок на странице
        public static void SetFontColor(Control control)
        {
            // Only the text color of check buttons directly inside the control is changed.
            foreach (Control c in control.Controls)
            {
                KryptonCheckButton checkButton = c as KryptonCheckButton;
                if (checkButton != null)
                {
                    checkButton.StateCommon.Content.ShortText.Color1 = HeaderFontColor;
                }
            }
        }
    }
}
