using System;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.UI;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Entities
{
    /// <summary>
    /// The exam of the process: NotSet until an exam starts.
    /// </summary>
    public class ExamSession
    {
        public string ExamNumber { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public ExamState State { get; set; }

        public RichEditBarController Controller { get; set; }

        public RichEditControl Editor { get; set; }
    }
}
