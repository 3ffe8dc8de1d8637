// Stand-in for the separate maps program (LOZMX.Maps.exe), which is not part of this project: it
// only records that it was started, appending the time and its arguments to LOZMX.Maps.log beside
// itself. The launcher's Help > View Maps starts it from the launcher's working folder.
using System;
using System.IO;

namespace LOZMX.Stubs
{
    public static class Maps
    {
        public static void Main(string[] args)
        {
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LOZMX.Maps.log");
            File.AppendAllText(log, DateTime.Now.ToString("s") + " started " + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
