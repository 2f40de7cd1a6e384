/*
 * Renders an admin page that adds or edits one bank record made of SFTP settings, key paths and
 * file paths. ExecuteAsync writes the whole page as literal HTML and script, and splices in one
 * session value that sets the height of the scroll area. In the browser, Save runs IsValidControl,
 * and SaveFastagData then turns the inputs into a JSON payload for the save URL. DisplayEditData
 * fills the inputs from a grid row so the record can be edited. These functions share state
 * through txtStatus, the class on lblCurrentPlazaDetail, localStorage.item and the
 * FastagBankOldData session entry, so DisplayEditData must run before an update save.
 */
#pragma warning disable 1591
namespace AspNetCore
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Rendering;
    /// <summary>
    /// Records the SHA1 of the named .cshtml view, so tooling can tell whether this class still
    /// matches that file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"86b20c2e5c521fcf81023542465b5d3894649d58", @"/Areas/Admin/Views/FastagBank/CreateFastagBank.cshtml")]
    public class Areas_Admin_Views_FastagBank_CreateFastagBank : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// The page is written in a fixed order: the ready handler, the header, the form fields,
        /// then the script functions. The ready handler calls functions that are only defined in
        /// the later script block. This works because those are defined before the document-ready
        /// event fires. The method has no awaits, which is why the async-without-await warning is
        /// switched off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
// The output is one long text stream, cut wherever a C# value has to be inserted. Here the cut
// falls inside the script's if condition, so the session value lands between "if (" and "== 2)".
// In these verbatim strings, doubled quotes become single quotes in the page. Neither half of the
// cut is valid JavaScript on its own, so any edit to the text around it must keep the syntax whole
// across both writes. The ready handler binds its click and blur handlers directly, so the
// elements it selects must exist when the ready event fires.
WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        if (");
            // ProjectTypeID is written bare into the script condition; 2 gives "if (2== 2)", and
            // none in session gives "if (null== 2)". For type 2 the scroll area is screen.height
            // / 2.6 tall, and for other types screen.height / 2. On a 1080-pixel screen that is
            // about 415px versus 540px.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Validation runs before any save. The layout is saved and then loaded again, so the
            // page shows what was stored. txtStatus starts at "0" for a new record. The Toll Zone
            // ID is checked for alphanumeric text when the box loses focus, as well as at save
            // time.
            WriteLiteral(@"== 2) {
            $(""#divSetScrollBar"").css(""height"", screen.height / 2.6 + ""px"");
        }
        else {
            $(""#divSetScrollBar"").css(""height"", screen.height / 2 + ""px"");
        }

        GetUILayout(""FastagBank"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveFastagData(2);
                } else {
                    SaveFastagData(1);
                }
            }
            
        });

        $(""#btnUpdateUI"").click(function () {
            SaveFastagLayout();
            GetUILayout(""FastagBank"");
        });
        $(""#txtTollZone"").blur(function (event) {
            ValidateAlphaNumeric(""txtTollZone"", ""Toll Zone ID should be alphanumeric"", event);
        });

    });

</script>


