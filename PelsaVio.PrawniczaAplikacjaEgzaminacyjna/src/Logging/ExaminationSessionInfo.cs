using System;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging
{
    public class ExaminationSessionInfo
    {
        public string EnvelopeExamId { get; set; }

        public DateTime ExamStartTime { get; set; }

        public DateTime ExamStopTime { get; set; }

        public int MinutesLeftToReachExamEndTime { get; set; }

        public int CharactersCountInExaminationForm { get; set; }
    }
}
