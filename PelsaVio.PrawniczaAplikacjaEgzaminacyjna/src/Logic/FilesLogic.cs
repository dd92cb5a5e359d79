using System;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic
{
    public class FilesLogic
    {
        /// <summary>
        /// The current date and time with no character that a file name may not hold.
        /// </summary>
        public string GetActualTimeForFileName()
        {
            return DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
        }
    }
}
