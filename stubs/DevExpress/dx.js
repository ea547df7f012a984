// Client objects of the DevExpress replacement controls (DevExpress ASP.NET 11.2 client API subset).
var dx = window.dx || (function () {
    var dx = { objs: {} };
    var callbackCommands = { PAGE: 1, SORT: 1, GROUP: 1, DETAIL: 1, APPLYFILTER: 1, CUSTOMCALLBACK: 1 };
    function Obj() { }
    dx.init = function (name, id, type, uid, p, ev) {
        var o = dx.objs[id] || new Obj();
        o.name = name; o.id = id; o.type = type; o.uid = uid; o.p = p; o.ev = ev;
        for (var k in p) if (k.indexOf('cp') == 0) o[k] = p[k];
        dx.objs[id] = o; window[name] = o;
        o.raise('Init', {});
    };
    dx.raise = function (id, name, e) { var o = dx.objs[id]; return o ? o.raise(name, e) : e; };
    dx.fn = function (f) { return typeof f == 'function' ? f : eval('(' + f + ')'); };
    dx.post = function (o, arg) { __doPostBack(o.uid, arg); };
    // An ASP.NET callback: posts the form with __CALLBACKID/__CALLBACKPARAM and hands the answer to done(result).
    dx.callback = function (o, arg, done) {
        var f = document.forms[0], data = [], enc = encodeURIComponent;
        for (var i = 0; i < f.elements.length; i++) {
            var el = f.elements[i];
            if (!el.name || el.disabled || el.type == 'file' || el.name == '__EVENTTARGET' || el.name == '__EVENTARGUMENT') continue;
            if ((el.type == 'checkbox' || el.type == 'radio') && !el.checked) continue;
            if (el.type == 'select-multiple') { for (var j = 0; j < el.options.length; j++) if (el.options[j].selected) data.push(enc(el.name) + '=' + enc(el.options[j].value)); continue; }
            if (el.type == 'button' || el.type == 'submit') continue;
            data.push(enc(el.name) + '=' + enc(el.value));
        }
        data.push('__CALLBACKID=' + enc(o.uid), '__CALLBACKPARAM=' + enc(arg));
        o.raise('BeginCallback', {});
        var x = new XMLHttpRequest();
        x.open('POST', f.action || location.href, true);
        x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded; charset=utf-8');
        x.onreadystatechange = function () {
            if (x.readyState != 4) return;
            var t = x.responseText, m = /^(\d+)\|/.exec(t);
            if (m) t = t.substr(m[0].length + parseInt(m[1], 10));
            if (t.charAt(0) == 's') t = t.substr(1);
            if (x.status != 200 || t.charAt(0) != '\u0002') { var err = { message: x.status == 200 ? t.replace(/^e/, '') : x.statusText }; o.raise('CallbackError', err); if (!o.ev.CallbackError) alert(err.message); return; }
            t = t.substr(1);
            if (t.indexOf('\u0001R') == 0) { location.href = t.substr(2); return; }
            done(t);
            o.raise('EndCallback', {});
        };
        x.send(data.join('&'));
    };
    // Replaces a control's markup with a callback's answer and runs its scripts.
    dx.replace = function (id, html) {
        var el = document.getElementById(id); if (!el) return;
        var tmp = document.createElement('div'); tmp.innerHTML = html;
        var scripts = tmp.getElementsByTagName('script'), code = [];
        for (var i = 0; i < scripts.length; i++) code.push(scripts[i].text);
        el.parentNode.replaceChild(tmp.firstChild && tmp.childNodes.length == 1 ? tmp.firstChild : tmp, el);
        for (var j = 0; j < code.length; j++) eval(code[j]);
    };
    dx.cmd = function (id, arg) {
        var o = dx.objs[id], c = arg.split('|')[0];
        if (o.p.cb && callbackCommands[c]) dx.callback(o, arg, function (html) { dx.replace(id, html); });
        else dx.post(o, arg);
    };
    dx.changed = function (input, id, ev, post) {
        var o = dx.objs[id];
        var e = o ? o.raise(ev, { processOnServer: post }) : { processOnServer: post };
        if (o && ev != 'ValueChanged') o.raise('ValueChanged', e);
        if (e.processOnServer) dx.post(o, '');
    };
    dx.click = function (id, post) {
        var o = dx.objs[id], e = o.raise('Click', { processOnServer: post });
        if (!e.processOnServer) return;
        if (o.p.validate && typeof Page_ClientValidate == 'function' && !Page_ClientValidate(o.p.group)) return;
        dx.post(o, '');
    };
    dx.toggle = function (id) { var el = document.getElementById(id); if (el) el.style.display = el.style.display == 'none' ? 'block' : 'none'; };
    dx.inEditor = function (e) { var t = (e.target || e.srcElement).tagName; return t == 'INPUT' || t == 'SELECT' || t == 'TEXTAREA' || t == 'A'; };
    dx.rowClick = function (id, vi, e) {
        var o = dx.objs[id]; if (dx.inEditor(e)) return;
        o.raise('RowClick', { visibleIndex: vi, htmlEvent: e });
        if (o.p.selectByClick) { var cb = o.row(vi) && o.row(vi).querySelector('input[type=checkbox]'); if (cb) { cb.checked = !cb.checked; dx.selectRow(id, cb); } }
        if (o.p.allowFocus) o.SetFocusedRowIndex(vi);
    };
    dx.selectRow = function (id, cb) {
        var o = dx.objs[id], f = document.getElementById(id + '_SEL'), keys = f.value ? f.value.split('\u001f') : [];
        if (o.p.single && cb.checked) { // one row at a time: the others are unticked
            var boxes = document.getElementById(id).querySelectorAll('td input[type=checkbox]');
            for (var j = 0; j < boxes.length; j++) if (boxes[j] != cb) boxes[j].checked = false;
            keys = [];
        }
        var i = keys.indexOf(cb.value);
        if (cb.checked && i < 0) keys.push(cb.value); else if (!cb.checked && i >= 0) keys.splice(i, 1);
        f.value = keys.join('\u001f');
        o.raise('SelectionChanged', {});
        if (o.p.selPost) dx.post(o, 'SELECT');
    };
    dx.selectAll = function (id, checked) {
        var boxes = document.getElementById(id).querySelectorAll('td input[type=checkbox]');
        for (var i = 0; i < boxes.length; i++) { boxes[i].checked = checked; dx.selectRow(id, boxes[i]); }
    };
    dx.customButton = function (id, buttonId, vi) {
        var o = dx.objs[id];
        if (o.p.allowFocus) o.SetFocusedRowIndex(vi, true); // the row of the button is focused first
        var e = o.raise('CustomButtonClick', { buttonID: buttonId, visibleIndex: vi, processOnServer: true });
        if (e.processOnServer) dx.post(o, 'CUSTOMBUTTON|' + buttonId + '|' + vi);
    };
    dx.tab = function (id, i) {
        var o = dx.objs[id], e = o.raise('ActiveTabChanging', { tab: { index: i }, cancel: false });
        if (e.cancel) return;
        o.SetActiveTabIndex(i);
        if (o.p.post) dx.post(o, '' + i);
    };
    dx.menuClick = function (id, path, name) {
        var o = dx.objs[id], e = o.raise('ItemClick', { item: { name: name }, processOnServer: true });
        if (e.processOnServer) dx.post(o, path);
    };
    var P = Obj.prototype;
    P.raise = function (name, e) { e = e || {}; var f = this.ev && this.ev[name]; if (f) dx.fn(f)(this, e); return e; };
    P.GetMainElement = function () { return document.getElementById(this.id); };
    P.input = function () { return document.getElementById(this.id + '_I') || this.GetMainElement(); };
    P.Show = function () { this.SetVisible(true); this.raise('PopUp', {}); this.raise('Shown', {}); };
    P.Hide = function () { this.SetVisible(false); this.raise('CloseUp', {}); };
    P.IsVisible = P.GetVisible = function () { var el = this.GetMainElement(); return !!el && el.style.display != 'none'; };
    P.SetVisible = function (v) {
        var el = this.GetMainElement(), mb = document.getElementById(this.id + '_MB');
        if (el) el.style.display = v ? (this.type == 'Popup' || this.type == 'Panel' ? 'block' : '') : 'none';
        if (mb) mb.style.display = v ? 'block' : 'none';
        if (el && v && this.type == 'Popup') { dx.z = (dx.z || 10002) + 2; el.style.zIndex = dx.z; if (mb) mb.style.zIndex = dx.z - 1; } // above the open windows
        var shown = document.getElementById(this.id + '_V'); if (shown) shown.value = v ? '1' : '0';
    };
    P.SetHeaderText = function (t) { var h = this.GetMainElement().querySelector('.dxpcHeader span'); if (h) h.textContent = t; };
    P.SetEnabled = function (v) { var i = this.input(); if (i) i.disabled = !v; };
    P.GetEnabled = function () { var i = this.input(); return !!i && !i.disabled; };
    P.Focus = function () { var i = this.input(); if (i && i.focus) i.focus(); };
    P.GetValue = function () {
        var i = this.input();
        if (this.type == 'Label') return i.textContent;
        if (i.type == 'checkbox' || i.type == 'radio') return i.checked;
        if (i.tagName == 'SPAN') { var r = i.querySelector('input:checked'); return r ? r.value : null; }
        return i.value === '' ? null : i.value;
    };
    P.SetValue = function (v) {
        var i = this.input();
        if (this.type == 'Label') { i.textContent = v == null ? '' : v; return; }
        if (i.type == 'checkbox' || i.type == 'radio') i.checked = !!v; else i.value = v == null ? '' : v;
    };
    P.GetText = function () { var i = this.input(); if (i.tagName == 'SELECT') return i.selectedIndex < 0 ? '' : i.options[i.selectedIndex].text; return this.type == 'Label' ? i.textContent : i.value; };
    P.SetText = function (t) {
        var i = this.input();
        if (i.tagName == 'SELECT') { for (var k = 0; k < i.options.length; k++) if (i.options[k].text == t) i.selectedIndex = k; }
        else if (this.type == 'Label' || i.tagName == 'SPAN' || i.tagName == 'A') i.textContent = t; else i.value = t;
    };
    P.GetChecked = function () { return this.input().checked; };
    P.SetChecked = function (v) { this.input().checked = !!v; };
    // dates as the page shows them: dd.MM.yyyy
    P.GetDate = function () { var m = /^(\d{1,2})\.(\d{1,2})\.(\d{4})$/.exec(this.input().value); return m ? new Date(m[3], m[2] - 1, m[1]) : null; };
    P.SetDate = function (d) { this.input().value = d ? ('0' + d.getDate()).slice(-2) + '.' + ('0' + (d.getMonth() + 1)).slice(-2) + '.' + d.getFullYear() : ''; };
    P.GetNumber = function () { var v = this.input().value; return v === '' ? null : parseFloat(v.replace(',', '.')); };
    P.SetNumber = function (n) { this.input().value = n == null ? '' : n; };
    P.GetSelectedIndex = function () { var i = this.input(); return i.selectedIndex == null ? -1 : i.selectedIndex - (i.options.length && i.options[0].value === '' && !i.multiple ? 1 : 0); };
    P.SetSelectedIndex = function (n) { var i = this.input(); i.selectedIndex = n + (i.options.length && i.options[0].value === '' && !i.multiple ? 1 : 0); };
    P.GetSelectedItem = function () { var i = this.input(); if (i.selectedIndex < 0 || i.options[i.selectedIndex].value === '') return null; var o = i.options[i.selectedIndex]; return { text: o.text, value: o.value, index: this.GetSelectedIndex() }; };
    P.GetSelectedValues = function () { var r = [], i = this.input(); for (var k = 0; k < i.options.length; k++) if (i.options[k].selected) r.push(i.options[k].value); return r; };
    P.GetSelectedItems = function () { var r = [], i = this.input(); for (var k = 0; k < i.options.length; k++) if (i.options[k].selected) r.push({ text: i.options[k].text, value: i.options[k].value, index: k }); return r; };
    P.SelectAll = function () { var i = this.input(); for (var k = 0; k < i.options.length; k++) i.options[k].selected = true; };
    P.UnselectAll = function () { var i = this.input(); for (var k = 0; k < i.options.length; k++) i.options[k].selected = false; };
    P.GetItemCount = function () { return this.input().options.length; };
    P.GetItem = function (n) { var o = this.input().options[n]; return o ? { text: o.text, value: o.value, index: n } : null; };
    P.ClearItems = function () { this.input().options.length = 0; };
    P.AddItem = function (text, value) { this.input().options.add(new Option(text, value == null ? text : value)); };
    P.Validate = function () { return true; };
    P.GetIsValid = function () { return true; };
    P.SendPostBack = function (arg) { dx.post(this, arg || ''); };
    P.DoClick = function () { dx.click(this.id, true); };
    P.Get = function (name) { return this.p.values ? this.p.values[name] : null; };
    P.Set = function (name, v) { this.p.values = this.p.values || {}; this.p.values[name] = v; var f = this.GetMainElement(), parts = []; for (var k in this.p.values) parts.push(k + '\u001f' + this.p.values[k]); f.value = parts.join('\u001e'); };
    P.Contains = function (name) { return !!this.p.values && name in this.p.values; };
    // callbacks: grids re-render, panels re-render, ASPxCallback reports the result
    P.PerformCallback = function (arg) {
        var o = this, id = this.id;
        if (o.type == 'Grid' || o.type == 'Tree') arg = 'CUSTOMCALLBACK|' + (arg == null ? '' : arg);
        dx.callback(o, arg == null ? '' : '' + arg, function (result) {
            if (o.type == 'Callback') o.raise('CallbackComplete', { parameter: arg, result: result });
            else if (o.type == 'Popup') document.getElementById(id + '_C').innerHTML = result;
            else dx.replace(id, result);
        });
    };
    P.PerformWindowCallback = function (w, arg) { this.PerformCallback(arg); };
    // grid
    P.row = function (vi) { return this.GetMainElement().querySelector('tr[data-vi="' + vi + '"]'); };
    P.StartEditRow = function (vi) { dx.cmd(this.id, 'STARTEDIT|' + vi); };
    P.StartEditRowByKey = function (key) { var i = this.p.keys.indexOf('' + key); if (i >= 0) this.StartEditRow(this.p.start + i); };
    P.DeleteRow = function (vi) { dx.cmd(this.id, 'DELETE|' + vi); };
    P.DeleteRowByKey = function (key) { var i = this.p.keys.indexOf('' + key); if (i >= 0) this.DeleteRow(this.p.start + i); };
    P.AddNewRow = function () { dx.cmd(this.id, 'ADDNEW'); };
    P.UpdateEdit = function () { dx.cmd(this.id, 'UPDATE'); };
    P.CancelEdit = function () { dx.cmd(this.id, 'CANCEL'); };
    P.IsEditing = function () { return this.p.editing; };
    P.GotoPage = function (n) { dx.cmd(this.id, 'PAGE|' + n); };
    P.NextPage = function () { this.GotoPage(this.p.pageIndex + 1); };
    P.PrevPage = function () { this.GotoPage(this.p.pageIndex - 1); };
    P.GetPageIndex = function () { return this.p.pageIndex; };
    P.GetVisibleRowsOnPage = function () { return this.p.keys.length; };
    P.GetTopVisibleIndex = function () { return this.p.start; };
    P.ApplyFilter = function () { dx.cmd(this.id, 'APPLYFILTER'); };
    P.Refresh = function () { dx.cmd(this.id, 'PAGE|' + this.p.pageIndex); };
    P.ExpandDetailRow = P.CollapseDetailRow = function (vi) { dx.cmd(this.id, 'DETAIL|' + vi); };
    P.ExpandRow = P.CollapseRow = function (vi) { dx.cmd(this.id, 'GROUP|' + vi); };
    P.GetRowKey = function (vi) { var k = this.p.keys[vi - this.p.start]; return k === undefined ? null : k; };
    P.GetFocusedRowIndex = function () { return this.p.focused; };
    P.SetFocusedRowIndex = function (vi, quiet) {
        if (this.p.focused == vi) return;
        var old = this.row(this.p.focused); if (old) old.className = old.className.replace(' dxgvFocusedRow', '');
        var r = this.row(vi); if (r) r.className += ' dxgvFocusedRow';
        this.p.focused = vi; document.getElementById(this.id + '_FR').value = vi;
        if (quiet) return;
        this.raise('FocusedRowChanged', {});
        if (this.p.focusPost) dx.post(this, 'FOCUS|' + vi);
    };
    P.SelectRows = function (vi) { var r = this.row(vi), cb = r && r.querySelector('input[type=checkbox]'); if (cb && !cb.checked) { cb.checked = true; dx.selectRow(this.id, cb); } };
    P.UnselectRows = function (vi) {
        if (vi == null) { var f = document.getElementById(this.id + '_SEL'); f.value = ''; var b = this.GetMainElement().querySelectorAll('td input[type=checkbox]'); for (var i = 0; i < b.length; i++) b[i].checked = false; return; }
        var r = this.row(vi), cb = r && r.querySelector('input[type=checkbox]'); if (cb && cb.checked) { cb.checked = false; dx.selectRow(this.id, cb); }
    };
    P.SelectAllRowsOnPage = function () { dx.selectAll(this.id, true); };
    P.GetSelectedRowCount = function () { var v = document.getElementById(this.id + '_SEL').value; return v ? v.split('\u001f').length : 0; };
    P.GetSelectedKeysOnPage = function () { var v = document.getElementById(this.id + '_SEL').value; return v ? v.split('\u001f') : []; };
    // tree list
    P.StartEdit = function (key) { dx.cmd(this.id, 'STARTEDIT|' + key); };
    P.StartEditNewNode = function (key) { dx.cmd(this.id, 'NEW|' + (key == null ? '' : key)); };
    P.DeleteNode = function (key) { dx.cmd(this.id, 'DELETE|' + key); };
    P.GetFocusedNodeKey = function () { return this.p.focusedKey; };
    P.SetFocusedNodeKey = function (key) { dx.cmd(this.id, 'FOCUS|' + key); };
    // tabs
    P.GetActiveTabIndex = function () { return parseInt(document.getElementById(this.id + '_AT').value, 10); };
    P.SetActiveTabIndex = function (i) {
        document.getElementById(this.id + '_AT').value = i;
        for (var k = 0; k < this.p.count; k++) {
            var c = document.getElementById(this.id + '_C' + k), t = document.getElementById(this.id + '_T' + k);
            if (c) c.style.display = k == i ? 'block' : 'none';
            if (t) { t.style.fontWeight = k == i ? 'bold' : ''; t.style.background = k == i ? '#fff' : '#eee'; }
        }
        this.raise('ActiveTabChanged', { tab: { index: i } });
    };
    P.GetTab = function (i) { var t = document.getElementById(this.id + '_T' + i); return t ? { index: i, SetVisible: function (v) { t.style.display = v ? 'inline-block' : 'none'; }, SetEnabled: function (v) { t.disabled = !v; } } : null; };
    // upload
    // As DevExpress's upload does, the form goes with its files in a multipart request of its own (a postback of an update panel
    // would leave the files out); the answer is the result of the server's upload events, and the page stays.
    P.Upload = function () {
        var o = this, f = document.forms[0], data = new FormData(f), x = new XMLHttpRequest();
        o.raise('FileUploadStart', {});
        data.set('__EVENTTARGET', o.uid); data.set('__EVENTARGUMENT', 'UPLOAD');
        x.open('POST', f.action || location.href, true);
        x.onreadystatechange = function () {
            if (x.readyState != 4) return;
            var e; try { e = JSON.parse(x.responseText); } catch (err) { e = { callbackData: '', errorText: x.statusText, isValid: false }; }
            var inputs = o.GetMainElement().querySelectorAll('input[type=file]');
            for (var i = 0; i < inputs.length; i++) inputs[i].value = '';
            o.raise('FileUploadComplete', e); o.raise('FilesUploadComplete', e);
        };
        x.send(data);
    };
    // A click on a button in a grid row focuses that row first (before the button's own handler), so that its postback carries the row.
    document.addEventListener('click', function (e) {
        var b = e.target.closest && e.target.closest('input[type=button],input[type=submit],input[type=image],button');
        var tr = b && b.closest('tr[data-vi]'), g = tr && tr.closest('.dxgvControl'), o = g && dx.objs[g.id];
        if (o && o.p.allowFocus) o.SetFocusedRowIndex(parseInt(tr.getAttribute('data-vi'), 10), true);
    }, true);
    // A partial update of MS AJAX puts an update panel's new markup in without running its scripts: the client objects of
    // the controls in it are made here, once the page's script manager has started.
    window.addEventListener('load', function () {
        if (!window.Sys || !Sys.WebForms || !Sys.WebForms.PageRequestManager) return;
        Sys.WebForms.PageRequestManager.getInstance().add_pageLoaded(function (s, args) {
            var panels = args.get_panelsUpdated();
            for (var i = 0; i < panels.length; i++) {
                var scripts = panels[i].getElementsByTagName('script');
                for (var j = 0; j < scripts.length; j++) if (scripts[j].text.indexOf('dx.init(') == 0) eval(scripts[j].text);
            }
        });
    });
    return dx;
})();
