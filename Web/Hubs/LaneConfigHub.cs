/*
 * SignalR hub that relays each string sent to Add or Delete to all connected clients, the caller
 * included, as the same-named client call.
 */
using Microsoft.AspNetCore.SignalR;
using RalleLor.TMS.CommonLibrary.Helper;
using System;
using System.Threading.Tasks;

namespace RalleLor.TMS.Web.Hubs
{
    public class LaneConfigHub : Hub<ILaneConfigHub>
    {
        public async Task Add(string value)
        {
            await Clients.All.Add(value);
        }
        public async Task Delete(string value)
        {
            await Clients.All.Delete(value);
        }

    }
}
