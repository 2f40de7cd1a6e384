/*
 * Holds the state of a partial MVC controller as public and private fields, with no methods of its
 * own. Most fields are long, decimal or double values that start at zero, grouped by name into
 * collection amounts, cash-category figures, per-vehicle-class volume and revenue pairs, and
 * G-prefixed amounts. Instance fields belong to one controller object, and ASP.NET Core normally
 * creates a new controller for each request, so their values last for one request. The two static
 * fields are shared by every instance, request and thread.
 */
using System.Data;
using Microsoft.AspNetCore.Mvc;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {
        /// <summary>
        /// Static, so a value set while handling one request is still visible to later and
        /// concurrent requests until it is assigned again.
        /// </summary>
        public static int isNh2 = 0;
        /// <summary>
        /// Has no initializer, so it is null until some member of the class assigns it.
        /// </summary>
        public string GeneratedByUserId;
        /// <summary>
        /// Declared as long, so these hold whole numbers only. Any fractional amount stored here is
        /// truncated, unlike the decimal fields further down.
        /// </summary>
        public long SwbTotalCount = 0;
        public long SwbTotalColAmt = 0;
        public long SwbTotalRefundAmt = 0;
        public long SwbTotalAuditAmt = 0;
        public long SwbTotalAuditShortageExcess = 0;
        public long NetSwbAmt = 0;
        public long CashAmb = 0;
        public long CashSoma = 0;
        public long CashDef = 0;
        public long CashGovt = 0;
        public long CashLocal = 0;
        public long CashNhai = 0;
        public long CashPolice = 0;
        public long CashVip = 0;
        public long CashOthers = 0;
        public long CashTotal = 0;
        /// <summary>
        /// Each vehicle class has two paired fields, a VALUME field and a REVENUE field. A class
        /// that gets no rows stays at 0 in both fields.
        /// </summary>
        public long CARVALUME = 0;
        public long CARREVENUE = 0;
        public long LCVVALUME = 0;
        public long LCVREVENUE = 0;
        public long LCVCOMMVALUME = 0;
        public long LCVCOMMREVENUE = 0;
        public long BUSVALUME = 0;
        public long BUSREVENUE = 0;
        public long TRUCKVALUME = 0;
        public long TRUCKREVENUE = 0;
        public long BUS3AXVALUME = 0;
        public long BUS3AXREVENUE = 0;
        public long MAV3AXVALUME = 0;
        public long MAV3AXREVENUE = 0;
        public long MAV4AXVALUME = 0;
        public long MAV4AXREVENUE = 0;
        public long MAV4AXARVALUME = 0;
        public long MAV4AXARREVENUE = 0;
        public long MAV5AXVALUME = 0;
        public long MAV5AXREVENUE = 0;
        public long MAV5AXARVALUME = 0;
        public long MAV5AXARREVENUE = 0;
        public long MAV6AXVALUME = 0;
        public long MAV6AXREVENUE = 0;
        public long MAV6AXARVALUME = 0;
        public long MAV6AXARREVENUE = 0;
        public long OSVVALUME = 0;
        public long OSVREVENUE = 0;
        public long COMTRACTORVALUME = 0;
        public long COMTRACTORREVENUE = 0;
        public long TotalVolume = 0;
        public long TotalRevenue = 0;
        /// <summary>
        /// Declared as decimal, so these keep fractional currency values exactly, with no binary
        /// rounding.
        /// </summary>
        public decimal TotalShortage = 0;
        public decimal TotalExcess = 0;
        public decimal TotalSystemAmount = 0;
        public decimal TotalDeclareAmt = 0;
        public decimal TotalAuditAmount = 0;
        public decimal ShortageAmt = 0;
        public decimal AccessAmt = 0;
        public decimal WimShortage = 0;
        public decimal WimExcess = 0;
        public decimal DeclareShortage = 0;
        public decimal Declareexcess = 0;
        /// <summary>
        /// These are two separate int fields despite their near-identical names. Writing to one
        /// leaves the other unchanged.
        /// </summary>
        public int TotalRecord = 0;
        public int TotalRecords = 0;
        /// <summary>
        /// These exemption categories mirror the Cash-prefixed names above but are separate fields,
        /// so each set has to be updated on its own.
        /// </summary>
        public long Ambulance = 0;
        public long ConcessionaireSoma = 0;
        public long Defence = 0;
        public long Government = 0;
        public long Locals = 0;
        public long NHAIIE = 0;
        public long Police = 0;
        public long VIP = 0;
        public long Others = 0;
        public long Total = 0;
        public long CAR = 0;
        public long LCV = 0;
        public long MiniBus = 0;
        public long Bus = 0;
        public long Truck = 0;
        public long BUS3Ax = 0;
        public long MAV3Ax = 0;
        public long MAV4Ax = 0;
        public long MAV4AxAr = 0;
        public long MAV5Ax = 0;
        public long MAV5AxAr = 0;
        public long MAV6Ax = 0;
        public long MAV6AxAr = 0;
        public long OSV = 0;
        public long Wheeler = 0;
        public long Tractor = 0;
        public long TractorWT = 0;
        public long BUSTruck = 0;
        public long Truck3Axle = 0;
        public long MAV = 0;
        /// <summary>
        /// The G-prefixed decimal amounts start at zero and are kept apart from the un-prefixed
        /// totals of similar meaning.
        /// </summary>
        public decimal GSystemAmount = 0;
        public decimal GValidateAmount = 0;
        public decimal GFareamount = 0;
        public decimal GLaneWimAmount = 0;
        public decimal GSWIMCollectedAmount = 0;
        public decimal GSWIMRefundAmount = 0;
        public decimal GFTagPenaltyAmt = 0;
        public decimal GDeclareAmount = 0;
        public decimal GSystemDraftAmount = 0;
        public decimal GBleedOffAmount = 0;
        public decimal GShortage = 0;
        public decimal GExcess = 0;
        public decimal GWimShortage1 = 0;
        public decimal GWimExcess1 = 0;
        /// <summary>
        /// These two fields have no initializer, but a decimal field defaults to 0, so they start
        /// with the same value as the fields around them.
        /// </summary>
        public decimal GFloatAmountReturn;
        public decimal GFloatAmountReecived;
        public decimal GRefundAmount = 0;
        /// <summary>
        /// These G-prefixed long counts each hold one vehicle class, and GTotal sits beside them as
        /// its own field. Nothing in these declarations keeps GTotal equal to the sum of the
        /// others.
        /// </summary>
        public long GCAR = 0;
        public long GLCV = 0;
        public long GBus = 0;
        public long GLCVComm1 = 0;
        public long GTruck = 0;
        public long GBUS3Ax = 0;
        public long GMAV3Ax = 0;
        public long GMAV4Ax = 0;
        public long GMAV4AxAr = 0;
        public long GMAV5Ax = 0;
        public long GMAV5AxAr = 0;
        public long GMAV6Ax = 0;
        public long GMAV6AxAr = 0;
        public long GOSV = 0;
        public long GAuto = 0;
        public long GTRACTOR = 0;
        public long GComTractor = 0;
        public long GTotal = 0;
        /// <summary>
        /// Declared as double rather than decimal, so these values can carry fractions, with binary
        /// rounding.
        /// </summary>
        public double ClassifiedCorrectly = 0;
        public double Manually = 0;
        /// <summary>
        /// Private and null until assigned. Code that reads the stored row before anything sets it
        /// would get a null reference.
        /// </summary>
        private DataRow exemptionreportlastRowStored;
        private DataTable dtData1;
        /// <summary>
        /// Static like isNh2, so the flag is shared by every request and stays false until some
        /// code sets it.
        /// </summary>
        private static bool httpConn = false;
    }
}
