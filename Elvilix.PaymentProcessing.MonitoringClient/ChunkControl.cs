using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Eine Kette von Masken, die sich abwechselnd mit reinem Text abwechseln können
    /// </summary>
    public partial class ChunkControl : UserControl
    {
        // Liste von allen Eingabebereichen
        readonly List<Chunk> chunkList = new List<Chunk>();

        // soll der Output Pre/Postfix enthalten
        public bool strip = true;

        public ChunkControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// erstellt aus einer Qt Regex-Maske einen Chunk
        /// </summary>
        /// <param name="mask">Qt Regex Maske im .ck Format</param>
        public ChunkControl(string mask, Font font)
        {
            InitializeComponent();
            // Fills chunkList before any controls are built. An empty mask gives no chunks, so the
            // control has no input fields.
            ParseRegex(mask);
            int pushRight = 0;

            Chunk previousChunk = null;

            foreach (Chunk chunk in chunkList)
            {


                if (!String.IsNullOrEmpty(chunk.Prefix))
                {
                    Label label = new Label()
                    {
                        Font = font,
                        Text = chunk.Prefix,
                        AutoSize = true
                    };

                    appendElement(label, label.Text.Length, ref pushRight);
                    // The label moves 6 px below the top row and the text box 3 px. The stored
                    // locations include these offsets, and PerfomAlignment keeps them.
                    label.Location = new Point(label.Location.X, label.Location.Y + 6);
                }

                TextBox textbox = new TextBox()
                {
                    Font = font
                };

                chunk.Input = textbox;
                appendElement(textbox, chunk.ChunkMaxLength, ref pushRight);
                textbox.Location = new Point(textbox.Location.X, textbox.Location.Y + 3);

                if (!String.IsNullOrEmpty(chunk.Postfix))
                {
                    Label label = new Label()
                    {
                        Font = font,
                        Text = chunk.Postfix,
                        AutoSize = true
                    };

                    appendElement(label, label.Text.Length, ref pushRight);
                    label.Location = new Point(label.Location.X, label.Location.Y + 6);
                }

                if (previousChunk != null)
                {
                    // Links the chunks both ways in mask order. The first chunk has no PrevChunk
                    // and the last has no NextChunk.
                    previousChunk.NextChunk = chunk;
                }

                chunk.PrevChunk = previousChunk;
                previousChunk = chunk;
            }

            // Takes the snapshot only after every chunk control has been added. Controls added to
            // this.Controls later are not recorded and are never restored.
            storeChildControlSettings();
        }

        public void PerfomAlignment()
        {
            // Puts back the positions recorded when the control was built, so each call starts
            // from the same layout and not from the last alignment.
            restoreChildControlSettings();

            bool first = true;
            Control priorControl = null;
            // Controls are visited in the order they were added (prefix label, text box, postfix
            // label, chunk by chunk). The first control keeps its stored position; each later one
            // is placed against the right edge of the one before it.
            foreach (Control control in this.Controls)
            {
                if (first)
                {
                    first = false;
                    priorControl = control;
                }
                else
                {
                    // Only X changes, so the label and text box Y offsets survive. Each X comes
                    // from the current width of the control before it, which drops the 3 px gaps
                    // left by the constructor.
                    control.Location = new Point(priorControl.Location.X + priorControl.Width, control.Location.Y);
                    priorControl = control;
                }
            }
        }

        // Dictionary mit allen Child Control locations
        readonly Dictionary<Control, Point> locations = new Dictionary<Control, Point>();

        // Child Control locations aktualisieren
        private void restoreChildControlSettings()
        {
            foreach (KeyValuePair<Control, Point> location in locations)
            {
                this.Controls[this.Controls.IndexOf(location.Key)].Location = location.Value;
            }
        }

        // Child COntrol locations speichern
        private void storeChildControlSettings()
        {
            foreach (Control control in this.Controls)
            {
                locations[control] = control.Location;
            }
        }

        public void SetTextChangedEventHandler(EventHandler handler)
        {
            foreach (Chunk chunk in chunkList)
            {
                // Adds the handler to every input box. Calling this twice makes the handler run
                // twice per change.
                chunk.Input.TextChanged += handler;
            }
        }

        /// <summary>
        /// überprüft den korrekten Input im ChunkControl
        /// </summary>
        /// <returns>true wenn der Input korrekt ist</returns>
        public bool Valid()
        {
            foreach (Chunk chunk in chunkList)
            {
                // Stops at the first invalid chunk. With no chunks the result is true.
                if (!chunk.Valid())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// gibt den String im ChunkControl zurück
        /// </summary>
        /// <returns>der String im ChunkControl</returns>
        public string Value
        {
            get
            {
                StringBuilder buffer = new StringBuilder();
                foreach (Chunk chunk in chunkList)
                {
                    // With strip set, only the typed text is returned. With strip cleared, each
                    // chunk's prefix and postfix are put around its text.
                    if (!strip && chunk.Prefix != String.Empty)
                    {
                        buffer.Append(chunk.Prefix);
                    }

                    buffer.Append(chunk.Input.Text);

                    if (!strip && chunk.Postfix != String.Empty)
                    {
                        buffer.Append(chunk.Postfix);
                    }
                }
                return buffer.ToString();
            }
            set
            {
                // The whole value goes into the first chunk's box and the other boxes are left
                // unchanged. A mask without chunks takes no value.
                if (chunkList.Count > 0)
                {
                    chunkList.First().Input.Text = value;
                }
            }
        }

        /// <summary>
        /// hängt erstellte textbox an chunkcontrol und aktualisiert Anzeige der textbox in chunkcontrol
        /// </summary>
        /// <param name="control">erstellte Textbox</param>
        /// <param name="charCount">Zeichenanzahl, aufgrund derer die Breite der erstellten Textbox aktualisiert wird</param>
        /// <param name="left">akut zu aktualisierende Breite der Textbox in chunkcontrol</param>
        private void appendElement(Control control, int charCount, ref int left)
        {
            // control wird angehängt
            control.Location = new Point(left, 0);

            // bei erstellung länge der Aktenzeichenzeile angeben
            if (String.IsNullOrEmpty(control.Text))
            {
                // Only controls that still have empty text get a width here, at 9 px per
                // character. A box of 5 characters gets 45 px and moves the next control 48 px to
                // the right. A label already holds its prefix or postfix, so its width is not set
                // here.
                control.Width = (int)Math.Ceiling(charCount * 9.0);
            }
            Controls.Add(control);

            // akut zu aktualisierende Textlänge
            left += control.Width + 3;

            // geht das angehängte control über das ChunkControl hinaus, wird das ChunkControl verbreitert
            if (this.Width < left + 3)
            {
                // Leaves a 3 px margin after the last control. The control only ever grows here,
                // never shrinks.
                this.Width = left + 3;
            }
        }

        /// <summary>
        /// Parst den AK-Regex
        /// </summary>
        /// <param name="mask">Qt Regex Maske im .ck Format</param>
        private void ParseRegex(string mask)
        {
            // Doubled backslashes are reduced to one before parsing, so \\d in the mask is read as
            // \d.
            mask = mask.Replace("\\\\", "\\");

            // An empty mask leaves chunkList empty.
            if (String.IsNullOrEmpty(mask))
            {
                return;
            }

            // Statusvariable
            int state = 1;

            // aktueller Prefix
            string prefix = "";

            // der aktuelle Char Type
            // "" = Prefix
            // "w" = Wildcard
            // "d" = Digit
            // "f" = float [erstes chunk] .zweites chunk
            string type = "";

            // Art des \s-Chunks: "s" oder "s!"
            string charClass = "";

            // Liste der zulässigen Zeichen für den aktuellen chunk
            string charList = "";

            // minimale Buchstaben-/Ziffernanzahl
            string minDigits = "";

            // falls es sich bei den Trennern eines floats um '.' oder ',' handelt
            string delimeter = "";

            // 'e' oder 'r'
            string monthType = "";

            char[] chars = mask.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                char c = chars[index];
                switch (state)
                {
                    // einlesen des textes
                    case 1:
                        // falls Backslash, beginnt ein neuer Maskenausdruck
                        if (c == '\\')
                        {
                            // Each new backslash clears the per-chunk values, so a count,
                            // delimiter, character list or month type never carries over to the
                            // next chunk.
                            monthType = "";
                            charClass = "";
                            type = "";
                            charList = "";
                            minDigits = "";
                            delimeter = "";
                            state = 2;
                            break;
                        }
                        else
                        {
                            // Aktenzeichentext wird gespeichert
                            prefix += c;

                            // "letztes" Zeichen dem Postfix hinzufügen
                            if (index + 1 >= chars.Length)
                            {
                                // Text that ends the mask becomes the postfix of the last chunk.
                                // Text between two chunks stays in prefix and becomes the next
                                // chunk's prefix.
                                if (chunkList.Count > 0)
                                {
                                    chunkList.Last().Postfix = prefix;
                                }
                            }
                            break;
                        }
                    // erkennen, ob regex mit \d \w \s \l \f oder anderem Zeichen fortfährt
                    case 2:
                        // \d oder \w gefunden
                        if (c == 'w' || c == 'd')
                        {
                            type = c.ToString();
                            state = 3;
                        }
                        // \s gefunden
                        else if (c == 's')
                        {
                            charClass = 's'.ToString();
                            state = 5;
                        }
                        // \f gefunden
                        else if (c == 'f')
                        {
                            state = 11;
                        }
                        // \l gefunden
                        else if (c == 'l')
                        {
                            state = 14;
                        }
                        else
                        {
                            // anderes Zeichen gefunden, es gilt abzuwarten, ob ein Zeichen hinzugefügt oder gewechselt wird
                            prefix += "\\" + c;
                            state = 1;
                        }
                        break;
                    // erkennen, ob \d oder \w auf { oder auf einen Initialisierer folgt
                    case 3:
                        // falls nach \d|\w ein '{' kommt
                        if (c == '{')
                        {
                            state = 4;
                        }
                        // falls nach \d|\w ein '+' kommt
                        else if (c == '+')
                        {
                            // neues Chunk bereitstellen
                            chunkList.Add(new Chunk(prefix, type, "1", "40", true, false, 2, "", monthType));
                            prefix = "";
                            state = 1;
                        }
                        // falls nach \d|\w ein '*' kommt
                        else if (c == '*')
                        {
                            chunkList.Add(new Chunk(prefix, type, "1", "40", true, true, 2, "", monthType));
                            prefix = "";
                            state = 1;
                        }
                        else
                        {
                            prefix += '\\' + type + c;
                            state = 1;
                        }
                        break;
                    // \d \w gefunden
                    // suche Minimum und ggf Maximum des Chunks
                    case 4:
                        // nach einer Zahl kommt ein Decimaltrenner
                        if (c == '.' || c == ',')
                        {
                            // merke Trenner
                            delimeter = c.ToString();
                            minDigits += c;
                            state = 9;
                        }
                        // }-Zeichen, Chunk ist fertig erfasst
                        else if (c == '}')
                        {
                            if (minDigits.Length > 0)
                            {
                                // With no delimiter, the count is both minimum and maximum: \d{5}
                                // gives "5" and "5".
                                chunkList.Add(new Chunk(prefix, type, minDigits, minDigits, true, true, 2, "", monthType));
                                prefix = "";
                                state = 1;
                            }
                            else
                            {
                                prefix += "\\" + type + "{}";
                                state = 1;
                            }
                        }
                        // Zahl, Inputlänge des akuten Chunk wird aktualisiert
                        else if (Char.IsDigit(c))
                        {
                            minDigits += c;
                        }
                        else
                        {
                            prefix = prefix + "\\" + type + "{" + minDigits + c + "}";
                            state = 1;
                        }
                        break;
                    // \s gefunden
                    // suche nach den Worten "s![" und "]", speichere somit den akuten Chunk ab
                    case 5:
                        if (c == '!')
                        {
                            // Any '!' after \s turns the class into "s!". Repeating it changes
                            // nothing more.
                            charClass = "s!";
                            break;
                        }
                        else if (c == '[')
                        {
                            state = 6;
                            break;
                        }
                        else
                        {
                            prefix += "\\" + charClass + c;
                            state = 1;
                            break;
                        }
                    // \s erkannt, speichere alle zulässigen Zeichen für den akuten Chunk
                    case 6:
                        if (c == ']')
                        {
                            state = 7;
                        }
                        else
                        {
                            // Every character up to the first ']' is taken literally into the
                            // allowed list, so ']' itself cannot be listed.
                            charList += c;
                        }
                        break;
                    // erkennen, ob im akuten Chunk nach den zulässigen Zeichen ein Initialisierer oder ein Zeichen folgt.
                    case 7:
                        // Initialisierer kommt, falls es nach dem Chunk einen Initialisierer hat, untersucht die Masken erneut nach den weiteren Variablen des Chunks
                        if (c == '{')
                        {
                            state = 8;
                        }
                        // nach dem akuten chunk kommt '+', Chunk gilt als fertig erfasst, die Maske wird weitergelesen
                        else if (c == '+')
                        {
                            chunkList.Add(new Chunk(prefix, charClass, "1", "40", true, false, 2, charList, monthType));
                            prefix = "";
                            state = 1;
                        }
                        // nach dem akuten chunk kommt '*', Chunk gilt als fertig erfasst, die Maske wird weitergelesen
                        else if (c == '*')
                        {
                            chunkList.Add(new Chunk(prefix, charClass, "1", "40", true, true, 2, charList, monthType));
                            prefix = "";
                            state = 1;
                        }
                        else
                        {
                            prefix = prefix + "\\" + charClass + "[" + charList + "]" + c;
                            state = 1;
                        }
                        break;
                    // \s[...] mit Initialisierer erkannt, untersucht die Maske den akuten Chunk auf seine zulässige Länge
                    case 8:
                        // nach einer Zahl kommt ein Decimaltrenner
                        if (c == '.' || c == ',')
                        {
                            // merke Trenner
                            delimeter = c.ToString();
                            minDigits += c;
                            state = 10;
                        }
                        // Chunk fertig erkannt
                        else if (c == '}')
                        {
                            if (minDigits.Length > 0)
                            {
                                chunkList.Add(new Chunk(prefix, charClass, minDigits, minDigits, true, true, 2, charList, monthType));
                                prefix = "";
                                state = 1;
                            }
                            else
                            {
                                prefix += "\\" + charClass + "[" + charList + "]{}";
                                state = 1;
                            }
                        }
                        // Zahl, Inputlänge des akuten Chunk wird aktualisiert
                        else if (Char.IsDigit(c))
                        {
                            minDigits += c;
                        }
                        else
                        {
                            prefix = prefix + "\\" + charClass + "[" + charList + "]{" + minDigits + c + "}";
                            state = 1;
                        }
                        break;
                    // Decimaltrenner gefunden, trenne Input-Mindest- von Maximallänge und bestückt die Anzeige des akuten Chunk
                    case 9:
                        if (c == '}')
                        {
                            if (minDigits.Length > 0)
                            {
                                String[] chunkLength = minDigits.Split(new string[] { delimeter }, StringSplitOptions.None);
                                // The text is split at the remembered delimiter. \d{2,4} gives
                                // minimum "2" and maximum "4", and the fifth argument becomes
                                // false. With \d{2,} the maximum is passed as an empty string.
                                chunkList.Add(new Chunk(prefix, type, chunkLength[0], chunkLength[1], false, true, 2, "", monthType));
                                prefix = "";
                                state = 1;
                            }
                            else
                            {
                                prefix += "\\" + type + "{}";
                                state = 1;
                            }
                        }
                        // Zahl, Inputlänge des akuten Chunk wird aktualisiert
                        else if (Char.IsDigit(c))
                        {
                            minDigits += c;
                        }
                        else
                        {
                            prefix = prefix + "\\" + type + "{" + minDigits + c + "}";
                            state = 1;
                        }
                        break;
                    // Decimaltrenner gefunden, trenne Input-Mindest- von Maximallänge ber und bestückt die Anzeige des akuten Chunk
                    case 10:
                        if (c == '}')
                        {
                            if (minDigits.Length > 0)
                            {
                                String[] chunkLength = minDigits.Split(new string[] { delimeter }, StringSplitOptions.None);
                                chunkList.Add(new Chunk(prefix, charClass, chunkLength[0], chunkLength[1], false, true, 2, charList, monthType));
                                prefix = "";
                                state = 1;
                            }
                            else
                            {
                                prefix += "\\" + charClass + "[" + charList + "]{}";
                                state = 1;
                            }
                        }
                        // Zahl, Inputlänge des akuten Chunk wird aktualisiert
                        else if (Char.IsDigit(c))
                        {
                            minDigits += c;
                        }
                        else
                        {
                            prefix = prefix + "\\" + charClass + "[" + charList + "]{" + minDigits + c + "}";
                            state = 1;
                        }
                        break;
                    // Prüfen, ob auf dem \f ein Initialisierer oder ein Zeichen folgt
                    case 11:
                        // nach dem \f erkennt er das Initialisiererzeichen '{'
                        if (c == '{')
                        {
                            state = 12;
                        }
                        // folgt kein Initialisierer, so erkennt er das akute Zeichen als Prefix-Text an und untersucht die Maske auf den nächsten Chunk
                        else
                        {
                            prefix += "\\f" + c;
                            state = 1;
                        }
                        break;
                    // prüfen, ob der akute Chunk mit einem Decimaltrenner versehen ist
                    case 12:
                        // nach einer Zahl kommt ein Decimaltrenner
                        if (c == '.' || c == ',')
                        {
                            delimeter = c.ToString();
                            minDigits += c;
                            state = 13;
                        }
                        // floats ohne Decimaltrenner
                        else if (c == '}')
                        {
                            // \f{n} without a delimiter builds an "f" chunk with n as both bounds.
                            chunkList.Add(new Chunk(prefix, "f", minDigits, minDigits, true, false, 2, "", monthType));
                            prefix = "";
                            state = 1;
                        }
                        else if (Char.IsDigit(c))
                        {
                            minDigits += c;
                        }
                        else
                        {
                            prefix = prefix + "\\f" + "{" + minDigits + c;
                            state = 1;
                            break;
                        }
                        break;
                    // an Decimaltrenner erkannt, trenne vorderen und hinteren Teil – Decimalstellenlänge
                    case 13:
                        if (c == '}')
                        {
                            String[] chunkLength = minDigits.Split(new string[] { delimeter }, StringSplitOptions.None);
                            // Both parts must be plain digits, because an empty part as in \f{,2}
                            // makes int.Parse throw. \f{5,2} gives an "f" chunk with lengths "1"
                            // to "5" and 2 as the seventh argument. \f{5,0} gives a "d" chunk with
                            // lengths "1" to "5". With an integer part of 0 the whole expression
                            // stays in the text.
                            if (int.Parse(chunkLength[0]) > 0)
                            {
                                if (int.Parse(chunkLength[1]) > 0)
                                {
                                    chunkList.Add(new Chunk(prefix, "f", "1", chunkLength[0], true, false, int.Parse(chunkLength[1]), "", monthType));
                                }
                                else
                                {
                                    chunkList.Add(new Chunk(prefix, "d", "1", chunkLength[0], true, false, 2, "", monthType));
                                }
                                prefix = "";
                                state = 1;
                            }
                            else
                            {
                                prefix += "\\f{" + minDigits + "}";
                                state = 1;
                            }
                        }
                        else if (Char.IsDigit(c))
                        {
                            minDigits += c;
                        }
                        else
                        {
                            prefix = prefix + "\\f" + "{" + minDigits + c;
                            state = 1;
                        }
                        break;
                    // suche nach \l, danach kann ein Initialisierer kommen untersucht die Maske nach diesem, ist der Chunk fertig erfasst?
                    case 14:
                        if (monthType != "")
                        {
                            prefix = "\\l{" + monthType + "}l";
                        }

                        // falls auf \l ein Initialisierer folgt, untersucht sie dessen länge ansonsten wird \l als Prefix-Text angesehen
                        if (c == '{')
                        {
                            state = 15;
                        }
                        else
                        {
                            prefix += "\\l" + c;
                            state = 1;
                        }
                        break;
                    // liest den Initialisierer aus der Maske und bestimmt welche länge es sich beim Initialisierer handelt
                    case 15:
                        if (c == '}')
                        {
                            // Only "e" or "r" go back to state 2, so the next character is read as
                            // a chunk letter without a backslash. For example, \l{r}d{2} gives a
                            // two-digit "d" chunk carrying monthType "r". Because monthType is
                            // cleared at the next backslash, it reaches only that one chunk.
                            if (monthType == "e" || monthType == "r")
                            {
                                state = 2;
                            }
                            else
                            {
                                prefix = "\\l{" + monthType + "}";
                                state = 1;
                            }
                        }
                        else
                        {
                            monthType += c;
                        }
                        break;
                }
            }
        }
    }
}
