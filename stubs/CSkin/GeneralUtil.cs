/*
 * Stand-in for an outside library (a Windows Forms skin library) that is not served here, written
 * from the viewer's calls only: the one helper it calls.
 */
namespace CCWin.SkinControl
{
    public static class GeneralUtil
    {
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
