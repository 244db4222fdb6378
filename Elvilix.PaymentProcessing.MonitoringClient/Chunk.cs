/*
 * Treats each Chunk as one box of a segmented text entry; boxes are linked through NextChunk and
 * PrevChunk. Assigning Input hooks the box's events. Each edit is then filtered by ChunkType: "d"
 * keeps digits, and "f" keeps digits, one dot and at most Precision decimals. Text past the next
 * chunk's Prefix, or past ChunkMaxLength, is moved into the next box, which also gets focus.
 * Backspace in an empty box moves focus back, and Valid checks the finished text.
 */
using System;
using System.Windows.Forms;


namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class Chunk
    {
        public string Prefix;
        public string Postfix;

        public string ChunkType;
        public int ChunkMinLength;
        public int ChunkMaxLength;
        public bool VariableLength;
        public int Precision;
        public Chunk NextChunk;
        public Chunk PrevChunk;


        public Chunk(string prefix, string chunkType, string chunkMinLength,
            string chunkMaxLength, bool variableLength, bool canBeNull, int precision, string symbols, string language)
        {
            Prefix = prefix;
            ChunkType = chunkType;
            // Int32.Parse throws on text that is not an integer, so construction fails for bad
            // length strings.
            ChunkMinLength = Int32.Parse(chunkMinLength);
            ChunkMaxLength = Int32.Parse(chunkMaxLength);
            VariableLength = variableLength;
            Precision = precision;
        }
        private TextBox input;
        /// <summary>
        /// Must be assigned before Valid or any typing, since both read input; the handlers also
        /// reach neighbours through their Input.
        /// </summary>
        public TextBox Input
        {
            get { return input; }
            set
            {
                input = value;
                input.TextChanged += textChanged;
                input.KeyDown += KeyDown;
            }
        }
        
        public bool Valid()
        {
            bool floatValid = true;
            if (ChunkType == "f")
            {
                int floatStart = input.Text.IndexOf('.');
                // For "f" with Precision 2: "12.5" fails (one decimal), ".50" fails (dot first),
                // "12" fails (no dot).
                if (floatStart == -1 || floatStart == 0 ||
                    (input.Text.Substring(floatStart+1)).Length < Precision)
                {
                    floatValid = false;
                }
            }
            bool valid = (input.Text.Length >= ChunkMinLength) && !(input.Text.Length > ChunkMaxLength) && floatValid;
            return valid;
        }

        /// <summary>
        /// Set while the handler writes input.Text itself, so the TextChanged raised by that write
        /// is ignored instead of re-filtering.
        /// </summary>
        private bool innerTextChange;
        private void KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && input.Text == string.Empty)
            {
                if (PrevChunk != null)
                {
                    PrevChunk.input.Focus();
                }
            }
        }
        private void textChanged(object sender, EventArgs e)
        {
            if (innerTextChange)
            {
                return;
            }
            
            string str = input.Text;
            
            
            string rest = string.Empty;
            int i;
            if (!string.IsNullOrEmpty(NextChunk?.Prefix))
            {
                // Example: next Prefix "-", ChunkMaxLength 3, text "12-4": the prefix is at 2, so
                // str becomes "12" and rest becomes "4", with the prefix itself dropped.
                int prefix_position = str.IndexOf(NextChunk.Prefix, StringComparison.Ordinal);
                if (prefix_position >= 0 && prefix_position <= ChunkMaxLength)
                {
                    rest = str.Substring(prefix_position+NextChunk.Prefix.Length);
                    str = str.Substring(0, prefix_position);
                }
            }
            if (NextChunk != null && rest == string.Empty)
            {
                // With no prefix split, overflow goes forward: max 3, "1234" gives str "123" and
                // rest "4".
                if (str.Length > ChunkMaxLength)
                {
                    rest = str.Substring(ChunkMaxLength);
                    str = str.Substring(0, ChunkMaxLength);
                }
            }
            if (NextChunk == null)
            {
                // The last box has nowhere to overflow, so it removes the character just before
                // the caret, normally the one just typed; with the caret at 0 it truncates.
                if (input.Text.Length > ChunkMaxLength)
                {
                    int cursorPosition = input.SelectionStart - 1;
                    if (cursorPosition >= 0)
                    {
                        str = str.Remove(cursorPosition, 1);
                    }
                    else
                    {
                        str = str.Substring(0, ChunkMaxLength);
                    }
                }
            }


            for (i = 0; i < str.Length; )
            {
                char sym = str[i];
                bool needRemove = false;
                if (ChunkType == "d")
                {
                    needRemove = !Char.IsDigit(sym);
                }
                else if (ChunkType == "f")
                {
                    if (!Char.IsDigit(sym))
                    {
                        // IndexOf runs on the current, partly filtered str, so only the first dot
                        // survives.
                        if ((sym != '.') || (str.IndexOf('.') != i))
                        {
                            needRemove = true;
                        }
                    }
                }
                if (needRemove)
                {
                    str = str.Remove(i, 1);
                }
                else
                {
                    i++;
                }
            }
            if (ChunkType == "f")
            {
                int intincator = str.IndexOf('.');
                if (intincator != -1)
                {
                    int zeroLength = str.Substring(intincator + 1).Length;
                    // Precision 2, "1.234": the fraction has length 3, so index 4 is removed,
                    // giving "1.23". Only one excess digit is dropped per change.
                    if (zeroLength > Precision)
                        str = str.Remove(intincator + 1 + Precision, 1);
                }
            }


            innerTextChange = true;
            input.Text = str;
            if (ChunkType != "f")
            {
                input.SelectionStart = input.Text.Length;
                input.ScrollToCaret();
            }
            innerTextChange = false;
            // Setting the next box's Text runs its own handler, so a long paste cascades through
            // the chain box by box.
            if (NextChunk != null && rest != string.Empty)
            {
                NextChunk.Input.Focus();
                NextChunk.Input.Text = rest;
            }
        }
        
    }
}
