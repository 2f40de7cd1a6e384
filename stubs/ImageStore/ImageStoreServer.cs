// Stand-in for the plaza image and video store: the lane servers' FTP share (mplazas
// ServerIPAddress, user and password from general parameter 26) and the HTTP address the review
// page downloads transaction images from, both on this machine. It serves the files of one folder: over HTTP by GET
// of their path, and over FTP (passive mode) by NLST/LIST of a folder (in name order) and RETR of a file.
// Any user name and password are accepted.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RalleLor.TMS.Stubs
{
    public sealed class ImageStoreServer : IDisposable
    {
        private readonly string root;
        private readonly TcpListener http;
        private readonly TcpListener ftp;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();

        public int HttpPort => ((IPEndPoint)http.LocalEndpoint).Port;
        public int FtpPort => ((IPEndPoint)ftp.LocalEndpoint).Port;

        /// <summary>
        /// Serves the files under rootFolder on 127.0.0.1; port 0 takes a free port.
        /// </summary>
        public ImageStoreServer(string rootFolder, int httpPort = 0, int ftpPort = 0)
        {
            root = Path.GetFullPath(rootFolder);
            Directory.CreateDirectory(root);
            http = new TcpListener(IPAddress.Loopback, httpPort);
            ftp = new TcpListener(IPAddress.Loopback, ftpPort);
            http.Start();
            ftp.Start();
            Task.Run(() => Accept(http, ServeHttp));
            Task.Run(() => Accept(ftp, ServeFtp));
        }

        private async Task Accept(TcpListener listener, Func<TcpClient, Task> serve)
        {
            while (!stop.IsCancellationRequested)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(stop.Token); }
                catch (Exception) { return; }
                _ = Task.Run(async () => { using (client) { try { await serve(client); } catch (Exception) { } } });
            }
        }

        // The file a request path names, when it stays inside the root.
        private string Local(string path)
        {
            string full = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/')));
            return full.StartsWith(root, StringComparison.Ordinal) ? full : null;
        }

        private async Task ServeHttp(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = ((await reader.ReadLineAsync()) ?? "").Split(' ');
            while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
            string file = request.Length > 1 ? Local(request[1].Split('?')[0]) : null;
            // Only GET gets a file here; a HEAD request or any other method gets 404, where HTTP
            // servers usually answer HEAD with the headers a GET would return.
            byte[] body = file != null && request[0] == "GET" && File.Exists(file) ? File.ReadAllBytes(file) : null;
            string head = body != null
                ? "HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"
                : "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
            await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
            if (body != null) { await stream.WriteAsync(body); }
        }

        private async Task ServeFtp(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            string cwd = "/";
            TcpListener passive = null;
            await writer.WriteLineAsync("220 Image store ready");
            string line;
            while ((line = await reader.ReadLineAsync()) != null)
            {
                string cmd = line.Split(' ')[0].ToUpperInvariant();
                string arg = line.Length > cmd.Length ? line.Substring(cmd.Length + 1) : "";
                string target = arg.StartsWith("/") ? arg : cwd.TrimEnd('/') + "/" + arg;
                switch (cmd)
                {
                    case "USER": await writer.WriteLineAsync("331 Password required"); break;
                    case "PASS": await writer.WriteLineAsync("230 Logged in"); break;
                    case "SYST": await writer.WriteLineAsync("215 UNIX Type: L8"); break;
                    case "TYPE": await writer.WriteLineAsync("200 Type set"); break;
                    case "OPTS": await writer.WriteLineAsync("200 OK"); break;
                    case "PWD": await writer.WriteLineAsync("257 \"" + cwd + "\""); break;
                    case "CWD":
                        string dir = Local(target);
                        if (dir != null && Directory.Exists(dir)) { cwd = "/" + Path.GetRelativePath(root, dir).Replace('\\', '/').Replace(".", ""); await writer.WriteLineAsync("250 OK"); }
                        else { await writer.WriteLineAsync("550 No such folder"); }
                        break;
                    case "PASV":
                    case "EPSV":
                        passive?.Stop();
                        passive = new TcpListener(IPAddress.Loopback, 0);
                        passive.Start();
                        int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                        await writer.WriteLineAsync(cmd == "EPSV" ? "229 Entering Extended Passive Mode (|||" + port + "|)"
                            : "227 Entering Passive Mode (127,0,0,1," + (port / 256) + "," + (port % 256) + ")");
                        break;
                    case "NLST":
                    case "LIST":
                        string folder = Local(arg == "" || arg.StartsWith("-") ? cwd : target);
                        // LIST sends only the entry names, one per line, the same as NLST; FTP
                        // servers usually send a detailed line per entry for LIST (size, date,
                        // permissions), so a client that parses that format finds none of it here.
                        if (passive == null || folder == null || !Directory.Exists(folder)) { await writer.WriteLineAsync("550 No such folder"); break; }
                        await writer.WriteLineAsync("150 Listing");
                        using (TcpClient data = await passive.AcceptTcpClientAsync())
                        {
                            string names = string.Concat(Directory.GetFileSystemEntries(folder).Select(p => Path.GetFileName(p) + "\r\n").Order(StringComparer.OrdinalIgnoreCase));
                            await data.GetStream().WriteAsync(Encoding.ASCII.GetBytes(names));
                        }
                        await writer.WriteLineAsync("226 Done");
                        break;
                    case "SIZE":
                        string sized = Local(target);
                        await writer.WriteLineAsync(sized != null && File.Exists(sized) ? "213 " + new FileInfo(sized).Length : "550 No such file");
                        break;
                    case "RETR":
                        string file = Local(target);
                        if (passive == null || file == null || !File.Exists(file)) { await writer.WriteLineAsync("550 No such file"); break; }
                        await writer.WriteLineAsync("150 Sending");
                        using (TcpClient data = await passive.AcceptTcpClientAsync())
                        {
                            await data.GetStream().WriteAsync(File.ReadAllBytes(file));
                        }
                        await writer.WriteLineAsync("226 Done");
                        break;
                    case "QUIT": await writer.WriteLineAsync("221 Bye"); passive?.Stop(); return;
                    // FTP servers normally accept NOOP, PORT, MODE and STRU; here they get 502, so
                    // a client must use passive mode and send none of them.
                    default: await writer.WriteLineAsync("502 Not implemented"); break;
                }
            }
            passive?.Stop();
        }

        public void Dispose()
        {
            stop.Cancel();
            http.Stop();
            ftp.Stop();
        }
    }
}
