// Stand-in for the DevExpress editor's document API (v11.2), which no registry here serves: only
// the members the exam program calls, working on the control's RichTextBox text.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class Document
    {
        private readonly RichTextBox control;

        internal Document(RichTextBox control)
        {
            this.control = control;
        }

        public void BeginUpdate()
        {
            control.SuspendLayout();
        }

        public void EndUpdate()
        {
            control.ResumeLayout();
        }

        public DocumentRange AppendText(string text)
        {
            int start = control.TextLength;
            control.AppendText(text);
            return new DocumentRange(start, control.TextLength - start);
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            return new CharacterProperties(range);
        }

        /// <summary>
        /// Applies the properties that were set to their range only; the caret stays where it was.
        /// </summary>
        public void EndUpdateCharacters(CharacterProperties properties)
        {
            int selectionStart = control.SelectionStart, selectionLength = control.SelectionLength;
            control.Select(properties.Range.Start, properties.Range.Length);
            Font font = control.SelectionFont ?? control.Font;
            control.SelectionFont = new Font(properties.FontName ?? font.FontFamily.Name, properties.FontSize ?? font.Size);
            control.Select(selectionStart, selectionLength);
        }
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length)
        {
            Start = start;
            Length = length;
        }

        internal int Start { get; private set; }

        internal int Length { get; private set; }
    }

    public class CharacterProperties
    {
        internal CharacterProperties(DocumentRange range)
        {
            Range = range;
        }

        internal DocumentRange Range { get; private set; }

        public string FontName { get; set; }

        public float? FontSize { get; set; }
    }
}
