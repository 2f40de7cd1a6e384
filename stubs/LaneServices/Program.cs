// Starts the lane-side stand-ins for a hand run of the program:
//   dotnet run --project stubs/LaneServices -- [ftpPort=2121] [ftpRoot=stubs-data/ftp]
//       [laneDatabase=tms_lane] [backupFolder=stubs-data/lane-backups]
// The FTP stand-in answers the database backup screen (general parameter 74 points at
// ftp://127.0.0.1:2121/DB_BackupTime.txt); the backup agent listens on 6999 as a lane PC does.
using System;
using System.Threading;

namespace LaneServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int ftpPort = args.Length > 0 ? int.Parse(args[0]) : 2121;
            string ftpRoot = args.Length > 1 ? args[1] : "stubs-data/ftp";
            string laneDatabase = args.Length > 2 ? args[2] : "tms_lane";
            string backupFolder = args.Length > 3 ? args[3] : "stubs-data/lane-backups";
            using (var ftp = new FtpStandIn(ftpRoot, ftpPort))
            using (var agent = new LaneBackupAgent(6999, laneDatabase, "tms", "tms", backupFolder))
            {
                Console.WriteLine("FTP stand-in on port " + ftp.Port + ", lane backup agent on port 6999. Ctrl+C stops.");
                var done = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
                done.Wait();
            }
        }
    }
}
