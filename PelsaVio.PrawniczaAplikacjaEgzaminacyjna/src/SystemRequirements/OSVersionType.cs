/*
 * Windows versions the app recognises. Unknown is the default, and Unsupported lies apart at 64.
 */
namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements
{
    public enum OSVersionType
    {
        Unknown              = 0,
        XP                   = 1,
        Vista                = 2,
        Windows7             = 3,
        /// <summary>
        /// A combined value kept next to the separate Windows8 and Windows8Point1 entries.
        /// </summary>
        Windows8Or8Point1    = 4,
        Windows8             = 5,
        Windows8Point1       = 6,
        Windows10            = 7,
        Unsupported          = 64
    }
}
