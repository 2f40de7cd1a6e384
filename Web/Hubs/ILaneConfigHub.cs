/*
 * Declares two asynchronous operations, Add and Delete, each taking one string.
 */
using System.Threading.Tasks;

namespace RalleLor.TMS.Web.Hubs;

public interface ILaneConfigHub
{
    Task Add(string value);
    Task Delete(string value);
}
