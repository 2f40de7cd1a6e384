/*
 * Page helpers that the compiled views call and do not define themselves.
 * The layout loads this file in <head>; _Sidebar.cshtml loads it a second time at the end of
 * the body. The second run returns at once, so functions a view defines for itself (for
 * example its own IsValidControl or GetCurrentSystemDate) are not overwritten.
 */
(function (window, $) {
    "use strict";
    if (!$ || window.tmsSiteLoaded) {
        return;
    }
    window.tmsSiteLoaded = true;

    // Globals that views read; the layout sets currentProjectTypeID, Permision sets the rights.
    $.each({ rRead: true, rWrite: true, rExport: true, pageSize: 10, currentProjectTypeID: 0,
        deleteMsg: "Do you want to inactive this record?" }, function (name, value) {
        if (window[name] === undefined) {
            window[name] = value;
        }
    });

    var messageTimer = null;
    var loginCache = null;
    var plazaDetailCache = null;
    var sidebarRows = null;
    var sidebarRequest = null;
    var layoutSaved = false;
    var dragSource = null;
    var dragBound = false;
    var grid = { data: [], hideColumns: [0], buttonName: null, message: null, baseUrl: "", scope: null, registered: false };

    /* ---------- small internal helpers ---------- */

    // Returns the jQuery object for an element id, a DOM element or a jQuery object.
    function ctl(target) {
        return typeof target === "string" ? $("#" + target) : $(target);
    }

    // Escapes text for use inside HTML.
    function esc(value) {
        return String(value == null ? "" : value).replace(/&/g, "&amp;").replace(/</g, "&lt;")
            .replace(/>/g, "&gt;").replace(/"/g, "&quot;").replace(/'/g, "&#39;");
    }

    // Returns a value as trimmed text ("" for null/undefined).
    function trim(value) {
        return String(value == null ? "" : value).trim();
    }

    // Pads a number to two digits.
    function pad2(n) {
        return ("0" + n).slice(-2);
    }

    // Parses a JSON answer (also one that is JSON inside a JSON string); null when it is not JSON.
    function parseJson(text) {
        var value = text;
        for (var i = 0; i < 2 && typeof value === "string"; i++) {
            if (!trim(value)) {
                return null;
            }
            try {
                value = JSON.parse(value);
            } catch (e) {
                return i === 0 ? null : value;
            }
        }
        return value;
    }

    // Returns the first element of an array answer, or the answer itself.
    function first(value) {
        return Array.isArray(value) ? value[0] : value;
    }

    // Sends a synchronous form-encoded POST and returns the answer text (null on failure).
    function postSync(url, data) {
        var answer = null;
        $.ajax({
            type: "POST", url: url, data: data || {}, dataType: "text", async: false,
            success: function (text) { answer = text; }
        });
        return answer;
    }

    // Returns the signed-in user's LoginInfo (POST /Home/GetProjectDetail), read once per page.
    function loginInfo() {
        if (!loginCache) {
            loginCache = parseJson(postSync("/Home/GetProjectDetail")) || {};
        }
        return loginCache;
    }

    // True when the project is a closed-tolling (head office) project, ProjectTypeID 2.
    function isHO() {
        return Number(window.currentProjectTypeID || loginInfo().ProjectTypeID) === 2;
    }

    // Turns a list answer ([{index, value}] or [[id, text, ...]]) into {value, text, disabled} items.
    function toOptions(list) {
        return $.map(Array.isArray(list) ? list : [], function (row) {
            if (Array.isArray(row)) {
                return { value: row[0], text: row[1], disabled: row.length > 2 && (row[3] == 0 || row[4] == 0) };
            }
            return row ? { value: row.index !== undefined ? row.index : row.ID, text: row.value !== undefined ? row.value : row.Description } : null;
        });
    }

    // Fills a select with items after an optional first item.
    function fillSelect($select, items, firstItem) {
        $select.empty();
        if (firstItem) {
            $select.append($("<option>").val(firstItem.value).text(firstItem.text));
        }
        $.each(items, function (i, item) {
            $select.append($("<option>").val(item.value).text(item.text).prop("disabled", item.disabled === true));
        });
    }

    // Turns a multiple select into a checkbox list when the jQuery multiselect plugin is loaded.
    function initMultiSelect($select) {
        if (!$.fn.multiselect || !$select.prop("multiple")) {
            return;
        }
        if ($select.hasClass("jqmsLoaded")) {
            $select.multiselect("reload");
        } else {
            $select.multiselect({ columns: 1, placeholder: "Select ", search: true, searchOptions: { "default": "Search " }, selectAll: true });
        }
    }

    // Fills a select from combo rows: "-SELECT-" (or "All") first unless the select is multiple.
    function bindCombo(controlId, rows, firstText, isMultiSelect) {
        var $select = $("#" + controlId);
        var multi = isMultiSelect === true || $select.prop("multiple");
        fillSelect($select, toOptions(rows), multi ? null : { value: 0, text: firstText });
        if (multi) {
            initMultiSelect($select);
        }
    }

    // Parses a date, date-time or time-less value (yyyy-mm-dd[Thh:mm[:ss]] or dd-mm-yyyy); null if invalid.
    function parseDate(value, time) {
        var s = trim(value) + (time ? " " + trim(time) : "");
        var m = /^(\d{4})-(\d{1,2})-(\d{1,2})(?:[T ](\d{1,2}):(\d{2})(?::(\d{2}))?)?/.exec(s) ||
            /^(\d{1,2})[-\/](\d{1,2})[-\/](\d{4})(?: (\d{1,2}):(\d{2})(?::(\d{2}))?)?/.exec(s);
        if (!m) {
            return null;
        }
        var y = m[1].length === 4 ? +m[1] : +m[3], d = m[1].length === 4 ? +m[3] : +m[1];
        var date = new Date(y, +m[2] - 1, d, +(m[4] || 0), +(m[5] || 0), +(m[6] || 0));
        return date.getMonth() === +m[2] - 1 && date.getDate() === d ? date : null;
    }

    // Shared keypress filter: blocks a typed character that fails the test and shows the message.
    function keyFilter(msg, ev, test) {
        var code = ev.which || ev.keyCode || 0;
        if (code === 0 || code === 8 || code === 9 || code === 13 || ev.ctrlKey || ev.metaKey || ev.altKey || (ev.key && ev.key.length > 1)) {
            return true;
        }
        var ch = ev.key && ev.key.length === 1 ? ev.key : String.fromCharCode(code);
        if (test.test(ch)) {
            return true;
        }
        ev.preventDefault();
        Message(msg, "", 2000);
        return false;
    }

    // Shared value check: strips the characters that fail the test and shows the message.
    function valueFilter(target, msg, test) {
        var $c = ctl(target), value = String($c.val() || "");
        var clean = $.map(value.split(""), function (ch) { return test.test(ch) ? ch : null; }).join("");
        if (clean === value) {
            return true;
        }
        $c.val(clean).focus();
        Message(msg, "", 2000);
        return false;
    }

    // Character check of the text validators: filters the key during a key event, else checks the whole value.
    function charCheck(target, msg, e, test) {
        var ev = e || window.event;
        return ev && /^key/.test(ev.type) ? keyFilter(msg, ev, test) : valueFilter(target, msg, test);
    }

    // Fails with a message and focus on the control.
    function fail(target, msg) {
        Message(msg, "Alert", 3000);
        ctl(target).focus();
        return false;
    }

    // Saves a text as a downloaded file.
    function download(fileName, content, type) {
        var a = document.createElement("a");
        a.href = URL.createObjectURL(new Blob([content], { type: type }));
        a.download = fileName;
        document.body.appendChild(a);
        a.click();
        setTimeout(function () { URL.revokeObjectURL(a.href); $(a).remove(); }, 1000);
    }

    // Turns saved layout text back into HTML (the views store " as ~, < as ( and > as )).
    function decodeLayout(text) {
        var tags = "a|b|br|button|div|em|fieldset|font|form|h[1-6]|hr|img|input|i|label|legend|li|option|p|select|small|span|strong|sup|table|tbody|td|textarea|th|thead|tr|ul";
        var tag = new RegExp("\\((\\/?(?:" + tags + "))(\\s(?:[^()\"]|\"[^\"]*\")*|\\/)?\\)", "gi");
        return String(text).replace(/~/g, "\"").replace(/\(!--([\s\S]*?)--\)/g, "<!--$1-->").replace(tag, "<$1$2>");
    }

    // Normalises a page URL the way the server matches pages (no slashes, no case).
    function normUrl(url) {
        return String(url || "").replace(/\//g, "").trim().toLowerCase();
    }

    // Calls back with the side-menu rows of the current module (POST /SidebarMenuList, read once).
    function getSidebarRows(callback) {
        if (sidebarRows) {
            callback(sidebarRows);
            return;
        }
        if (!sidebarRequest) {
            sidebarRequest = $.ajax({ type: "POST", url: "/SidebarMenuList", data: { moduleId: 0 }, dataType: "text" })
                .then(function (text) {
                    sidebarRows = parseJson(text) || [];
                    return sidebarRows;
                }, function () {
                    sidebarRows = [];
                    return $.Deferred().resolve(sidebarRows);
                });
        }
        sidebarRequest.done(callback);
    }

    // Calls back with the side-menu page name of the current URL (exact match, else the longest parent path).
    function currentPageName(callback) {
        getSidebarRows(function (rows) {
            var here = normUrl(window.location.pathname), path = window.location.pathname.toLowerCase().replace(/\/+$/, "") + "/";
            var exact = null, parent = null;
            $.each(rows, function (i, row) {
                var url = String(row[4] || "").toLowerCase().replace(/^\/?/, "/").replace(/\/+$/, "");
                if (normUrl(url) === here) {
                    exact = row;
                    return false;
                }
                if (url.length > 1 && path.indexOf(url + "/") === 0 && (!parent || url.length > String(parent[4]).length)) {
                    parent = row;
                }
            });
            var row = exact || parent;
            if (row && row[3]) {
                $(function () { callback(String(row[3])); });
            }
        });
    }

    /* ---------- messages and dialogs ---------- */

    // Hides the message box (the view's #divMessage and the layout's #divLayoutMessage).
    function Hide() {
        clearTimeout(messageTimer);
        $("[id=divMessage], #divLayoutMessage").stop(true, true).fadeOut(200);
    }

    // Shows text in the visible #divMessage (else the layout's box); status sets the colour, duration (ms) hides it, focusId gets focus.
    function Message(text, status, duration, focusId) {
        var $box = $("[id=divMessage]").filter(function () {
            return !$(this).parents().filter(function () { return $.css(this, "display") === "none"; }).length;
        }).first();
        if (!$box.length) {
            $box = $("#divLayoutMessage");
        }
        var kind = typeof status === "string" ? status.toLowerCase() : "alert";
        var css = kind === "success" ? "success" : kind === "warning" ? "warning" : kind === "" || kind === "info" ? "info" : "Alert";
        $box.removeClass("success warning info Alert").addClass(css);
        $box.find("label").first().text(text == null ? "" : String(text));
        $box.stop(true, true).fadeIn(200);
        clearTimeout(messageTimer);
        messageTimer = setTimeout(Hide, duration > 0 ? duration : 4000);
        if (typeof focusId === "string" && focusId) {
            $("#" + focusId).focus();
        }
    }

    // Asks a yes/no question in a modal (#myModal) and calls handler(true|false).
    function confirmDialog(message, handler) {
        $("#myModal").remove();
        var $modal = $('<div class="w3-modal q-confirm" id="myModal" role="dialog" style="display:block">' +
            '<div class="w3-modal-content w3-animate-zoom w3-card-4 w3-round"><div class="w3-container w3-center w3-padding">' +
            '<h4 class="q-confirm-text"></h4>' +
            '<button type="button" class="w3-btn w3-round btn-no">No</button> ' +
            '<button type="button" class="w3-btn w3-round btn-yes">Yes</button></div></div></div>');
        $modal.find(".q-confirm-text").text(message);
        $modal.appendTo("body").on("click", ".btn-yes, .btn-no", function () {
            var answer = $(this).hasClass("btn-yes");
            $modal.remove();
            if (typeof handler === "function") {
                handler(answer);
            }
        });
        $modal.find(".btn-yes").focus();
    }

    // Minimal Bootstrap-style modal plugin for the views' .modal markup: $(el).modal("show" | "hide" | "toggle").
    function modalPlugin(action) {
        return this.each(function () {
            var $m = $(this);
            var show = action === "hide" ? false : action === "toggle" ? !$m.hasClass("show") : true;
            $m.toggleClass("show in", show).css("display", show ? "block" : "none")
                .trigger(show ? "shown.bs.modal" : "hidden.bs.modal");
        });
    }

    /* ---------- page frame: menu, page name, session ---------- */

    // Renders the current module's pages into #divSidebarMenu, grouped by group name in the order given.
    function LoadSidebarMenu(reload) {
        if (reload) { sidebarRows = null; sidebarRequest = null; } // the session's module changed: read the menu again
        getSidebarRows(function (rows) {
            var $menu = $("#divSidebarMenu").empty(), groups = [], byName = {}, here = normUrl(window.location.pathname);
            $.each(rows, function (i, row) {
                var name = row[6] || "";
                if (!byName.hasOwnProperty(name)) {
                    byName[name] = { name: name, icon: row[8], pages: [] };
                    groups.push(byName[name]);
                }
                byName[name].pages.push(row);
            });
            $.each(groups, function (i, group) {
                var $group = $('<div class="q-menu-group"></div>').appendTo($menu);
                if (group.name) {
                    var icon = String(group.icon || "fa-folder-o");
                    $('<div class="w3-bar-item q-menu-title"></div>')
                        .append($("<i>").addClass(icon.indexOf("fa ") === 0 ? icon : "fa " + icon), " ", $("<span>").text(group.name))
                        .appendTo($group);
                }
                $.each(group.pages, function (j, row) {
                    var url = String(row[4] || "");
                    $('<a class="w3-bar-item w3-button"></a>').attr("href", /^(\/|https?:)/.test(url) ? url : "/" + url)
                        .text(row[3]).toggleClass("q-current", normUrl(url) === here).appendTo($group);
                });
            });
        });
    }

    // Signs out (POST /Logout with logoutType) and goes to the sign-in page.
    function Logout(type) {
        $.ajax({ type: "POST", url: "/Logout", data: { logoutType: type } }).always(function () {
            window.location.href = "/";
        });
    }

    // Writes the current page's menu name into #heading (and "Add New ..." into .HeadTitle for type 1 list pages).
    function GetCurrentPageName(type) {
        currentPageName(function (name) {
            $("#heading").html("<strong>" + esc(name) + "</strong>");
            if (Number(type) === 1) {
                $(".HeadTitle").html("<strong>Add New " + esc(name.replace(/\s+list$/i, "")) + "</strong>");
            }
            document.title = name + " - TMS";
        });
    }

    // Writes "Edit <page name>" into the form title (.HeadTitle) after a view opened a row for editing.
    function GetCurrentPageNameEdit() {
        currentPageName(function (name) {
            $(".HeadTitle").html("<strong>Edit " + esc(name.replace(/\s+list$/i, "")) + "</strong>");
        });
    }

    // Reads the role's rights on the current page (POST /Helper/Permisison) into rRead, rWrite and rExport; with write right it adds the form buttons.
    function Permision() {
        var text = postSync("/Helper/Permisison"), rights = parseJson(text);
        var get = function (name) { return rights[name] !== undefined ? rights[name] : rights[name.charAt(0).toLowerCase() + name.slice(1)]; };
        if (rights && typeof rights === "object") {
            window.rRead = get("PageRead") == 1;
            window.rWrite = get("PageWrite") == 1;
            window.rExport = get("ExportExcel") == 1;
        } else {
            window.rRead = window.rWrite = window.rExport = text === null || loginInfo().UserTypeID == 1;
        }
        if (window.rWrite) {
            renderFormButtons();
        }
        return { read: window.rRead, write: window.rWrite, exportExcel: window.rExport };
    }

    // Cookie store used as docCookies.setItem("force", 0, 'Fri, 31 Dec 9999 23:59:59 GMT').
    var docCookies = {
        // Returns a cookie's value, or null.
        getItem: function (key) {
            var m = new RegExp("(?:^|;\\s*)" + encodeURIComponent(key).replace(/[\-\.\+\*]/g, "\\$&") + "=([^;]*)").exec(document.cookie);
            return m ? decodeURIComponent(m[1]) : null;
        },
        // Sets a cookie; end is a max-age in seconds, an expiry date string or a Date.
        setItem: function (key, value, end, path, domain, secure) {
            var expires = "";
            if (end) {
                expires = typeof end === "number" ? (end === Infinity ? "; expires=Fri, 31 Dec 9999 23:59:59 GMT" : "; max-age=" + end)
                    : "; expires=" + (end instanceof Date ? end.toUTCString() : end);
            }
            document.cookie = encodeURIComponent(key) + "=" + encodeURIComponent(value) + expires +
                (domain ? "; domain=" + domain : "") + "; path=" + (path || "/") + (secure ? "; secure" : "");
            return true;
        },
        // Deletes a cookie.
        removeItem: function (key, path, domain) {
            document.cookie = encodeURIComponent(key) + "=; expires=Thu, 01 Jan 1970 00:00:00 GMT" +
                (domain ? "; domain=" + domain : "") + "; path=" + (path || "/");
            return true;
        },
        // True when the cookie exists.
        hasItem: function (key) {
            return this.getItem(key) !== null;
        }
    };

    // Returns the report header rows (POST /Home/GetPlazaDetailForExcel); with mode 1 item [1] is the "Printed By" line.
    function GetPlazaDetailForReport(mode) {
        if (!plazaDetailCache) {
            var list = parseJson(postSync("/Home/GetPlazaDetailForExcel"));
            plazaDetailCache = Array.isArray(list) && list.length ? list : [{}];
            $.each(plazaDetailCache, function (i, row) {
                $.each(["ProjectName", "PlazaName", "PlazaAddress", "PhoneNo", "PrintedBy"], function (j, key) {
                    row[key] = row[key] == null ? "" : row[key];
                });
            });
        }
        return Number(mode) === 1 ? [plazaDetailCache[0], "Printed By : " + plazaDetailCache[0].PrintedBy] : plazaDetailCache;
    }

    // Posts data to url and returns the parsed answer (the raw text when it is not JSON); synchronous unless async is true.
    function GetData(url, data, async) {
        var result = null;
        $.ajax({
            type: "POST", url: url, data: data || {}, dataType: "text", async: async === true,
            success: function (text) {
                result = parseJson(text);
                result = result === null ? text : result;
            }
        });
        return result;
    }

    /* ---------- validation ---------- */

    // Fails with msg when the control's value is empty or only spaces.
    function RequiredValue(target, msg) {
        var $control = ctl(target); // a control the page does not have is not checked (report filters name some)
        // nor is a field the form hides in its current mode (e.g. an ID shown only when editing)
        if ($control.length && $control.attr("type") !== "hidden" && !$control.is(":visible")) {
            return true;
        }
        return $control.length && trim($control.val() || "") === "" ? fail(target, msg) : true;
    }

    // Fails with msg when a filled-in value consists only of spaces.
    function RequiredValueCheckWhiteSpace(target, msg) {
        var value = String(ctl(target).val() || "");
        return value !== "" && trim(value) === "" ? fail(target, msg) : true;
    }

    // Fails with msg when no real option is chosen (nothing, 0, or a "-Select-" item).
    function RequiredDropdown(target, msg) {
        var value = ctl(target).val();
        if (Array.isArray(value)) {
            value = $.grep(value, function (v) { return v !== "0" && v !== ""; }).length ? "1" : "";
        }
        value = trim(value);
        return value === "" || value === "0" || value === "-1" || value.charAt(0) === "-" ? fail(target, msg) : true;
    }

    // Fails with msg when the new password and its confirmation differ.
    function CheckConfirmPass(passwordId, confirmId, msg) {
        return ctl(passwordId).val() !== ctl(confirmId).val() ? fail(confirmId, msg) : true;
    }

    // Fails with msg when the short name is longer than the name.
    function ShortNameValidate(nameId, shortNameId, msg) {
        return trim(ctl(shortNameId).val()).length > trim(ctl(nameId).val()).length ? fail(shortNameId, msg) : true;
    }

    // Fails with msg when the date in the control lies after today (or after now for a date-time).
    function DateVerification(target, msg) {
        var value = ctl(target).val(), date = parseDate(value), now = new Date();
        if (!date) {
            return true;
        }
        var limit = /[T ]\d/.test(value) ? now : new Date(now.getFullYear(), now.getMonth(), now.getDate());
        return date > limit ? fail(target, msg) : true;
    }

    // Fails with msg when the to-date lies before the from-date.
    function DateCompare(fromId, toId, msg) {
        var from = parseDate(ctl(fromId).val()), to = parseDate(ctl(toId).val());
        return from && to && to < from ? fail(toId, msg) : true;
    }

    // Fails when the from/to range is longer than maxDays (31 unless given).
    function DateCompareValidate(fromId, toId, maxDays) {
        var from = parseDate(ctl(fromId).val()), to = parseDate(ctl(toId).val()), limit = maxDays > 0 ? maxDays : 31;
        return from && to && (to - from) / 86400000 > limit ? fail(toId, "From date and To date difference between in 30 days") : true;
    }

    // Fails when from date+time lies after to date+time, or the span exceeds maxDays (0 = no limit).
    function CompareDateTimeValidate(fromDateId, fromTimeId, toDateId, toTimeId, maxDays) {
        var from = parseDate(ctl(fromDateId).val(), ctl(fromTimeId).val()), to = parseDate(ctl(toDateId).val(), ctl(toTimeId).val());
        if (!from || !to) {
            return true;
        }
        if (from > to) {
            return fail(toTimeId, "To date time should be greater than from date time");
        }
        return maxDays > 0 && (to - from) / 86400000 > maxDays ? fail(toDateId, "Date range should not exceed " + maxDays + " days") : true;
    }

    // On leaving a date field: clears and reports a value that is not a real date with a 4-digit year.
    function ValidateDate(target) {
        var $c = ctl(target), value = trim($c.val() || "");
        if (value === "" || parseDate(value) && /^(\d{4}-|\d{1,2}[-\/]\d{1,2}[-\/]\d{4})/.test(value)) {
            return true;
        }
        $c.val("");
        return fail(target, "Please enter a valid date");
    }

    // Keypress filter: digits only (without an event, checks the current value).
    function validNumber(target, msg, e) {
        return charCheck(target, msg, e, /[0-9]/);
    }

    // Keypress filter: digits and the decimal point (versions, amounts).
    function validNum(target, msg, e) {
        return charCheck(target, msg, e, /[0-9.]/);
    }

    // Keypress filter: letters and spaces.
    function validName(target, msg, e) {
        return charCheck(target, msg, e, /[A-Za-z ]/);
    }

    // Keypress filter: letters, digits and spaces.
    function validAlfaName(target, msg, e) {
        return charCheck(target, msg, e, /[A-Za-z0-9 ]/);
    }

    // Keypress filter: no special characters (letters, digits, spaces).
    function ValidateSplChar(target, msg, e) {
        return charCheck(target, msg, e, /[A-Za-z0-9 ]/);
    }

    // Keypress filter for addresses: letters, digits, spaces and ()+-;:.,/
    function ValidateAddress(target, msg, e) {
        return charCheck(target, msg, e, /[A-Za-z0-9 ()+\-;:.,\/]/);
    }

    // Keypress filter for codes and descriptions: letters, digits, spaces and &*()_-+:;/.,
    function ValidateCode(target, msg, e) {
        return charCheck(target, msg, e, /[A-Za-z0-9 &*()_\-+:;\/.,]/);
    }

    // Fails with msg when a filled-in value holds no letter (only digits or special characters).
    function ValidateAlphaNumeric(target, msg) {
        var value = trim(ctl(target).val() || "");
        return value !== "" && !/[A-Za-z]/.test(value) ? fail(target, msg) : true;
    }

    // Fails with msg when a filled-in value holds no letter or digit (only special characters).
    function ValidateNotOnlySplChar(target, msg) {
        var value = trim(ctl(target).val() || "");
        return value !== "" && !/[A-Za-z0-9]/.test(value) ? fail(target, msg) : true;
    }

    // On leaving an IP field: fails when a filled-in value is not an IPv4 address (optionally :port or /port).
    function ValidateIp(target) {
        var value = trim(ctl(target).val() || ""), m = /^(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.(\d{1,3})(?:[:\/]\d{1,5})?$/.exec(value);
        var ok = value === "" || m && +m[1] < 256 && +m[2] < 256 && +m[3] < 256 && +m[4] < 256;
        return ok ? true : fail(target, "Please enter a valid IP address");
    }

    // Keeps a numeric text box between min and max (digits only).
    function SetMaxLength(min, max, element) {
        var value = String(element.value || "").replace(/[^0-9]/g, "");
        if (value !== "" && Number(value) > max) {
            value = String(max);
        }
        if (value !== "" && Number(value) < min) {
            value = String(min);
        }
        if (value !== element.value) {
            element.value = value;
        }
    }

    // Fallback check for pages without their own IsValidControl: visible required fields, then txtFromDate/txtToDate.
    function IsValidControl() {
        var ok = true;
        $("input[required], select[required], textarea[required]").filter(":visible:enabled").each(function () {
            var label = trim($(this).closest(".draghere, .w3-row").find("label").first().text()) || this.id || "Value";
            ok = this.tagName === "SELECT" ? RequiredDropdown(this, label + " required") : RequiredValue(this, label + " required");
            return ok;
        });
        if (ok && $("#txtFromDate").length && $("#txtToDate").length) {
            ok = RequiredValue("txtFromDate", "From date required") && RequiredValue("txtToDate", "To date required") &&
                DateCompare("txtFromDate", "txtToDate", "To date should not be less than from date");
        }
        return ok;
    }

    /* ---------- dates ---------- */

    // Puts the current date (or date-time / month / time, by input type) into each control; mode 3 only returns "dd-mm-yyyy hh:mm:ss".
    function SetCurrentDateTimeToControl(controls, mode) {
        var now = new Date();
        var date = now.getFullYear() + "-" + pad2(now.getMonth() + 1) + "-" + pad2(now.getDate());
        var time = pad2(now.getHours()) + ":" + pad2(now.getMinutes());
        if (Number(mode) === 3) {
            return pad2(now.getDate()) + "-" + pad2(now.getMonth() + 1) + "-" + now.getFullYear() + " " + time + ":" + pad2(now.getSeconds());
        }
        $.each(Array.isArray(controls) ? controls : [controls], function (i, id) {
            var $c = $("#" + id), type = String($c.attr("type") || "").toLowerCase();
            $c.val(type === "datetime-local" ? date + "T" + time : type === "month" ? date.slice(0, 7) : type === "time" ? time : date);
        });
        return date;
    }

    // Sets txtFromDate and txtToDate to today.
    function GetCurrentSystemDate() {
        SetCurrentDateTimeToControl(["txtFromDate", "txtToDate"]);
    }

    // Formats a yyyy-mm-dd[ hh:mm:ss] value as dd-mm-yyyy, with the time when withTime is 1.
    function getFormattedDate(value, withTime) {
        var date = parseDate(value);
        if (!date) {
            return value == null ? "" : String(value);
        }
        var text = pad2(date.getDate()) + "-" + pad2(date.getMonth() + 1) + "-" + date.getFullYear();
        return Number(withTime) === 1 ? text + " " + pad2(date.getHours()) + ":" + pad2(date.getMinutes()) + ":" + pad2(date.getSeconds()) : text;
    }

    // Downloads a report file the server produced (url under /report-viewer/web/report/) as "<reportName>.pdf".
    function DownloadPDFReport(url, reportName) {
        var a = document.createElement("a");
        a.href = url;
        a.download = trim(reportName || "Report").replace(/[\\\/:*?"<>|]/g, "_") + ".pdf";
        a.target = "_blank";
        document.body.appendChild(a);
        a.click();
        $(a).remove();
    }

    // Lays the .carousel cells out on a 3-D ring (window.cellCount cells) and turns it to window.selectedIndex.
    function changeCarousel() {
        var carousel = document.querySelector(".carousel");
        if (!carousel) {
            return;
        }
        var cells = carousel.querySelectorAll(".carousel__cell"), count = Number(window.cellCount) || cells.length || 1;
        var horizontal = window.isHorizontal !== false, turn = horizontal ? "rotateY" : "rotateX";
        window.theta = 360 / count;
        window.radius = count < 2 ? 0 : Math.round(((horizontal ? carousel.offsetWidth : carousel.offsetHeight) / 2) / Math.tan(Math.PI / count));
        $.each(cells, function (i, cell) {
            cell.style.opacity = i < count ? 1 : 0;
            cell.style.transform = i < count ? turn + "(" + window.theta * i + "deg) translateZ(" + window.radius + "px)" : "none";
        });
        window.rotateCarousel();
    }

    // Turns the .carousel to the cell window.selectedIndex (0 = filter, 1 = result list, ...).
    function rotateCarousel() {
        var carousel = document.querySelector(".carousel"), index = Number(window.selectedIndex) || 0;
        if (!carousel) {
            return;
        }
        var turn = window.isHorizontal !== false ? "rotateY" : "rotateX";
        carousel.style.transform = "translateZ(" + -(window.radius || 0) + "px) " + turn + "(" + -(window.theta || 0) * index + "deg)";
        $(".tran-count-details").css("visibility", index > 0 ? "visible" : "hidden");
    }

    // A page whose ring has no script of its own (no rotateCarousel) gets it laid out once loaded.
    $(function () {
        if (window.rotateCarousel === rotateCarousel) {
            changeCarousel();
        }
    });

    /* ---------- drop-down lists ---------- */

    // Fills a select from a named server list (POST /Admin/Default/GetColumnData); isMultiSelect skips "-Select-", withAll puts "All" first.
    function BindDDL(controlId, pageName, param, isFilter, multiParam, isMultiSelect, withAll) {
        var rows = parseJson(postSync("/Admin/Default/GetColumnData", {
            pageName: pageName, param: parseInt(param, 10) || 0, isFilter: isFilter === true,
            multiParam: multiParam === false || multiParam === true || multiParam == null ? "" : String(multiParam)
        }));
        bindCombo(controlId, rows, withAll === true ? "All" : "-Select-", isMultiSelect);
    }

    // Fills a select with id/text columns of a table (POST /GetComboItems), "-SELECT-" first unless multiple.
    function BindComboData(controlId, idColumnName, valueColumnName, tableName, filterOption, isMultiSelect, isDistinct) {
        var rows = parseJson(postSync("/GetComboItems", { idCoumnName: idColumnName, valueColumnName: valueColumnName,
            tableName: tableName, filterOptions: filterOption || "1 = 1", isDistinct: isDistinct === true }));
        bindCombo(controlId, rows, "-SELECT-", isMultiSelect);
    }

    // Report filter variant of BindComboData: "All" (value 0) first unless multiple.
    function BindComboDataReporting(controlId, idColumnName, valueColumnName, tableName, filterOption, isMultiSelect, isDistinct) {
        var rows = parseJson(postSync("/GetComboItems", { idCoumnName: idColumnName, valueColumnName: valueColumnName,
            tableName: tableName, filterOptions: filterOption || "1 = 1", isDistinct: isDistinct === true }));
        bindCombo(controlId, rows, "All", isMultiSelect);
    }

    // Fills a select from a column list (POST /GetComboMultiItems): value = all columns but the last joined by "-", text = last column.
    function BindTwoColumn(controlId, columnList, tableName, filterOption) {
        var rows = parseJson(postSync("/GetComboMultiItems", { columnList: columnList, tableName: tableName, filterOptions: filterOption || "1=1" }));
        var items = $.map(Array.isArray(rows) ? rows : [], function (row) {
            return Array.isArray(row) ? { value: row.slice(0, Math.max(row.length - 1, 1)).join("-"), text: row[row.length - 1] } : null;
        });
        fillSelect($("#" + controlId), items, { value: 0, text: "-Select-" });
    }

    // Fills a plaza select (POST /Home/GetCloseTollPlazaList?columnName=) and shows it for closed-tolling projects.
    function BindPlaza(controlId, firstText, columnName) {
        var rows = parseJson(postSync("/Home/GetCloseTollPlazaList?columnName=" + encodeURIComponent(columnName == null ? 0 : columnName)));
        bindCombo(controlId, rows, "-" + String(firstText || "select").toUpperCase() + "-", false);
        if (isHO()) {
            $("#" + controlId).show();
        }
    }

    // Report variant of BindPlaza for the multiple plaza list of closed-tolling reports.
    function BindPlazaClosedtolling(controlId, firstText, columnName) {
        BindPlaza(controlId, firstText, columnName);
    }

    // Returns the selected values of a select as "'v1','v2'," ("0" when nothing is selected).
    function GetComboItems(controlId) {
        var text = "";
        $("#" + controlId + " option:selected").each(function () {
            text += "'" + $(this).val() + "',";
        });
        return text === "" ? "0" : text;
    }

    // Returns the selected texts of a select as "t1,t2," ("" when nothing is selected).
    function GetComboItemsText(controlId) {
        var text = "";
        $("#" + controlId + " option:selected").each(function () {
            text += $(this).text() + ",";
        });
        return text;
    }

    /* ---------- add/edit forms ---------- */

    // A Reset (#btnCancelForm) outside the page's form, or a plain button, resets nothing of itself:
    // reset the page's forms first (capture phase), before the page's own Reset handler runs.
    document.addEventListener("click", function (e) {
        if (e.target && $(e.target).closest("#btnCancelForm").length) {
            $("form").trigger("reset");
        }
    }, true);

    // Puts the Save / Reset / Back buttons into an empty #formActionButton (when the view has none of its own).
    function renderFormButtons() {
        var $box = $("#formActionButton");
        if (!$box.length || $box.children().length) {
            return;
        }
        if (!$("#btnSave").length) {
            $box.append('<button type="button" id="btnSave" class="btnSave" title="Save data"><i class="fa fa-floppy-o"></i> Save</button> ');
        }
        if (!$("#btnCancelForm").length) {
            $box.append('<button type="reset" id="btnCancelForm" class="btnCancelForm" title="Reset form"><i class="fa fa-refresh"></i> Reset</button> ');
        }
        if (!$("#btnBack").length) {
            $box.append('<button type="button" id="btnBack" class="btnBack" title="Back to list" style="display:none" onclick="window.location.reload()">Back to list</button>');
        }
    }

    // Switches the add/edit form to "add" mode: Save button (when the user may write), Reset shown, Back hidden.
    function FormSaveMode() {
        renderFormButtons();
        $(".btnSave").filter(function () { return trim($(this).text()) === "Update"; }).html('<i class="fa fa-floppy-o"></i> Save');
        $("#btnBack").hide();
        $("#btnCancelForm").show();
        $("#btnSave").toggle(window.rWrite !== false);
    }

    // Shows the add form in place of the list (#addEditData / #viewGridData).
    function AddNew() {
        $("#viewGridData").hide();
        $("#addEditData").show();
        $("#txtStatus").val(0);
        $("#divHO").toggle(isHO());
        TextBoxFocus();
    }

    // Clears the text boxes of the page (not the list search box).
    function ClearTextBoxes() {
        $("input[type=text], input[type=password], input[type=number], input[type=email], input[type=tel], input:not([type]), textarea").not("#search").val("");
    }

    // Focuses the first enabled input of the visible add/edit form (else of the page).
    function TextBoxFocus() {
        setTimeout(function () {
            var $area = $("#addEditData:visible");
            ($area.length ? $area : $("body")).find("input[type=text], input:not([type]), input[type=number], input[type=date], input[type=datetime-local], select, textarea")
                .filter(":visible:enabled").not("[readonly], #search").first().focus();
        }, 0);
    }

    // Focuses the list's search box (#search).
    function SetFocusToSearchBox() {
        $(function () { $("#search").focus(); });
    }

    // Returns the plazas ticked in the head-office plaza box as "[{'DPlazaID':n},...]".
    function selectedHoPlazas() {
        var ids = $("input:checkbox.mulinput:checked").map(function () { return parseInt(this.value, 10); }).get();
        if (!ids.length && Number($("#divSelectCloseTollPlaza").val()) > 0) {
            ids.push(Number($("#divSelectCloseTollPlaza").val()));
        }
        return "[" + $.map(ids, function (id) { return "{'DPlazaID':" + id + "}"; }).join(",") + "]";
    }

    // Posts a form's jsonData to url (operationType 1 add, 2 update) and returns the answer status ("success" when saved).
    function SaveUpdateData(jsonData, operationType, url, checkDupli, hoWithPlaza, async, resetMode) {
        var status = "";
        var data = { operationType: operationType, jsonData: jsonData, checkDupli: checkDupli === true };
        if (hoWithPlaza !== false && isHO()) {
            data.jsonDataPlaza = selectedHoPlazas();
        }
        $.ajax({
            type: "POST", url: url, data: data, dataType: "text", async: async === true,
            beforeSend: function () { $(".loader").show(); $("#btnSave").prop("disabled", true); },
            success: function (text) {
                var answer = first(parseJson(text)) || {};
                status = String(answer.status || "").toLowerCase();
                if (status === "success") {
                    Message(answer.Message, "success", 2000);
                    if (resetMode !== false) {
                        $("form").trigger("reset");
                        $("#txtStatus").val(0);
                    }
                    if (Number(operationType) === 2) {
                        docCookies.setItem("force", 0, "Fri, 31 Dec 9999 23:59:59 GMT");
                        setTimeout(function () { window.location.reload(); }, 2000);
                    }
                } else if (status === "noright") {
                    Message("You do not have permission to perform this operation", "Warning", 5000);
                } else {
                    Message(answer.Message || "Could not save the data", answer.status || "Alert", 4500);
                }
            },
            error: function () { Message("Could not send the data to the server", "Alert", 4500); },
            complete: function () { $(".loader").hide(); $("#btnSave").prop("disabled", false); }
        });
        return status;
    }

    // SaveUpdateData for records that a head office saves for several plazas (sends the ticked plazas).
    function SaveUpdateCloseTollingData(jsonData, operationType, url, checkDupli, hoWithPlaza, async) {
        return SaveUpdateData(jsonData, operationType, url, checkDupli, hoWithPlaza !== false, async);
    }

    // Records the row as it was before an update (POST url, normally /Createdatahistory); returns the answer text.
    function SaveChangeHistoryData(url, oldData, changeId) {
        if (oldData == null || oldData === "") {
            return "";
        }
        return postSync(url || "/Createdatahistory", {
            Descriptiondata: typeof oldData === "string" ? oldData : JSON.stringify(oldData),
            ChangeDataIdold: parseInt(changeId, 10) || 0
        }) || "";
    }

    /* ---------- head-office (closed tolling) plaza controls ---------- */

    // For closed-tolling projects shows the list's plaza selector and adds the plaza tick box (#divHO) to the add form.
    function ShowHideHoControl() {
        if (!isHO()) {
            return;
        }
        $("#divSelectCloseTollPlaza").show();
        if (!$("#divHO").length && $("#addEditData").length) {
            var items = toOptions(parseJson(postSync("/Home/GetCloseTollPlazaList?columnName=0")));
            var html = '<div id="divHO" class="q-ho-box" style="display:none"><strong>Plaza</strong> ' + $.map(items, function (item) {
                return '<label><input type="checkbox" class="mulinput" value="' + esc(item.value) + '" /> ' + esc(item.text) + "</label>";
            }).join(" ") + "</div>";
            var $heading = $("#addEditData .heading").first();
            if ($heading.length) {
                $heading.after(html);
            } else {
                $("#addEditData").prepend(html);
            }
        }
    }

    // Shows (true) or hides the head-office plaza box of the add form (#divHO, #divPlazaBox).
    function ShowHideHOPlaza(show) {
        $("#divHO, #divPlazaBox").toggle(show === true && isHO());
    }

    // Shows the plaza selector above a list on closed-tolling projects.
    function ShowCloseTollingGrid() {
        $("#divSelectCloseTollPlaza, #divSelectCloseTollPlazaDDL").toggle(isHO());
    }

    /* ---------- form layout editing (drag and drop, labels) ---------- */

    // Replaces the page's form body with the layout saved for it (POST /Admin/Default/GetUIDetails); after a save it reloads the page.
    function GetUILayout(pageName) {
        if (layoutSaved) {
            window.location.reload();
            return;
        }
        var list = parseJson(postSync("/Admin/Default/GetUIDetails", { pageName: pageName }));
        var html = Array.isArray(list) ? list[0] : null;
        if (typeof html !== "string" || !trim(html)) {
            return;
        }
        var $form = $("#" + pageName + "Form");
        if (!$form.length) {
            $form = $("form").filter(function () { return $(this).find(".drophere").length > 0; }).first();
        }
        $form.html(decodeLayout(html));
    }

    // Stores the form layout text (POST /Admin/Default/SaveUILayout); called as (jsonData, operationType) or (jsonData, name, operationType).
    function SaveUILayout(jsonData, nameOrType, operationType) {
        var type = typeof nameOrType === "string" ? operationType : nameOrType;
        var answer = first(parseJson(postSync("/Admin/Default/SaveUILayout", { jsonData: jsonData, OperationType: type || 1 }))) || {};
        layoutSaved = answer.status === "success";
        Message(answer.Message || "Could not save the layout", answer.status || "Alert", 2000);
    }

    // Lets the user drag the form's controls (.draghere) between the drop cells (.drophere).
    function makeDraggable() {
        $("body").addClass("q-edit-mode");
        $(".draghere").attr("draggable", "true");
        if (dragBound) {
            return;
        }
        dragBound = true;
        $(document).on("dragstart", ".draghere[draggable=true]", function (e) {
            dragSource = this;
            e.originalEvent.dataTransfer.setData("text/plain", "");
        }).on("dragover", ".drophere", function (e) {
            if (dragSource) {
                e.preventDefault();
            }
        }).on("drop", ".drophere", function (e) {
            e.preventDefault();
            var target = $(this).children(".draghere")[0];
            if (dragSource && target !== dragSource && !$.contains(dragSource, this)) {
                if (target) {
                    dragSource.parentNode.appendChild(target);
                }
                this.appendChild(dragSource);
            }
            dragSource = null;
        });
    }

    // Opens the control settings dialog for a form field's edit icon (label text, hide the field).
    function ShowModel(icon) {
        var $field = $(icon).closest(".draghere");
        $("#uiModal").remove();
        var $modal = $('<div id="uiModal" class="w3-modal" style="display:block"><div class="w3-modal-content w3-animate-zoom w3-card-4 q-ui-modal">' +
            '<div class="w3-container w3-padding"><h4>Control settings</h4>' +
            '<label>Label text</label><input type="text" id="txtModelLabel" maxlength="60" />' +
            '<p><label><input type="checkbox" id="chkModelHide" /> Hide this control</label></p>' +
            '<button type="button" id="btnUpdate" class="btnSave" onclick="UpdateModelValue()">Update</button> ' +
            '<button type="button" class="btnCancelForm" onclick="$(\'#uiModal\').remove()">Cancel</button></div></div></div>');
        $modal.data("field", $field).data("label", $(icon).siblings("label").first());
        $modal.appendTo($("#showUIModal").length ? "#showUIModal" : "body");
        $("#txtModelLabel").val($modal.data("label").text()).focus();
        $("#chkModelHide").prop("checked", $field.hasClass("HideDiv"));
    }

    // Applies the control settings dialog to the field (the layout is kept when the user saves it).
    function UpdateModelValue() {
        var $modal = $("#uiModal"), text = trim($("#txtModelLabel").val());
        if (!$modal.length) {
            return;
        }
        if (text) {
            $modal.data("label").text(text);
        }
        $modal.data("field").toggleClass("HideDiv", $("#chkModelHide").prop("checked"));
        $modal.remove();
    }

    /* ---------- list pages (angular ui-grid) ---------- */

    // Returns the rows of a list answer as an array.
    function toRows(data) {
        var rows = typeof data === "string" ? parseJson(data) : data;
        return Array.isArray(rows) ? rows : rows ? [rows] : [];
    }

    // Builds the grid columns from the row keys: a hidden column 0, then one per key, then edit/delete or cancel buttons.
    function gridColumns(rows) {
        var menu = rows.length > 1, hide = grid.hideColumns || [0];
        var cols = [{ name: "_row", field: "", displayName: "", visible: false, enableHiding: true, enableColumnMenu: false }];
        $.each(Object.keys(rows[0] || {}), function (i, key) {
            if (key === "$$hashKey") {
                return;
            }
            var col = { field: key, enableHiding: false, enableColumnMenu: menu };
            if (key.toLowerCase() === "active") {
                col.displayName = "Status";
                col.width = "10%";
                col.cellTemplate = '<div class="ui-grid-cell-contents" ng-class="row.entity.Active == 1 ? \'q-active\' : \'q-inactive\'">{{row.entity.Active == 1 ? "Active" : "InActive"}}</div>';
            } else if (key.indexOf("Date") >= 0) {
                col.cellFilter = "date:'dd/MM/yyyy'";
            }
            cols.push(col);
        });
        if (hide[0] != 0) {
            $.each(hide, function (i, index) {
                if (cols[index] && index > 0) {
                    cols[index].visible = false;
                }
            });
            // project and plaza keys after the page's last counted position are neither shown nor exported (edit and delete read them from the row)
            $.each(cols, function (index, col) {
                if (index > Math.max.apply(null, hide) && /^(ProjectID|PlazaID|CPlazaID)$/.test(col.field)) {
                    col.visible = false;
                }
            });
        }
        if (window.rWrite !== false && $("#addEditData").length) {
            if (grid.buttonName === "cancel") {
                cols.push({ name: "_cancel", field: "", displayName: "Process Cancel", enableSorting: false, enableColumnMenu: false, width: 110,
                    cellTemplate: '<div class="ui-grid-cell-contents"><span ng-if="row.entity.IsCancel == 0" class="fa fa-window-close-o q-grid-delete" title="Cancel this transaction" ng-click="grid.appScope.CancelAnyTransaction(row.entity)"></span><span ng-if="row.entity.IsCancel == 1" class="q-warning-text">Cancelled</span></div>' });
            } else {
                cols.push({ name: "_action", field: "", displayName: "", enableSorting: false, enableColumnMenu: false, width: 70,
                    cellTemplate: '<div class="ui-grid-cell-contents"><span class="fa fa-edit q-grid-edit" title="Edit this item" ng-click="grid.appScope.EditState(row.entity)"></span> <span ng-if="row.entity.Active == 1 || row.entity.Act == \'Yes\'" class="fa fa-trash q-grid-delete" title="InActive this item" ng-click="grid.appScope.DeleteData(row.entity)"></span></div>' });
            }
        }
        return cols;
    }

    // Puts rows and their columns into a grid scope.
    function applyGrid(scope, rows) {
        scope.users = rows;
        scope.gridOptions.columnDefs = gridColumns(rows);
        scope.gridOptions.data = rows;
        scope.gridOptions.enablePaginationControls = rows.length > window.pageSize * 1;
        $("#btnExportData").toggle(rows.length > 0 && window.rExport !== false);
    }

    // Writes rows to an Excel (HTML table) file with the plaza header.
    function exportRows(rows, cols, title) {
        var head = GetPlazaDetailForReport()[0], span = cols.length + 1;
        var html = '<table border="1"><tr><th colspan="' + span + '">' + esc(head.PlazaName) + "<br/>" + esc(head.PlazaAddress) + "</th></tr>" +
            '<tr><td colspan="' + span + '">' + esc(title) + " &nbsp; Printed By : " + esc(head.PrintedBy) +
            " &nbsp; Printed Date &amp; Time : " + SetCurrentDateTimeToControl(["NoControl"], 3) + "</td></tr><tr><th>Sr.No.</th>";
        $.each(cols, function (i, col) {
            html += "<th>" + esc(col.displayName || col.field.replace(/([a-z])([A-Z])/g, "$1 $2")) + "</th>";
        });
        html += "</tr>";
        $.each(rows, function (r, row) {
            html += "<tr><td>" + (r + 1) + "</td>";
            $.each(cols, function (i, col) {
                var value = row[col.field];
                html += "<td>" + esc(col.field.toLowerCase() === "active" ? (value == 1 ? "Active" : "InActive") : value) + "</td>";
            });
            html += "</tr>";
        });
        html += '<tr><td colspan="' + span + '">Total Records: ' + rows.length + "</td></tr></table>";
        download(trim(title || "Export") + " " + SetCurrentDateTimeToControl(["NoControl"], 3).replace(/:/g, ".") + ".xls",
            "\ufeff<html><head><meta charset=\"utf-8\"></head><body>" + html + "</body></html>", "application/vnd.ms-excel");
    }

    // Controller "uigridCtrl" of the list pages; the first (outermost) instance owns the data.
    function gridController($scope, $filter) {
        var owner = grid.scope = grid.scope || $scope;
        $scope.searchText = "";
        $scope.gridOptions = {
            paginationPageSizes: [10, 25, 75], paginationPageSize: window.pageSize * 1 || 10, enableSorting: true,
            enableRowSelection: false, enableRowHeaderSelection: false, columnDefs: [], data: [],
            onRegisterApi: function (api) { $scope.grid1Api = $scope.gridApi = api; }
        };
        applyGrid($scope, grid.data);

        // Filters the list by the search box text.
        $scope.refreshData = function () {
            $scope.gridOptions.data = $filter("filter")($scope.users, $scope.searchText);
            $scope.gridOptions.enablePaginationControls = $scope.gridOptions.data.length > window.pageSize * 1;
            $("#btnExportData").toggle($scope.gridOptions.data.length > 0 && window.rExport !== false);
        };
        // Replaces the list with new rows.
        $scope.reloadData = function (data) {
            applyGrid(owner, toRows(data));
            owner.$evalAsync();
        };
        // Opens a row in the add/edit form (the view's DisplayEditData fills it).
        $scope.EditState = function (row) {
            $("#viewGridData").hide();
            $("#addEditData").show();
            TextBoxFocus();
            if (typeof window.DisplayEditData === "function") {
                window.DisplayEditData(row, "edit");
            }
            $("#divHO").toggle(row.CPlazaID > 0);
            $("input:checkbox.mulinput").each(function () {
                this.checked = parseInt(this.value, 10) === row.PlazaID;
            });
        };
        // Sets a row inactive after confirmation (POST <page path>/Delete/, as the compiled views' grids post it).
        $scope.DeleteData = function (row) {
            if (row.Active == 0) {
                return;
            }
            confirmDialog(window.deleteMsg, function (yes) {
                if (!yes) {
                    return;
                }
                var answer = first(parseJson(postSync(window.location.pathname.replace(/\/+$/, "") + "/Delete/", { plazaId: row.PlazaID, id: row.ID, projectTypeId: row.ProjectTypeID,
                    BATypeID: row.BATypeID, TypeID: row.TypeID, LaneOptTypeID: row.LaneOptTypeID }))) || {};
                if (answer.status === "success") {
                    row.Active = 0;
                    if (row.Act !== undefined) { row.Act = "No"; }
                    owner.$evalAsync();
                    Message(answer.Message, answer.status, 2000);
                } else if (answer.status === "noright") {
                    Message("You do not have permission to perform this operation", "Warning", 5000);
                } else {
                    Message(answer.Message || "Could not delete the record", answer.status || "Alert", 5000);
                }
            });
        };
        // Cancels a transaction row after confirmation (POST <list url>/CancelTransaction); a float row
        // is known by its STSTHID.
        $scope.CancelAnyTransaction = function (row) {
            confirmDialog(grid.message || "Do you want to cancel this transaction?", function (yes) {
                if (!yes) {
                    return;
                }
                var answer = first(parseJson(postSync(grid.baseUrl + "/CancelTransaction", { sourceID: row.ID || row.STSTHID, plazaID: row.PlazaID,
                    rowDetails: JSON.stringify(row) }))) || {};
                if (answer.status === "success") {
                    row.IsCancel = 1;
                    owner.$evalAsync();
                }
                Message(answer.Message || "Could not cancel the transaction", answer.status || "Alert", 4000);
            });
        };
        // Loads the list of another plaza (closed tolling): POST <methodName or list url>/?plazaID=.
        $scope.ShowCloseTollPlaza = function (plazaID, methodName, hideColumns, showButtons) {
            var rows = toRows(postSync((methodName || grid.baseUrl + "/GetList") + "/?plazaID=" + encodeURIComponent(plazaID)));
            if (!rows.length) {
                Message("No records found", "alert", 4000);
                $("#myGrid").hide();
                return;
            }
            grid.hideColumns = hideColumns || [0];
            grid.buttonName = showButtons && showButtons[0] !== "default" ? showButtons[0] : null;
            applyGrid(owner, rows);
            $("#myGrid").show();
            owner.$evalAsync();
        };
        // Exports the list to an Excel file after confirmation.
        $scope.export = function () {
            var rows = owner.users || [];
            if (!rows.length) {
                Message("No record found", "", 2000);
                return;
            }
            confirmDialog("Do you want to export data?", function (yes) {
                if (yes) {
                    exportRows(rows, $.grep(owner.gridOptions.columnDefs, function (col) { return col.field && col.visible !== false; }), $("#heading").text());
                }
            });
        };
    }

    // Adds the Add New and Export buttons to the list header (#HeaderButton) by the user's rights.
    function addGridHeaderButtons() {
        var $header = $("#HeaderButton");
        // Manual cash-up opens its form only from a row: no Add New there.
        if (window.rWrite !== false && $("#addEditData").length && !$("#btnAddData").length
            && window.location.pathname.replace(/\/+$/, "").toLowerCase() !== "/tams/manualcashup") {
            $header.prepend('<span id="btnAddData" class="q-header-btn" title="Add new record" onclick="AddNew()"><i class="fa fa-plus"></i> Add New</span>');
        }
        if (window.rExport !== false && !$("#btnExportData").length) {
            $header.append('<span id="btnExportData" class="q-header-btn" title="Export data" onclick="angular.element(this).scope().export(this)">Export <i class="fa fa-file-excel-o"></i></span>');
        }
    }

    // Loads a list from url + "/GetList" (or url itself when defaultUrl is false) into the page's grid (ng-app "uigridApp").
    function FetchGridData(url, hideColumns, async, defaultUrl, tableWithPlazaId, buttonName, clickButtonMessage) {
        defaultUrl = defaultUrl !== false;
        Permision();
        SetFocusToSearchBox();
        grid.hideColumns = hideColumns || [0];
        grid.buttonName = buttonName || null;
        grid.message = clickButtonMessage || null;
        grid.baseUrl = defaultUrl ? url.replace(/\/+$/, "") : window.location.pathname.replace(/\/+$/, "");
        if (window.angular && !grid.registered) {
            grid.registered = true;
            window.angular.module("uigridApp", ["ui.grid", "ui.grid.pagination", "ui.grid.moveColumns", "ui.grid.resizeColumns"])
                .controller("uigridCtrl", ["$scope", "$filter", gridController]);
        }
        if ($("#HeaderButton").length) {
            addGridHeaderButtons();
        } else {
            $(addGridHeaderButtons);
        }
        $.ajax({
            type: "POST", url: defaultUrl ? grid.baseUrl + "/GetList" : url, dataType: "text", async: async !== false,
            beforeSend: function () { $("#loader").show(); },
            success: function (text) {
                if (tableWithPlazaId === true) {
                    ShowHideHoControl();
                }
                if (window.rRead === false) {
                    $("#myGrid, #search").hide();
                    AddNew();
                    $("#btnBackToList").hide();
                }
                grid.data = toRows(text);
                if (grid.scope) {
                    applyGrid(grid.scope, grid.data);
                    grid.scope.$evalAsync();
                }
            },
            complete: function () { $("#loader").hide(); }
        });
    }

    // Forgotten password (Home/UserFRPWD): posts the user's details and the new password, shows
    // the answer and closes the password panel when it is saved.
    function SaveUserFRPWD(url, jsonData, password) {
        $.post(url, { jsonData: jsonData, password: password }, function (data) {
            var answer = parseJson(data);
            var row = $.isArray(answer) && answer.length > 0 ? answer[0] : {};
            Message(row.Message || row.status || "Failed to save.", row.status == "success" ? "success" : "Alert");
            if (row.status == "success") {
                $("#divHide").slideUp(500);
            }
        });
    }

    /* ---------- publish ---------- */

    if (!$.fn.modal) {
        $.fn.modal = modalPlugin;
        $(document).on("click", "[data-dismiss=modal]", function () {
            $(this).closest(".modal").modal("hide");
        });
    }
    $(document).on("click", ".q-menu-title", function () {
        $(this).nextAll("a").toggle();
    });

    $.extend(window, {
        docCookies: docCookies, Hide: Hide, Message: Message, confirmDialog: confirmDialog,
        LoadSidebarMenu: LoadSidebarMenu, Logout: Logout, GetCurrentPageName: GetCurrentPageName,
        GetCurrentPageNameEdit: GetCurrentPageNameEdit, Permision: Permision,
        GetPlazaDetailForReport: GetPlazaDetailForReport, GetData: GetData,
        RequiredValue: RequiredValue, RequiredValueCheckWhiteSpace: RequiredValueCheckWhiteSpace,
        RequiredDropdown: RequiredDropdown, CheckConfirmPass: CheckConfirmPass, ShortNameValidate: ShortNameValidate,
        DateVerification: DateVerification, DateCompare: DateCompare, DateCompareValidate: DateCompareValidate,
        CompareDateTimeValidate: CompareDateTimeValidate, ValidateDate: ValidateDate,
        validNumber: validNumber, validNum: validNum, validName: validName, validAlfaName: validAlfaName,
        ValidateSplChar: ValidateSplChar, ValidateAddress: ValidateAddress, ValidateCode: ValidateCode,
        ValidateAlphaNumeric: ValidateAlphaNumeric, ValidateNotOnlySplChar: ValidateNotOnlySplChar,
        ValidateIp: ValidateIp, SetMaxLength: SetMaxLength, IsValidControl: IsValidControl,
        SetCurrentDateTimeToControl: SetCurrentDateTimeToControl, GetCurrentSystemDate: GetCurrentSystemDate,
        getFormattedDate: getFormattedDate, changeCarousel: changeCarousel, rotateCarousel: rotateCarousel, DownloadPDFReport: DownloadPDFReport, BindDDL: BindDDL, BindComboData: BindComboData,
        BindComboDataReporting: BindComboDataReporting, BindTwoColumn: BindTwoColumn, BindPlaza: BindPlaza,
        BindPlazaClosedtolling: BindPlazaClosedtolling, GetComboItems: GetComboItems, GetComboItemsText: GetComboItemsText,
        FormSaveMode: FormSaveMode, AddNew: AddNew, ClearTextBoxes: ClearTextBoxes, TextBoxFocus: TextBoxFocus,
        SetFocusToSearchBox: SetFocusToSearchBox, SaveUpdateData: SaveUpdateData,
        SaveUpdateCloseTollingData: SaveUpdateCloseTollingData, SaveChangeHistoryData: SaveChangeHistoryData,
        ShowHideHoControl: ShowHideHoControl, ShowHideHOPlaza: ShowHideHOPlaza, ShowCloseTollingGrid: ShowCloseTollingGrid,
        GetUILayout: GetUILayout, SaveUILayout: SaveUILayout, makeDraggable: makeDraggable, ShowModel: ShowModel,
        UpdateModelValue: UpdateModelValue, FetchGridData: FetchGridData, SaveUserFRPWD: SaveUserFRPWD
    });
})(window, window.jQuery);
// Functions the Admin-system views call and define nowhere. Each is set only when no view has
// set it already (site.js runs again at the end of the body, after the views' own scripts).
(function (window, $) {
    "use strict";
    if (!$) {
        return;
    }
    function define(name, fn) {
        if (typeof window[name] !== "function") {
            window[name] = fn;
        }
    }
    function ctl(target) {
        return typeof target === "string" ? $("#" + target) : $(target);
    }
    function esc(value) {
        return String(value == null ? "" : value).replace(/&/g, "&amp;").replace(/</g, "&lt;")
            .replace(/>/g, "&gt;").replace(/"/g, "&quot;").replace(/'/g, "&#39;");
    }
    function pad2(n) {
        return ("0" + n).slice(-2);
    }
    function today() {
        var d = new Date();
        return d.getFullYear() + "-" + pad2(d.getMonth() + 1) + "-" + pad2(d.getDate());
    }
    function parse(text) {
        var value = text;
        for (var i = 0; i < 2 && typeof value === "string"; i++) {
            try { value = JSON.parse(value); } catch (e) { return i === 0 ? null : value; }
        }
        return value;
    }
    function first(value) {
        return $.isArray(value) ? value[0] : value;
    }
    function fail(target, msg) {
        window.Message(msg, "Alert", 3000);
        ctl(target).focus();
        return false;
    }
    // Keypress filter (or, outside a key event, a check of the whole value) with an allowed-character test.
    function allowChars(target, msg, e, test) {
        var ev = e || window.event;
        if (ev && /^key/.test(ev.type)) {
            var code = ev.which || ev.keyCode || 0;
            if (code === 0 || code === 8 || code === 9 || code === 13 || ev.ctrlKey || ev.metaKey || ev.altKey || (ev.key && ev.key.length > 1)) {
                return true;
            }
            var ch = ev.key && ev.key.length === 1 ? ev.key : String.fromCharCode(code);
            if (test.test(ch)) {
                return true;
            }
            ev.preventDefault();
            window.Message(msg, "", 2000);
            return false;
        }
        var value = String(ctl(target).val() || "");
        var clean = $.map(value.split(""), function (c) { return test.test(c) ? c : null; }).join("");
        if (clean === value) {
            return true;
        }
        ctl(target).val(clean).focus();
        window.Message(msg, "", 2000);
        return false;
    }
    // Posts and shows the [{status, Message}] answer; reloads the page after a success when reload is true.
    function postAndShow(url, data, reload, async) {
        var status = "";
        $.ajax({
            type: "POST", url: url, data: data, dataType: "text", async: async === true,
            beforeSend: function () { $(".loader").show(); $("#btnSave").prop("disabled", true); },
            success: function (text) {
                var answer = first(parse(text)) || {};
                status = String(answer.status || "").toLowerCase();
                if (status === "noright") {
                    window.Message("You do not have permission to perform this operation", "Warning", 5000);
                } else {
                    window.Message(answer.Message || "Could not save the data", answer.status || "Alert", 4500);
                }
                if (status === "success" && reload !== false) {
                    setTimeout(function () { window.location.reload(); }, 1500);
                }
            },
            error: function () { window.Message("Could not send the data to the server", "Alert", 4500); },
            complete: function () { $(".loader").hide(); $("#btnSave").prop("disabled", false); }
        });
        return status;
    }
    // The plazas ticked for a closed-tolling project ("[]" otherwise).
    function hoPlazas() {
        var isHO = Number(window.currentProjectTypeID) === 2;
        return isHO && typeof window.selectedHoPlazas === "function" ? window.selectedHoPlazas() : "[]";
    }
    // Stores a form's HTML as its layout (" as ~, < as (, > as )), as the views' own Save...Layout do.
    function saveLayout(formId) {
        var html = String($("#" + formId).html() || "").replace(/"/g, "~").replace(/</g, "(").replace(/>/g, ")");
        window.SaveUILayout(html, 1);
    }
    // Fills a select with rows of {PlazaID, Description} (or [id, text]) after "-Select-".
    function fillPlazas(controlId, rows) {
        var $select = $("#" + controlId).empty().append($("<option>").val(0).text("-Select-"));
        $.each($.isArray(rows) ? rows : [], function (i, row) {
            var id = $.isArray(row) ? row[0] : (row.PlazaID !== undefined ? row.PlazaID : row.ID);
            var text = $.isArray(row) ? row[1] : row.Description;
            $select.append($("<option>").val(id).text(text));
        });
    }
    // Rows of a table for check boxes ([[id, text], ...]) from /GetComboItems.
    function comboRows(id, text, table, filter) {
        return parse(window.GetData("/GetComboItems", { idCoumnName: id, valueColumnName: text, tableName: table, filterOptions: filter, isDistinct: false }, false)) || [];
    }
    function checkTable(tableId, allId, namePrefix, rows, title) {
        var html = '<table id="' + tableId + '"><tr><td><input type="checkbox" id="' + allId + '" /></td><td><strong>' + esc(title) + "</strong></td></tr>";
        $.each($.isArray(rows) ? rows : [], function (i, row) {
            var id = $.isArray(row) ? row[0] : row.ID, text = $.isArray(row) ? row[1] : row.Description;
            html += '<tr><td><input type="checkbox" name="' + namePrefix + esc(id) + '_" value="' + esc(id) + '" /></td><td><label>' + esc(text) + "</label></td></tr>";
        });
        return html + "</table>";
    }

    /* ---------- validation ---------- */

    // Fails when a filled-in name holds no letter (only digits).
    define("CheckNameWithCharacter", function (target, msg) {
        var value = $.trim(ctl(target).val() || "");
        return value !== "" && !/[A-Za-z]/.test(value) ? fail(target, msg) : true;
    });
    // Keypress filters: codes (letters, digits, spaces and -/), fare and type names (-).
    define("validateEmpCode", function (target, msg, e) { return allowChars(target, msg, e, /[A-Za-z0-9 \/\-]/); });
    define("validFareName", function (target, msg, e) { return allowChars(target, msg, e, /[A-Za-z0-9 \-]/); });
    define("EncodeHtml", esc);

    // Remove rights (Admin/User/Remove) loads the select2 plugin from a CDN; where that cannot be
    // reached the user list stays a plain select instead of stopping the page's ready code.
    $(function () {
        if (!$.fn.select2) {
            $.fn.select2 = function () { return this; };
        }
    });

    /* ---------- dates ---------- */

    // A rights date may not lie before today: an empty or earlier date becomes today.
    define("GetCurrentDate", function (controlId) {
        var $c = ctl(controlId), value = String($c.val() || "");
        if (value === "" || value.slice(0, 10) < today()) {
            $c.val(today());
            if (value !== "") {
                window.Message("Date should be greater than or equal to current date", "", 3000);
            }
        }
    });
    // Offer dates: from date not before today, to date not before the from date.
    define("CalculateValidDate", function (controlId) {
        var from = $("#txtFromDate").val(), to = $("#txtToDate").val();
        if (controlId === "txtFromDate" && from && from < today()) {
            $("#txtFromDate").val(today());
            window.Message("From date should greater than or equal to current date", "", 3000);
        } else if (controlId === "txtToDate" && to && from && to < from) {
            $("#txtToDate").val(from);
            window.Message("To date should greater than from date", "", 3000);
        }
    });
    // Week days of an offer's discount method, 1 (Monday) to 7 (Sunday).
    define("BindComboDays", function (controlId) {
        var $select = $("#" + controlId).empty();
        $.each(["Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday"], function (i, day) {
            $select.append($("<option>").val(i + 1).text(day));
        });
    });

    /* ---------- layouts, files ---------- */

    define("SaveExemptionsLayout", function () { saveLayout("ExemptionForm"); });
    define("SaveLaneMaintenanceLayout", function () { saveLayout("LaneMaintenanceForm"); });

    /* ---------- saves ---------- */

    // Users: saves a role and its rights (POST /Admin/User/SaveUserRole).
    define("SaveUserRole", function (jsonData, roleDetails, checkDupli) {
        return postAndShow("/Admin/User/SaveUserRole", { jsonData: JSON.stringify(jsonData), roleDetails: JSON.stringify(roleDetails), checkDupli: checkDupli === true });
    });
    // Lane receipt message: up and down direction messages of a new lane message.
    define("SaveLaneMessage", function (url, operationType, checkDupli, upList, downList) {
        return postAndShow(url, { laneMessageUpDiretion: upList, laneMessageDownDiretion: downList, checkDupli: checkDupli === true, jsonDataPlaza: hoPlazas() });
    });
    // Lane maintenance: the approver's remark on a maintenance row.
    define("SaveRemark", function (id) {
        if (window.RequiredValue("txtApproverRemark", "Remark required")) {
            postAndShow("/Admin/LaneMaintenance/SaveRemark", { remark: $("#txtApproverRemark").val(), id: id });
        }
    });

    /* ---------- type masters (TollXperTType list) ---------- */

    // Fills the type form with a type row (POST /Admin/TollXperTType/GetRecord); its save then updates it.
    define("DisplayEditData", function (id) {
        var row = parse(window.GetData("/Admin/TollXperTType/GetRecord", { id: id }, false)) || {};
        $("#txtStatus").val(row.ID || id);
        $("#ddlModuleName").val(row.ModuleID);
        $("#txtDescription").val($.trim(row.Description)).attr("data-old", $.trim(row.Description));
        $("#chkIsEditable").prop("checked", Number(row.IsEditable) === 1);
        $("#chkActive").prop("checked", Number(row.Active) === 1);
        $("#imgTypeLogo").attr("src", row.ImagePath && row.ImagePath !== "NULL" ? row.ImagePath : "/Img/no-image.png");
        $(".HeadTitle").html("<strong>Edit Config Type</strong>");
        $("#btnSave").text("Update");
    });
    // Fills the type value form with a row (POST /Admin/TollXperTTableType/GetRecord); its save then updates it.
    define("DisplayEditData1", function (id, typeId) {
        var row = parse(window.GetData("/Admin/TollXperTTableType/GetRecord", { id: id, TypeID: typeId }, false)) || {};
        $("#txtStatus2").val(row.ID || id);
        $("#ddlType").val(row.TypeID || typeId);
        $("#txtDesc").val($.trim(row.Description)).attr("data-old", $.trim(row.Description));
        $("#txtShortDescription").val($.trim(row.ShortDesc));
        $("#chkIsEditable2").prop("checked", Number(row.IsEditable) === 1);
        $("#chkIsView").prop("checked", Number(row.IsView) === 1);
        $("#chkActive2").prop("checked", Number(row.Active) === 1);
        $("#imgSubTypeLogo").attr("src", row.ImagePath && row.ImagePath !== "NULL" ? row.ImagePath : "/Img/no-image.png");
        $(".w3-margin-right").html("<strong>Edit Config Sub Type</strong>");
        $("#btnSave2").text("Update");
    });
    // Sends a chosen image to the type form's upload action (kept for the next save) and shows it.
    define("UploadTypeImage", function (input, url, imageId) {
        var data = new FormData();
        if (!input.files || !input.files[0]) {
            return;
        }
        data.append("files", input.files[0]);
        $.ajax({ type: "POST", url: url, data: data, processData: false, contentType: false });
        $("#" + imageId).attr("src", URL.createObjectURL(input.files[0]));
    });

    /* ---------- fares ---------- */

    // Shows or hides a plaza panel of the fare detail.
    define("ShowHideUserPanel", function (panelId) {
        $(document.getElementById(panelId)).toggle();
    });
    // Focuses the first element a selector finds.
    define("focusFirst", function (selector) {
        $(selector).filter(":visible").first().focus();
    });
    // Source plazas of the fare form (POST url, rows {PlazaID, Description}).
    define("BindSourcePlaza", function (controlId, url) {
        fillPlazas(controlId, parse(window.GetData(url, {}, false)));
    });
    // Destination plazas of a source plaza (POST /Admin/Fare/GetDestinationPlaza).
    define("BindDestinationPlaza", function (controlId, sourcePlazaId) {
        fillPlazas(controlId, parse(window.GetData("/Admin/Fare/GetDestinationPlaza", { id: parseInt(sourcePlazaId, 10) || 0 }, false)));
    });
    // Saves a new or changed fare (fareNew) with the plazas ticked.
    define("SaveUpdateNewFare", function (jsonData, url, checkDupli, hoWithPlaza, async) {
        return postAndShow(url, { fareNew: jsonData, checkDupli: checkDupli === true, jsonDataPlaza: hoWithPlaza === false ? "[]" : hoPlazas() }, true, async);
    });
    // Offer: the payment means and the vehicle classes to tick.
    define("ShowPaymentMode", function () {
        $("#contentpayment").html(checkTable("tblPaymentMode", "chkPaymentSelect", "chkPaymentSelect_",
            comboRows("PaymentMeansID", "Description", "mpaymentmeans", "Active = 1"), "Payment mode"));
    });
    define("ShowVehicleClass", function () {
        $("#content").html(checkTable("tblVehicle", "chkVehicleSelect", "chkVehicle_",
            comboRows("ClassID", "ClassName", "mclasses", "Active = 1"), "Vehicle class"));
    });
    // Offer: saves the offer (generalInfoJson), its classes (qualificationJson) and payment means (documentInfoJson).
    define("SaveMultipleTable", function (url, checkDupli, generalInfo, qualification, documentInfo) {
        return postAndShow(url, { generalInfoJson: JSON.stringify(generalInfo), qualificationJson: JSON.stringify(qualification),
            documentInfoJson: JSON.stringify(documentInfo), checkDupli: checkDupli === true, jsonDataPlaza: hoPlazas() });
    });
})(window, window.jQuery);

// Review transaction page: its own script block pushes its settings into `parameter`, which
// must already be an array.
if (/^\/Validation\/ReviewTransaction(\/Index)?\/?$/i.test(window.location.pathname)) {
    window.parameter = window.parameter || [];
}

// Review transaction page: the plaza list chose another plaza; its lanes and lane modes
// (directions) fill the lane lists, as the SI review and SWB audit pages do on a plaza change.
function ChangedPlaza() {
    var plaza = Number($('#ddlPlaza').val()) || 0;
    BindComboData('ddlLane', 'TollLaneID', 'LaneName', 'MLaneConfiguration', 'Active=1 And IsApproved=1 And PlazaID = ' + plaza);
    BindComboData('ddlLaneMode', 'LaneDirectionID', 'Description', 'mlanedirection', 'Active=1 And IsApproved=1 And PlazaID = ' + plaza);
}

// Review transaction page: the value of one of the page's own `parameter` entries.
function ReviewParam(name) {
    var entry = $.grep(window.parameter || [], function (p) { return p.Param == name; })[0];
    return entry ? entry.Value : null;
}

// Review transaction page: the plaza list at the login plaza with its lanes and lane modes, and
// the three "other" lists with the Show/Hide values the page's `parameter` names, preset from
// and shown by their general parameters.
function ReviewTransactionFilters() {
    $('#ddlPlaza').val(String(ReviewParam('PlazaID')));
    ChangedPlaza();
    $.each([['wimlanecancel', 'KeywimLaneCancellation', 'gpWIMCNCL'], ['swbcancel', 'KeyswitchCancellation', 'gpSWBCNCL'], ['pfimgiav', 'KeywimLaneCancellation', 'gpPFImgIav']], function (i, o) {
        $('#' + o[0]).empty().append($('<option>').val(ReviewParam(o[1] + 'Show')).text('Show'), $('<option>').val(ReviewParam(o[1] + 'Hide')).text('Hide'))
            .val(String(window[o[2] + 'DefaultValue'])).closest('.form-group').toggle(window[o[2] + 'Visible'] != 0);
    });
}

// Review transaction page: the listed columns (the table, the detail box and the export).
var reviewColumns = [['LaneTransactionNO', 'Transaction No'], ['LaneName', 'Lane'], ['TransactionDateTime', 'Trxn DateTime'], ['ShiftsType', 'Shift'],
    ['ClassName', 'TC Class'], ['AVCClassName', 'AVC Class'], ['AuditClass', 'Audit Class'], ['PaymentMeans', 'Payment'], ['TotalPaidAmount', 'Paid Amount'],
    ['VehicleNumber', 'Vehicle No'], ['AuditVehicleNo', 'Audit Vehicle No'], ['ADateTime', 'Audit DateTime'], ['AuditUser', 'Auditor']];

// Review transaction page, Run: the login plaza's audited transactions of the transaction date
// range, lanes, lane modes (directions), audit classes and WIM/lane cancellation
// (ReviewTransaction/GetReviewListByFilters), listed under the filters.
function ReviewTransactionSearch() {
    var list = function (id) { return ($('#' + id).val() || []).join(',') || '0'; };
    if (!$('#txtStartTimeTrans').val() || !$('#txtEndTimeTrans').val()) {
        Message('Select the transaction dates.', 'alert', 3000);
        return;
    }
    $('#LoadingDataTable').show();
    $.post('/Validation/ReviewTransaction/GetReviewListByFilters', {
        'jsonData.StartDate': $('#txtStartTimeTrans').val() + ' 00:00:00', 'jsonData.EndDate': $('#txtEndTimeTrans').val() + ' 23:59:59', 'jsonData.PlazaID': $('#ddlPlaza').val(),
        'jsonData.LaneID': list('ddlLane'), 'jsonData.LaneDirectionID': list('ddlLaneMode'), 'jsonData.SubClassID': list('ddlAuditTransClass'),
        'jsonData.IslanewimCancel': $('#wimlanecancel').val(), 'jsonData.ShiftID': '0', 'jsonData.AVCSubClassID': '0', 'jsonData.PaymentMeansID': "'0'", 'jsonData.PMethodID': '0',
        'jsonData.IsHandHelded': 7, 'jsonData.AuditMode': '0', isRealTime: 'true', DateType: 'TransactionDate', isSwb: 0, orderBy: 'OrderAsc'
    }, function (answer) {
        var rows = answer ? JSON.parse(answer) : [];
        window.reviewTransactionList = Array.isArray(rows) ? rows : [];
        $('#LoadingDataTable').hide();
        var table = $('#tblReviewList').length ? $('#tblReviewList') : $('<table id="tblReviewList" class="table table-condensed"><thead><tr></tr></thead><tbody></tbody></table>').insertAfter('#tagFilter');
        table.find('thead tr').empty().append($.map(reviewColumns, function (c) { return $('<th>').text(c[1]); }));
        var body = table.find('tbody').empty();
        if (!window.reviewTransactionList.length) {
            body.append($('<tr>').append($('<td>').attr('colspan', reviewColumns.length).text('No record found')));
        }
        $.each(window.reviewTransactionList, function (i, r) {
            $('<tr>').append($.map(reviewColumns, function (c) { return $('<td>').text(r[c[0]]); }))
                .css('cursor', 'pointer').on('click', function () { ReviewTransactionShow(r); }).appendTo(body);
        });
    });
}

// Review transaction page: a clicked row's camera image (GetReviewTransactionImage), its lane's
// image-and-video pictures (GetReviewImageAndVideo), its profiler image (GetProfilerImage, when
// it has an AVC number) and its details, in the "AVC Camera Image" box.
function ReviewTransactionShow(r) {
    var args = { LTNumber: r.LaneTransactionNO, LaneName: r.LaneName, shiftName: r.ShiftID, imgDate: String(r.DateTime).substr(0, 10), PlazaId: r.PlazaID };
    var picture = function (box, src) { $(box).append($('<img alt="No image" style="max-width:100%">').attr('src', src)); };
    $('#colImgA, #colImgB, #colImgC').empty();
    $('#allDetails tr:gt(0)').remove();
    $.each(reviewColumns, function (i, c) { $('#allDetails').append($('<tr>').append($('<th>').text(c[1]), $('<td>').text(r[c[0]]))); });
    $('#showtag').css('visibility', 'visible').show();
    $.post('/Validation/ReviewTransaction/GetReviewTransactionImage', args, function (a) { if (a && JSON.parse(a)) { picture('#colImgA', JSON.parse(a)); } });
    $.post('/Validation/ReviewTransaction/GetReviewImageAndVideo', args, function (a) {
        $.each([].concat(a ? JSON.parse(a) : []), function (i, img) { picture('#colImgB', 'data:image/png;base64,' + img); });
    });
    if (r.AVCTrxnNo && r.AVCTrxnNo != '0') {
        $.post('/Validation/ReviewTransaction/GetProfilerImage', $.extend({}, args, { AVCTXNumber: r.AVCTrxnNo }), function (a) { if (a && JSON.parse(a)) { picture('#colImgC', JSON.parse(a)); } });
    }
}

// Review transaction page: Run without reloading the page (the deposit and trip dates the form
// requires are no filter of the list), Reset, the three Export links and the image box's close.
$(function () {
    var form = $('#frmReview');
    if (!form.length || form.data('review')) {
        return;
    }
    form.data('review', 1).attr('novalidate', 'novalidate').on('submit', function (e) { e.preventDefault(); ReviewTransactionSearch(); });
    BindComboData('ddlPlaza', 'PlazaID', 'Description', 'mplazas', 'Active=1 And IsApproved=1');
    ReviewTransactionFilters();
    $('#LoadingDataTable').hide();
    $('#hidetag').on('click', function () { $('#showtag').css('visibility', 'hidden').hide(); });
    $('#btnReset').on('click', function () {
        form[0].reset();
        ReviewTransactionFilters();
        $('#tblReviewList').remove();
        window.reviewTransactionList = [];
        $('#showtag').css('visibility', 'hidden').hide();
    });
    // As the SI review export, the 18-digit transaction number is written as =TRIM("...") so the sheet keeps it whole.
    $('#btnExcelWim, #btnExcelWini, #btnExcelIav').on('click', function () {
        ReportingExcelDownload(JSON.stringify($.map(window.reviewTransactionList || [], function (r) {
            var row = {};
            $.each(reviewColumns, function (i, c) { row[c[1]] = c[0] == 'LaneTransactionNO' ? '=TRIM("' + r[c[0]] + '")' : r[c[0]]; });
            return row;
        })), 'Review Transaction');
    });
});

// Review transaction page: one of the transaction type lists ('Daily', 'Audit', ...) changed;
// "All" and single types exclude each other within that list.
function CheckTransactionType(kind) {
    var list = $('#ddl' + kind + 'TransType');
    var chosen = list.val() || [];
    if (chosen.length > 1 && chosen.indexOf('All') >= 0) {
        list.val(chosen.filter(function (v) { return v != 'All'; }));
    }
}

// Review transaction page: the same rule for the class lists ('Daily', 'Audit', ...).
function CheckTransactionClass(kind) {
    var list = $('#ddl' + kind + 'TransClass');
    var chosen = list.val() || [];
    if (chosen.length > 1 && chosen.indexOf('0') >= 0) {
        list.val(chosen.filter(function (v) { return v != '0'; }));
    }
}

// SI review page: loads the chosen transaction (SIReview/GetReviewSITrxnData, which reads the key
// by position in the form the other audit pages send it) and puts each of its values into the
// field of the same name (txt<Name> or <Name>); the revert button reverts it (reviewTransaction,
// with the list row's text copy of the lane transaction number, LaneTransactionNO).
function GetvalidateReviewData(list, row) {
    var entity = row && row.entity ? row.entity : row;
    var key = "{'HTransactionNumber':'" + entity.HTransactionNumber + ", 'PlazaID':'" + entity.PlazaID + "}";
    $.post('/Validation/SIReview/GetReviewSITrxnData', { jsondata: key }, function (answer) {
        var data = typeof answer === 'string' && answer != '' ? JSON.parse(answer) : answer;
        var item = Array.isArray(data) ? data[0] : data;
        window.reviewTransaction = item && item.HTransactionNumber ? $.extend({}, item, { LaneTransactionNO: entity.LaneTransactionNO }) : null;
        $.each(item || {}, function (name, value) {
            var field = $('#txt' + name).length ? $('#txt' + name) : $('#' + name);
            if (field.is('input, select, textarea')) { field.val(value); } else { field.text(value == null ? '' : value); }
        });
    });
}

// Opens the side menu (the SI review page starts with it expanded).
function ExpandSidebar() {
    $('body').removeClass('sidebar-toggled');
    $('.sidebar').removeClass('toggled');
}

// Fault monitoring, the spares (Inventry), pass issue and the hardware down time list pages bind
// their own grids (not FetchGridData), so nothing else gives their list header (#HeaderButton, in
// the grid's scope) the Add New button that opens the form, nor the fault monitoring, issue and
// receiving quantity, faulty return and pass issue pages the Export button; the grids' own scopes
// hold export(), and their scripts show, hide and click these buttons.
$(function () {
    var header = $('#HeaderButton'), path = window.location.pathname,
        exportPage = /^\/(FaultMonitoring\/|(Inventry\/(IssueQuantity|ReceivingQuantity|FaultyReturn)|POS\/PassIssue)\/?$)/i.test(path);
    if (!(exportPage || /^\/(Inventry\/|Admin\/HardwareDownTime\/?$)/i.test(path)) || !header.length || $('#btnAddData').length) {
        return;
    }
    if (window.rWrite !== false && $('#addEditData').length && !/^\/POS\//i.test(path)) {
        header.prepend('<span id="btnAddData" class="q-header-btn" title="Add new record" onclick="AddNew()"><i class="fa fa-plus"></i> Add New</span>');
    }
    if (exportPage && window.rExport !== false && !$('#btnExportData').length) {
        header.append('<span id="btnExportData" class="q-header-btn" title="Export data" onclick="angular.element(this).scope().export(this)">Export <i class="fa fa-file-excel-o"></i></span>');
    }
});

// Report screens: the PDF of a report (viewed or downloaded), the Excel (CSV) exports of report
// data and the few page helpers the report views call and do not define. Guarded like the block
// above, and each function is set only when nothing defines it yet, so a view's own function wins.
(function (window, $) {
    "use strict";
    if (!$ || window.tmsReportViewerLoaded) {
        return;
    }
    window.tmsReportViewerLoaded = true;

    function busy(on) {
        if (on) { $(".loader").show(); $("#btnGenerateReport").attr("disabled", true); }
        else { $(".loader").hide(); $("#btnGenerateReport").removeAttr("disabled"); }
    }

    // Turns the ring to the cell holding the report area (the third on the report screens, the
    // second on most compiled pages); index where there is none.
    function showSection(index) {
        var cell = $("#divReportContainer").closest(".carousel__cell");
        window.selectedIndex = cell.length ? $(".carousel__cell").index(cell) : index;
        if (typeof window.rotateCarousel === "function") { window.rotateCarousel(); }
        $("#btnBack").show();
    }

    // The sections of a report answer: a data set ({"Table": [...], ...}), an array of rows, or
    // several of these joined with "~".
    function sections(text) {
        var list = [];
        $.each(String(text || "").split("~"), function (i, part) {
            var value;
            try { value = JSON.parse(part); } catch (e) { return; }
            if ($.isArray(value)) { list.push(value); }
            else if (value && typeof value === "object") { $.each(value, function (name, rows) { if ($.isArray(rows)) { list.push(rows); } }); }
        });
        return list;
    }

    function csvCell(value) {
        var text = value === null || value === undefined ? "" : String(value);
        return /[",\n]/.test(text) ? '"' + text.replace(/"/g, '""') + '"' : text;
    }

    function rowsToCsv(rows) {
        if (!rows.length) { return ""; }
        if (typeof rows[0] !== "object") { return $.map(rows, csvCell).join("\n") + "\n"; }
        var columns = Object.keys(rows[0]);
        return columns.map(csvCell).join(",") + "\n" + $.map(rows, function (row) {
            return columns.map(function (c) { return csvCell(row[c]); }).join(",");
        }).join("\n") + "\n";
    }

    function saveCsv(name, text) {
        var link = document.createElement("a");
        link.href = URL.createObjectURL(new Blob([text], { type: "text/csv;charset=utf-8" }));
        link.download = (name || "Report") + "_" + new Date().toISOString().slice(0, 10) + ".csv";
        document.body.appendChild(link);
        link.click();
        document.body.removeChild(link);
    }

    // Writes every section of a report answer into one CSV file; false when there is no row.
    function exportAnswer(text, reportName) {
        if (/"status"\s*:\s*"alert"/i.test(text || "")) {
            Message(JSON.parse(text)[0].Message, "alert");
            return false;
        }
        var parts = $.grep(sections(text), function (rows) { return rows.length > 0; });
        if (!parts.length) {
            Message("No record found", "alert");
            return false;
        }
        saveCsv(reportName, $.map(parts, rowsToCsv).join("\n"));
        return true;
    }

    function postReport(url, reportName, parameter, done, extra) {
        busy(true);
        $.ajax({
            type: "POST", url: url, dataType: "text", contentType: "application/x-www-form-urlencoded; charset=utf-8",
            data: $.extend({ reportName: reportName, spParam: parameter || [] }, extra || {}),
            success: done,
            error: function () { Message("Report could not be generated", "error"); },
            complete: function () { busy(false); }
        });
    }

    // The shift end report reads its Shift as a number; GetComboItems quotes it ("'2'").
    function shiftAsNumber(parameter) {
        return $.map(parameter || [], function (p) { return p && /^shift$/i.test(p.Param) ? $.extend({}, p, { Value: String(p.Value).replace(/'/g, "") }) : p; });
    }

    // The report's data (GeneratedExcel of the report viewer) exported as CSV.
    function exportReport(reportName, parameter, url) {
        parameter = /^shiftenddetails/i.test(reportName) ? shiftAsNumber(parameter) : parameter;
        postReport(url || "/Reporting/ReportViewer/GeneratedExcel", reportName, parameter, function (text) { exportAnswer(text, reportName); });
    }

    // The filter of the page: its own GetParam, else the list its GetParameter builds (MIS report),
    // else the parameter list it last built, else the generic date range below.
    function pageParam() {
        if (typeof window.GetParam === "function" && window.GetParam !== GetParam) { return window.GetParam(); }
        if (typeof window.GetParameter === "function") { var built = window.GetParameter(); if ($.isArray(built)) { return built; } }
        return $.isArray(window.parameter) && window.parameter.length ? window.parameter : GetParam();
    }

    function downloadChoice() {
        return $('input[name=report]:checked', '.download_report').val();
    }

    // Opens or downloads a PDF the program wrote under /report-viewer/web/report/.
    function DownloadPDFReport(url, reportName) {
        var link = document.createElement("a");
        link.href = url;
        link.download = (reportName || "Report") + ".pdf";
        document.body.appendChild(link);
        link.click();
        document.body.removeChild(link);
    }

    // The report the page last generated (its rows are what ExportPivottoExcel exports).
    var lastReport = "";

    // The PDF of a report: downloaded when "PDF" is chosen, otherwise shown in the page's report area.
    function GenerateReport(reportName, parameterList, heading, asyncronous) {
        var status = "";
        lastReport = reportName;
        busy(true);
        $.ajax({
            type: "POST", url: "/Reporting/ReportViewer/GenerateReport", dataType: "text", async: asyncronous !== false,
            contentType: "application/x-www-form-urlencoded; charset=utf-8",
            data: { reportName: reportName, spParam: parameterList || [], Report: typeof heading === "string" ? $.trim(heading) : "" },
            success: function (result) {
                if (!result || result === "error") {
                    Message(result === "error" ? "Report could not be generated" : "No report for this selection", "alert");
                    status = "fail";
                    return;
                }
                var url = window.location.origin + "/report-viewer/web/report/" + result;
                if (downloadChoice() === "pdf") {
                    DownloadPDFReport(url, reportName);
                } else {
                    $("#divReportContainer").html('<iframe src="' + url + '" style="width:100%;height:100%;min-height:440px;border:0"></iframe>');
                    showSection(2);
                }
                status = "success";
            },
            error: function () { Message("Report could not be generated", "error"); status = "fail"; },
            complete: function () { busy(false); }
        });
        return status;
    }

    function ExportPdf(reportName, heading, parameter) {
        var list = (parameter && parameter.length) ? parameter : pageParam();
        busy(true);
        $.ajax({
            type: "POST", url: "/Reporting/ReportViewer/GenerateReport", dataType: "text",
            data: { reportName: reportName, spParam: list, Report: heading || "" },
            success: function (result) {
                if (result && result !== "error") { DownloadPDFReport(window.location.origin + "/report-viewer/web/report/" + result, reportName); }
                else { Message("No record found", "alert"); }
            },
            complete: function () { busy(false); }
        });
    }

    // Shows the report's tables in the page's report area (day end and shift end details).
    function showTables(reportName, parameter) {
        postReport("/Reporting/ReportViewer/GeneratedExcel", reportName, parameter, function (text) {
            if (/"status"\s*:\s*"alert"/i.test(text || "")) {
                Message(JSON.parse(text)[0].Message, "alert");
                return;
            }
            var html = $.map($.grep(sections(text), function (rows) { return rows.length && typeof rows[0] === "object"; }), function (rows) {
                var columns = Object.keys(rows[0]);
                return '<table class="w3-table w3-bordered w3-small"><tr>' + $.map(columns, function (c) { return "<th>" + $("<i>").text(c).html() + "</th>"; }).join("") + "</tr>"
                    + $.map(rows, function (row) { return "<tr>" + $.map(columns, function (c) { return "<td>" + $("<i>").text(row[c] === null ? "" : row[c]).html() + "</td>"; }).join("") + "</tr>"; }).join("") + "</table>";
            }).join("<br/>");
            if (!html) { Message("No record found", "alert"); return; }
            $("#divReportContainer").html(html);
            showSection(2);
        });
    }

    // A generic filter of date range, lanes, classes and plaza, for pages that call GetParam without defining it.
    function GetParam() {
        var list = [];
        list.push({ Param: "ProjectID", Value: $("#hdnProjectID").val() || 1, DbType: "int32" });
        list.push({ Param: "Fromdate", Value: $("#txtFromDate").val(), DbType: "date" });
        list.push({ Param: "ToDate", Value: $("#txtToDate").val(), DbType: "date" });
        list.push({ Param: "LaneID", Value: (GetComboItems("ddlLaneName") || "0").replace(/,\s*$/, "") || "0", DbType: "string" });
        list.push({ Param: "ClassText", Value: GetComboItemsText("ddlClass").replace(/,\s*$/, "") || "All", DbType: "string" });
        return list;
    }

    var helpers = {
        GenerateReport: GenerateReport,
        DownloadPDFReport: DownloadPDFReport,
        ExportPdf: ExportPdf,
        GetParam: GetParam,
        GeneratedExcel: function (reportName, parameter) { exportReport(reportName, $.isArray(parameter) ? parameter : pageParam()); },
        GenerateExcel: function (reportName, parameter) { exportReport(reportName, $.isArray(parameter) ? parameter : pageParam()); },
        GeneratedExcelDQRPayment: function (reportName) { exportReport(reportName, pageParam()); },
        GeneratedEjectionExcel: function (reportName) { exportReport(reportName, pageParam()); },
        TransactionSettlementCSV: function () { exportReport("TranxRecounciliationAndSettlements", pageParam()); },
        ExportToExcel: function (reportName) { exportReport(typeof reportName === "string" ? reportName : "Hourlytraffic", pageParam()); },
        ExportToExcel_NH2: function (reportName) { exportReport(reportName, pageParam()); },
        ExporttoExcel: function (data, reportName) { exportAnswer(data, reportName); },
        ExporttoExcel_NH2: function (data, reportName) { exportAnswer(data, reportName); },
        ExportAVCToExcel: function (data, reportName) { exportAnswer(data, reportName); },
        ExportAVCToExcel_NH2: function (data, reportName) { exportAnswer(data, reportName); },
        ExportWimOverloadToExcel: function (rows) { if (rows && rows.length) { saveCsv("WimOverloadDetail", rowsToCsv(rows)); } else { Message("No record found", "alert"); } },
        // The class-wise traffic and monthly traffic revenue pages pass their report area (the PDF frame): the rows of the report they generated are exported.
        ExportPivottoExcel: function (html, title, a, b, parameter) { exportReport(lastReport, $.isArray(parameter) ? parameter : pageParam()); },
        GetTransactionDetailFromExportedPath: function (path, reportName) { if (path) { DownloadPDFReport(window.location.origin + "/" + String(path).replace(/^\/+/, ""), reportName); } },
        DayEndGenerate: function (reportName, parameter, heading) { if (downloadChoice() === "pdf") { GenerateReport(reportName, parameter, heading); } else { showTables(reportName, parameter); } },
        ShiftEndGenerate: function (reportName, parameter, heading) { if (downloadChoice() === "pdf") { GenerateReport(reportName, shiftAsNumber(parameter), heading); } else { showTables(reportName, shiftAsNumber(parameter)); } },
        ExpandSidebar: function () { $("#q-container-sidebar").show(); },
        Back: function () { window.selectedIndex = 0; if (typeof window.rotateCarousel === "function") { window.rotateCarousel(); } $("#btnBack").hide(); },
        ReportScreenExcel: function (reportName, parameter, url) { exportReport(reportName, parameter, url); },
        ReportScreenDownload: function (reportName, parameter, fileName) {
            postReport("/Reporting/CancelPayment/DownloadPdfReport", reportName, parameter, function (result) {
                if (!result || result === "error") { Message("Report could not be generated", "alert"); return; }
                var url = window.location.origin + "/report-viewer/web/report/" + result;
                if (downloadChoice() === "pdf") { DownloadPDFReport(url, reportName); }
                else { $("#divReportContainer").html('<iframe src="' + url + '" style="width:100%;height:100%;min-height:440px;border:0"></iframe>'); showSection(2); }
            }, { Report: fileName });
        }
    };
    $.each(helpers, function (name, fn) {
        if (typeof window[name] !== "function") {
            window[name] = fn;
        }
    });

    // After a status change the list pages call $http.post() with no URL, which AngularJS refuses
    // ($http:badreq); such a call answers a resolved promise, so the page's .then refreshes the row.
    if (window.angular) {
        window.angular.module("ng").decorator("$http", ["$delegate", "$q", function ($http, $q) {
            var post = $http.post;
            $http.post = function (url) {
                return url === undefined ? $q.resolve() : post.apply($http, arguments);
            };
            return $http;
        }]);
    }

    // The report grid of the WIM overload detail screen (ng-app "uigridTransaction", controller
    // "TransactionCtrl"): searchText/refreshData filter, reloadData shows the report's rows, export
    // saves them. A view that defines this module itself replaces it.
    if (window.angular) {
        window.angular.module("uigridTransaction", ["ui.grid", "ui.grid.pagination", "ui.grid.moveColumns", "ui.grid.resizeColumns"])
            .controller("TransactionCtrl", ["$scope", "$filter", function ($scope, $filter) {
                $scope.searchText = "";
                $scope.users = [];
                $scope.gridOptions = { paginationPageSizes: [10, 25, 75], paginationPageSize: 10, enableSorting: true, columnDefs: [], data: [] };
                $scope.refreshData = function () {
                    $scope.gridOptions.data = $filter("filter")($scope.users, $scope.searchText);
                };
                $scope.reloadData = function (rows) {
                    $scope.users = $.isArray(rows) ? rows : [];
                    $scope.gridOptions.columnDefs = $scope.users.length ? $.map(Object.keys($scope.users[0]), function (c) { return { field: c, minWidth: 110 }; }) : [];
                    $scope.gridOptions.data = $scope.users;
                    $scope.$evalAsync();
                };
                $scope.export = function () {
                    if ($scope.gridOptions.data.length) { saveCsv($("#heading").text() || "Report", rowsToCsv($scope.gridOptions.data)); }
                    else { Message("No record found", "alert"); }
                };
            }]);
    }
})(window, window.jQuery);
// Puts the page's smart-card reader into the given mode (2: read a card number for a search).
// A reader service answers through the page's GetCardValue; with no reader on this machine
// nothing arrives and the number is typed in instead.
function Initialized(mode) {
    window.cardReaderMode = mode;
    if (typeof window.connection === "undefined") {
        window.connection = null;
    }
    return window.cardReaderMode;
}

// Begins (0) or ends (1) the user's POS operation (POST /POSOptColNoGenerate). The layout's
// #divPOSOpBegin holds the begin button; while an operation runs (localStorage "isStart" "1",
// its number in "POSOperationShiftNo") the POS pages empty it and the end button shows.
function POSOperation(isShiftEnd) {
    $.ajax({
        type: "POST", url: "/POSOptColNoGenerate", dataType: "text",
        data: { isShiftEnd: isShiftEnd, operationShiftNo: localStorage.getItem("POSOperationShiftNo") || "0" },
        success: function (text) {
            var result = text ? JSON.parse(text) : [];
            if (isShiftEnd == 1) {
                localStorage.removeItem("isStart");
                localStorage.removeItem("POSOperationShiftNo");
                location.reload();
            } else if (result.length && result[0].status == "success") {
                var message = result[0].Message.split("_");
                localStorage.setItem("isStart", "1");
                localStorage.setItem("POSOperationShiftNo", message.pop());
                $("#divPOSOpBegin").empty();
                $("#btnPOSOpEnd").show();
                Message(message.join("_"), "success");
            } else {
                Message(result.length ? result[0].Message : "POS operation not begun", "alert");
            }
        }
    });
}

// Keeps a quantity typed into a field between min and max.
function ValidateMaxLenth(control, min, max) {
    var field = $(control);
    var value = Number(field.val());
    if (field.val() === "" || isNaN(value)) {
        return;
    }
    if (value > max) {
        field.val(max);
    } else if (value < min) {
        field.val(min);
    }
}
// Page functions that the Admin masters screens call and the code above does not define.
function adminMastersCtl(target) {
    return typeof target === "string" ? $("#" + target) : $(target);
}

function adminMastersFail(target, msg) {
    Message(msg, "Alert", 3000);
    adminMastersCtl(target).focus();
    return false;
}

// On a key event lets only characters that keyTest accepts through; otherwise checks the whole value with valueTest.
function adminMastersCheck(target, msg, e, keyTest, valueTest) {
    var ev = e || window.event;
    if (ev && /^key/.test(ev.type)) {
        var code = ev.which || ev.keyCode || 0;
        if (code === 0 || code === 8 || code === 9 || code === 13 || ev.ctrlKey || ev.metaKey || ev.altKey || (ev.key && ev.key.length > 1)) {
            return true;
        }
        var ch = ev.key && ev.key.length === 1 ? ev.key : String.fromCharCode(code);
        if (keyTest(ch, String(adminMastersCtl(target).val() || ""))) {
            return true;
        }
        ev.preventDefault();
        Message(msg, "", 2000);
        return false;
    }
    var value = $.trim(adminMastersCtl(target).val() || "");
    return value === "" || valueTest(value) ? true : adminMastersFail(target, msg);
}

function adminMastersChars(target, msg, e, re) {
    return adminMastersCheck(target, msg, e, function (ch) { return re.test(ch); },
        function (value) { return $.grep(value.split(""), function (ch) { return !re.test(ch); }).length === 0; });
}

// Fails when the value is empty or only spaces.
function RequiredValueSpace(target, msg) {
    return $.trim(adminMastersCtl(target).val() || "") === "" ? adminMastersFail(target, msg) : true;
}

// Fails when a filled-in value is zero.
function NotRequiredZero(target, msg) {
    var value = $.trim(adminMastersCtl(target).val() || "");
    return value !== "" && Number(value) === 0 ? adminMastersFail(target, msg) : true;
}

// Letters, digits, spaces and "-".
function validateNames(target, msg, e) {
    return adminMastersChars(target, msg, e, /[A-Za-z0-9 \-]/);
}

// Letters, digits, spaces and ()=/-.
function validateClasses(target, msg, e) {
    return adminMastersChars(target, msg, e, /[A-Za-z0-9 ()=\/\-]/);
}

// Digits and "+".
function validIsdCode(target, msg, e) {
    return adminMastersChars(target, msg, e, /[0-9+]/);
}

// Digits only.
function ValidMobile(target, msg, e) {
    return adminMastersChars(target, msg, e, /[0-9]/);
}

// Letters and digits while typing; a whole value must have the GSTIN form (15 characters).
function ValidateGst(target, msg, e) {
    return adminMastersCheck(target, msg, e, function (ch) { return /[A-Za-z0-9]/.test(ch); },
        function (value) { return /^[0-9]{2}[A-Za-z]{5}[0-9]{4}[A-Za-z][1-9A-Za-z][Zz][0-9A-Za-z]$/.test(value); });
}

// First character a letter, the rest letters or digits.
function ValidateIfcsCode(target, msg, e) {
    return adminMastersCheck(target, msg, e, function (ch, value) { return value.length === 0 ? /[A-Za-z]/.test(ch) : /[A-Za-z0-9]/.test(ch); },
        function (value) { return /^[A-Za-z][A-Za-z0-9]*$/.test(value); });
}

// Letters and digits only.
function ValidateAlphabet(target, msg) {
    var value = $.trim(adminMastersCtl(target).val() || "");
    return value !== "" && !/^[A-Za-z0-9]+$/.test(value) ? adminMastersFail(target, msg) : true;
}

// The first two characters of a vehicle number are letters.
function ValidateVehicle(target, msg, e) {
    return adminMastersCheck(target, msg, e, function (ch, value) { return value.length >= 2 || /[A-Za-z]/.test(ch); },
        function (value) { return /^[A-Za-z]{2}/.test(value); });
}

// Stores the FASTag bank form's layout, in the form the other screens store theirs.
function SaveFastagLayout() {
    var htmlData = $("#FastagBankForm").html().replace(/"/g, "~").replace(/</g, "(").replace(/>/g, ")");
    SaveUILayout(htmlData, 1);
}

// Page names the City form passes to BindDDL (the server's "state" list) and to its layout calls (form "CityForm").
if (typeof window.PageName === "undefined") {
    window.PageName = { State: "state", City: "City" };
}

/*
 * Excel export of the reporting screens: a report answer (a serialized DataSet, a row array or
 * "~"-joined parts of those) becomes an Excel workbook (HTML table .xls, one table per result set)
 * with the plaza header. Functions are published only where the page or another block does not
 * define them, and the block runs once although the layout loads this file twice.
 */
(function (window, $) {
    "use strict";
    if (!$ || window.tmsReportingExcelLoaded) {
        return;
    }
    window.tmsReportingExcelLoaded = true;

    if (window.useTransactionReportSp_custom === undefined) {
        window.useTransactionReportSp_custom = false;
    }

    function esc(value) {
        return String(value == null ? "" : value).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;");
    }

    function heading() {
        return $.trim($("#heading").text()) || "Report";
    }

    // The result sets of a report answer, each an array of row objects.
    function reportTables(data) {
        var parts = typeof data === "string" ? data.split("~") : [data], tables = [];
        $.each(parts, function (i, part) {
            var value = part;
            for (var k = 0; k < 2 && typeof value === "string"; k++) {
                try { value = JSON.parse(value); } catch (e) { return; }
            }
            if ($.isArray(value)) {
                tables.push(value);
            } else if (value && typeof value === "object") {
                $.each(value, function (name, rows) {
                    if ($.isArray(rows)) {
                        tables.push(rows);
                    }
                });
            }
        });
        return tables;
    }

    function tableHtml(rows) {
        var keys = rows.length && typeof rows[0] === "object" ? Object.keys(rows[0]) : ["Value"];
        var html = "<table border=\"1\"><tr>";
        $.each(keys, function (i, key) {
            html += "<th>" + esc(key.replace(/([a-z])([A-Z])/g, "$1 $2")) + "</th>";
        });
        html += "</tr>";
        $.each(rows, function (r, row) {
            html += "<tr>";
            $.each(keys, function (i, key) {
                html += "<td>" + esc(typeof row === "object" ? row[key] : row) + "</td>";
            });
            html += "</tr>";
        });
        return html + "</table>";
    }

    function saveWorkbook(bodyHtml, title) {
        var stamp = SetCurrentDateTimeToControl(["NoControl"], 3);
        var a = document.createElement("a");
        a.href = URL.createObjectURL(new Blob(["\ufeff<html><head><meta charset=\"utf-8\"></head><body>" + bodyHtml + "</body></html>"],
            { type: "application/vnd.ms-excel" }));
        a.download = $.trim(title || "Report") + " " + stamp.replace(/:/g, ".") + ".xls";
        document.body.appendChild(a);
        a.click();
        setTimeout(function () { URL.revokeObjectURL(a.href); $(a).remove(); }, 1000);
    }

    // Writes the rows of a report answer to an Excel file; false (and a message) when it has no rows.
    function ReportingExcelDownload(data, title) {
        var tables = $.grep(reportTables(data), function (rows) { return rows.length > 0; });
        if (!tables.length) {
            Message("No record found", "Alert");
            return false;
        }
        var head = (GetPlazaDetailForReport() || [{}])[0] || {};
        var html = "<table border=\"1\"><tr><th>" + esc(head.PlazaName) + "<br/>" + esc(head.PlazaAddress) + "</th></tr><tr><td>" + esc(title || heading()) +
            " &nbsp; Printed By : " + esc(head.PrintedBy) + " &nbsp; Printed Date &amp; Time : " + SetCurrentDateTimeToControl(["NoControl"], 3) + "</td></tr></table>";
        $.each(tables, function (i, rows) {
            html += "<br/>" + tableHtml(rows);
        });
        saveWorkbook(html, title || heading());
        return true;
    }

    // Posts a report (reportName and its parameters) to url and saves the answer as an Excel file.
    function ExportReportToExcel(url, reportName, parameter, title, done) {
        $.ajax({
            type: "POST", url: url, dataType: "text",
            contentType: "application/x-www-form-urlencoded; charset=utf-8",
            data: { reportName: reportName, spParam: parameter },
            beforeSend: function () { $(".loader").show(); $("#btnGenerateReport").attr("disabled", true); },
            success: function (result) {
                var ok = result !== "" && result !== "error" && ReportingExcelDownload(result, title || heading());
                if (result === "" || result === "error") {
                    Message("No record found", "Alert");
                }
                if (typeof done === "function") {
                    done(ok, result);
                }
            },
            complete: function () { $(".loader").hide(); $("#btnGenerateReport").removeAttr("disabled"); }
        });
    }

    // Report export through the report viewer's Excel generator; answers "success" or "error".
    function GenerateReportDownload(reportName, parameter, title) {
        var status = "error";
        $.ajax({
            type: "POST", url: "/Reporting/ReportViewer/GeneratedExcel", dataType: "text", async: false,
            data: { reportName: reportName, spParam: parameter },
            success: function (result) {
                if (result !== "" && result !== "error" && ReportingExcelDownload(result, title)) {
                    status = "success";
                } else if (result === "" || result === "error") {
                    Message("No record found", "Alert");
                }
            }
        });
        return status;
    }

    // Report viewer export of pages that do not define their own: the parameters come from the
    // page's GetParam (or are given) with the plaza of the page.
    function GeneratedExcel(reportName, parameter) {
        var list = $.isArray(parameter) ? parameter : (typeof window.GetParam === "function" ? window.GetParam() : []);
        // The lane-wise AVC accuracy detail has its case in CancelPayment's generator only.
        ExportReportToExcel(/^lanewiseavcaccuracydetail$/i.test(reportName) ? "/Reporting/CancelPayment/GenerateExcelReport" : "/Reporting/ReportViewer/GeneratedExcel", reportName, list, heading());
    }

    function exportAnswer(data) {
        return ReportingExcelDownload(data, heading());
    }

    // An HTML table the page built, saved as an Excel file.
    function DownloadExcelReport(html, title) {
        if (typeof html === "string" && html.indexOf("<") >= 0) {
            saveWorkbook(html, title || heading());
        } else {
            ReportingExcelDownload(html, title || heading());
        }
    }

    // Fault summary export: the fault list of the picked dates.
    function ExportFaultSummary() {
        var from = $("input[type=date]").eq(0).val() || SetCurrentDateTimeToControl(["NoControl"]);
        var to = $("input[type=date]").eq(1).val() || from;
        var login = {};
        $.ajax({ type: "POST", url: "/Home/GetProjectDetail", dataType: "text", async: false,
            success: function (text) { try { login = JSON.parse(text) || {}; } catch (e) { login = {}; } } });
        ExportReportToExcel("/Reporting/ReportViewer/GeneratedExcel", "FaultSummaryReport", [
            { Param: "ProjectID", Value: login.ProjectID || 0, DbType: "int32" },
            { Param: "PLAZAID", Value: login.PlazaID || 0, DbType: "int32" },
            { Param: "Fromdate", Value: from, DbType: "datetime" },
            { Param: "ToDate", Value: to, DbType: "datetime" }], heading());
    }

    function ExportEuipDowntimeSummary() {
        GeneratedExcel("EuipDowntimeSummaryReport");
    }

    // Opens a PDF the report viewer wrote.
    function DownloadPDFReport(url, name) {
        var a = document.createElement("a");
        a.href = url;
        a.target = "_blank";
        a.download = (name || "Report") + ".pdf";
        document.body.appendChild(a);
        a.click();
        $(a).remove();
    }

    // A report file the database server exported (its path), downloaded as is.
    function DownloadTranReportFromDbServer(path) {
        if (path) {
            DownloadPDFReport(path, heading());
        }
    }

    function GetTransactionDetailFromExportedPath(result) {
        if (reportTables(result).length) {
            return ReportingExcelDownload(result, heading());
        }
        DownloadTranReportFromDbServer(result);
        return [];
    }

    /* ---------- grids of the log and cash-up report pages ---------- */

    function gridScope(selector) {
        var el = $(selector)[0];
        return el && window.angular ? window.angular.element(el).scope() : null;
    }

    function selectedValues(id) {
        var v = $("#" + id).val();
        return $.isArray(v) && v.length ? v.join(",") : (v && v !== "0" ? String(v) : "0");
    }

    // Log report: the search and Excel buttons of its grid.
    function bindLogReportGrid() {
        var scope = gridScope("[ng-controller=uigridCtrl]");
        if (!scope || !$("#ddlModuleId").length || scope.refreshDataLogReport) {
            return;
        }
        scope.refreshDataLogReport = function () {
            $.ajax({
                type: "POST", url: "/Reporting/LogReport/GetList", dataType: "text",
                data: { fromDate: $("#ddlFromDate").val() || "0", toDate: $("#ddlToDate").val() || "0",
                    userID: selectedValues("ddlUserId"), ModuleID: selectedValues("ddlModuleId") },
                success: function (text) {
                    var rows = reportTables(text)[0] || [];
                    scope.reloadData(rows);
                    if (!rows.length) {
                        Message("No record found", "Alert");
                    }
                }
            });
        };
        scope.exportReport = function () {
            ReportingExcelDownload(JSON.stringify(scope.users || []), heading());
        };
    }

    var cashup = { rows: [], hide: [], registered: false };

    function cashupColumns(rows) {
        var cols = [];
        $.each(Object.keys(rows[0] || {}), function (i, key) {
            if (key !== "$$hashKey") {
                cols.push({ field: key, visible: $.inArray(i + 1, cashup.hide) < 0 });
            }
        });
        cols.push({ name: "_reprint", field: "", displayName: "", enableSorting: false, width: 70,
            cellTemplate: '<div class="ui-grid-cell-contents"><span class="fa fa-print" title="Reprint cash-up" ng-click="grid.appScope.Reprint(row.entity)"></span></div>' });
        return cols;
    }

    // Cash-up report and re-cash-up declaration: the grid of cash-ups (module uigridAppCashup) and each page's search.
    function BindReCashupGridView(rows, hideColumns) {
        cashup.rows = $.isArray(rows) ? rows : [];
        cashup.hide = hideColumns || [];
        var scope = gridScope("[ng-controller=uigridCtrlcash]");
        if (scope && scope.gridOptions) {
            scope.users = cashup.rows;
            scope.gridOptions.columnDefs = cashupColumns(cashup.rows);
            scope.gridOptions.data = cashup.rows;
            scope.$evalAsync();
        }
    }

    function cashupController($scope, $filter) {
        $scope.searchText = "";
        $scope.users = cashup.rows;
        $scope.gridOptions = { paginationPageSizes: [10, 25, 75], paginationPageSize: 10, enableSorting: true,
            columnDefs: cashupColumns(cashup.rows), data: cashup.rows };
        $scope.refreshDatacashup = function () {
            $scope.gridOptions.data = $filter("filter")($scope.users, $scope.searchText);
        };
        var showRows = function (answer) {
            var rows = reportTables(answer)[0] || [];
            $scope.users = rows;
            $scope.gridOptions.columnDefs = cashupColumns(rows);
            $scope.gridOptions.data = rows;
            return rows;
        };
        var showFound = function (answer) {
            if (!showRows(answer).length) {
                Message("No record found", "Alert");
            }
        };
        // Cash-up report: the cash-ups of the operation dates (none given: of the reprint period).
        $scope.recashupFilterDataSearch = function () {
            showFound(GetData("/TAMS/ReCashupDeclaration/GetListReprint", { StartDate: $("#ddlFromDate").val(), EndDate: $("#ddlToDate").val(),
                plazaID: Number($("#divSelectCloseTollPlaza").val()) || 0 }, false));
        };
        // Re-cash-up declaration: parameterList is from_to_shift_date kind (1 cash-up, 2 operation date).
        $scope.recashupDataSearch = function () {
            showFound(GetData("/TAMS/ReCashupDeclaration/GetList", { plazaID: 0, parameterList: [$("#ddlFromDate").val(), $("#ddlToDate").val(),
                $("#ddlShift").val() || 0, $("input[name=rdbDate]:checked").val()].join("_") }, false));
        };
        $scope.ShowCloseTollPlaza = function (plazaID, url) {
            showRows(GetData(url + "/?plazaID=" + encodeURIComponent(plazaID), "1=1", false));
        };
        $scope.Reprint = function (row) {
            if (typeof window.ShowReprintCashupReport === "function") {
                window.ShowReprintCashupReport(row);
            }
        };
    }

    /* ---------- list view of the WIM overload denied report ---------- */

    var txn = { rows: [], registered: false, scope: null };

    function txnColumns(rows) {
        return $.map(Object.keys(rows[0] || {}), function (key) {
            return key === "$$hashKey" ? null : { field: key, displayName: key.replace(/([a-z])([A-Z])/g, "$1 $2") };
        });
    }

    // Shows report rows in the page's grid (module uigridApp, controller uigridCtrl).
    function BindTransactionView(rows) {
        txn.rows = $.isArray(rows) ? rows : [];
        if (txn.scope) {
            txn.scope.users = txn.rows;
            txn.scope.gridOptions.columnDefs = txnColumns(txn.rows);
            txn.scope.gridOptions.data = txn.rows;
            txn.scope.$evalAsync();
        } else if (!txn.registered && window.angular) {
            txn.registered = true;
            window.angular.module("uigridApp", ["ui.grid", "ui.grid.pagination", "ui.grid.moveColumns", "ui.grid.resizeColumns"])
                .controller("uigridCtrl", ["$scope", "$filter", function ($scope, $filter) {
                    txn.scope = $scope;
                    $scope.searchText = "";
                    $scope.users = txn.rows;
                    $scope.gridOptions = { paginationPageSizes: [10, 25, 75], paginationPageSize: 10, enableSorting: true,
                        columnDefs: txnColumns(txn.rows), data: txn.rows };
                    $scope.refreshData = function () {
                        $scope.gridOptions.data = $filter("filter")($scope.users, $scope.searchText);
                    };
                    $scope.export = function () {
                        ReportingExcelDownload(JSON.stringify($scope.users || []), heading());
                    };
                }]);
        }
    }

    // Runs a report through the report viewer and lists its rows on the page.
    function GererateTransactions(reportName, parameter, title) {
        $.ajax({
            type: "POST", url: "/Reporting/ReportViewer/GeneratedExcel", dataType: "text",
            data: { reportName: reportName, spParam: parameter },
            beforeSend: function () { $(".loader").show(); },
            success: function (result) {
                var rows = reportTables(result)[0] || [];
                if (!rows.length) {
                    Message("No record found", "Alert");
                    return;
                }
                BindTransactionView(rows);
                window.selectedIndex = 1;
                if (typeof window.changeCarousel === "function") {
                    window.changeCarousel();
                }
            },
            complete: function () { $(".loader").hide(); }
        });
    }

    function GeneratedExcels(reportName, title, parameter) {
        ExportReportToExcel("/Reporting/ReportViewer/GeneratedExcel", reportName, parameter, title || heading());
    }

    if (window.angular) {
        window.angular.module("uigridAppCashup", ["ui.grid", "ui.grid.pagination", "ui.grid.moveColumns"])
            .controller("uigridCtrlcash", ["$scope", "$filter", cashupController]);
    }
    $(window).on("load", bindLogReportGrid);
    // The grid's scope may not stand yet at load: bind (once) before the Search button's ng-click runs.
    document.addEventListener("click", function (e) {
        if (e.target && $(e.target).closest("#btnGenerateReport").length) {
            bindLogReportGrid();
        }
    }, true);

    var published = {
        ReportingExcelDownload: ReportingExcelDownload, ExportReportToExcel: ExportReportToExcel,
        GenerateReportDownload: GenerateReportDownload, GeneratedExcel: GeneratedExcel,
        ExportGroupPermissionExcel: exportAnswer, excelexportMSI: exportAnswer, excelexportOPEN: exportAnswer,
        GenerateExelMSI: exportAnswer, GenerateExelOpen: exportAnswer, ExporttoExcel: exportAnswer,
        ExportExcelANPRAccuracy: exportAnswer, DownloadExcelReport: DownloadExcelReport,
        BindTransactionView: BindTransactionView, GererateTransactions: GererateTransactions,
        GeneratedExcels: GeneratedExcels, GeneratedExcelNH2: GeneratedExcels,
        ExportFaultSummary: ExportFaultSummary, ExportEuipDowntimeSummary: ExportEuipDowntimeSummary,
        DownloadPDFReport: DownloadPDFReport, DownloadTranReportFromDbServer: DownloadTranReportFromDbServer,
        GetTransactionDetailFromExportedPath: GetTransactionDetailFromExportedPath,
        BindReCashupGridView: BindReCashupGridView
    };
    $.each(published, function (name, fn) {
        if (typeof window[name] !== "function") {
            window[name] = fn;
        }
    });
    // The report viewer block publishes GeneratedExcel first; the lane-wise AVC accuracy detail
    // (with the parameters its page passes) still goes to CancelPayment's generator, and a call
    // without a report name (the WIM overload denied list's Export) saves the rows the list shows.
    var viewerGeneratedExcel = window.GeneratedExcel;
    if (viewerGeneratedExcel !== GeneratedExcel) {
        window.GeneratedExcel = function (reportName, parameter) {
            if (!reportName && txn.rows.length) {
                return ReportingExcelDownload(JSON.stringify(txn.rows, function (key, value) { return key === "$$hashKey" ? undefined : value; }), heading());
            }
            return /^lanewiseavcaccuracydetail$/i.test(reportName) ? GeneratedExcel(reportName, $.isArray(parameter) ? parameter : window.parameter)
                : viewerGeneratedExcel.apply(this, arguments);
        };
    }
})(window, window.jQuery);
// Page functions that the Configuration screens call and no file defines. Guarded like
// the blocks above, and each function is set only when nothing defines it yet, so a view's own
// function wins.
(function (window, $) {
    "use strict";
    if (!$ || window.tmsConfigurationLoaded) {
        return;
    }
    window.tmsConfigurationLoaded = true;

    var versionCache = null;

    function ctl(target) {
        return typeof target === "string" ? $("#" + target) : $(target);
    }

    function fail(target, msg) {
        Message(msg, "Alert", 3000);
        ctl(target).focus();
        return false;
    }

    // During a key event lets only characters that pass the test through (msg shown when one is
    // blocked); without a key event strips the characters that fail it from the value.
    function charFilter(target, msg, e, test) {
        var ev = e || window.event;
        if (ev && /^key/.test(ev.type)) {
            var code = ev.which || ev.keyCode || 0;
            if (code === 0 || code === 8 || code === 9 || code === 13 || ev.ctrlKey || ev.metaKey || ev.altKey || (ev.key && ev.key.length > 1)) {
                return true;
            }
            var ch = ev.key && ev.key.length === 1 ? ev.key : String.fromCharCode(code);
            if (test.test(ch)) {
                return true;
            }
            ev.preventDefault();
            if (msg) {
                Message(msg, "", 2000);
            }
            return false;
        }
        var $c = ctl(target), value = String($c.val() || "");
        var clean = $.map(value.split(""), function (ch) { return test.test(ch) ? ch : null; }).join("");
        if (clean === value) {
            return true;
        }
        $c.val(clean);
        return msg ? fail(target, msg) : false;
    }

    // Compares two dotted versions ("1.10.2" > "1.9"); negative, 0 or positive.
    function compareVersions(a, b) {
        var x = String(a).split("."), y = String(b).split(".");
        for (var i = 0; i < Math.max(x.length, y.length); i++) {
            var d = (parseInt(x[i], 10) || 0) - (parseInt(y[i], 10) || 0);
            if (d !== 0) {
                return d;
            }
        }
        return 0;
    }

    // The modules' current version (POST /Configuration/Modules/GetVersionDetail) as [{Version}];
    // [{Version: ""}] when the server gives none.
    function GetVersionDetailForPage() {
        var list = null;
        $.ajax({
            type: "POST", url: "/Configuration/Modules/GetVersionDetail", dataType: "text", async: false,
            success: function (text) {
                try { list = JSON.parse(text); } catch (e) { list = null; }
            }
        });
        versionCache = Array.isArray(list) && list.length ? list : [{ Version: "" }];
        return versionCache;
    }

    // Fails with msg when the typed version is lower than the modules' current version.
    function VersionValidate(target, msg) {
        var value = $.trim(ctl(target).val() || "");
        var previous = $.trim((versionCache || GetVersionDetailForPage())[0].Version || "");
        if (value === "" || previous === "") {
            return true;
        }
        return compareVersions(value, previous) < 0 ? fail(target, msg) : true;
    }

    // Receipt body descriptions and labels: letters, digits, spaces and &-:;/.,
    function ValidateDesc(target, msg, e) {
        return charFilter(target, msg, e, /[A-Za-z0-9 &\-:;\/.,]/);
    }

    // Receipt unit of measure: letters, spaces, $ and the rupee sign.
    function ValidateUom(target, msg, e) {
        return charFilter(target, msg, e, /[A-Za-z $\u20B9]/);
    }

    // Keypress filter of IP address fields: digits and dots.
    function EnterOnlyIP(element, e) {
        return charFilter(element, "", e, /[0-9.]/);
    }

    // Fails with msg (focus on focusId) when the first number is greater than the second;
    // with mode 1 also when they are equal.
    function CompareTwoNumber(first, second, msg, mode, focusId) {
        var a = Number($.trim(first)), b = Number($.trim(second));
        if ($.trim(first) === "" || $.trim(second) === "" || isNaN(a) || isNaN(b)) {
            return true;
        }
        var bad = Number(mode) === 1 ? a >= b : a > b;
        return bad ? fail(focusId || "", msg) : true;
    }

    // Shows one tab panel (element or id) of a tab strip, hides its sibling panels and moves the
    // red underline to the clicked link's .tablink.
    function openTab(evt, tab) {
        var $tab = typeof tab === "string" ? $("#" + tab) : $(tab);
        $tab.siblings(".role").hide();
        $tab.show();
        var $link = $(evt && evt.currentTarget);
        $link.closest(".tab").find(".tablink").removeClass("w3-border-red");
        $link.find(".tablink").addBack(".tablink").addClass("w3-border-red");
    }

    $.each({
        GetVersionDetailForPage: GetVersionDetailForPage, VersionValidate: VersionValidate,
        ValidateDesc: ValidateDesc, ValidateUom: ValidateUom, EnterOnlyIP: EnterOnlyIP,
        CompareTwoNumber: CompareTwoNumber, openTab: openTab
    }, function (name, fn) {
        if (typeof window[name] !== "function") {
            window[name] = fn;
        }
    });
})(window, window.jQuery);
// Page functions that the FASTag screens call and no file defines. Guarded like the
// blocks above, and each function is set only when nothing defines it yet, so a view's own
// function wins.
(function (window, $) {
    "use strict";
    if (!$ || window.tmsFasTagLoaded) {
        return;
    }
    window.tmsFasTagLoaded = true;

    function ctl(target) {
        return typeof target === "string" ? $("#" + target) : $(target);
    }

    function csvCell(value) {
        var text = value === null || value === undefined ? "" : String(value);
        return /[",\r\n]/.test(text) ? '"' + text.replace(/"/g, '""') + '"' : text;
    }

    function saveFile(name, text, type) {
        var a = document.createElement("a");
        a.href = URL.createObjectURL(new Blob([text], { type: type }));
        a.download = name;
        document.body.appendChild(a);
        a.click();
        setTimeout(function () { URL.revokeObjectURL(a.href); $(a).remove(); }, 1000);
    }

    // The address of a file the database server exported: a full URL as it is, otherwise the
    // file name under ExportedTransactionCSVpath when the page sets it, else the path on this site.
    function exportedUrl(path) {
        var p = $.trim(String(path || ""));
        if (/^https?:\/\//i.test(p)) {
            return p;
        }
        if (window.ExportedTransactionCSVpath) {
            return window.ExportedTransactionCSVpath + p.split(/[\\\/]/).pop();
        }
        return window.location.origin + "/" + p.replace(/\\/g, "/").replace(/^\/+/, "");
    }

    // Splits CSV text into rows of cells (quoted cells may hold commas, quotes and line breaks).
    function parseCsv(text) {
        var rows = [], row = [], cell = "", quoted = false;
        text = String(text || "").replace(/^\ufeff/, "");
        for (var i = 0; i < text.length; i++) {
            var ch = text.charAt(i);
            if (quoted) {
                if (ch === '"' && text.charAt(i + 1) === '"') { cell += '"'; i++; }
                else if (ch === '"') { quoted = false; }
                else { cell += ch; }
            } else if (ch === '"') {
                quoted = true;
            } else if (ch === ",") {
                row.push(cell); cell = "";
            } else if (ch === "\n" || ch === "\r") {
                if (ch === "\r" && text.charAt(i + 1) === "\n") { i++; }
                row.push(cell); rows.push(row); row = []; cell = "";
            } else {
                cell += ch;
            }
        }
        if (cell !== "" || row.length) { row.push(cell); rows.push(row); }
        return $.grep(rows, function (r) { return r.length > 1 || $.trim(r[0]) !== ""; });
    }

    // Selected values of a select as "v1,v2," ("" when nothing is selected).
    function ReviewComboItems(controlId) {
        var text = "";
        $("#" + controlId + " option:selected").each(function () {
            text += $(this).val() + ",";
        });
        return text;
    }

    // Fills an audit filter select from a table (POST /GetComboItems), "All" (value 0) first
    // unless the select is multiple.
    function BindComboDataAudit(controlId, idColumnName, valueColumnName, tableName, filterOption, isMultiSelect, isDistinct) {
        window.BindComboDataReporting(controlId, idColumnName, valueColumnName, tableName, filterOption || "1 = 1", isMultiSelect, isDistinct);
    }

    // Writes transaction rows (an array, or a data set {Table: [...]}) to a CSV file headed by the
    // plaza, the page heading, the printing user and the filter dates.
    function ExportToCsv(dataList) {
        var rows = Array.isArray(dataList) ? dataList : dataList && Array.isArray(dataList.Table) ? dataList.Table : [];
        if (!rows.length) {
            Message("No record found", "Alert");
            return false;
        }
        var plaza = GetPlazaDetailForReport()[0] || {};
        var heading = $.trim($("#heading").text()) || "Transactions";
        var columns = $.grep(Object.keys(rows[0]), function (key) { return key !== "$$hashKey"; });
        var lines = [
            "Plaza : ," + csvCell(plaza.PlazaName), "Address : ," + csvCell(plaza.PlazaAddress), "Phone : ," + csvCell(plaza.PhoneNo),
            csvCell(heading) + ",,Printed By : ," + csvCell(plaza.PrintedBy) + ",,Printed Date : ," + csvCell(new Date().toLocaleString()) + ",,Total Records : ," + rows.length,
            ",,From Date : ," + csvCell($("#txtFromdate, #txtFromDate").first().val()) + ",,To Date : ," + csvCell($("#txtTodate, #txtToDate").first().val()),
            "", $.map(columns, csvCell).join(",")
        ];
        $.each(rows, function (i, row) {
            lines.push($.map(columns, function (key) { return csvCell(row[key]); }).join(","));
        });
        saveFile(heading.replace(/[\\\/:*?"<>|]/g, "_") + "_" + new Date().toISOString().slice(0, 10) + ".csv", "\ufeff" + lines.join("\n") + "\n", "text/csv;charset=utf-8");
        return true;
    }

    // Closes the lane table pop-up (#divTableRecord).
    function CloseTable() {
        $("#divTableRecord").hide(400);
    }

    // Remembers which row of the list the user chose to validate (window.newDataset, window.rowIndex).
    function GetvalidateData(transactionList, row) {
        var list = Array.isArray(transactionList) ? transactionList : [];
        window.newDataset = list;
        window.rowIndex = -1;
        $.each(list, function (i, item) {
            if (item === row || row && item.Txn_no !== undefined && item.Txn_no === row.Txn_no) {
                window.rowIndex = i;
                return false;
            }
        });
        return window.rowIndex;
    }

    // Fails with msg when a filled-in value is shorter than four characters.
    function RequiredFourchar(target, msg) {
        var value = $.trim(ctl(target).val() || "");
        if (value === "" || value.length >= 4) {
            return true;
        }
        Message(msg, "Alert", 3000);
        ctl(target).focus();
        return false;
    }

    // With showInGrid the transaction file the database server exported is read (CSV, first line
    // the column names) into the page's transaction grid (#divControllers); other calls go to the
    // report helper above, which this one wraps.
    var exportedPathHelper = window.GetTransactionDetailFromExportedPath;
    function GetTransactionDetailFromExportedPath(path, reportName, download, showInGrid) {
        if (showInGrid !== true) {
            return typeof exportedPathHelper === "function" ? exportedPathHelper.apply(this, arguments) : undefined;
        }
        var rows = [];
        $.ajax({
            type: "GET", url: exportedUrl(path), dataType: "text", async: false,
            success: function (text) {
                var lines = parseCsv(text);
                var head = lines.shift() || [];
                rows = $.map(lines, function (cells) {
                    var row = {};
                    $.each(head, function (i, name) { row[name] = cells[i] === undefined ? "" : cells[i]; });
                    return row;
                });
            }
        });
        $(".loader").hide();
        if (!rows.length) {
            Message("No record found", "Alert");
            window.selectedIndex = 0;
            window.rotateCarousel();
            return rows;
        }
        window.etcTransactionListcustom = rows;
        var scope = window.angular && window.angular.element($("#divControllers")).scope();
        if (scope && typeof scope.reloadData === "function") {
            scope.reloadData(rows);
        }
        window.selectedIndex = 1;
        window.changeCarousel();
        $("#lblTotalTrans").text(rows.length);
        $("#lblList").removeAttr("hidden");
        return rows;
    }

    $.each({
        ReviewComboItems: ReviewComboItems, BindComboDataAudit: BindComboDataAudit,
        ExportToCsv: ExportToCsv,
        CloseTable: CloseTable, GetvalidateData: GetvalidateData, RequiredFourchar: RequiredFourchar
    }, function (name, fn) {
        if (typeof window[name] !== "function") {
            window[name] = fn;
        }
    });
    // Set over the report helper of the blocks above (at this point only site.js has set the name;
    // a view's own function, defined later, still wins).
    window.GetTransactionDetailFromExportedPath = GetTransactionDetailFromExportedPath;

    $(function () {
        // Manual request and response: Generate searches again after the page's own checks (the
        // page itself searches only once, on load).
        if (typeof window.ManualRequestResp === "function") {
            $("#btnGenerateReport").on("click", function () {
                if (window.IsValidControl() == true) {
                    window.ManualRequestResp();
                }
            });
        }
        // ETC transaction: with the custom report off the normal Export is shown from the start, as
        // SearchEtcTransaction shows it after a search (the custom one reads Griddata, set only there).
        if ($("#btnExportDataCustom").length && window.useTransactionReportSp_custom !== true) {
            $("#btnExportData").show();
            $("#btnExportDataCustom").hide();
        }
    });
})(window, window.jQuery);

// Helpers of the TAMS screens (floats, bank transactions, cash-up, day and month close) that
// neither their views nor the shared helpers above define. A function a view defines for itself
// keeps precedence: a name is only filled in when it is still free.
(function (window, $) {
    "use strict";
    if (!$ || window.tmsTamsLoaded) {
        return;
    }
    window.tmsTamsLoaded = true;

    function define(name, fn) {
        if (typeof window[name] !== "function") {
            window[name] = fn;
        }
    }

    function parse(text) {
        try {
            return JSON.parse(text);
        } catch (e) {
            return text;
        }
    }

    // Synchronous POST; answers the parsed JSON (or the text when it is not JSON).
    function post(url, data) {
        var result = null;
        $.ajax({ type: "POST", url: url, data: data || {}, dataType: "text", async: false,
            success: function (text) { result = parse(text); } });
        return result;
    }

    function firstOf(answer) {
        return $.isArray(answer) ? answer[0] : answer;
    }

    function rowsOf(data) {
        var rows = typeof data === "string" ? parse(data) : data;
        return $.isArray(rows) ? rows : rows ? [rows] : [];
    }

    function showAnswer(answer, fallback) {
        var a = firstOf(answer) || {};
        if (a.status === "noright") {
            Message("You do not have permission to perform this operation", "Warning", 5000);
        } else {
            Message(a.Message || fallback, a.status || "alert", 4000);
        }
        return String(a.status || "").toLowerCase() === "success";
    }

    // One record's detail: POST url with the record id, a second id, the table and the plaza.
    define("GetDataSummary", function GetDataSummary(url, id, infoid, table, async, plazaID) {
        return post(url, { id: id, infoid: infoid || 0, table: table || "", plazaID: plazaID || 0 });
    });

    // Saves a header and two detail lists in one call; answers 1 when saved, else 0.
    define("SaveDataMultipleTable", function SaveDataMultipleTable(url, operationType, checkDupli, tableDataOne, tableDataTwo, tableDataThree) {
        var answer = post(url, { operationType: operationType, checkDupli: checkDupli === true, tableDataOne: tableDataOne,
            tableDataTwo: tableDataTwo || "[]", tableDataThree: tableDataThree || "[]" });
        return showAnswer(answer, "Could not save the data") ? 1 : 0;
    });

    // The answer of a check call as text ("0", "1", ...).
    define("FindExistValue", function FindExistValue(url, data) {
        var answer = post(url, data);
        return answer === null ? "" : String(answer);
    });

    // Fills a drop-down from url: rows of {Value, Text} or {index, value}; first item -SELECT- (0).
    define("BindDropDown", function BindDropDown(target, url, data, async, keepValue) {
        var $ctl = $("#" + target), old = $ctl.val();
        var rows = rowsOf(post(url, typeof data === "string" ? { columnName: data } : data));
        $ctl.empty().append($("<option></option>").val("0").text("-SELECT-"));
        $.each(rows, function (i, row) {
            $ctl.append($("<option></option>").val(row.Value !== undefined ? row.Value : row.index).text(row.Text !== undefined ? row.Text : row.value));
        });
        if (keepValue === true && old) {
            $ctl.val(old);
        }
    });

    // Header of a list page (2) or of its add/edit form (1).
    define("PageHeaderTitle", function PageHeaderTitle(mode) {
        $("#btnAddData, #HeaderButton input[type=search]").toggle(mode != 1);
        $("#btnBackToList").toggle(mode == 1);
    });

    // The current month (yyyy-MM) into month inputs.
    define("SetCurrentMonthToControl", function SetCurrentMonthToControl(controls) {
        var now = new Date(), month = now.getFullYear() + "-" + ("0" + (now.getMonth() + 1)).slice(-2);
        $.each(controls || [], function (i, id) {
            $("#" + id).val($("#" + id).attr("type") === "date" ? month + "-01" : month);
        });
    });

    // The staff configuration of a plaza, kept for the float assign form, whose #divConfigDetail
    // shows the users each role may still be given per shift (span id cfg_<UserRoleID>, which the
    // page counts down as users are ticked).
    define("GetOperationConfigDetail", function GetOperationConfigDetail(plazaID) {
        window.operationConfigDetail = rowsOf(post("/TAMS/FloatAssign/GetOperationConfigDetail", { plazaID: plazaID || 0 }));
        $("#divConfigDetail").html($.map(window.operationConfigDetail, function (c) {
            return "<tr><td>" + $("<i></i>").text(c.Description).html() + "</td><td><span id='cfg_" + c.UserRoleID + "'>" + c.ShiftTotal + "</span></td></tr>";
        }).join(""));
        return window.operationConfigDetail;
    });

    // The float assign form's denominations (#tblPlazaDenomination in #divPlazaDenomination2): a
    // head row, the vault's counts (td name ShortName_ID_CurrencyTypeID_CurrencyType, which the
    // page's GetParameters fills) and one row per user given a float.
    var floatDenominations = [];
    define("TokenDemominationSingLine", function TokenDemominationSingLine() {
        floatDenominations = rowsOf(post("/TAMS/BankTransaction/GetDenominationDetail", { checkLActive: 1 }));
        var head = "<tr><td>User</td><td>Amount</td>", vault = "<tr><td>Vault</td><td></td>";
        $.each(floatDenominations, function (i, d) {
            head += "<td>" + d.ShortName + "</td>";
            vault += "<td name='" + d.ShortName + "_" + d.ID + "_" + d.CurrencyTypeID + "_" + d.CurrencyType + "'>0</td>";
        });
        $("#divPlazaDenomination2").html("<table id='tblPlazaDenomination'><thead>" + head + "</tr>" + vault + "</tr></thead><tbody></tbody></table>");
    });

    // 1 adds a row for each user ticked in the user list (#tblTokenUserDetail, checkbox id
    // chk_UserInfoID_UserID_...), as the page's save reads it: tr class row_Detail_UserInfoID_UserID
    // with the float's amount (#txt_Amount_) and a count per denomination (.txtfooterdetail, name
    // as the vault's td, id txt_ID_value); 0 removes those rows.
    define("ShowTokenAssignList", function ShowTokenAssignList(mode) {
        $("#tblPlazaDenomination tr[class^=row_Detail_]").remove();
        if (mode != 1) {
            return;
        }
        $("#tblTokenUserDetail input[type=checkbox]:checked:enabled").each(function () {
            var id = this.id.split("_"), row = $("<tr name='row_User_Token_Denom'></tr>").attr("class", "row_Detail_" + id[1] + "_" + id[2]);
            row.append($("<td></td>").text(id[2]), "<td><input type='text' id='txt_Amount_' value='0' readonly style='width:70px' /></td>");
            $.each(floatDenominations, function (i, d) {
                row.append($("<td><input type='text' class='txtfooterdetail' style='width:50px' /></td>").find("input")
                    .attr({ name: d.ShortName + "_" + d.ID + "_" + d.CurrencyTypeID + "_" + d.CurrencyType, id: "txt_" + d.ID + "_" + d.CurrencyValue }).end());
            });
            $("#tblPlazaDenomination tbody").append(row);
        });
    });

    $(document).on("keyup change", ".txtfooterdetail", function () {
        var row = $(this).closest("tr"), total = 0;
        row.find(".txtfooterdetail").each(function () {
            total += parseFloat(this.id.split("_")[2]) * (parseInt(this.value, 10) || 0);
        });
        row.find("input[id=txt_Amount_]").val(total);
    });

    // Denomination inputs (name ShortName_ID_CurrencyTypeID_CurrencyType, id txt_ID_value) into
    // #divWidthdrawlDenomination and the plaza's counts (td of the same name) into
    // #divPlazaDenomination; the entered total goes to #lblDinominationTotal.
    define("ShowDenomination", function ShowDenomination(container) {
        var rows = rowsOf(post("/TAMS/BankTransaction/GetDenominationDetail", { checkLActive: 1 }));
        var inputs = "<table id='tblWidthdrawlDenomination'><tr><td>Denomination</td><td>Count</td><td>Amount</td></tr>", plaza = "<table><tr>";
        $.each(rows, function (i, d) {
            var name = d.ShortName + "_" + d.ID + "_" + d.CurrencyTypeID + "_" + d.CurrencyType;
            inputs += "<tr><td>" + d.ShortName + "</td><td><input type='text' class='txtDenomination' name='" + name + "' id='txt_" + d.ID + "_" + d.CurrencyValue
                + "' value='' /></td><td class='lblDenominationAmount' id='amt_" + d.ID + "'>0</td></tr>";
            plaza += "<td name='" + name + "' id='td_" + d.ID + "_" + d.CurrencyValue + "'></td>";
        });
        $(container || "#divWidthdrawlDenomination").html(inputs + "<tr><td>Total</td><td></td><td id='lblDinominationTotal' class='lblDinominationTotal'>0</td></tr></table>");
        $("#divPlazaDenomination").html(plaza + "</tr></table>");
    });

    define("ShowCurrencyDenomination", function ShowCurrencyDenomination() {
        window.ShowDenomination("#divWidthdrawlDenomination");
    });

    $(document).on("keyup change", ".txtDenomination", function () {
        var total = 0;
        $(".txtDenomination").each(function () {
            var value = parseInt(this.id.split("_")[2], 10) * (parseInt(this.value, 10) || 0);
            $("#amt_" + this.id.split("_")[1]).text(value);
            total += value;
        });
        $("#lblDinominationTotal").text(total);
    });

    // The current balance denominations of a source (JSON text for the view's BindDenomination).
    define("GetDenomination", function GetDenomination(sourceID) {
        var text = "[]";
        $.ajax({ type: "POST", url: "/TAMS/BankTransaction/GetDenominationforBind", data: { sourceID: sourceID || 0 }, dataType: "text", async: false,
            success: function (t) { text = t || "[]"; } });
        return text;
    });

    // The denominations of an earlier cash-up into the denomination inputs.
    define("GetCurrencyDenomination", function GetCurrencyDenomination(url, value) {
        $.each(rowsOf(post(url, { value: value })), function (i, d) {
            $(".txtDenomination[name*='_" + d.DeniminationID + "_']").val(d.Count).trigger("change");
        });
    });

    // Vault users of the plaza into a drop-down (value UserInfoID_UserID).
    define("BindVoultAssignDDL", function BindVoultAssignDDL(target) {
        var $ctl = $("#" + target).empty().append($("<option></option>").val("0").text("-SELECT-"));
        $.each(rowsOf(post("/TAMS/BankTransaction/FillVaultAssignDDL", { plazaID: 0 })), function (i, u) {
            $ctl.append($("<option></option>").val(u.UserInfoID + "_" + u.UserID).text(u.Name));
        });
    });

    define("SaveCountryLayout", function SaveCountryLayout() {
        if (typeof window.SaveUILayout === "function") {
            window.SaveUILayout("Country");
        }
    });

    // Posts the operation configuration rows as the page gives them (a JSON list of single-quoted
    // objects: the controller strips the double quotes around each).
    define("SaveOperations", function SaveOperations(url, operationType, checkDupli, jsonData) {
        var answer = post(url, { operationType: operationType, checkDupli: checkDupli === true, jsonData: jsonData, jsonDataPlaza: "" });
        return showAnswer(answer, "Could not save the configuration") ? 1 : 0;
    });

    define("GenerateReport", function GenerateReport(reportName) {
        Message("Report " + reportName + " is not available.", "alert", 4000);
        return "";
    });

    // The cash-up list (grid of the page's uigridApp).
    define("BindGridview", function BindGridview(records, hideColumns) {
        if (typeof window.FetchGridData === "function") {
            window.FetchGridData("/TAMS/ManualCashup/GetList", hideColumns, false, false);
        }
    });

    // Small grid apps of the TAMS pages that are not list pages of uigridApp: each holds rows,
    // search filtering, selection and the page's own actions on the selected date.
    var grids = {};

    function gridApp(moduleName, controllerName, extend) {
        if (!window.angular || grids[moduleName]) {
            return grids[moduleName];
        }
        var state = grids[moduleName] = { rows: [], hide: [0], scope: null };
        window.angular.module(moduleName, ["ui.grid", "ui.grid.pagination", "ui.grid.moveColumns", "ui.grid.resizeColumns", "ui.grid.selection"])
            .controller(controllerName, ["$scope", "$filter", function ($scope, $filter) {
                state.scope = state.scope || $scope;
                $scope.searchText = "";
                $scope.gridOptions = { paginationPageSizes: [10, 25, 75], paginationPageSize: 10, enableRowSelection: true, data: [], columnDefs: [],
                    onRegisterApi: function (api) { $scope.gridApi = api; } };
                $scope.load = function (rows) {
                    rows = rowsOf(rows);
                    $scope.users = rows;
                    $scope.gridOptions.columnDefs = $.map(Object.keys(rows[0] || {}), function (key, i) {
                        return { field: key, visible: $.inArray(i + 1, state.hide) < 0 };
                    });
                    $scope.gridOptions.data = rows;
                };
                $scope.refreshData = function () {
                    $scope.gridOptions.data = $filter("filter")($scope.users || [], $scope.searchText);
                };
                $scope.ShowCloseTollPlaza = function (plazaID, url, hideColumns) {
                    state.hide = hideColumns || [0];
                    $scope.load(post(url + "/?plazaID=" + encodeURIComponent(plazaID)));
                };
                $scope.load(state.rows);
                if (extend) {
                    extend($scope);
                }
            }]);
        return state;
    }

    function showGrid(moduleName, controllerName, data, hideColumns, extend) {
        var state = gridApp(moduleName, controllerName, extend);
        if (state) {
            state.rows = rowsOf(data);
            state.hide = hideColumns || [0];
            if (state.scope) {
                state.scope.load(state.rows);
                state.scope.$evalAsync();
            }
        }
    }

    // Day consolidate, day close and month close act on the date in #ddlDate.
    function closingActions($scope) {
        var run = function (url) {
            var answer = post(url, { selectedDate: $("#ddlDate").val() });
            if (showAnswer(answer, "Please try later.")) {
                $scope.refreshDataSearch(url.indexOf("MonthClose") >= 0 ? 4 : 3);
            }
        };
        $scope.refreshDataSearch = function (mode) {
            $scope.load(post(mode == 4 ? "/TAMS/MonthClose/GetList" : "/TAMS/DayConsolidate/GetList", { selectedDate: $("#ddlDate").val() }));
        };
        $scope.UpdateDayConsolidate = function () { run("/TAMS/DayConsolidate/UpdateDayConsolidate"); };
        $scope.UpdateDayDeConsolidate = function () { run("/TAMS/DayConsolidate/UpdateDayDeConsolidate"); };
        $scope.UpdateDayCloser = function () { run("/TAMS/DayCloser/UpdateDayCloser"); };
        $scope.UpdateMonthCloser = function () { run("/TAMS/MonthClose/UpdateMonthCloser"); };
    }

    define("GridWithMultiselection", function GridWithMultiselection(data, hideColumns) {
        showGrid("uigridMultiselect", "MultiselectCtrl", data, hideColumns, closingActions);
    });

    define("CustomizeGrid", function CustomizeGrid(data, hideColumns) {
        showGrid("uigridCustomize", "CustomizeCtrl", data, hideColumns);
    });

    // The float assign list's Search button (ng-click tokenAssignDataSearch): the floats between
    // #ddlFromDate and #ddlToDate into the page's grid (the button's scope is the grid's controller).
    $(document).on("click", "button[ng-click^='tokenAssignDataSearch']", function () {
        var scope = window.angular && window.angular.element(this).scope();
        var rows = post("/TAMS/FloatAssign/GetList", { plazaID: 0, parameterList: $("#ddlFromDate").val() + "_" + $("#ddlToDate").val() });
        if (scope && scope.reloadData) {
            scope.reloadData(rows);
        }
    });

    // The Bleed-off page's grid app, when the page has not made it through CustomizeGrid.
    $(function () {
        if ($("[ng-app=uigridCustomize]").length && !grids.uigridCustomize) {
            gridApp("uigridCustomize", "CustomizeCtrl");
        }
    });

    // The generate transaction page's form helpers: enable, disable and blank its inputs by id.
    function eachControl(ids, fn) {
        $.each($.isArray(ids) ? ids : [ids], function (i, id) { fn($("#" + id)); });
    }
    define("DisableDropdown", function DisableDropdown(ids) { eachControl(ids, function (c) { c.prop("disabled", true); }); });
    define("EnableDropdown", function EnableDropdown(ids) { eachControl(ids, function (c) { c.prop("disabled", false); }); });
    define("DisableTextbox", function DisableTextbox(ids) { eachControl(ids, function (c) { c.prop("disabled", true); }); });
    define("EnableTextbox", function EnableTextbox(ids) { eachControl(ids, function (c) { c.prop("disabled", false); }); });
    define("ResetTextbox", function ResetTextbox(ids) { eachControl(ids, function (c) { c.val(""); }); });
    define("SetBlankTime", function SetBlankTime(ids) { eachControl(ids, function (c) { c.val(""); }); });

    // A date as yyyy-MM-dd, the form the page's SQL filters compare with.
    define("SqlFormattedDate", function SqlFormattedDate(date) {
        var d = new Date(date);
        if (isNaN(d.getTime())) {
            return "";
        }
        return d.getFullYear() + "-" + ("0" + (d.getMonth() + 1)).slice(-2) + "-" + ("0" + d.getDate()).slice(-2);
    });

    // Fills the shift select (POST /GetComboMultiItems): value "ShiftID-start-end" (the page splits
    // it on "-"), text the shift type with its times.
    define("BindShiftDetail", function BindShiftDetail(controlId, columnList, tableName, filterOption) {
        var rows = post("/GetComboMultiItems", { columnList: columnList, tableName: tableName, filterOptions: filterOption || "1=1" });
        var select = $("#" + controlId).empty().append($("<option></option>").val(0).text("-Select-"));
        $.each($.isArray(rows) ? rows : [], function (i, row) {
            if ($.isArray(row) && row.length > 3) {
                select.append($("<option></option>").val(row[0] + "-" + row[1] + "-" + row[2]).text(row[3] + " " + row[1] + " - " + row[2]));
            }
        });
    });

    // A plaza (not closed-tolling) project hides the TAMS pages' plaza select (#divSelectCloseTollPlazaDDL),
    // whose value the pages still read as the plaza (CloseTollPlazaID): once the page has filled it,
    // its only plaza is chosen.
    $(function () {
        if (window.location.pathname.indexOf("/TAMS/") !== 0) {
            return;
        }
        setTimeout(function () {
            var select = $("#divSelectCloseTollPlazaDDL");
            if (!select.length || Number(window.currentProjectTypeID) === 2 || Number(select.val()) > 0) {
                return;
            }
            var plazas = select.find("option").filter(function () { return Number(this.value) > 0; });
            if (plazas.length === 1) {
                select.val(plazas.val());
            }
        }, 0);
    });

    // jQuery UI's effect ("shake"), which the bank transaction and generate transaction pages call
    // on a field whose value was refused; the layout loads no jQuery UI.
    if (!$.fn.effect) {
        $.fn.effect = function () {
            return this.each(function () {
                $(this).stop(true, true).animate({ marginLeft: -6 }, 60).animate({ marginLeft: 6 }, 60).animate({ marginLeft: 0 }, 60);
            });
        };
    }

    // Manual cash-up: the list's edit button opens the row's cash-up (the page passes "cashup" to
    // BindGridview) instead of a master form. Its online payments are shown, its float number goes
    // to #lblShiftTokenNo, and the denomination panel's class holds the record the page's Save
    // sends: lbl_plaza_user_shift_date_project_userinfo_shifttype, to which the page adds the float.
    if (window.location.pathname.replace(/\/+$/, "").toLowerCase() === "/tams/manualcashup") {
        window.DisplayEditData = function (row) {
            var date = row.SDate ? String(row.SDate).substring(0, 10) : "";
            $("#divUserSummaryDetail").empty();
            if (typeof window.ViewOnlinePaymentDetail === "function") {
                window.ViewOnlinePaymentDetail([row.ProjectID, row.PlazaID, row.TCUserID, row.ShiftID, date].join("_"));
            }
            $("#lblShiftTokenNo").text(row.SshiftFloatNo || row.ShiftFloatNo || 0);
            $("#divWidthdrawlDenomination").attr("class", ["lbl", row.PlazaID, row.TCUserID, row.ShiftID, date, row.ProjectID, row.UserInfoID, row.ShiftType].join("_"));
        };
    }
})(window, window.jQuery);
