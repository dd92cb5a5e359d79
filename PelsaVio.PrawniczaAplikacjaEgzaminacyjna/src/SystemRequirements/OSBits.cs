/*
 * Bitness of the operating system; Unknown is the default.
 */
namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements
{
    public enum OSBits
    {
        Unknown                   = 0,
        OperatingSystem32Bits     = 1,
        OperatingSystem64Bits     = 2
    }
}
