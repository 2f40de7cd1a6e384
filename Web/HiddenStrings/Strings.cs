/*
 * Holds fixed text that the web application reads: route paths, names such as "Dashboard" or
 * "BindReport", labels such as "Part Number", names that begin with "@", validation and error
 * messages, error codes, file extensions and the words "true" and "false". Each value sits in the
 * static readonly field s of its own nested sealed class and is read as Strings.<class>.s. Nothing
 * here builds, combines or looks up values, so each variant is a separate entry, even one that
 * differs only in case or a suffix. Each class initializes on its own, no later than the first
 * read of its field, and shares no state with the others. Fields declared without an initializer
 * hold null.
 */
using System;

internal sealed partial class Strings
{
    internal sealed class dfo
    {
        /// <summary>
        /// Declared without an initializer, so s keeps its default of null. A static readonly field
        /// can be set only by its own class's initializer or static constructor, and dfo has
        /// neither. Callers therefore get null rather than text: string.IsNullOrEmpty(s) is true
        /// and string.Concat treats s as empty, while s.Length or s.Trim() throws
        /// NullReferenceException. Every field below that is written the same way behaves alike.
        /// </summary>
        internal static readonly String s;
    }
    /// <summary>
    /// Each entry has this shape: a sealed class whose sole member is the static field s, read as
    /// Strings.frx.s without creating an instance. The class has a field initializer and no static
    /// constructor, so the runtime may set s at any time up to its first read. The value then stays
    /// fixed for the life of the process.
    /// </summary>
    internal sealed class frx
    {
        /// <summary>
        /// Because s is static readonly rather than const, Strings.frx.s is not a compile-time
        /// constant. It cannot be a switch case label, an optional parameter's default or an
        /// attribute argument, and a check against it has to be written with == or string.Equals at
        /// run time.
        /// </summary>
        internal static readonly String s = "WinKeys";
    }
    internal sealed class nbd
    {
        internal static readonly String s = "List";
    }
    internal sealed class hkv
    {
        internal static readonly String s = "ClearSessionData";
    }
    internal sealed class eug
    {
        internal static readonly String s = "test";
    }
    internal sealed class fjo
    {
        /// <summary>
        /// Under ordinal comparison, fjo's text, like every value here, matches only in its exact
        /// spelling. A change of one letter, space or case gives a value that no longer equals
        /// anything it matched before, so editing it changes which inputs match.
        /// </summary>
        internal static readonly String s = "GetUserTeulogyPrevilage";
    }
    internal sealed class mqm
    {
        internal static readonly String s = "ExecuteCommand";
    }
    internal sealed class nph
    {
        internal static readonly String s = "SubModule";
    }
    internal sealed class gqd
    {
        internal static readonly String s = "Data";
    }
    internal sealed class ltu
    {
        /// <summary>
        /// ltu's "Menu" also lies inside cni's "MenusCons" and at the end of myo's message, so
        /// Contains(Strings.ltu.s) is true for all three values. Only Equals matches ltu's value
        /// alone.
        /// </summary>
        internal static readonly String s = "Menu";
    }
    internal sealed class hkt
    {
        internal static readonly String s = "WebClient";
    }
    internal sealed class idd
    {
        internal static readonly String s = "Shared";
    }
    internal sealed class cmh
    {
        internal static readonly String s = "Manage";
    }
    internal sealed class pjk
    {
        internal static readonly String s = "TechniqueName";
    }
    internal sealed class fei
    {
        internal static readonly String s = "Summary";
    }
    internal sealed class odd
    {
        internal static readonly String s = "TableData";
    }
    internal sealed class dqp
    {
        internal static readonly String s = "LoadLengineScheduler";
    }
    internal sealed class iua
    {
        internal static readonly String s = "Chart";
    }
    internal sealed class eiv
    {
        internal static readonly String s = "routines";
    }
    internal sealed class nol
    {
        internal static readonly String s = "SaveFileToFileSystem";
    }
    internal sealed class jkk
    {
        internal static readonly String s = "DownloadMaterialDocomentGalaryFile";
    }
    internal sealed class onx
    {
        internal static readonly String s = "GetDispatchPreViewList";
    }
    internal sealed class igv
    {
        /// <summary>
        /// igv's value contains a space, so splitting it on ' ' gives "Exception" and "procedures".
        /// A comparison against "ExceptionProcedures" is false under both ordinal and
        /// case-insensitive rules.
        /// </summary>
        internal static readonly String s = "Exception procedures";
    }
    /// <summary>
    /// kyf, cou, hce and hzi hold slash-separated paths with neither a leading nor a trailing
    /// slash, so plain concatenation needs its own separator: "Home" + Strings.kyf.s gives
    /// "HomeUser/Login", while "/" + Strings.kyf.s gives "/User/Login". kyf's value is a prefix of
    /// cou's, and hce's is a prefix of hzi's, so a StartsWith test with the shorter path also
    /// accepts the longer one. Only Equals tells the members of each pair apart.
    /// </summary>
    internal sealed class kyf
    {
        internal static readonly String s = "User/Login";
    }
    internal sealed class cou
    {
        internal static readonly String s = "User/LoginSubmit";
    }
    internal sealed class myo
    {
        /// <summary>
        /// The words after " - " belong to the stored message. Splitting myo's value on " - " gives
        /// "Unable to process login request" and "CheckApplicationMenu". dvm, qbo and enp carry " -
        /// SinglePageReport" in the same position, so that tail appears wherever the whole value
        /// does.
        /// </summary>
        internal static readonly String s = "Unable to process login request - CheckApplicationMenu";
    }
    internal sealed class mbu
    {
        internal static readonly String s = "User already logged in";
    }
    internal sealed class cfy
    {
        internal static readonly String s = "You do not have the access to login";
    }
    internal sealed class hxm
    {
        internal static readonly String s = "Invalid User Name or Password";
    }
    internal sealed class hce
    {
        internal static readonly String s = "User/NewEntry";
    }
    /// <summary>
    /// ekt's "Login" also lies inside kyf's "User/Login" and cou's "User/LoginSubmit".
    /// Contains(Strings.ekt.s) is true for all three values, EndsWith is true only for ekt and kyf,
    /// and only Equals picks out ekt.
    /// </summary>
    internal sealed class ekt
    {
        internal static readonly String s = "Login";
    }
    internal sealed class hzi
    {
        internal static readonly String s = "User/NewEntrySubmit";
    }
    internal sealed class cye
    {
        internal static readonly String s = "warehouse";
    }
    internal sealed class lzh
    {
        internal static readonly String s = "Dashboard";
    }
    internal sealed class gwl
    {
        internal static readonly String s = "Inventory";
    }
    internal sealed class jav
    {
        internal static readonly String s = "IteamMaster";
    }
    /// <summary>
    /// eqs and qds both begin with "Unable to save file", so a StartsWith test on that phrase
    /// matches either one. qds goes on with a comma and a second clause, while eqs ends after "file
    /// system". ltn holds the success text, which shares no prefix with either.
    /// </summary>
    internal sealed class eqs
    {
        internal static readonly String s = "Unable to save file to file system";
    }
    internal sealed class qds
    {
        internal static readonly String s = "Unable to save file, may be file name format not currect";
    }
    internal sealed class ltn
    {
        internal static readonly String s = "File Successfully Uploaded";
    }
    internal sealed class iqc
    {
        internal static readonly String s = "Unable to get teulogy everages";
    }
    internal sealed class kuo
    {
        internal static readonly String s = "Unable to download material document";
    }
    internal sealed class lyn
    {
        internal static readonly String s = "Unable to get preview list";
    }
    /// <summary>
    /// khb holds "No Record Found" and pyc, further on, holds "No Record(s) Found". They are
    /// distinct strings, so a message compared with one is not equal to the other, and a search for
    /// one does not find text produced from the other.
    /// </summary>
    internal sealed class khb
    {
        internal static readonly String s = "No Record Found";
    }
    /// <summary>
    /// gze's "Inward" and ciu's "Outward" do not contain each other, so a Contains test with one
    /// never catches the other. Each does occur inside longer values: Contains(Strings.gze.s) is
    /// true for hon's "MISInwardPlanDet" and orr's "TIM_InwardEwayDetails", and
    /// Contains(Strings.ciu.s) is true for cld's "TIM_OutwardEWayDetails".
    /// </summary>
    internal sealed class gze
    {
        internal static readonly String s = "Inward";
    }
    internal sealed class ciu
    {
        internal static readonly String s = "Outward";
    }
    internal sealed class ecb
    {
        internal static readonly String s = "GatePass";
    }
    internal sealed class myc
    {
        internal static readonly String s = "RLM";
    }
    internal sealed class csi
    {
        internal static readonly String s = "Background";
    }
    internal sealed class dsh
    {
        internal static readonly String s = "Error Log";
    }
    internal sealed class evr
    {
        internal static readonly String s = "Fetch Exception";
    }
    internal sealed class hon
    {
        internal static readonly String s = "MISInwardPlanDet";
    }
    internal sealed class jlh
    {
        internal static readonly String s = "Customer";
    }
    internal sealed class lgi
    {
        internal static readonly String s = "RallelorClientUsers";
    }
    internal sealed class dvm
    {
        internal static readonly String s = "Unable to embed Rallelor Library files to the HTML report - SinglePageReport";
    }
    /// <summary>
    /// lud holds null, although the messages around it carry text. Strings.lud.s ?? "(none)"
    /// evaluates to "(none)", and string.Format("[{0}]", Strings.lud.s) gives "[]" because a null
    /// argument is formatted as empty.
    /// </summary>
    internal sealed class lud
    {
        internal static readonly String s;
    }
    internal sealed class qbo
    {
        internal static readonly String s = "Unable to get Report files from the api url - SinglePageReport";
    }
    internal sealed class enp
    {
        internal static readonly String s = "Unable to Process the HTML report - SinglePageReport";
    }
    internal sealed class eat
    {
        internal static readonly String s;
    }
    internal sealed class hhd
    {
        internal static readonly String s;
    }
    /// <summary>
    /// kun's "txtWHManager" and juk's "txtWMANAGERNAME", further on, are unequal even under
    /// StringComparison.OrdinalIgnoreCase: juk's value has "M" rather than "H" after "W" and ends
    /// with "NAME". kvl's "txtWHID" equals neither of them.
    /// </summary>
    internal sealed class kun
    {
        internal static readonly String s = "txtWHManager";
    }
    internal sealed class ipu
    {
        internal static readonly String s = "IOTComplaintLog";
    }
    internal sealed class pqp
    {
        internal static readonly String s = "Report";
    }
    /// <summary>
    /// jae, mvw, jrc, lmu and irc all begin with "MISStock", and lmu and irc also share
    /// "MISStockOpen". A StartsWith test on "MISStock" matches all five and one on "MISStockOpen"
    /// matches both lmu and irc, so Equals is the way to pick out a single value.
    /// </summary>
    internal sealed class jae
    {
        internal static readonly String s = "MISStockDet";
    }
    internal sealed class mvw
    {
        internal static readonly String s = "MISStockDispatchDet";
    }
    internal sealed class cmc
    {
        internal static readonly String s;
    }
    internal sealed class jrc
    {
        internal static readonly String s = "MISStockIntransitDet";
    }
    internal sealed class lmu
    {
        internal static readonly String s = "MISStockOpenCustSummary";
    }
    internal sealed class irc
    {
        internal static readonly String s = "MISStockOpenLocSummary";
    }
    internal sealed class msj
    {
        internal static readonly String s = "ManualGatePassSummary";
    }
    internal sealed class ozk
    {
        internal static readonly String s = "TIM_InwardEWayDetailsPopUpReport";
    }
    internal sealed class mou
    {
        internal static readonly String s = "Indent";
    }
    internal sealed class ene
    {
        internal static readonly String s;
    }
    internal sealed class nut
    {
        internal static readonly String s = "SUBMISResourcePartDet";
    }
    /// <summary>
    /// ozk and oxf both begin with "TIM_InwardEWayDetails" and both end with "Report", so
    /// StartsWith or EndsWith on either part matches both. They differ only by the "PopUp" that ozk
    /// has before "Report".
    /// </summary>
    internal sealed class oxf
    {
        internal static readonly String s = "TIM_InwardEWayDetailsReport";
    }
    internal sealed class fil
    {
        internal static readonly String s;
    }
    internal sealed class ejz
    {
        internal static readonly String s;
    }
    internal sealed class ele
    {
        internal static readonly String s;
    }
    internal sealed class ewh
    {
        internal static readonly String s;
    }
    internal sealed class pzl
    {
        internal static readonly String s = "StockOpenDet_Report";
    }
    internal sealed class omk
    {
        internal static readonly String s;
    }
    internal sealed class dpk
    {
        internal static readonly String s = "DataView";
    }
    internal sealed class msa
    {
        internal static readonly String s = "RowCount";
    }
    internal sealed class lee
    {
        internal static readonly String s;
    }
    /// <summary>
    /// hkf's value is gpr's followed by "PopUp", so Strings.hkf.s.StartsWith(Strings.gpr.s) is
    /// true. The outward names stand in the same prefix relation: cfn adds "Summary" to cld's
    /// "TIM_OutwardEWayDetails" and lpp adds "PopUp" to it.
    /// </summary>
    internal sealed class hkf
    {
        internal static readonly String s = "TIM_InwardEWayDetailsSummaryPopUp";
    }
    internal sealed class hcv
    {
        internal static readonly String s = "TIM_MaterialOutwardPopUpDetail";
    }
    internal sealed class lpp
    {
        internal static readonly String s = "TIM_OutwardEWayDetailsPopUp";
    }
    /// <summary>
    /// orr writes "Eway" with a lower-case w, where ozk, oxf, hkf and gpr write "EWay". orr's value
    /// is 21 characters long. Strings.gpr.s.StartsWith(Strings.orr.s) is false under the default or
    /// ordinal comparison and true with StringComparison.OrdinalIgnoreCase.
    /// </summary>
    internal sealed class orr
    {
        internal static readonly String s = "TIM_InwardEwayDetails";
    }
    internal sealed class gpr
    {
        internal static readonly String s = "TIM_InwardEWayDetailsSummary";
    }
    internal sealed class cld
    {
        internal static readonly String s = "TIM_OutwardEWayDetails";
    }
    internal sealed class cfn
    {
        internal static readonly String s = "TIM_OutwardEWayDetailsSummary";
    }
    /// <summary>
    /// paz starts with "Tim" in mixed case and has no underscore. A StartsWith("TIM_") test that
    /// matches cld, orr and the other TIM_ values is false for "TimOutwardSummaryReport", even when
    /// case is ignored, because its fourth character is "O".
    /// </summary>
    internal sealed class paz
    {
        internal static readonly String s = "TimOutwardSummaryReport";
    }
    internal sealed class dnc
    {
        internal static readonly String s;
    }
    internal sealed class kdj
    {
        internal static readonly String s = "PartNumber";
    }
    internal sealed class hsu
    {
        internal static readonly String s = "Unmanaged RM";
    }
    internal sealed class kgj
    {
        internal static readonly String s = "Part Number";
    }
    internal sealed class dtj
    {
        internal static readonly String s = "Part Description";
    }
    internal sealed class kfv
    {
        internal static readonly String s = "Stock@Open";
    }
    internal sealed class qbv
    {
        internal static readonly String s = "Stock@Dispatch";
    }
    internal sealed class mkk
    {
        internal static readonly String s = "Stock@Intransit";
    }
    internal sealed class mmn
    {
        internal static readonly String s = "Category";
    }
    internal sealed class cfe
    {
        internal static readonly String s = "Outstanding Name";
    }
    /// <summary>
    /// egs writes "date" in lower case, while cfe and eml capitalise their second words ("Name",
    /// "Qty"). The value is used as stored, so an ordinal comparison with "Outstanding Date" is
    /// false.
    /// </summary>
    internal sealed class egs
    {
        internal static readonly String s = "Outstanding date";
    }
    internal sealed class eml
    {
        internal static readonly String s = "Outstanding Qty";
    }
    internal sealed class jda
    {
        internal static readonly String s = "Location";
    }
    internal sealed class nmf
    {
        internal static readonly String s = "Customer Name";
    }
    internal sealed class fbj
    {
        internal static readonly String s = "Total Stock";
    }
    internal sealed class kpb
    {
        internal static readonly String s = "Max Ageing";
    }
    internal sealed class eqm
    {
        internal static readonly String s = "Units";
    }
    internal sealed class qfb
    {
        internal static readonly String s = "Part ID";
    }
    internal sealed class iyk
    {
        internal static readonly String s = "Customer ID";
    }
    internal sealed class drb
    {
        internal static readonly String s = "@CompanyID";
    }
    internal sealed class hsd
    {
        internal static readonly String s = "@LegalEntityID";
    }
    internal sealed class pqv
    {
        internal static readonly String s = "@FromDate";
    }
    internal sealed class eqj
    {
        internal static readonly String s = "@ToDate";
    }
    internal sealed class hwm
    {
        internal static readonly String s = "@ID";
    }
    internal sealed class icv
    {
        internal static readonly String s = "@WhID";
    }
    internal sealed class dli
    {
        internal static readonly String s = "@ReasonID";
    }
    internal sealed class kdx
    {
        internal static readonly String s = "@PartID";
    }
    internal sealed class kgm
    {
        internal static readonly String s = "@PublishLive";
    }
    internal sealed class dbm
    {
        internal static readonly String s;
    }
    internal sealed class oyh
    {
        internal static readonly String s = "@DispatchType";
    }
    internal sealed class gvt
    {
        internal static readonly String s = "@DisplayName";
    }
    internal sealed class pyh
    {
        internal static readonly String s = "@CustID";
    }
    internal sealed class obs
    {
        internal static readonly String s = "@PeriodType";
    }
    /// <summary>
    /// onj's "BindReportIndividual" is hbz's "BindReport" followed by "Individual", so a StartsWith
    /// or Contains test with hbz's value also matches onj's. Only Equals tells the two apart.
    /// </summary>
    internal sealed class hbz
    {
        internal static readonly String s = "BindReport";
    }
    internal sealed class onj
    {
        internal static readonly String s = "BindReportIndividual";
    }
    internal sealed class qpx
    {
        internal static readonly String s;
    }
    internal sealed class fmb
    {
        internal static readonly String s = "GetUserPages";
    }
    internal sealed class pmw
    {
        internal static readonly String s = "UserId";
    }
    /// <summary>
    /// kkd's "PrompdDataFetch" and mnd's "PromptDataFetch" differ in the sixth letter, d against t,
    /// and are separate values. An ordinal comparison between them is false, so putting one in
    /// place of the other changes which text a check accepts.
    /// </summary>
    internal sealed class kkd
    {
        internal static readonly String s = "PrompdDataFetch";
    }
    internal sealed class iyj
    {
        internal static readonly String s;
    }
    internal sealed class mnd
    {
        internal static readonly String s = "PromptDataFetch";
    }
    internal sealed class ibi
    {
        internal static readonly String s;
    }
    internal sealed class gwc
    {
        internal static readonly String s = "QuerySubmit";
    }
    internal sealed class cmx
    {
        internal static readonly String s = "AdHocFileName";
    }
    internal sealed class pqj
    {
        internal static readonly String s = "LabelSecIsExists";
    }
    /// <summary>
    /// fqo holds the lower-case text "true", but bool.ToString() returns "True". So true.ToString()
    /// == Strings.fqo.s is false, while bool.Parse(Strings.fqo.s) returns true because parsing
    /// ignores case. nmp, further on, relates to "False" in the same way.
    /// </summary>
    internal sealed class fqo
    {
        internal static readonly String s = "true";
    }
    internal sealed class dbd
    {
        internal static readonly String s = "FilterSecIsExists";
    }
    internal sealed class ncg
    {
        internal static readonly String s = "CountSecIsExists";
    }
    internal sealed class ijf
    {
        internal static readonly String s;
    }
    internal sealed class gqn
    {
        internal static readonly String s = "NoQuery";
    }
    internal sealed class cip
    {
        internal static readonly String s = "FileName";
    }
    internal sealed class hzk
    {
        internal static readonly String s;
    }
    internal sealed class iwp
    {
        internal static readonly String s = "OneMonthYear";
    }
    internal sealed class edi
    {
        internal static readonly String s = "ReportPath";
    }
    internal sealed class cug
    {
        internal static readonly String s = "ReportHeader";
    }
    internal sealed class cjw
    {
        internal static readonly String s = "ReportTitle";
    }
    internal sealed class euu
    {
        internal static readonly String s;
    }
    internal sealed class gex
    {
        internal static readonly String s = "@ReportID";
    }
    internal sealed class mzn
    {
        internal static readonly String s = "@BlockID";
    }
    internal sealed class jcm
    {
        internal static readonly String s = "ReportFileName";
    }
    internal sealed class fvg
    {
        internal static readonly String s = "BIReport";
    }
    internal sealed class kzl
    {
        internal static readonly String s;
    }
    internal sealed class exs
    {
        internal static readonly String s = "@BlockSecIsExists";
    }
    internal sealed class eal
    {
        internal static readonly String s;
    }
    internal sealed class ewf
    {
        internal static readonly String s;
    }
    internal sealed class dto
    {
        internal static readonly String s = "@CapConAndColConstraintsIsAvblr";
    }
    internal sealed class cwu
    {
        internal static readonly String s = "ReportAdditionalHeader";
    }
    internal sealed class dkn
    {
        internal static readonly String s = "@RelBlockConstraintIsAvblr";
    }
    internal sealed class fkk
    {
        internal static readonly String s = "parameterValue";
    }
    internal sealed class esq
    {
        internal static readonly String s = "ExceptionOccuredWhileProcessingQuery";
    }
    internal sealed class juk
    {
        internal static readonly String s = "txtWMANAGERNAME";
    }
    internal sealed class kvl
    {
        internal static readonly String s = "txtWHID";
    }
    internal sealed class exa
    {
        internal static readonly String s = "txtINWARDPLANDETID";
    }
    /// <summary>
    /// keb and izu are written entirely in capitals. A case-sensitive lookup with "InvoiceNo"
    /// misses izu's "INVOICENO", while one using StringComparer.OrdinalIgnoreCase finds it. exa's
    /// "txtINWARDPLANDETID" has a lower-case prefix followed by capitals, like juk's value.
    /// </summary>
    internal sealed class keb
    {
        internal static readonly String s = "TRANSIDASN";
    }
    internal sealed class izu
    {
        internal static readonly String s = "INVOICENO";
    }
    internal sealed class mxc
    {
        internal static readonly String s = "@CABLKID";
    }
    internal sealed class lrg
    {
        internal static readonly String s = "@ConstRefKy";
    }
    internal sealed class nev
    {
        internal static readonly String s = "@MaxCnstrnValue";
    }
    internal sealed class ihf
    {
        internal static readonly String s = "SingleDate";
    }
    /// <summary>
    /// ekc, ikm, jmy, qeu and chu start with a lower-case letter and share the prefix "backTrack".
    /// A case-sensitive Dictionary lookup with "BackTrackYears" misses ekc's "backTrackYears",
    /// while a dictionary built with StringComparer.OrdinalIgnoreCase finds it.
    /// StartsWith("backTrack") matches all five.
    /// </summary>
    internal sealed class ekc
    {
        internal static readonly String s = "backTrackYears";
    }
    internal sealed class ikm
    {
        internal static readonly String s = "backTrackMonths";
    }
    internal sealed class jmy
    {
        internal static readonly String s = "backTrackQuarters";
    }
    internal sealed class qeu
    {
        internal static readonly String s = "backTrackWeeks";
    }
    internal sealed class chu
    {
        internal static readonly String s = "backTrackDays";
    }
    internal sealed class kwt
    {
        internal static readonly String s = "DataInputSecIsExists";
    }
    internal sealed class ijq
    {
        internal static readonly String s = "DropdownSecIsExists";
    }
    internal sealed class fud
    {
        internal static readonly String s = "ReportId";
    }
    internal sealed class edt
    {
        internal static readonly String s = "ReportsIsAVlble";
    }
    internal sealed class ghl
    {
        internal static readonly String s = "QueryId";
    }
    internal sealed class pxk
    {
        internal static readonly String s = "ReportName";
    }
    internal sealed class hmy
    {
        internal static readonly String s = "RallelorTMSHome";
    }
    internal sealed class ifx
    {
        internal static readonly String s = "ClearGroup";
    }
    internal sealed class iek
    {
        internal static readonly String s = "ReportVw";
    }
    internal sealed class mzt
    {
        internal static readonly String s = "DeleteMachine";
    }
    internal sealed class oau
    {
        internal static readonly String s = "Repod";
    }
    internal sealed class ils
    {
        internal static readonly String s = "Client";
    }
    internal sealed class cni
    {
        internal static readonly String s = "MenusCons";
    }
    internal sealed class mar
    {
        internal static readonly String s = "Commcon";
    }
    /// <summary>
    /// The Error_ codes are compared as whole strings. njg's "Error_S_255" and qsj's "Error_s_255"
    /// differ only in the case of one letter, so they are distinct under ordinal comparison but
    /// equal under StringComparison.OrdinalIgnoreCase. A case-insensitive Dictionary given both as
    /// keys throws ArgumentException on the second Add.
    /// </summary>
    internal sealed class njg
    {
        internal static readonly String s = "Error_S_255";
    }
    internal sealed class dao
    {
        internal static readonly String s;
    }
    internal sealed class fxu
    {
        internal static readonly String s;
    }
    internal sealed class htt
    {
        internal static readonly String s;
    }
    /// <summary>
    /// jgv's "Error_I_055" and eaj's "Error_I_255" differ in one digit. fys's "Error_R_055" and
    /// jzt's "Error_r_255" differ in a digit and in a letter's case. qec's "Error_1_255" and eaj's
    /// value differ only in the digit 1 against the capital I. Each is its own code, so comparisons
    /// must keep case and characters exact to tell them apart.
    /// </summary>
    internal sealed class jgv
    {
        internal static readonly String s = "Error_I_055";
    }
    internal sealed class jzt
    {
        internal static readonly String s = "Error_r_255";
    }
    internal sealed class eaj
    {
        internal static readonly String s = "Error_I_255";
    }
    internal sealed class kyr
    {
        internal static readonly String s = "Error_A_255";
    }
    internal sealed class qsj
    {
        internal static readonly String s = "Error_s_255";
    }
    internal sealed class fys
    {
        internal static readonly String s = "Error_R_055";
    }
    internal sealed class ipy
    {
        internal static readonly String s = "Error_N_255";
    }
    internal sealed class nec
    {
        internal static readonly String s = "Error_T_255";
    }
    internal sealed class qec
    {
        internal static readonly String s = "Error_1_255";
    }
    /// <summary>
    /// lit's "UnmgCons" is a prefix of pfw's "UnmgConsVBro", as pkh's "UnmgPdPdk" is of pow's
    /// "UnmgPdPdkCons", so StartsWith with the shorter value matches both members of each pair.
    /// Contains("Cons") is true for lit, pfw, pow and cni's "MenusCons", but not for mar's
    /// "Commcon".
    /// </summary>
    internal sealed class lit
    {
        internal static readonly String s = "UnmgCons";
    }
    internal sealed class pfw
    {
        internal static readonly String s = "UnmgConsVBro";
    }
    /// <summary>
    /// ftk, qec, lrm, gcf, kph and kxh follow the pattern Error_&lt;digit&gt;_255 for the digits 0
    /// through 5. The digit is not stored apart from the text, so code that needs it must read the
    /// character after "Error_": Strings.lrm.s[6] is '2'. char.IsDigit at that position is false
    /// for njg's "Error_S_255".
    /// </summary>
    internal sealed class ftk
    {
        internal static readonly String s = "Error_0_255";
    }
    internal sealed class lrm
    {
        internal static readonly String s = "Error_2_255";
    }
    internal sealed class gcf
    {
        internal static readonly String s = "Error_3_255";
    }
    internal sealed class kph
    {
        internal static readonly String s = "Error_4_255";
    }
    internal sealed class hnm
    {
        internal static readonly String s = "Error_J_255";
    }
    internal sealed class pkh
    {
        internal static readonly String s = "UnmgPdPdk";
    }
    internal sealed class pow
    {
        internal static readonly String s = "UnmgPdPdkCons";
    }
    internal sealed class hug
    {
        internal static readonly String s;
    }
    internal sealed class kie
    {
        internal static readonly String s = "Validation";
    }
    internal sealed class kvg
    {
        internal static readonly String s = "WarehouseCode";
    }
    internal sealed class nbm
    {
        internal static readonly String s = "Warehouse Code Required";
    }
    /// <summary>
    /// Several required-field messages equal a label plus " Required": jom + " Required" gives
    /// ktg's value, and the same holds for lwj and lkd, qcb and oha, oak and ilw, and qfb and gtw.
    /// It does not hold for ooh and mmy ("Dispatch/Delivery Date" against "Dispatch Date Required")
    /// or for kvg's "WarehouseCode" and nbm. So each message is stored whole and is edited on its
    /// own.
    /// </summary>
    internal sealed class jom
    {
        internal static readonly String s = "Dispatch/Delivery Location";
    }
    internal sealed class ktg
    {
        internal static readonly String s = "Dispatch/Delivery Location Required";
    }
    /// <summary>
    /// czk and efd hold null, though the labels around them carry text. Concatenation treats null
    /// as empty, so Strings.czk.s + " Required" yields " Required" with its leading space. No
    /// exception occurs until a member such as Length is called on the field itself.
    /// </summary>
    internal sealed class czk
    {
        internal static readonly String s;
    }
    internal sealed class lwj
    {
        internal static readonly String s = "Dispatch/Delivery Transaction ID";
    }
    internal sealed class efd
    {
        internal static readonly String s;
    }
    internal sealed class lkd
    {
        internal static readonly String s = "Dispatch/Delivery Transaction ID Required";
    }
    internal sealed class oei
    {
        internal static readonly String s = "PartID";
    }
    /// <summary>
    /// Every field from ijb to efb is null. Comparing them with == needs no null check:
    /// Strings.ijb.s == "PartID" is false, and Strings.ijb.s == Strings.dxt.s is true because both
    /// sides are null. Two such fields therefore compare as equal to each other.
    /// </summary>
    internal sealed class ijb
    {
        internal static readonly String s;
    }
    internal sealed class dxt
    {
        internal static readonly String s;
    }
    internal sealed class qch
    {
        internal static readonly String s;
    }
    internal sealed class dvk
    {
        internal static readonly String s;
    }
    internal sealed class pwy
    {
        internal static readonly String s;
    }
    internal sealed class eil
    {
        internal static readonly String s;
    }
    internal sealed class lzc
    {
        internal static readonly String s;
    }
    internal sealed class qio
    {
        internal static readonly String s;
    }
    internal sealed class fvt
    {
        internal static readonly String s;
    }
    internal sealed class eej
    {
        internal static readonly String s;
    }
    internal sealed class ffw
    {
        internal static readonly String s;
    }
    internal sealed class lel
    {
        internal static readonly String s;
    }
    internal sealed class qce
    {
        internal static readonly String s;
    }
    internal sealed class kad
    {
        internal static readonly String s;
    }
    internal sealed class cov
    {
        internal static readonly String s;
    }
    internal sealed class lld
    {
        internal static readonly String s;
    }
    internal sealed class efb
    {
        internal static readonly String s;
    }
    internal sealed class gtw
    {
        internal static readonly String s = "Part ID Required";
    }
    internal sealed class qcb
    {
        internal static readonly String s = "Dispatched/Sold Quantity";
    }
    internal sealed class kyt
    {
        internal static readonly String s;
    }
    internal sealed class oha
    {
        internal static readonly String s = "Dispatched/Sold Quantity Required";
    }
    internal sealed class ooh
    {
        internal static readonly String s = "Dispatch/Delivery Date";
    }
    internal sealed class mmy
    {
        internal static readonly String s = "Dispatch Date Required";
    }
    internal sealed class oak
    {
        internal static readonly String s = "Dispatch/Delivery Type";
    }
    internal sealed class ilw
    {
        internal static readonly String s = "Dispatch/Delivery Type Required";
    }
    /// <summary>
    /// kka's "Secndry" is the start of ljf's "Secndry_0_024", so
    /// Strings.ljf.s.StartsWith(Strings.kka.s) is true. Splitting ljf's value on '_' gives
    /// "Secndry", "0" and "024", with kka's value first.
    /// </summary>
    internal sealed class ljf
    {
        internal static readonly String s = "Secndry_0_024";
    }
    internal sealed class kka
    {
        internal static readonly String s = "Secndry";
    }
    /// <summary>
    /// jkz begins a long run of null fields. In a switch statement on such a field, control reaches
    /// a case null label or default, never a case with text. The static
    /// string.Equals(Strings.jkz.s, x) returns false for any non-null x, whereas the instance call
    /// Strings.jkz.s.Equals(x) throws NullReferenceException.
    /// </summary>
    internal sealed class jkz
    {
        internal static readonly String s;
    }
    internal sealed class lwn
    {
        internal static readonly String s;
    }
    internal sealed class fpg
    {
        internal static readonly String s;
    }
    internal sealed class psz
    {
        internal static readonly String s;
    }
    internal sealed class frj
    {
        internal static readonly String s;
    }
    internal sealed class ior
    {
        internal static readonly String s;
    }
    internal sealed class ivv
    {
        internal static readonly String s;
    }
    internal sealed class opn
    {
        internal static readonly String s;
    }
    internal sealed class puo
    {
        internal static readonly String s;
    }
    internal sealed class kgq
    {
        internal static readonly String s;
    }
    internal sealed class jag
    {
        internal static readonly String s;
    }
    internal sealed class kqm
    {
        internal static readonly String s;
    }
    internal sealed class jqn
    {
        internal static readonly String s;
    }
    internal sealed class ebn
    {
        internal static readonly String s;
    }
    internal sealed class iqh
    {
        internal static readonly String s;
    }
    internal sealed class fks
    {
        internal static readonly String s;
    }
    internal sealed class huz
    {
        internal static readonly String s;
    }
    internal sealed class glw
    {
        internal static readonly String s;
    }
    internal sealed class jyu
    {
        internal static readonly String s;
    }
    internal sealed class kgl
    {
        internal static readonly String s;
    }
    internal sealed class hyv
    {
        internal static readonly String s;
    }
    internal sealed class jkn
    {
        internal static readonly String s;
    }
    internal sealed class kdz
    {
        internal static readonly String s;
    }
    internal sealed class cxy
    {
        internal static readonly String s;
    }
    internal sealed class nhx
    {
        internal static readonly String s;
    }
    internal sealed class fak
    {
        internal static readonly String s;
    }
    internal sealed class iij
    {
        internal static readonly String s;
    }
    internal sealed class dtg
    {
        internal static readonly String s;
    }
    internal sealed class jzp
    {
        internal static readonly String s;
    }
    internal sealed class jbv
    {
        internal static readonly String s;
    }
    internal sealed class ldl
    {
        internal static readonly String s;
    }
    internal sealed class ota
    {
        internal static readonly String s;
    }
    internal sealed class fpz
    {
        internal static readonly String s;
    }
    internal sealed class cob
    {
        internal static readonly String s;
    }
    internal sealed class ofb
    {
        internal static readonly String s;
    }
    internal sealed class oyf
    {
        internal static readonly String s;
    }
    internal sealed class ehv
    {
        internal static readonly String s;
    }
    internal sealed class pbk
    {
        internal static readonly String s;
    }
    internal sealed class kja
    {
        internal static readonly String s;
    }
    internal sealed class dlo
    {
        internal static readonly String s;
    }
    internal sealed class kty
    {
        internal static readonly String s;
    }
    internal sealed class gle
    {
        internal static readonly String s;
    }
    internal sealed class qki
    {
        internal static readonly String s;
    }
    internal sealed class eym
    {
        internal static readonly String s;
    }
    internal sealed class kia
    {
        internal static readonly String s;
    }
    internal sealed class jkh
    {
        internal static readonly String s;
    }
    internal sealed class knh
    {
        internal static readonly String s;
    }
    internal sealed class lom
    {
        internal static readonly String s;
    }
    internal sealed class lso
    {
        internal static readonly String s;
    }
    /// <summary>
    /// For ordering, string.Compare puts null before any non-null string, so
    /// string.Compare(Strings.hfj.s, "A") is negative and string.Compare on two null fields returns
    /// 0. Sorting a list that mixes these fields with text with that comparison places the nulls
    /// first.
    /// </summary>
    internal sealed class hfj
    {
        internal static readonly String s;
    }
    internal sealed class gss
    {
        internal static readonly String s;
    }
    internal sealed class mvu
    {
        internal static readonly String s;
    }
    internal sealed class gxs
    {
        internal static readonly String s;
    }
    internal sealed class nms
    {
        internal static readonly String s;
    }
    internal sealed class mbz
    {
        internal static readonly String s;
    }
    internal sealed class qqq
    {
        internal static readonly String s;
    }
    internal sealed class fsm
    {
        internal static readonly String s;
    }
    internal sealed class eql
    {
        internal static readonly String s;
    }
    internal sealed class nkh
    {
        internal static readonly String s;
    }
    internal sealed class mdu
    {
        internal static readonly String s;
    }
    internal sealed class pht
    {
        internal static readonly String s;
    }
    internal sealed class dfy
    {
        internal static readonly String s;
    }
    internal sealed class qiz
    {
        internal static readonly String s;
    }
    internal sealed class iix
    {
        internal static readonly String s;
    }
    internal sealed class pgf
    {
        internal static readonly String s;
    }
    internal sealed class pfv
    {
        internal static readonly String s;
    }
    internal sealed class dnh
    {
        internal static readonly String s;
    }
    internal sealed class oys
    {
        internal static readonly String s;
    }
    internal sealed class lrl
    {
        internal static readonly String s;
    }
    internal sealed class esl
    {
        internal static readonly String s;
    }
    internal sealed class fvi
    {
        internal static readonly String s;
    }
    internal sealed class dkh
    {
        internal static readonly String s;
    }
    internal sealed class dci
    {
        internal static readonly String s;
    }
    internal sealed class gil
    {
        internal static readonly String s;
    }
    internal sealed class kdr
    {
        internal static readonly String s;
    }
    internal sealed class iab
    {
        internal static readonly String s;
    }
    internal sealed class ecw
    {
        internal static readonly String s;
    }
    internal sealed class end
    {
        internal static readonly String s;
    }
    internal sealed class pel
    {
        internal static readonly String s;
    }
    internal sealed class dat
    {
        internal static readonly String s;
    }
    internal sealed class ded
    {
        internal static readonly String s;
    }
    internal sealed class fgs
    {
        internal static readonly String s;
    }
    internal sealed class noj
    {
        internal static readonly String s;
    }
    internal sealed class lkh
    {
        internal static readonly String s;
    }
    internal sealed class frf
    {
        internal static readonly String s;
    }
    internal sealed class iyt
    {
        internal static readonly String s;
    }
    internal sealed class csh
    {
        internal static readonly String s;
    }
    internal sealed class kzm
    {
        internal static readonly String s;
    }
    internal sealed class nhf
    {
        internal static readonly String s;
    }
    internal sealed class imf
    {
        internal static readonly String s;
    }
    internal sealed class cra
    {
        internal static readonly String s;
    }
    internal sealed class hrs
    {
        internal static readonly String s;
    }
    internal sealed class dlu
    {
        internal static readonly String s;
    }
    internal sealed class fhj
    {
        internal static readonly String s;
    }
    internal sealed class lfv
    {
        internal static readonly String s;
    }
    internal sealed class kvy
    {
        internal static readonly String s;
    }
    internal sealed class ngj
    {
        internal static readonly String s;
    }
    internal sealed class nrb
    {
        internal static readonly String s;
    }
    internal sealed class ild
    {
        internal static readonly String s;
    }
    /// <summary>
    /// These null fields cannot be dictionary keys. Dictionary&lt;string, T&gt;.Add(Strings.lte.s,
    /// value) throws ArgumentNullException, and so do ContainsKey and TryGetValue with a null key,
    /// whatever comparer the dictionary uses.
    /// </summary>
    internal sealed class lte
    {
        internal static readonly String s;
    }
    internal sealed class iss
    {
        internal static readonly String s;
    }
    internal sealed class hlk
    {
        internal static readonly String s;
    }
    internal sealed class ozf
    {
        internal static readonly String s;
    }
    internal sealed class hiw
    {
        internal static readonly String s;
    }
    internal sealed class kdg
    {
        internal static readonly String s;
    }
    internal sealed class cnb
    {
        internal static readonly String s;
    }
    internal sealed class mai
    {
        internal static readonly String s;
    }
    internal sealed class hzl
    {
        internal static readonly String s;
    }
    internal sealed class fcd
    {
        internal static readonly String s;
    }
    internal sealed class jmf
    {
        internal static readonly String s;
    }
    internal sealed class kyn
    {
        internal static readonly String s;
    }
    internal sealed class qbf
    {
        internal static readonly String s;
    }
    internal sealed class qgc
    {
        internal static readonly String s;
    }
    internal sealed class fpt
    {
        internal static readonly String s;
    }
    internal sealed class lni
    {
        internal static readonly String s;
    }
    internal sealed class dsj
    {
        internal static readonly String s;
    }
    internal sealed class kza
    {
        internal static readonly String s;
    }
    internal sealed class pdm
    {
        internal static readonly String s;
    }
    internal sealed class fcw
    {
        internal static readonly String s;
    }
    internal sealed class gas
    {
        internal static readonly String s;
    }
    internal sealed class jwe
    {
        internal static readonly String s;
    }
    internal sealed class pwz
    {
        internal static readonly String s;
    }
    internal sealed class mko
    {
        internal static readonly String s = "BlockTranSecIsExists";
    }
    /// <summary>
    /// fqo and nmp are both lower case, and bool.TryParse accepts either, yielding true and false
    /// respectively. Text such as "0" or "no" is rejected: TryParse returns false and sets its out
    /// value to false.
    /// </summary>
    internal sealed class nmp
    {
        internal static readonly String s = "false";
    }
    internal sealed class ggj
    {
        internal static readonly String s = "BlockTable";
    }
    internal sealed class ghy
    {
        internal static readonly String s = "LegalEntity";
    }
    /// <summary>
    /// mzc's "CustomerOrup" begins with jlh's "Customer", so Contains(Strings.jlh.s) is true for
    /// it, as it is for nmf's "Customer Name" and iyk's "Customer ID". StartsWith gives the same
    /// result for those three, and only Equals picks out jlh alone.
    /// </summary>
    internal sealed class mzc
    {
        internal static readonly String s = "CustomerOrup";
    }
    internal sealed class dpq
    {
        internal static readonly String s;
    }
    /// <summary>
    /// hic and mvn hold names joined by an underscore, not extensions. Neither begins with ".", so
    /// no result of Path.GetExtension equals either of them.
    /// </summary>
    internal sealed class hic
    {
        internal static readonly String s = "Excel_Xls";
    }
    internal sealed class mvn
    {
        internal static readonly String s = "Excel_Xlsx";
    }
    /// <summary>
    /// gfm, eid, gzu and ktc include the leading dot, the form Path.GetExtension returns, so
    /// Path.GetExtension("stock.xlsx") equals eid's value. "STOCK.XLSX" yields ".XLSX", which ==
    /// rejects and string.Equals with StringComparison.OrdinalIgnoreCase accepts. gfm's ".xls" is a
    /// prefix of eid's and gzu's values, and "a.xlsx".EndsWith(".xls") is false, so only a whole
    /// comparison separates them.
    /// </summary>
    internal sealed class gfm
    {
        internal static readonly String s = ".xls";
    }
    internal sealed class eid
    {
        internal static readonly String s = ".xlsx";
    }
    internal sealed class gzu
    {
        internal static readonly String s = ".xlsm";
    }
    internal sealed class ktc
    {
        internal static readonly String s = ".csv";
    }
    internal sealed class pyc
    {
        internal static readonly String s = "No Record(s) Found";
    }
    internal sealed class qga
    {
        internal static readonly String s = "Application";
    }
    internal sealed class hls
    {
        internal static readonly String s = "opentype";
    }
    internal sealed class kxh
    {
        internal static readonly String s = "Error_5_255";
    }
    /// <summary>
    /// When output is joined, string.Join writes each null element as empty text: string.Join(",",
    /// "a", Strings.nrt.s, "b") gives "a,,b". StringBuilder.Append with a null string appends
    /// nothing and returns the same builder.
    /// </summary>
    internal sealed class nrt
    {
        internal static readonly String s;
    }
    internal sealed class gkb
    {
        internal static readonly String s;
    }
    internal sealed class fkb
    {
        internal static readonly String s;
    }
    internal sealed class dsr
    {
        internal static readonly String s;
    }
    internal sealed class mbw
    {
        internal static readonly String s;
    }
    internal sealed class pml
    {
        internal static readonly String s;
    }
    internal sealed class ehn
    {
        internal static readonly String s;
    }
    internal sealed class dof
    {
        internal static readonly String s;
    }
    internal sealed class izf
    {
        internal static readonly String s;
    }
    internal sealed class edv
    {
        internal static readonly String s;
    }
    internal sealed class osz
    {
        internal static readonly String s;
    }
    internal sealed class kea
    {
        internal static readonly String s;
    }
    internal sealed class iwe
    {
        internal static readonly String s;
    }
    internal sealed class lpu
    {
        internal static readonly String s;
    }
    internal sealed class csd
    {
        internal static readonly String s;
    }
    internal sealed class hoc
    {
        internal static readonly String s;
    }
    internal sealed class cga
    {
        internal static readonly String s;
    }
    internal sealed class qlc
    {
        internal static readonly String s;
    }
    internal sealed class mxy
    {
        internal static readonly String s;
    }
    internal sealed class drk
    {
        internal static readonly String s;
    }
    internal sealed class jfa
    {
        internal static readonly String s;
    }
    internal sealed class plt
    {
        internal static readonly String s;
    }
    internal sealed class nya
    {
        internal static readonly String s;
    }
    internal sealed class exo
    {
        internal static readonly String s;
    }
    internal sealed class kbj
    {
        internal static readonly String s;
    }
    internal sealed class dkf
    {
        internal static readonly String s;
    }
    internal sealed class qqo
    {
        internal static readonly String s;
    }
    internal sealed class miw
    {
        internal static readonly String s;
    }
    internal sealed class oco
    {
        internal static readonly String s;
    }
    internal sealed class oqx
    {
        internal static readonly String s;
    }
    internal sealed class fpv
    {
        internal static readonly String s;
    }
    internal sealed class hid
    {
        internal static readonly String s;
    }
    internal sealed class eqz
    {
        internal static readonly String s;
    }
    internal sealed class osi
    {
        internal static readonly String s;
    }
    internal sealed class jzl
    {
        internal static readonly String s;
    }
    internal sealed class dui
    {
        internal static readonly String s;
    }
    /// <summary>
    /// An interpolated string renders these fields as nothing, so $"[{Strings.irm.s}]" is "[]".
    /// Calls made on the field itself, such as Strings.irm.s.ToUpper() or Strings.irm.s.Split(','),
    /// throw NullReferenceException, while the null-conditional Strings.irm.s?.ToUpper() yields
    /// null.
    /// </summary>
    internal sealed class irm
    {
        internal static readonly String s;
    }
    internal sealed class oci
    {
        internal static readonly String s;
    }
    internal sealed class idk
    {
        internal static readonly String s;
    }
    internal sealed class hdd
    {
        internal static readonly String s;
    }
    internal sealed class ljn
    {
        internal static readonly String s;
    }
    internal sealed class dcr
    {
        internal static readonly String s;
    }
    internal sealed class cse
    {
        internal static readonly String s;
    }
    internal sealed class knn
    {
        internal static readonly String s;
    }
    internal sealed class izx
    {
        internal static readonly String s;
    }
    internal sealed class flm
    {
        internal static readonly String s;
    }
    internal sealed class cla
    {
        internal static readonly String s;
    }
    internal sealed class lqz
    {
        internal static readonly String s;
    }
    internal sealed class idu
    {
        internal static readonly String s;
    }
    internal sealed class ezm
    {
        internal static readonly String s;
    }
    internal sealed class jqo
    {
        internal static readonly String s;
    }
    internal sealed class itd
    {
        internal static readonly String s;
    }
    internal sealed class ops
    {
        internal static readonly String s;
    }
    internal sealed class dag
    {
        internal static readonly String s;
    }
    internal sealed class mgg
    {
        internal static readonly String s;
    }
    internal sealed class eyo
    {
        internal static readonly String s;
    }
    internal sealed class pat
    {
        internal static readonly String s;
    }
    internal sealed class gwg
    {
        internal static readonly String s;
    }
    internal sealed class dgy
    {
        internal static readonly String s;
    }
    internal sealed class kvi
    {
        internal static readonly String s;
    }
    internal sealed class ijc
    {
        internal static readonly String s;
    }
    internal sealed class dvt
    {
        internal static readonly String s;
    }
    internal sealed class isc
    {
        internal static readonly String s;
    }
    internal sealed class nul
    {
        internal static readonly String s;
    }
    internal sealed class dam
    {
        internal static readonly String s;
    }
    internal sealed class fzn
    {
        internal static readonly String s;
    }
    internal sealed class idz
    {
        internal static readonly String s;
    }
    internal sealed class mgw
    {
        internal static readonly String s;
    }
    internal sealed class kok
    {
        internal static readonly String s;
    }
    internal sealed class jfz
    {
        internal static readonly String s;
    }
    internal sealed class jwi
    {
        internal static readonly String s;
    }
    internal sealed class ndx
    {
        internal static readonly String s;
    }
    internal sealed class jzi
    {
        internal static readonly String s;
    }
    internal sealed class qfz
    {
        internal static readonly String s;
    }
    internal sealed class ifr
    {
        internal static readonly String s;
    }
    internal sealed class ifu
    {
        internal static readonly String s;
    }
    internal sealed class kpl
    {
        internal static readonly String s;
    }
    internal sealed class dhs
    {
        internal static readonly String s;
    }
    internal sealed class cqj
    {
        internal static readonly String s;
    }
    internal sealed class cgd
    {
        internal static readonly String s;
    }
    internal sealed class equ
    {
        internal static readonly String s;
    }
    internal sealed class ekn
    {
        internal static readonly String s;
    }
    internal sealed class luw
    {
        internal static readonly String s;
    }
    internal sealed class mut
    {
        internal static readonly String s;
    }
    internal sealed class mgr
    {
        internal static readonly String s;
    }
    internal sealed class eul
    {
        internal static readonly String s;
    }
    /// <summary>
    /// string.IsNullOrEmpty and string.IsNullOrWhiteSpace both return true for these fields, so
    /// such a check groups them with blank text. Telling a null field from one that holds text
    /// needs a test such as Strings.eul.s is null.
    /// </summary>
    internal sealed class dgj
    {
        internal static readonly String s;
    }
    internal sealed class poy
    {
        internal static readonly String s;
    }
    internal sealed class dcw
    {
        internal static readonly String s;
    }
    internal sealed class qnp
    {
        internal static readonly String s;
    }
    internal sealed class cft
    {
        internal static readonly String s;
    }
    internal sealed class plo
    {
        internal static readonly String s;
    }
    internal sealed class qbm
    {
        internal static readonly String s;
    }
    internal sealed class efy
    {
        internal static readonly String s;
    }
    internal sealed class hct
    {
        internal static readonly String s;
    }
    internal sealed class fnk
    {
        internal static readonly String s;
    }
    internal sealed class jnx
    {
        internal static readonly String s;
    }
    internal sealed class ety
    {
        internal static readonly String s;
    }
    internal sealed class pvq
    {
        internal static readonly String s;
    }
    internal sealed class mco
    {
        internal static readonly String s;
    }
    internal sealed class lnf
    {
        internal static readonly String s;
    }
    internal sealed class dbj
    {
        internal static readonly String s;
    }
    internal sealed class off
    {
        internal static readonly String s;
    }
    internal sealed class oox
    {
        internal static readonly String s;
    }
    internal sealed class mqv
    {
        internal static readonly String s;
    }
    internal sealed class kwd
    {
        internal static readonly String s;
    }
    internal sealed class njc
    {
        internal static readonly String s;
    }
    internal sealed class mjf
    {
        internal static readonly String s;
    }
    internal sealed class qks
    {
        internal static readonly String s;
    }
    internal sealed class ogb
    {
        internal static readonly String s;
    }
    internal sealed class obu
    {
        internal static readonly String s;
    }
    internal sealed class huk
    {
        internal static readonly String s;
    }
    internal sealed class cuv
    {
        internal static readonly String s;
    }
    internal sealed class ezu
    {
        internal static readonly String s;
    }
    internal sealed class opw
    {
        internal static readonly String s;
    }
    internal sealed class qsl
    {
        internal static readonly String s;
    }
    internal sealed class dup
    {
        internal static readonly String s;
    }
    internal sealed class qhu
    {
        internal static readonly String s;
    }
    internal sealed class qkt
    {
        internal static readonly String s;
    }
    internal sealed class qck
    {
        internal static readonly String s;
    }
    internal sealed class drj
    {
        internal static readonly String s;
    }
    internal sealed class lqe
    {
        internal static readonly String s;
    }
    internal sealed class gms
    {
        internal static readonly String s;
    }
    internal sealed class npw
    {
        internal static readonly String s;
    }
    internal sealed class kng
    {
        internal static readonly String s;
    }
    internal sealed class myr
    {
        internal static readonly String s;
    }
    internal sealed class lim
    {
        internal static readonly String s;
    }
    internal sealed class guq
    {
        internal static readonly String s;
    }
    internal sealed class hng
    {
        internal static readonly String s;
    }
    internal sealed class hnd
    {
        internal static readonly String s;
    }
    /// <summary>
    /// Assigning one of these fields from outside its own class, as in Strings.lcl.s = "x", is a
    /// compile-time error. Values change only by editing the initializer here, and a field that has
    /// no initializer keeps null for the life of the process.
    /// </summary>
    internal sealed class lcl
    {
        internal static readonly String s;
    }
}
