// Stand-in for the service on a lane PC that takes a backup of the lane's database when the
// server sends it "LaneBackup" over TCP (Configuration/DB_Backup SendCommand, port 6999). It
// runs MariaDB's own dump program (mariadb-dump, or mysqldump) on the lane database and writes
// the dump into its backup folder.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LaneServices
{
    public sealed class LaneBackupAgent : IDisposable
    {
        private readonly TcpListener listener;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private readonly string database;
        private readonly string user;
        private readonly string password;
        private readonly string backupFolder;

        public LaneBackupAgent(int port, string database, string user, string password, string backupFolder)
        {
            this.database = database;
            this.user = user;
            this.password = password;
            this.backupFolder = backupFolder;
            Directory.CreateDirectory(backupFolder);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = Task.Run(AcceptLoop);
        }

        private async Task AcceptLoop()
        {
            while (!stop.IsCancellationRequested)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(stop.Token); }
                catch (Exception) { return; }
                using (client)
                {
                    byte[] buffer = new byte[256];
                    int read = await client.GetStream().ReadAsync(buffer, 0, buffer.Length);
                    if (Encoding.ASCII.GetString(buffer, 0, read).Trim() == "LaneBackup")
                    {
                        TakeBackup();
                    }
                }
            }
        }

        /// <summary>Dumps the lane database into &lt;database&gt;_&lt;time&gt;.sql of the backup folder.</summary>
        public string TakeBackup()
        {
            string file = Path.Combine(backupFolder, database + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + ".sql");
            string program = File.Exists("/usr/bin/mariadb-dump") ? "mariadb-dump" : "mysqldump";
            var start = new ProcessStartInfo(program)
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            start.ArgumentList.Add("--host=127.0.0.1");
            start.ArgumentList.Add("--user=" + user);
            start.ArgumentList.Add("--password=" + password);
            start.ArgumentList.Add("--single-transaction");
            start.ArgumentList.Add(database);
            using (Process dump = Process.Start(start))
            {
                string sql = dump.StandardOutput.ReadToEnd();
                dump.WaitForExit();
                if (dump.ExitCode != 0)
                {
                    Console.Error.WriteLine("Lane backup failed: " + dump.StandardError.ReadToEnd());
                    return null;
                }
                File.WriteAllText(file + ".part", sql);
                File.Move(file + ".part", file);
            }
            return file;
        }

        public void Dispose()
        {
            stop.Cancel();
            listener.Stop();
        }
    }
}
