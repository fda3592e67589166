/*
 * Deletes PaintDraw.ini from the roaming user folder, so tests see no file.
 */
using System.IO;
using DrawTools;

namespace PaintDraw.Tests
{
    internal static class IniFile
    {
        internal static void Remove()
        {
            File.Delete(Path.Combine(clsCommon.Get_RoamingUserPath(), "PaintDraw.ini"));
        }
    }
}
