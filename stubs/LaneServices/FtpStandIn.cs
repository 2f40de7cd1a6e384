// Stand-in for the FTP server that holds the database backup time file (general parameter 74,
// read and written by Configuration/DB_Backup with FtpWebRequest). It serves one folder over
// plain FTP in passive mode: any user and password are accepted; RETR sends a file of the
// folder, STOR writes one, SIZE tells its length. Paths are reduced to their file name.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LaneServices
{
    public sealed class FtpStandIn : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string root;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();

        public FtpStandIn(string root, int port)
        {
            this.root = root;
            Directory.CreateDirectory(root);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            _ = Task.Run(AcceptLoop);
        }

        public int Port { get; }

        private async Task AcceptLoop()
        {
            while (!stop.IsCancellationRequested)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(stop.Token); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                TcpListener passive = null;
                await writer.WriteLineAsync("220 Lane services FTP stand-in ready");
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    string command = line.Split(' ')[0].ToUpperInvariant();
                    string argument = line.Length > command.Length ? line.Substring(command.Length + 1).Trim() : "";
                    string file = Path.Combine(root, Path.GetFileName(argument.Replace('\\', '/').TrimEnd('/')));
                    switch (command)
                    {
                        case "USER": await writer.WriteLineAsync("331 Password required"); break;
                        case "PASS": await writer.WriteLineAsync("230 Logged in"); break;
                        case "SYST": await writer.WriteLineAsync("215 UNIX Type: L8"); break;
                        case "PWD": await writer.WriteLineAsync("257 \"/\" is the current directory"); break;
                        // CWD always succeeds and PWD always reports "/", because every path is
                        // reduced to its file name in the one folder; an FTP server usually
                        // rejects a folder that does not exist.
                        case "CWD": await writer.WriteLineAsync("250 Directory changed"); break;
                        // TYPE, MODE and STRU get 200 whatever their argument, and ASCII type is
                        // not converted: RETR and STOR always move the bytes unchanged.
                        case "TYPE": case "OPTS": case "MODE": case "STRU": await writer.WriteLineAsync("200 OK"); break;
                        case "SIZE":
                            await writer.WriteLineAsync(File.Exists(file) ? "213 " + new FileInfo(file).Length : "550 No such file");
                            break;
                        case "PASV":
                        case "EPSV":
                            passive?.Stop();
                            passive = new TcpListener(IPAddress.Loopback, 0);
                            passive.Start();
                            int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                            await writer.WriteLineAsync(command == "PASV"
                                ? string.Format("227 Entering Passive Mode (127,0,0,1,{0},{1})", port / 256, port % 256)
                                : string.Format("229 Entering Extended Passive Mode (|||{0}|)", port));
                            break;
                        case "RETR":
                            if (passive == null || !File.Exists(file)) { await writer.WriteLineAsync("550 No such file"); break; }
                            await writer.WriteLineAsync("150 Opening data connection");
                            using (TcpClient data = await passive.AcceptTcpClientAsync())
                            using (NetworkStream dataStream = data.GetStream())
                            {
                                byte[] content = File.ReadAllBytes(file);
                                await dataStream.WriteAsync(content, 0, content.Length);
                            }
                            await writer.WriteLineAsync("226 Transfer complete");
                            break;
                        case "STOR":
                            // Only passive mode is served: PORT for active mode is not in the
                            // switch and gets 502, like any unlisted command.
                            if (passive == null) { await writer.WriteLineAsync("425 Use PASV first"); break; }
                            await writer.WriteLineAsync("150 Opening data connection");
                            using (TcpClient data = await passive.AcceptTcpClientAsync())
                            using (NetworkStream dataStream = data.GetStream())
                            using (var content = new MemoryStream())
                            {
                                await dataStream.CopyToAsync(content);
                                File.WriteAllBytes(file, content.ToArray());
                            }
                            await writer.WriteLineAsync("226 Transfer complete");
                            break;
                        case "QUIT": await writer.WriteLineAsync("221 Bye"); return;
                        default: await writer.WriteLineAsync("502 Command not implemented"); break;
                    }
                }
                passive?.Stop();
            }
        }

        public void Dispose()
        {
            stop.Cancel();
            listener.Stop();
        }
    }
}
