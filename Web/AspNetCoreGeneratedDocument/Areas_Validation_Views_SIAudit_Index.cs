/*
 * Renders the SI audit index page as a single stream of output. Fixed markup chunks held in
 * SIAuditIndexMarkup are written in order, mixed with a few empty attributes, one partial view,
 * and values read from ViewBag, ViewData and the session. Most of the dynamic values land inside
 * the page's script: each literal ends just before an assignment such as gpSAVActive =, and the
 * Write that follows supplies the value. ViewBag.generalParameters is read by fixed position, so
 * whatever fills it must keep the same order of entries.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.Hosting;

namespace AspNetCoreGeneratedDocument
{
    [RazorCompiledItemMetadata("Identifier", "/Areas/Validation/Views/SIAudit/Index.cshtml")]
    [System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
    internal sealed partial class Areas_Validation_Views_SIAudit_Index : RazorPage<object>
    {
        /// <summary>
        /// Every call appends to the page output in the exact order written here. Moving a Write or
        /// WriteLiteral moves its text in the response and can split a tag or a script statement.
        /// Nothing is awaited, so the whole body runs synchronously.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral(SIAuditIndexMarkup.Part01);
            // Layout is read only after this method returns, so setting it after the first chunk
            // still wraps the entire output in the shared layout.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral(SIAuditIndexMarkup.Part02);
            WriteLiteral(SIAuditIndexMarkup.Part03);
            // With a value count of zero, each BeginWriteAttribute/EndWriteAttribute pair writes
            // the prefix and then the closing quote with nothing between them. The result is an
            // attribute with an empty value, such as asp-controller="".
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2432, "\"", 2449, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 2450, "\"", 2463, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part04);
            WriteLiteral(SIAuditIndexMarkup.Part05);
            WriteLiteral(SIAuditIndexMarkup.Part06);
            WriteLiteral(SIAuditIndexMarkup.Part07);
            // Emits required="" on the current field. Required is a boolean attribute, so its
            // presence alone marks the field required and the empty value does not matter.
            BeginWriteAttribute("required", " required=\"", 6266, "\"", 6277, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Emits an empty autofocus attribute. Like required, presence alone switches it on.
            BeginWriteAttribute("autofocus", " autofocus=\"", 6297, "\"", 6309, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part08);
            BeginWriteAttribute("autofocus", " autofocus=\"", 7123, "\"", 7135, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part09);
            WriteLiteral(SIAuditIndexMarkup.Part10);
            BeginWriteAttribute("required", " required=\"", 8689, "\"", 8700, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 8720, "\"", 8732, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part11);
            BeginWriteAttribute("autofocus", " autofocus=\"", 9536, "\"", 9548, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part12);
            WriteLiteral(SIAuditIndexMarkup.Part13);
            WriteLiteral(SIAuditIndexMarkup.Part14);
            // Emits an empty multiple attribute. Being boolean, its presence alone enables
            // multi-value entry on the element it belongs to.
            BeginWriteAttribute("multiple", " multiple=\"", 12413, "\"", 12424, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part15);
            WriteLiteral(SIAuditIndexMarkup.Part16);
            WriteLiteral(SIAuditIndexMarkup.Part17);
            WriteLiteral(SIAuditIndexMarkup.Part18);
            WriteLiteral(SIAuditIndexMarkup.Part19);
            WriteLiteral(SIAuditIndexMarkup.Part20);
            WriteLiteral(SIAuditIndexMarkup.Part21);
            WriteLiteral(SIAuditIndexMarkup.Part22);
            BeginWriteAttribute("multiple", " multiple=\"", 20404, "\"", 20415, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part23);
            BeginWriteAttribute("multiple", " multiple=\"", 20932, "\"", 20943, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part24);
            BeginWriteAttribute("multiple", " multiple=\"", 21423, "\"", 21434, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part25);
            BeginWriteAttribute("important", " important=\"", 22049, "\"", 22061, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part26);
            WriteLiteral("height:174px;overflow-y:scroll;\"");
            BeginWriteAttribute("important", " important=\"", 23118, "\"", 23130, 0);
            EndWriteAttribute();
            WriteLiteral(SIAuditIndexMarkup.Part27);
            WriteLiteral(SIAuditIndexMarkup.Part28);
            WriteLiteral(SIAuditIndexMarkup.Part29);
            // Renders the SI_Audit partial with this page's ViewData and model. Its result is
            // written as HTML without further encoding.
            Write(Html.Partial("SI_Audit"));
            WriteLiteral(SIAuditIndexMarkup.Part30);
            WriteLiteral(SIAuditIndexMarkup.Part31);
            WriteLiteral(SIAuditIndexMarkup.Part32);
            // From here, each Write fills the right-hand side of a script assignment that the
            // previous literal opened. Write HTML-encodes the value's string form. For example, if
            // entry 3 has Active equal to 1, the output reads gpSAVActive =1; followed by the next
            // literal.
            Write(ViewBag.generalParameters[3].ID);
            WriteLiteral(";\r\n         gpSAVActive =");
            Write(ViewBag.generalParameters[3].Active);
            WriteLiteral(";\r\n         gpSAVDefaultValue=");
            Write(ViewBag.generalParameters[3].DefaultValue);
            WriteLiteral(";\r\n        gpSAVVisible =");
            Write(ViewBag.generalParameters[3].Visible);
            WriteLiteral(SIAuditIndexMarkup.Part33);
            // Entry 0 feeds the gpWIMCNCL group. The groups are written out of index order, so
            // reordering the collection changes which group each setting lands in.
            Write(ViewBag.generalParameters[0].ID);
            WriteLiteral(";\r\n         gpWIMCNCLActive =");
            Write(ViewBag.generalParameters[0].Active);
            WriteLiteral(";\r\n         gpWIMCNCLDefaultValue=");
            Write(ViewBag.generalParameters[0].DefaultValue);
            WriteLiteral(";\r\n        gpWIMCNCLVisible =");
            Write(ViewBag.generalParameters[0].Visible);
            WriteLiteral(SIAuditIndexMarkup.Part34);
            // For entry 10 only ID, Visible and DefaultValue are written, in that order. Its
            // Active flag is not used.
            Write(ViewBag.generalParameters[10].ID);
            WriteLiteral(";\r\n        gpavccameraimgVisible =");
            Write(ViewBag.generalParameters[10].Visible);
            WriteLiteral(";\r\n        gpavccameraimgdvalue=");
            Write(ViewBag.generalParameters[10].DefaultValue);
            WriteLiteral(SIAuditIndexMarkup.Part35);
            // Entry 1 feeds the gpSWBCNCL group, with the same four fields in the same order as
            // the groups above.
            Write(ViewBag.generalParameters[1].ID);
            WriteLiteral(";\r\n        gpSWBCNCLActive =");
            Write(ViewBag.generalParameters[1].Active);
            WriteLiteral(";\r\n        gpSWBCNCLDefaultValue=");
            Write(ViewBag.generalParameters[1].DefaultValue);
            WriteLiteral(";\r\n        gpSWBCNCLVisible =");
            Write(ViewBag.generalParameters[1].Visible);
            WriteLiteral(SIAuditIndexMarkup.Part36);
            // Entries 11, 12 and 16 feed the gpSimulate, gpFastagAuto and gpOverAuto groups in
            // turn.
            Write(ViewBag.generalParameters[11].ID);
            WriteLiteral(";\r\n        gpSimulateActive =");
            Write(ViewBag.generalParameters[11].Active);
            WriteLiteral(";\r\n        gpSimulateDefaultValue=");
            Write(ViewBag.generalParameters[11].DefaultValue);
            WriteLiteral(";\r\n        gpSimulateVisible =");
            Write(ViewBag.generalParameters[11].Visible);
            WriteLiteral(SIAuditIndexMarkup.Part37);
            Write(ViewBag.generalParameters[12].ID);
            WriteLiteral(";\r\n        gpFastagAutoActive =");
            Write(ViewBag.generalParameters[12].Active);
            WriteLiteral(";\r\n        gpFastagAutoDefaultValue=");
            Write(ViewBag.generalParameters[12].DefaultValue);
            WriteLiteral(";\r\n        gpFastagAutoVisible =");
            Write(ViewBag.generalParameters[12].Visible);
            WriteLiteral(SIAuditIndexMarkup.Part38);
            Write(ViewBag.generalParameters[16].ID);
            WriteLiteral(";\r\n        gpOverAutoActive =");
            Write(ViewBag.generalParameters[16].Active);
            WriteLiteral(";\r\n        gpOverAutoDefaultValue=");
            Write(ViewBag.generalParameters[16].DefaultValue);
            WriteLiteral(";\r\n        gpOverAutoVisible =");
            Write(ViewBag.generalParameters[16].Visible);
            WriteLiteral(SIAuditIndexMarkup.Part39);
            // Only DefaultValue is taken from entries 22, 25, 26, 28 and 29. Index 29 is the
            // highest one read, so the collection must hold at least 30 entries, or rendering
            // throws at that point.
            Write(ViewBag.generalParameters[22].DefaultValue);
            WriteLiteral(";\r\n        //----#endregion\r\n\r\n\r\n      //----#region DCCMRIMGOverload\r\n        DCCMRIMGOverload=");
            // ViewBag.mlaneconfigurationdtl becomes the value assigned to DCCMRIMGOverload. If it
            // is null, Write emits nothing here.
            Write(ViewBag.mlaneconfigurationdtl);
            WriteLiteral(SIAuditIndexMarkup.Part40);
            Write(ViewBag.generalParameters[25].DefaultValue);
            WriteLiteral(SIAuditIndexMarkup.Part41);
            Write(ViewBag.generalParameters[26].DefaultValue);
            WriteLiteral(";\r\n     //----#endregion\r\n          AutoVehicleNo =");
            // Entries 28 and 29 supply AutoVehicleNo and CustomerNo respectively.
            Write(ViewBag.generalParameters[28].DefaultValue);
            WriteLiteral(";\r\n          CustomerNo =");
            Write(ViewBag.generalParameters[29].DefaultValue);
            WriteLiteral(SIAuditIndexMarkup.Part42);
            WriteLiteral(SIAuditIndexMarkup.Part43);
            WriteLiteral(SIAuditIndexMarkup.Part44);
            WriteLiteral(SIAuditIndexMarkup.Part45);
            // GetInt32 returns null when the session holds no ProjectTypeID, and Write then emits
            // nothing. Otherwise the integer is written as plain digits, for example 2.
            Write(Context.Session.GetInt32("ProjectTypeID"));
            WriteLiteral(SIAuditIndexMarkup.Part46);
            WriteLiteral(SIAuditIndexMarkup.Part47);
            WriteLiteral(SIAuditIndexMarkup.Part48);
            WriteLiteral(SIAuditIndexMarkup.Part49);
            WriteLiteral(SIAuditIndexMarkup.Part50);
            WriteLiteral(SIAuditIndexMarkup.Part51);
            WriteLiteral(SIAuditIndexMarkup.Part52);
            WriteLiteral(SIAuditIndexMarkup.Part53);
            WriteLiteral(SIAuditIndexMarkup.Part54);
            WriteLiteral(SIAuditIndexMarkup.Part55);
            WriteLiteral(SIAuditIndexMarkup.Part56);
            WriteLiteral(SIAuditIndexMarkup.Part57);
            WriteLiteral(SIAuditIndexMarkup.Part58);
            // A missing ID key in ViewData yields null, which writes nothing, as with the session
            // value above.
            Write(ViewData["ID"]);
            // Everything from here to the end is fixed markup with no per-request values. A new
            // chunk added to SIAuditIndexMarkup appears only if it is also written in this
            // sequence.
            WriteLiteral(SIAuditIndexMarkup.Part59);
            WriteLiteral(SIAuditIndexMarkup.Part60);
            WriteLiteral(SIAuditIndexMarkup.Part61);
            WriteLiteral(SIAuditIndexMarkup.Part62);
            WriteLiteral(SIAuditIndexMarkup.Part63);
            WriteLiteral(SIAuditIndexMarkup.Part64);
            WriteLiteral(SIAuditIndexMarkup.Part65);
            WriteLiteral(SIAuditIndexMarkup.Part66);
            WriteLiteral(SIAuditIndexMarkup.Part67);
            WriteLiteral(SIAuditIndexMarkup.Part68);
            WriteLiteral(SIAuditIndexMarkup.Part69);
            WriteLiteral(SIAuditIndexMarkup.Part70);
            WriteLiteral(SIAuditIndexMarkup.Part71);
            WriteLiteral(SIAuditIndexMarkup.Part72);
            WriteLiteral(SIAuditIndexMarkup.Part73);
            WriteLiteral(SIAuditIndexMarkup.Part74);
            WriteLiteral(SIAuditIndexMarkup.Part75);
            WriteLiteral(SIAuditIndexMarkup.Part76);
            WriteLiteral(SIAuditIndexMarkup.Part77);
            WriteLiteral(SIAuditIndexMarkup.Part78);
            WriteLiteral(SIAuditIndexMarkup.Part79);
            WriteLiteral(SIAuditIndexMarkup.Part80);
            WriteLiteral(SIAuditIndexMarkup.Part81);
            WriteLiteral(SIAuditIndexMarkup.Part82);
            WriteLiteral(SIAuditIndexMarkup.Part83);
            WriteLiteral(SIAuditIndexMarkup.Part84);
            WriteLiteral(SIAuditIndexMarkup.Part85);
            WriteLiteral(SIAuditIndexMarkup.Part86);
            WriteLiteral(SIAuditIndexMarkup.Part87);
            WriteLiteral(SIAuditIndexMarkup.Part88);
            WriteLiteral(SIAuditIndexMarkup.Part89);
            WriteLiteral(SIAuditIndexMarkup.Part90);
        }
    }
}
