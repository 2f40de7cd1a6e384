// Stand-in for the outside servers the FASTag screens call, which cannot be had here:
//  - the acquirer bank / NPCI API (general parameter 41 and the FASTag API configuration rows):
//    GetTagDetails (tag, vehicle number or TID lookup), ChkTxnDetails (status of a transaction),
//    ReqPay (a pay request, which the bank records);
//  - the image store that serves lane images over HTTP (general parameters 40, 85);
//  - the ALPR service of the SI auto audit (general parameter 105): api/init and api/alpr.
// Every answer is computed from the request and the stand-in's own state: tags registered with
// POST /FastagApi/Tags, transactions recorded by ReqPay, images stored with PUT.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace TMS.Stubs.FastagApi
{
    public class FastagApiStandIn
    {
        public class Tag
        {
            public string TagId { get; set; }
            public string RegNumber { get; set; }
            public string Tid { get; set; }
            public string VehicleClass { get; set; }
            public string TagStatus { get; set; } = "A";
            public string ExcCode { get; set; } = "00";
            public string ComVehicle { get; set; } = "F";
        }

        public class Txn
        {
            public string TxnId { get; set; }
            public string TagId { get; set; }
            public string PlazaId { get; set; }
            public string LaneId { get; set; }
            public decimal Amount { get; set; }
            public DateTime TxnDate { get; set; }
            public DateTime Received { get; set; }
        }

        private readonly ConcurrentDictionary<string, Tag> tags = new ConcurrentDictionary<string, Tag>(StringComparer.OrdinalIgnoreCase);
        private readonly ConcurrentDictionary<string, Txn> txns = new ConcurrentDictionary<string, Txn>(StringComparer.OrdinalIgnoreCase);
        private readonly ConcurrentDictionary<string, byte[]> images = new ConcurrentDictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private long messageNumber;

        /// <summary>Starts the stand-in on url (e.g. http://127.0.0.1:5208) and returns the host.</summary>
        public static WebApplication Start(string url)
        {
            WebApplication app = Build(new[] { "--urls", url });
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            WebApplication app = builder.Build();
            new FastagApiStandIn().Map(app);
            return app;
        }

        private void Map(WebApplication app)
        {
            app.MapPost("/FastagApi/Tags", async (HttpRequest request) =>
            {
                Tag tag = await JsonSerializer.DeserializeAsync<Tag>(request.Body, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                if (tag == null || string.IsNullOrWhiteSpace(tag.TagId))
                {
                    return Results.BadRequest("TagId required");
                }
                tags[tag.TagId] = tag;
                return Results.Ok(tags.Count);
            });
            app.MapPost("/FastagApi/GetTagDetails", async (HttpRequest request) => Xml(202, TagDetails(await Body(request))));
            app.MapPost("/FastagApi/ReqPay", async (HttpRequest request) => Xml(202, ReqPay(await Body(request))));
            app.MapPost("/FastagApi/ChkTxnDetails", async (HttpRequest request) => Xml(200, ChkTxn(await Body(request))));
            app.MapGet("/api/init", () => Results.Json(new { status = "ok", images = images.Count }));
            app.MapPost("/api/alpr", async (HttpRequest request) =>
            {
                using JsonDocument doc = await JsonDocument.ParseAsync(request.Body);
                string base64 = doc.RootElement.TryGetProperty("Base64Image", out JsonElement b) ? b.GetString() : "";
                string plate = ReadPlate(base64);
                // Accuracy, VehicleAccuracy, the rectangles and the class (1, Car) are the same
                // for every plate here, whatever the image holds. A real ALPR service reports them
                // per image and finds plates in pixels, not in text.
                return plate == ""
                    ? Results.Content("", "application/json")
                    : Results.Json(new[] { new { PlateNumber = plate, Accuracy = 90, Rect = "0,0,0,0", ClassId = 1, ClassName = "Car", Person = new object[0], Remarks = "", VehRect = "0,0,0,0", Sequence = 1, VehicleAccuracy = 90 } },
                        new JsonSerializerOptions()); // the names as written: the SI audit reads PlateNumber case-sensitively
            });
            app.MapPut("/{**path}", async (HttpRequest request, string path) =>
            {
                using var memory = new MemoryStream();
                await request.Body.CopyToAsync(memory);
                images["/" + path] = memory.ToArray();
                return Results.Ok(memory.Length);
            });
            app.MapGet("/{**path}", (string path) =>
                images.TryGetValue("/" + path, out byte[] data) ? Results.File(data, "image/jpeg") : Results.NotFound());
        }

        private static async Task<string[]> Body(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body, Encoding.UTF8);
            return (await reader.ReadToEndAsync()).Split(',').Select(x => x.Trim()).ToArray();
        }

        private static IResult Xml(int status, string xml)
        {
            return Results.Text(xml, "application/xml", Encoding.UTF8, status);
        }

        private string Head(string type, string txnId)
        {
            long number = System.Threading.Interlocked.Increment(ref messageNumber);
            string now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            return $"<Head msgId=\"STUB{number:D10}\" orgId=\"STUB\" ts=\"{now}\" ver=\"1.0\"/><Txn id=\"{txnId}\" ts=\"{now}\" type=\"{type}\">";
        }

        // "project,plaza,value,requestFileId,searchType": 1 tag, 2 vehicle number, 3 TID.
        private string TagDetails(string[] request)
        {
            string value = request.Length > 2 ? request[2] : "";
            string type = request.Length > 4 ? request[4] : "1";
            var found = tags.Values.Where(t => type == "2" ? string.Equals(t.RegNumber, value, StringComparison.OrdinalIgnoreCase)
                : type == "3" ? string.Equals(t.Tid, value, StringComparison.OrdinalIgnoreCase)
                : string.Equals(t.TagId, value, StringComparison.OrdinalIgnoreCase)).ToList();
            var xml = new StringBuilder("<etc:RespDetails xmlns:etc=\"http://npci.org/etc/schema/\">");
            xml.Append(Head("FETCH", value)).Append("<Resp respCode=\"000\" result=\"SUCCESS\" ts=\"").Append(DateTime.Now.ToString("s")).Append("\">");
            xml.Append("<Vehicle errCode=\"").Append(found.Count > 0 ? "000" : "001").Append("\">");
            foreach (Tag tag in found)
            {
                xml.Append("<VehicleDetails>")
                    .Append(Detail("TAGID", tag.TagId)).Append(Detail("REGNUMBER", tag.RegNumber)).Append(Detail("TID", tag.Tid))
                    .Append(Detail("VEHICLECLASS", tag.VehicleClass)).Append(Detail("TAGSTATUS", tag.TagStatus))
                    .Append(Detail("EXCCODE", tag.ExcCode)).Append(Detail("COMVEHICLE", tag.ComVehicle))
                    .Append("</VehicleDetails>");
            }
            return xml.Append("</Vehicle></Resp></Txn></etc:RespDetails>").ToString();
        }

        private static string Detail(string name, string value)
        {
            return $"<Detail name=\"{name}\" value=\"{System.Security.SecurityElement.Escape(value ?? "")}\"/>";
        }

        // "project,plaza,txnId,tagId,amount,laneId": records the transaction; a tag that is
        // unknown, blacklisted (05) or low on balance (03) is declined.
        private string ReqPay(string[] request)
        {
            string txnId = request.Length > 2 ? request[2] : "";
            string tagId = request.Length > 3 ? request[3] : "";
            bool known = tags.TryGetValue(tagId, out Tag tag);
            bool accepted = known && tag.ExcCode != "05" && tag.ExcCode != "03";
            txns[txnId] = new Txn
            {
                TxnId = txnId, TagId = tagId, PlazaId = request.Length > 1 ? request[1] : "",
                LaneId = request.Length > 5 ? request[5] : "1",
                Amount = request.Length > 4 && decimal.TryParse(request[4], out decimal amount) ? amount : 0,
                TxnDate = DateTime.Now, Received = DateTime.Now
            };
            return "<etc:RespPay xmlns:etc=\"http://npci.org/etc/schema/\">" + Head("DEBIT", txnId)
                + $"<Resp respCode=\"000\" result=\"{(accepted ? "ACCEPTED" : "DECLINED")}\" ts=\"{DateTime.Now:s}\"/></Txn></etc:RespPay>";
        }

        // "project,plaza,txnId,requestFileId,type": the status of a transaction ReqPay recorded.
        private string ChkTxn(string[] request)
        {
            string txnId = request.Length > 2 ? request[2] : "";
            var xml = new StringBuilder("<etc:RespChkTxn xmlns:etc=\"http://npci.org/etc/schema/\">");
            xml.Append(Head("ChkTxn", txnId)).Append($"<Resp respCode=\"000\" result=\"SUCCESS\" ts=\"{DateTime.Now:s}\">");
            if (txns.TryGetValue(txnId, out Txn txn))
            {
                bool accepted = tags.TryGetValue(txn.TagId ?? "", out Tag tag) && tag.ExcCode != "05" && tag.ExcCode != "03";
                xml.Append("<TxnStatusReqList errCode=\"000\">")
                    .Append($"<Status errCode=\"000\" laneId=\"{txn.LaneId}\" plazaId=\"{txn.PlazaId}\" result=\"{(accepted ? "ACCEPTED" : "DECLINED")}\"")
                    .Append($" settleDate=\"{txn.TxnDate.AddDays(1):yyyy-MM-dd}\" txnDate=\"{txn.TxnDate:yyyy-MM-ddTHH:mm:ss}\" txnId=\"{txn.TxnId}\">")
                    .Append($"<TxnList errCode=\"000\" txnReaderTime=\"{txn.TxnDate:yyyy-MM-ddTHH:mm:ss}\" txnReceivedTime=\"{txn.Received:yyyy-MM-ddTHH:mm:ss}\"")
                    .Append($" txnStatus=\"{(accepted ? "SUCCESS" : "FAILED")}\" txnType=\"DEBIT\"/></Status></TxnStatusReqList>");
            }
            else
            {
                xml.Append("<TxnStatusReqList errCode=\"001\"/>");
            }
            return xml.Append("</Resp></Txn></etc:RespChkTxn>").ToString();
        }

        // The stand-in "reads" a plate from an image that holds the plate as text.
        private static string ReadPlate(string base64)
        {
            try
            {
                string text = Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? "")).Trim();
                return text.Length > 0 && text.Length <= 15 && text.All(char.IsLetterOrDigit) ? text.ToUpperInvariant() : "";
            }
            catch (FormatException)
            {
                return "";
            }
        }
    }
}
