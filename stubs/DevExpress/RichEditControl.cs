// Stand-in for the DevExpress editor control (v11.2), which no registry here serves: only the
// members the exam program calls, with System.Windows.Forms.RichTextBox doing the text work.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new Document(this);
            Views = new RichEditViews(this);
        }

        public Document Document { get; private set; }

        public RichEditViews Views { get; private set; }

        public RichEditView ActiveView
        {
            get { return Views.PrintLayoutView; }
        }
    }

    public class RichEditViews
    {
        internal RichEditViews(RichEditControl control)
        {
            DraftView = new RichEditView(control);
            PrintLayoutView = new RichEditView(control);
        }

        public RichEditView DraftView { get; private set; }

        public RichEditView PrintLayoutView { get; private set; }
    }

    public class RichEditView
    {
        private readonly RichEditControl control;
        private Color backColor = SystemColors.Window;

        internal RichEditView(RichEditControl control)
        {
            this.control = control;
        }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                // The control shows the colour of its active view only.
                if (control.ActiveView == this)
                {
                    control.BackColor = value;
                }
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.UI
{
    public class RichEditBarController
    {
        public RichEditControl RichEditControl { get; set; }
    }
}
