// The AjaxPro replacement (stubs/AjaxPro): the client core, served at ajaxpro/core.ashx. A proxy
// function Class.Method(a, b) posts its arguments by name ({"a":…,"b":…}) to the class's address
// with the method's name in the X-AjaxPro-Method header, and returns the answer: {value} or
// {error: {Message, Type}}. Given a function after the arguments (those left out take their
// defaults), it posts without waiting and hands the answer to that function instead.
var AjaxPro = {
    invoke: function (url, method, params, args) {
        var data = {}, i;
        for (i = 0; i < params.length && i < args.length && typeof args[i] != "function"; i++) {
            data[params[i]] = args[i];
        }
        var callback = typeof args[i] == "function" ? args[i] : null;
        var xhr = new XMLHttpRequest();
        var answer = function () {
            var res;
            try {
                res = JSON.parse(xhr.responseText);
            } catch (e) {
                res = { error: { Message: xhr.status + " " + xhr.statusText, Type: "" } };
            }
            res.value = res.error ? null : res.value;
            res.error = res.error || null;
            return res;
        };
        xhr.open("POST", url, callback != null);
        xhr.setRequestHeader("Content-Type", "text/plain; charset=utf-8");
        xhr.setRequestHeader("X-AjaxPro-Method", method);
        if (callback != null) {
            xhr.onreadystatechange = function () {
                if (xhr.readyState == 4) {
                    callback(answer());
                }
            };
        }
        xhr.send(JSON.stringify(data));
        return callback != null ? xhr : answer();
    }
};