<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""FastagBankForm2""");
            // No value parts are supplied, so the header form gets an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 1261, "\"", 1269, 0);
            // EndWriteAttribute closes the attribute opened just above. In ASP.NET Core's Razor
            // base page, the closing quote is written only when the opening prefix was written.
            // With zero value parts the prefix goes out at once, so the header form ends up with
            // class="". The Begin and End calls must stay together and come before the next
            // literal, which closes the tag with ">". The two numeric arguments above are
            // positions in the .cshtml source and are not written to the page.
            EndWriteAttribute();
            // The header form is the delegation root for the reset button's click handler.
            // btnResetUI must stay inside FastagBankForm2 for that handler to fire.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Fastag Bank</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/FastagBank"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!----------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
            <div class=""q-container-scroll"">

                <form method=""post"" id=""FastagBankForm""");
            // The main form likewise gets an empty class attribute. Its inner markup is what
            // SaveFastagLayout serialises.
            BeginWriteAttribute("class", " class=\"", 2723, "\"", 2731, 0);
            // As with the header form, this closes an empty class attribute. The next literal adds
            // enctype and the closing ">", which gives <form method="post" id="FastagBankForm"
            // class="" enctype="multipart/form-data">. The form has no action attribute and no
            // submit input in its markup, and saving on this page goes through SaveFastagData
            // rather than a form post. SaveFastagLayout reads only the inner markup of this form,
            // so the attributes of the form tag itself are never part of a stored layout.
            EndWriteAttribute();
            // txtStatus holds the record ID: "0" for a new bank, and the stored ID once
            // DisplayEditData runs. Each field sits in a .drophere > .draghere pair so layout
            // editing can move it. Its edit icon's id matches the draghere class that ShowModel
            // receives. lblCurrentPlazaDetail must keep an empty class until a record is loaded,
            // because SaveFastagData splits that class to get ProjectID and PlazaID. The fields
            // marked with a red star are the ones IsValidControl requires.
            WriteLiteral(" enctype=\"multipart/form-data\">\r\n                    <div class=\"w3-container w3-row\">\r\n                        <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />\r\n                    </div>\r\n                    <div class=\"w3-container\" id=\"FastagBankMaster\"></div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere TollZone\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label id=\"lblCurrentPlazaDetail\">Toll Zone ID</label><span style=\"color:red;\">*</span>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"TollZone\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                  " +
"          <input type=\"text\" id=\"txtTollZone\" maxlength=\"10\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere OrgId\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Org ID</label><span style=\"color:red;\">*</span>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"OrgId\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtOrgId\" maxlength=\"10\" />\r\n                                        " +
"</div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere BankName\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Bank Name</label><span style=\"color:red;\">*</span>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"BankName\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtBankName\" maxlength=\"100\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n" +
"                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere SftpAddress\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Sftp Address</label><span style=\"color:red;\">*</span>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"SftpAddress\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtSftpAddress\" maxlength=\"50\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n         " +
"                   </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere PortNo\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Port Number</label><span style=\"color:red;\">*</span>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"PortNo\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtPortNo\" maxlength=\"10\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3" +
"-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere SftpUserName\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Sftp User Name</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"SftpUserName\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtSftpUserName\" maxlength=\"50\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                           " +
" <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere SftpPwd\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Sftp Pwd</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"SftpPwd\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtSftpPwd\" maxlength=\"50\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"dra" +
"ghere KeyPath\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Ssh Private KeyPath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"KeyPath\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtKeyPath\" maxlength=\"500\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere Passphrase\">\r\n                                        <div class=\"w3-col s4\">\r\n                                 " +
"           <label>Ssh PrivateKey Passphrase</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"Passphrase\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtPassphrase\" maxlength=\"50\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere PrintKey\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Finger Print Key" +
"</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"PrintKey\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtPrintKey\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere SftpFolderName\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Sftp Folder Name</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"SftpFolderName\" onc" +
"lick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtSftpFolderName\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere PublicKeyPath\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Public KeyPath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"PublicKeyPath\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                        " +
"                <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtPublicKeyPath\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere BankPublicKey\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Bank SFTP Public Key</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"BankPublicKey\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=" +
"\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtBankPublicKey\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere TranFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Tran File Path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"TranFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtTranFile\" maxlength=\"300\" />\r\n " +
"                                       </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere TranencFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Tranenc File Path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"TranencFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtTranencFile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                 " +
"               </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere TransentFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Transent File Path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"TransentFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtTransentFile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n         " +
"                   </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere ReconFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Recon File Path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"ReconFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtReconFilePath\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n     " +
"                       <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DecryptTreconFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Decrypt Trecon FilePath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"DecryptTreconFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDecryptTreconFile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                 " +
"           <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere FinalReconfile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Decrypt Final Recon filePath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"FinalReconfile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtFinalReconfile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r" +
"\n                                    <div class=\"draghere BlacklistFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Blacklist File path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"BlacklistFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtBlacklistFile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DecryptBlacklistFile\">\r\n                  " +
"                      <div class=\"w3-col s4\">\r\n                                            <label>Decrypt Blacklist Filepath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"DecryptBlacklistFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDecryptBlacklistFile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DecryptFinalblacklist\">\r\n                 " +
"                       <div class=\"w3-col s4\">\r\n                                            <label>Decrypt Finalblacklist FilePath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"DecryptFinalblacklist\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDecryptFinalblacklist\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere VioreconFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                         " +
"                   <label>Viorecon File Path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"VioreconFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtVioreconFile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DecryptvioreconFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Decrypt viorecon Filepath</label>\r\n                                    " +
"        <span class=\"editIcon  fa fa-edit\" id=\"DecryptvioreconFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDecryptvioreconFile\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DecryptFinalVioRecon\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Decrypt FinalVioRecon FilePath</label>\r\n                                  " +
"          <span class=\"editIcon  fa fa-edit\" id=\"DecryptFinalVioRecon\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDecryptFinalVioRecon\" maxlength=\"300\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DiscountFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Discount File Path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"DiscountFile\" onclick=\"ShowModel(this)\">" +
"</span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDiscountFile\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DecryptDiscount\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Decrypt Discount FilePath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"DecryptDiscount\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                  " +
"      <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDecryptDiscount\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere DecryptFinalDiscount\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Decrypt FinalDiscount FilePath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"DecryptFinalDiscount\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                   " +
"     <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtDecryptFinalDiscount\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere MediaFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Lane Image Unprocess Filepath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"MediaFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text" +
"\" id=\"txtLaneImageUnprocess\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere MediaFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Lane Image Process Filepath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"MediaFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtLaneImageProcess\" maxlength=\"200\" />\r\n                                        </div>\r\n" +
"                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere PrivateKey\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Private Key path</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"PrivateKey\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtPrivateKey\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </di" +
"v>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere PrivateKeypwd\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Private Keypwd</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"PrivateKeypwd\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtPrivateKeypwd\" maxlength=\"50\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </" +
"div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere HeaderFile\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Header File Element</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"HeaderFile\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtHeaderFile\" maxlength=\"50\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div cla" +
"ss=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere AgencyCode\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Agency Code</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"AgencyCode\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtAgencyCode\" maxlength=\"20\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere");
            // The ids of these inputs are the selectors used by IsValidControl, SaveFastagData and
            // DisplayEditData. All four places must be kept in step.
            WriteLiteral("\">\r\n                                    <div class=\"draghere AcquirerId\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Acquirer ID</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"AcquirerId\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtAcquirerId\" maxlength=\"20\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere BankApiPublicKeyPath\">\r\n                                 " +
"       <div class=\"w3-col s4\">\r\n                                            <label>Bank API Public KeyPath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"BankApiPublicKeyPath\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtBankApiPublicKeyPath\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere RallelorApiPublicKeyPath\">\r\n                                  " +
"      <div class=\"w3-col s4\">\r\n                                            <label>Rallelor API Public KeyPath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"RallelorApiPublicKeyPath\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtRallelorApiPublicKeyPath\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere RallelorApiPrivateKeyPath\">\r\n                                        <div class=\"w3-col s4\">\r\n                                   " +
"         <label>Rallelor API Private KeyPath</label>\r\n                                            <span class=\"editIcon  fa fa-edit\" id=\"RallelorApiPrivateKeyPath\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtRallelorApiPrivateKeyPath\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere SslCertificatePath\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>SSL Certificate Path</label>\r\n                      " +
"                      <span class=\"editIcon  fa fa-edit\" id=\"SslCertificatePath\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtSslCertificatePath\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere SftpViolationPath\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>SFTP Violation Path</label>\r\n                                    ");
            // The Status radios share the name "status" with values 1 and 0, and Active is checked
            // by default for new records. SaveFastagLayout flattens the form markup so it can be
            // stored: double quotes become ~, < becomes ( and > becomes ). For example, <div
            // class="x"> is stored as (div class=~x~). Markup that already contains ~, ( or )
            // cannot be told apart from these swaps when the layout is rebuilt. Edit mode hides
            // Save and Cancel so a record cannot be saved mid-rearrangement. It also outlines
            // every drop target and shows the edit icons. Reset simply reloads the page, which
            // discards any unsaved positions.
            WriteLiteral("        <span class=\"editIcon  fa fa-edit\" id=\"SftpViolationPath\" onclick=\"ShowModel(this)\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"text\" id=\"txtSftpViolationPath\" maxlength=\"200\" />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Status</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                          " +
"  <input type=\"radio\" name=\"status\" value=\"1\" checked=\"checked\" />Active\r\n                                            <input type=\"radio\" name=\"status\" value=\"0\" />InActive\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-third\">\r\n                            <div>\r\n                                <div class=\"drophere\">\r\n                                    <div class=\"draghere\"></div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                </form>\r\n\r\n            </div>\r\n        </div>\r\n\r\n        <br />\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-third\">\r\n                <div class=\"w3-col s4\">\r\n                    &nbsp;\r\n                </div>\r\n                <div class=\"w3-col s8\">\r\n                    <div i" +
"d=\"formActionButton\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    function SaveFastagLayout() {\r\n        var HtmlData = $(\"#FastagBankForm\").html();\r\n        HtmlData = HtmlData.replace(/\"/g, \"~\");\r\n        HtmlData = HtmlData.replace(/</g, \"(\");\r\n        HtmlData = HtmlData.replace(/>/g, \")\");\r\n        var jsonData = HtmlData;\r\n        SaveUILayout(jsonData, 1);\r\n    }\r\n\r\n    $(\"#FastagBankForm2\").on('click', '#btnResetUI', function () { location.reload() });\r\n    $(\"#btnEditUI\").on('click', function () {\r\n        makeDraggable();\r\n        $(\"#btnUpdateUI\").slideDown();\r\n        $(\"#btnResetUI\").slideDown();\r\n        $(\"#btnEditUI\").hide();\r\n        $(\"#btnSave\").hide();\r\n        $(\"#btnCancelForm\").hide();\r\n        $(\".drophere\").css({ \"border\": \"1px solid #888\" });\r\n        $('.w3-col > .drophere').each(function () {\r\n            $(this).parent().show();\r\n        });\r\n        $(\".drophere > .draghere\").each(function () {\r");
            // IsValidControl stops at the first failing check, because each later check runs only
            // while status is still true. Only one message is shown at a time, and the order of
            // the lines sets which field is reported first. The first five fields must have a
            // value. After that, every field, optional ones included, is rejected if it holds only
            // spaces.
            WriteLiteral(@"
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"");
                //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtTollZone"", ""Toll zone id required"");
        if (status == true) status = RequiredValue(""txtOrgId"", ""Org id required"");
        if (status == true) status = RequiredValue(""txtBankName"", ""Bank name required"");
        if (status == true) status = RequiredValue(""txtSftpAddress"", ""Sftp address required"");
        if (status == true) status = RequiredValue(""txtPortNo"", ""Port number required"");

        if (status == true) status = RequiredValueCheckWhiteSpace(""txtTollZone"", ""Toll zone id cannot contain only spaces."");
        if (status == true) stat" +
