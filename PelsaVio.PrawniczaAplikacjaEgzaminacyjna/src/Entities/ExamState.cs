namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Entities
{
    /// <summary>
    /// Lifecycle stages an exam moves through; NotSet is the default.
    /// </summary>
    public enum ExamState
    {
        NotSet = 0,
        InProgress = 1,
        Break = 2,
        Finished = 3
    }
}
