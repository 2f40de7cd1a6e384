// Starts the image store stand-in beside the program:
//   dotnet run --project stubs/ImageStore -- FOLDER HTTPPORT FTPPORT   (defaults: stubs/ImageStore/files 5120 2121)
using System;
using System.IO;
using System.Threading;
using RalleLor.TMS.Stubs;

string folder = args.Length > 0 ? args[0] : "stubs/ImageStore/files";
int httpPort = args.Length > 1 ? int.Parse(args[1]) : 5120;
int ftpPort = args.Length > 2 ? int.Parse(args[2]) : 2121;
using var server = new ImageStoreServer(folder, httpPort, ftpPort);
Console.WriteLine($"Image store: {Path.GetFullPath(folder)} on http://127.0.0.1:{server.HttpPort}/ and ftp://127.0.0.1:{server.FtpPort}/");
Thread.Sleep(Timeout.Infinite);