"us = RequiredValueCheckWhiteSpace(\"txtOrgId\", \"OrgId cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtBankName\", \"Bank Name cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtSftpAddress\", \"Sftp Address cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtPortNo\", \"Port No. cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtSftpUserName\", \"Sftp User Name cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtSftpPwd\", \"Sftp Pwd cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtKeyPath\", \"Ssh Private KeyPath cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtPassphrase\", \"Ssh PrivateKey PassPhrase cannot contain only spaces.\");\r\n        if (status == true) status" +
" = RequiredValueCheckWhiteSpace(\"txtPrintKey\", \"Finger Print Key cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtSftpFolderName\", \"Sftp Folder Name cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtPublicKeyPath\", \"Public KeyPath cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtBankPublicKey\", \"Bank SFTP Public Key cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtTranFile\", \"Tran File Path cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtTranencFile\", \"Tranenc File Path cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtTransentFile\", \"Transent File Path cannot contain only spaces.\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtReconFilePath\", \"Recon File Path cannot conta");
            // Whitespace-only checks continue for the decrypt and violation reconciliation paths,
            // in form order.
            WriteLiteral(@"in only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDecryptTreconFile"", ""Decrypt Trecon FilePath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtFinalReconfile"", ""Decrypt Final Recon filePath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtBlacklistFile"", ""Blacklist File path cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDecryptBlacklistFile"", ""Decrypt Blacklist Filepath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDecryptFinalblacklist"", ""Decrypt Finalblacklist FilePath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtVioreconFile"", ""Viorecon File Path cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDecryptvioreconFile"", ""Decrypt viorecon Filepath c");
            // Whitespace-only checks continue for the discount, lane image and key paths.
            WriteLiteral(@"annot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDecryptFinalVioRecon"", ""Decrypt FinalVioRecon FilePath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDiscountFile"", ""Discount File Path cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDecryptDiscount"", ""Decrypt Discount FilePath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDecryptFinalDiscount"", ""Decrypt FinalDiscount FilePath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtLaneImageUnprocess"", ""Lane Image Unprocess Filepath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtLaneImageProcess"", ""Lane Image Process Filepath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtPrivateKey"", ""Private");
            // Whitespace-only checks continue for the key password, header, agency, acquirer and
            // API key paths.
            WriteLiteral(@" Key path cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtPrivateKeypwd"", ""Private Keypwd cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtHeaderFile"", ""Header File Element cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtAgencyCode"", ""Agency Code cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtAcquirerId"", ""Acquirer ID cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtBankApiPublicKeyPath"", ""Bank API Public KeyPath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtRallelorApiPublicKeyPath"", ""Rallelor API Public KeyPath cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtRallelorApiPrivateKeyPath"", ""Rallelor API Private KeyPath cannot contain only spaces.""");
            // Empty text fields are sent as the string "NULL", and an empty Toll Zone ID is sent
            // as 0. DisplayEditData treats those same two values as "leave the box blank". A value
            // really typed as "NULL" therefore comes back empty when the record is edited.
            WriteLiteral(@");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtSslCertificatePath"", ""SSL Certificate Path cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtSftpViolationPath"", ""SFTP Violation Path cannot contain only spaces."");



        return status;
    }

    function SaveFastagData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var bankId = $(""#txtStatus"").val();
        var tollZoneId = ($(""#txtTollZone"").val() == """") ? 0 : $(""#txtTollZone"").val();
        var orgId = ($(""#txtOrgId"").val() == """") ? ""NULL"" : $(""#txtOrgId"").val();
        var bankName = ($(""#txtBankName"").val() == """") ? ""NULL"" : $(""#txtBankName"").val();
        var sftpAddress = ($(""#txtSftpAddress"").val() == """") ? ""NULL"" : $(""#txtSftpAddress"").val();
        var portNo = ($(""#txtPortNo"").val() == """") ? ""NULL"" : $(""#txtPortNo"").val();
        var sftpUserName = ($(""#txtSftpUserName"").val() == """") ? ""NULL"" : $(""#txtSftpUserNa");
            // This continues the same empty-to-"NULL" mapping for the SFTP, key and file path
            // fields. Each selector must match an input id in the form above.
            WriteLiteral(@"me"").val();
        var sftpPwd = ($(""#txtSftpPwd"").val() == """") ? ""NULL"" : $(""#txtSftpPwd"").val();
        var keyPath = ($(""#txtKeyPath"").val() == """") ? ""NULL"" : $(""#txtKeyPath"").val();
        var phrase = ($(""#txtPassphrase"").val() == """") ? ""NULL"" : $(""#txtPassphrase"").val();
        var printKey = ($(""#txtPrintKey"").val() == """") ? ""NULL"" : $(""#txtPrintKey"").val();
        var folderName = ($(""#txtSftpFolderName"").val() == """") ? ""NULL"" : $(""#txtSftpFolderName"").val();
        var publicKey = ($(""#txtPublicKeyPath"").val() == """") ? ""NULL"" : $(""#txtPublicKeyPath"").val();
        var bankPublicKey = ($(""#txtBankPublicKey"").val() == """") ? ""NULL"" : $(""#txtBankPublicKey"").val();
        var tranFile = ($(""#txtTranFile"").val() == """") ? ""NULL"" : $(""#txtTranFile"").val();
        var tranencFile = ($(""#txtTranencFile"").val() == """") ? ""NULL"" : $(""#txtTranencFile"").val();
        var transentFile = ($(""#txtTransentFile"").val() == """") ? ""NULL"" : $(""#txtTransentFile"").val();
        var reconFile = ($(""#txtRe");
            // The mapping continues for the reconciliation, blacklist and violation paths. The
            // variable names differ from the input ids, so renaming an input means updating both
            // selectors on its line.
            WriteLiteral(@"conFilePath"").val() == """") ? ""NULL"" : $(""#txtReconFilePath"").val();
        var decryptTrecon = ($(""#txtDecryptTreconFile"").val() == """") ? ""NULL"" : $(""#txtDecryptTreconFile"").val();
        var finalRecon = ($(""#txtFinalReconfile"").val() == """") ? ""NULL"" : $(""#txtFinalReconfile"").val();
        var blacklistFile = ($(""#txtBlacklistFile"").val() == """") ? ""NULL"" : $(""#txtBlacklistFile"").val();
        var DecryptBlacklist = ($(""#txtDecryptBlacklistFile"").val() == """") ? ""NULL"" : $(""#txtDecryptBlacklistFile"").val();
        var finalBlacklist = ($(""#txtDecryptFinalblacklist"").val() == """") ? ""NULL"" : $(""#txtDecryptFinalblacklist"").val();
        var vioreconFile = ($(""#txtVioreconFile"").val() == """") ? ""NULL"" : $(""#txtVioreconFile"").val();
        var decryptViorecon = ($(""#txtDecryptvioreconFile"").val() == """") ? ""NULL"" : $(""#txtDecryptvioreconFile"").val();
        var finalViorecon = ($(""#txtDecryptFinalVioRecon"").val() == """") ? ""NULL"" : $(""#txtDecryptFinalVioRecon"").val();
        var discountFile = ($(""#t");
            // The mapping continues for the discount, lane image, key and agency fields.
            WriteLiteral(@"xtDiscountFile"").val() == """") ? ""NULL"" : $(""#txtDiscountFile"").val();
        var decryptDiscount = ($(""#txtDecryptDiscount"").val() == """") ? ""NULL"" : $(""#txtDecryptDiscount"").val();
        var finalDiscount = ($(""#txtDecryptFinalDiscount"").val() == """") ? ""NULL"" : $(""#txtDecryptFinalDiscount"").val();
        var laneImageUnprocess = ($(""#txtLaneImageUnprocess"").val() == """") ? ""NULL"" : $(""#txtLaneImageUnprocess"").val();
        var laneImageProcess = ($(""#txtLaneImageProcess"").val() == """") ? ""NULL"" : $(""#txtLaneImageProcess"").val();
        var privateKey = ($(""#txtPrivateKey"").val() == """") ? ""NULL"" : $(""#txtPrivateKey"").val();
        var PrivateKeypwd = ($(""#txtPrivateKeypwd"").val() == """") ? ""NULL"" : $(""#txtPrivateKeypwd"").val();
        var headerFile = ($(""#txtHeaderFile"").val() == """") ? ""NULL"" : $(""#txtHeaderFile"").val();
        var agencyCode = ($(""#txtAgencyCode"").val() == """") ? ""NULL"" : $(""#txtAgencyCode"").val();
        var acquirerId = ($(""#txtAcquirerId"").val() == """") ? ""NULL"" : $(""#txtAcq");
            // projectid and plazaid come from the label's class "plaza_<ProjectID>_<PlazaID>",
            // which DisplayEditData adds. For example "plaza_3_12" splits to "3" and "12". The
            // whole className is split, so another class on that label would shift these
            // positions. With no class at all, both values fall back to 0.
            WriteLiteral(@"uirerId"").val();
        var bankApiPublicKeyPath = ($(""#txtBankApiPublicKeyPath"").val() == """") ? ""NULL"" : $(""#txtBankApiPublicKeyPath"").val();
        var rallelorApiPublicKeyPath = ($(""#txtRallelorApiPublicKeyPath"").val() == """") ? ""NULL"" : $(""#txtRallelorApiPublicKeyPath"").val();
        var rallelorApiPrivateKeyPath = ($(""#txtRallelorApiPrivateKeyPath"").val() == """") ? ""NULL"" : $(""#txtRallelorApiPrivateKeyPath"").val();
        var sslCertificatePath = ($(""#txtSslCertificatePath"").val() == """") ? ""NULL"" : $(""#txtSslCertificatePath"").val();
        var sftpViolationPath = ($(""#txtSftpViolationPath"").val() == """") ? ""NULL"" : $(""#txtSftpViolationPath"").val();
        var status = $(""input[name='status']:checked"").val();
        var projectid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[1] : 0;
        var plazaid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[2] : 0;

        // when changes make on");
            // Duplicate checking is turned off only when the Toll Zone ID and Bank Name still
            // match what DisplayEditData stored in localStorage.item. The bank name comparison
            // ignores case and surrounding spaces, so a stored "Bank A " and a typed "bank a"
            // count as unchanged and checkDupli becomes false. Any change to either value keeps
            // checkDupli true, so the save asks for a duplicate check, as does an unset item (no
            // record opened for edit in this browser), read as 0.
            WriteLiteral(@" ui then check for duplicate in database.
        if (JSON.parse(localStorage.item||0).TollZoneID != undefined && JSON.parse(localStorage.item).BankName != undefined) {
            if (JSON.parse(localStorage.item).TollZoneID == tollZoneId && JSON.parse(localStorage.item).BankName.toUpperCase().trim() == bankName.toUpperCase().trim()) { checkDupli = false }
        }       
        switch (OperationType) {
            case 1: { jsonData = JSON.stringify({'TollZoneID': tollZoneId, 'OrgID': orgId, 'BankName': bankName,'SftpAddress': sftpAddress,'PortNo': portNo,'Active': status,'SftpUserName': sftpUserName  ,'SftpPwd': sftpPwd,'SshPrivateKeyPath': keyPath ,'SshPrivateKeyPassphrase': phrase ,'FingPrintKey': printKey ,'SftpFolderName': folderName,'PublicKeyPath': publicKey,'BankSFTPPublicKey': bankPublicKey,'TranFilePath': tranFile,'TranencFilePath': tranencFile,'TransentFilePath': transentFile,");
            // The insert payload has no ID. Its key names, including the odd ones such as
            // 'DecryptFinalReconfilep' and 'FingPrintKey', are the same property names
            // DisplayEditData reads from editRow. Renaming a key here means renaming it there as
            // well.
            WriteLiteral(@"'ReconFilePath': reconFile,'DecryptTreconFilePath': decryptTrecon,'DecryptFinalReconfilep': finalRecon,'BlacklistFilepath': blacklistFile,'DecryptBlacklistFilepath': DecryptBlacklist,'DecryptFinalblacklistFilePath': finalBlacklist,'VioreconFilepath': vioreconFile,'DecryptvioreconFilepath': decryptViorecon,'DecryptFinalVioReconFilePath': finalViorecon,'DiscountFilePath': discountFile,'DecryptDiscountFilePath': decryptDiscount,'DecryptFinalDiscountFilePath': finalDiscount,'LaneImageUnprocessFilepath': laneImageUnprocess,'LaneImageProcessFilePath': laneImageProcess,'AgencyCode': agencyCode,'AcquirerID': acquirerId,'PrivateKeypath': privateKey,'PrivateKeypwd': PrivateKeypwd,'HeaderFileElement': headerFile,'BankAPIPublicKeyPath': bankApiPublicKeyPath,'RallelorAPIPublicKeyPath': rallelorApiPublicKeyPath,");
            // ProjectID and PlazaID are always appended at the end of the payload. They come from
            // the label class parsed above, or 0 when no record has been loaded.
            WriteLiteral(@"'RallelorAPIPrivateKeyPath': rallelorApiPrivateKeyPath,'SSLCertificatePath': sslCertificatePath,'SFTPViolationPath': sftpViolationPath, 'ProjectID': projectid,'PlazaID': plazaid }); break; }
            case 2: {
                jsonData = JSON.stringify({'TollZoneID': tollZoneId, 'OrgID': orgId, 'BankName': bankName,'SftpAddress': sftpAddress,'PortNo': portNo,'Active': status,'SftpUserName': sftpUserName  ,'SftpPwd': sftpPwd,'SshPrivateKeyPath': keyPath ,'SshPrivateKeyPassphrase': phrase ,'FingPrintKey': printKey ,'SftpFolderName': folderName,'PublicKeyPath': publicKey,'BankSFTPPublicKey': bankPublicKey,'TranFilePath': tranFile,'TranencFilePath': tranencFile,'TransentFilePath': transentFile,'ReconFilePath': reconFile,'DecryptTreconFilePath': decryptTrecon,'DecryptFinalReconfilep': finalRecon,");
            // The update payload carries the same keys as the insert payload plus the record ID
            // taken from txtStatus.
            WriteLiteral(@"'BlacklistFilepath': blacklistFile,'DecryptBlacklistFilepath': DecryptBlacklist,'DecryptFinalblacklistFilePath': finalBlacklist,'VioreconFilepath': vioreconFile,'DecryptvioreconFilepath': decryptViorecon,'DecryptFinalVioReconFilePath': finalViorecon,'DiscountFilePath': discountFile,'DecryptDiscountFilePath': decryptDiscount,'DecryptFinalDiscountFilePath': finalDiscount,'LaneImageUnprocessFilepath': laneImageUnprocess,'LaneImageProcessFilePath': laneImageProcess,'AgencyCode': agencyCode,'AcquirerID': acquirerId,'PrivateKeypath': privateKey,'PrivateKeypwd': PrivateKeypwd,'HeaderFileElement': headerFile,'BankAPIPublicKeyPath': bankApiPublicKeyPath,'RallelorAPIPublicKeyPath': rallelorApiPublicKeyPath,'RallelorAPIPrivateKeyPath': rallelorApiPrivateKeyPath,'SSLCertificatePath': sslCertificatePath,'SFTPViolationPath': sftpViolationPath ,'ID': bankId, ");
            // The pre-edit snapshot is read before it is removed, so it is available for the
            // change history call below. Removing it means a later save cannot reuse a snapshot
            // from an earlier record. The ID is sent as txtStatus's text and read as a number, so
            // txtStatus must hold a plain number here.
            WriteLiteral(@"'ProjectID': projectid,'PlazaID': plazaid});
                oldFastagBankData = sessionStorage.getItem('FastagBankOldData');
                sessionStorage.removeItem('FastagBankOldData');
                break; }
        }
        SaveUpdateCloseTollingData(jsonData, OperationType, ""/Admin/FastagBank/SaveUpdateFastag"", checkDupli);
        if (OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldFastagBankData, bankId); }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""TollZoneID"": editRow.TollZoneID, ""BankName"": editRow.BankName });
        $(""#txtStatus"").val($.trim(editRow.ID));       //ID Is AcqBankID
        (editRow.TollZoneID == ""0"") ? $(""#txtTollZone"").val() : $(""#txtTollZone"").val($.trim(editRow.TollZoneID));
        (editRow.OrgID == ""NULL"") ? $(""#txtOrgId"").val() : $(""#txtOrgId"").val($.trim(editRow.OrgID));
     ");
            // Each field is filled only when its value is not the "NULL" marker. In the other
            // branch, .val() with no argument just reads the box and changes nothing, which leaves
            // it blank. Stored values are trimmed before they are shown.
            WriteLiteral(@"   (editRow.BankName == ""NULL"") ? $(""#txtBankName"").val() : $(""#txtBankName"").val($.trim(editRow.BankName));
        (editRow.SftpAddress == ""NULL"") ? $(""#txtSftpAddress"").val() : $(""#txtSftpAddress"").val($.trim(editRow.SftpAddress));
        (editRow.PortNo == ""NULL"") ? $(""#txtPortNo"").val() : $(""#txtPortNo"").val($.trim(editRow.PortNo));
        (editRow.SftpUserName == ""NULL"") ? $(""#txtSftpUserName"").val() : $(""#txtSftpUserName"").val($.trim(editRow.SftpUserName));
        (editRow.SftpPwd == ""NULL"") ? $(""#txtSftpPwd"").val() : $(""#txtSftpPwd"").val($.trim(editRow.SftpPwd));
        (editRow.SshPrivateKeyPath == ""NULL"") ? $(""#txtKeyPath"").val() : $(""#txtKeyPath"").val($.trim(editRow.SshPrivateKeyPath));
        (editRow.SshPrivateKeyPassphrase == ""NULL"") ? $(""#txtPassphrase"").val() : $(""#txtPassphrase"").val($.trim(editRow.SshPrivateKeyPassphrase));
        (editRow.FingPrintKey == ""NULL"") ? $(""#txtPrintKey"").val() : $(""#txtPrintKey"").val($.trim(editRow.FingPrintKey));
        (editRow.SftpFolderName == ");
            // The same "NULL"-means-blank rule applies to the folder, key and transaction path
            // fields.
            WriteLiteral(@"""NULL"") ? $(""#txtSftpFolderName"").val() : $(""#txtSftpFolderName"").val($.trim(editRow.SftpFolderName));
        (editRow.PublicKeyPath == ""NULL"") ? $(""#txtPublicKeyPath"").val() : $(""#txtPublicKeyPath"").val($.trim(editRow.PublicKeyPath));
        (editRow.BankSFTPPublicKey == ""NULL"") ? $(""#txtBankPublicKey"").val() : $(""#txtBankPublicKey"").val($.trim(editRow.BankSFTPPublicKey));
        (editRow.TranFilePath == ""NULL"") ? $(""#txtTranFile"").val() : $(""#txtTranFile"").val($.trim(editRow.TranFilePath));
        (editRow.TranencFilePath == ""NULL"") ? $(""#txtTranencFile"").val() : $(""#txtTranencFile"").val($.trim(editRow.TranencFilePath));
        (editRow.TransentFilePath == ""NULL"") ? $(""#txtTransentFile"").val() : $(""#txtTransentFile"").val($.trim(editRow.TransentFilePath));
        (editRow.ReconFilePath == ""NULL"") ? $(""#txtReconFilePath"").val() : $(""#txtReconFilePath"").val($.trim(editRow.ReconFilePath));
        (editRow.DecryptTreconFilePath == ""NULL"") ? $(""#txtDecryptTreconFile"").val() : $(""#txtDecryptTreconFil");
            // The same rule applies to the reconciliation, blacklist and violation paths.
            WriteLiteral(@"e"").val($.trim(editRow.DecryptTreconFilePath));
        (editRow.DecryptFinalReconfilep == ""NULL"") ? $(""#txtFinalReconfile"").val() : $(""#txtFinalReconfile"").val($.trim(editRow.DecryptFinalReconfilep));
        (editRow.BlacklistFilepath == ""NULL"") ? $(""#txtBlacklistFile"").val() : $(""#txtBlacklistFile"").val($.trim(editRow.BlacklistFilepath));
        (editRow.DecryptBlacklistFilepath == ""NULL"") ? $(""#txtDecryptBlacklistFile"").val() : $(""#txtDecryptBlacklistFile"").val($.trim(editRow.DecryptBlacklistFilepath));
        (editRow.DecryptFinalblacklistFilePath == ""NULL"") ? $(""#txtDecryptFinalblacklist"").val() : $(""#txtDecryptFinalblacklist"").val($.trim(editRow.DecryptFinalblacklistFilePath));
        (editRow.VioreconFilepath == ""NULL"") ? $(""#txtVioreconFile"").val() : $(""#txtVioreconFile"").val($.trim(editRow.VioreconFilepath));
        (editRow.DecryptvioreconFilepath == ""NULL"") ? $(""#txtDecryptvioreconFile"").val() : $(""#txtDecryptvioreconFile"").val($.trim(editRow.DecryptvioreconFilepath));
        (editRow.");
            // The same rule applies to the discount and lane image paths.
            WriteLiteral(@"DecryptFinalVioReconFilePath == ""NULL"") ? $(""#txtDecryptFinalVioRecon"").val() : $(""#txtDecryptFinalVioRecon"").val($.trim(editRow.DecryptFinalVioReconFilePath));
        (editRow.DiscountFilePath == ""NULL"") ? $(""#txtDiscountFile"").val() : $(""#txtDiscountFile"").val($.trim(editRow.DiscountFilePath));
        (editRow.DecryptDiscountFilePath == ""NULL"") ? $(""#txtDecryptDiscount"").val() : $(""#txtDecryptDiscount"").val($.trim(editRow.DecryptDiscountFilePath));
        (editRow.DecryptFinalDiscountFilePath == ""NULL"") ? $(""#txtDecryptFinalDiscount"").val() : $(""#txtDecryptFinalDiscount"").val($.trim(editRow.DecryptFinalDiscountFilePath));
        (editRow.LaneImageUnprocessFilepath == ""NULL"") ? $(""#txtLaneImageUnprocess"").val() : $(""#txtLaneImageUnprocess"").val($.trim(editRow.LaneImageUnprocessFilepath));
        (editRow.LaneImageProcessFilePath == ""NULL"") ? $(""#txtLaneImageProcess"").val() : $(""#txtLaneImageProcess"").val($.trim(editRow.LaneImageProcessFilePath));
        (editRow.PrivateKeypath == ""NULL"") ? $(""#tx");
            // The same rule applies to the key, header, agency, acquirer and API key fields.
            WriteLiteral(@"tPrivateKey"").val() : $(""#txtPrivateKey"").val($.trim(editRow.PrivateKeypath));
        (editRow.PrivateKeypwd == ""NULL"") ? $(""#txtPrivateKeypwd"").val() : $(""#txtPrivateKeypwd"").val($.trim(editRow.PrivateKeypwd));
        (editRow.HeaderFileElement == ""NULL"") ? $(""#txtHeaderFile"").val() : $(""#txtHeaderFile"").val($.trim(editRow.HeaderFileElement));
        (editRow.AgencyCode == ""NULL"") ? $(""#txtAgencyCode"").val() : $(""#txtAgencyCode"").val($.trim(editRow.AgencyCode));
        (editRow.AcquirerID == ""NULL"") ? $(""#txtAcquirerId"").val() : $(""#txtAcquirerId"").val($.trim(editRow.AcquirerID));
        (editRow.BankAPIPublicKeyPath == ""NULL"") ? $(""#txtBankApiPublicKeyPath"").val() : $(""#txtBankApiPublicKeyPath"").val($.trim(editRow.BankAPIPublicKeyPath));
        (editRow.RallelorAPIPublicKeyPath == ""NULL"") ? $(""#txtRallelorApiPublicKeyPath"").val() : $(""#txtRallelorApiPublicKeyPath"").val($.trim(editRow.RallelorAPIPublicKeyPath));
        (editRow.RallelorAPIPrivateKeyPath == ""NULL"") ? $(""#txtRallelorApiPrivateKeyPath"").val()");
            // Active is matched against the radio values "1" and "0", so the row must carry one of
            // those for a radio to be selected. The plaza class added to the label is what
            // SaveFastagData later parses for ProjectID and PlazaID. The full editRow is kept as
            // FastagBankOldData so the update can record what the values were before the change.
            WriteLiteral(@" : $(""#txtRallelorApiPrivateKeyPath"").val($.trim(editRow.RallelorAPIPrivateKeyPath));
        (editRow.SSLCertificatePath == ""NULL"") ? $(""#txtSslCertificatePath"").val() : $(""#txtSslCertificatePath"").val($.trim(editRow.SSLCertificatePath));
        (editRow.SFTPViolationPath == ""NULL"") ? $(""#txtSftpViolationPath"").val() : $(""#txtSftpViolationPath"").val($.trim(editRow.SFTPViolationPath));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Fastag Bank</strong>"");
        $(""#lblCurrentPlazaDetail"").addClass(""plaza"" + ""_"" + editRow.ProjectID + ""_"" + editRow.PlazaID);
        $(""#divPlazaBox"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
        GetCurrentPageNameEdit();
        sessionStorage.setItem(""FastagBankOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are set by the Razor page activator through RazorInject, not by this
        /// class.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url is the URL helper, filled by the same injection. The page writes its routes as fixed
        /// strings instead: the back link /Admin/FastagBank, the save URL
        /// /Admin/FastagBank/SaveUpdateFastag and the history URL /Createdatahistory. A route
        /// change therefore has to be made by hand in those literals.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Component is the view component helper. Its private setter means only the activator
        /// assigns it. Nothing in ExecuteAsync invokes a view component, so all output of this page
        /// comes from the literal writes and the single session value.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Json is the helper for writing server values as JSON. The payloads on this page are
        /// built in the browser with JSON.stringify instead. The only server value written is
        /// ProjectTypeID, which goes out as plain text through Write, and Write HTML-encodes it.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is the HTML helper typed to dynamic, which matches the RazorPage&lt;dynamic&gt;
        /// base, so this view has no strongly typed model. Every form field is plain markup with an
        /// id rather than a name generated by a helper. That is why IsValidControl, SaveFastagData
        /// and DisplayEditData all find their values by element id.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
