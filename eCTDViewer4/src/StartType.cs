/*
 * How the program was started. Normal, the home page with no command-line argument, is the default
 * value that Program.startType holds when nothing is assigned.
 */
namespace eCTDViewer4
{
    public enum StartType
    {
        Normal = 0,
        External,
        Riviewer,
    }
}
