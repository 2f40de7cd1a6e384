/*
 * Error page model; ShowRequestId is true only when RequestId is non-empty.
 */
using System;

namespace RalleLor.TMS.Web.Models
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }

        public bool ShowRequestId => !String.IsNullOrEmpty(RequestId);
    }
}
