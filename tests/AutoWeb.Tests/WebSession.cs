/*
 * Drives the site's WebForms pages over HTTP for the tests. Get and Post both end in Send, which
 * makes the request with the shared cookie container, records the status, body, address and any
 * Location, and follows redirects itself with GETs when asked. Post rebuilds the form from the
 * current Html through FormFields, so a page must be loaded first. Given values replace fields by
 * name, and a null value removes one. Each call's Url is the base for the next, so relative paths
 * and form actions resolve against the page last shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

// The test classes share one database and one site: its Config row (which SiteConfigTests
// changes) and the upload folder, where names made from the time can meet. So they run one by one.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AutoWeb.Tests
{
    /// <summary>
    /// A browser for WebForms pages over HTTP: keeps cookies, follows redirects and posts the
    /// current page's form back with its hidden fields (__VIEWSTATE, __EVENTVALIDATION), the
    /// values given and the name of the button pressed.
    /// </summary>
    public class WebSession
    {
        /// <summary>
        /// These are the base addresses of the admin and public sites. A session resolves its first
        /// path against the one it was made with.
        /// </summary>
        public const string Admin = "http://127.0.0.1:8088";
        public const string Public = "http://127.0.0.1:8089";

        private readonly string site;
        /// <summary>
        /// One container serves every request of the session, so the login cookie carries through
        /// later calls.
        /// </summary>
        public readonly CookieContainer Cookies = new CookieContainer();
        /// <summary>
        /// The address of the last response read: after followed redirects this is the final page,
        /// otherwise the address that answered with the redirect.
        /// </summary>
        public string Url { get; private set; }
        public string Html { get; private set; }
        public HttpStatusCode Status { get; private set; }
        /// <summary>The Location of the last redirect answered, whether followed or not.</summary>
        public string Redirect { get; private set; }

        public WebSession(string site = Admin)
        {
            this.site = site;
        }

        /// <summary>Opens the admin address, which sends to the login page, and signs in there.</summary>
        public static WebSession LogIn(string name = "admin", string password = "admin888")
        {
            WebSession web = new WebSession();
            // The admin address redirects to the login page. Following it leaves the login form in
            // Html for the Post that follows.
            web.Get("/Admin/Default.aspx");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox1", name }, { "TextBox2", password } });
            return web;
        }

        public string Get(string path, bool follow = true)
        {
            Redirect = null;
            // Before any request, Url is null, so the path resolves against the site root. After
            // that, a relative path resolves against the current page: OrderTotalModi.aspx?Id=5
            // from /Admin/OrderModi.aspx gives /Admin/OrderTotalModi.aspx?Id=5.
            return Send("GET", new Uri(new Uri(Url ?? site + "/"), path).ToString(), null, null, follow);
        }

        /// <summary>Posts the page's form back as if <paramref name="button"/> was clicked (null: no button).</summary>
        public string Post(string button, IDictionary<string, string> values = null, IDictionary<string, string> files = null, bool follow = true)
        {
            List<KeyValuePair<string, string>> fields = FormFields();
            if (values != null)
            {
                foreach (var v in values)
                {
                    // Every field of that name is dropped before the new value is added, so a
                    // radio group ends with one value. A null value only removes, which unchecks a
                    // box or clears a group.
                    fields.RemoveAll(f => f.Key == v.Key);
                    if (v.Value != null) fields.Add(v);
                }
            }
            // WebForms tells which submit button was pressed by its name appearing in the post, so
            // any value will do.
            if (button != null) fields.Add(new KeyValuePair<string, string>(button, "x"));
            // The first form's action is taken, with entities such as &amp; decoded. An empty
            // action resolves to the current Url.
            string action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value;
            string url = new Uri(new Uri(Url), WebUtility.HtmlDecode(action)).ToString();
            // Cleared before sending so a Location from an earlier call never shows for this one.
            Redirect = null;
            return Send("POST", url, fields, files, follow);
        }

        /// <summary>The texts of the alert(...); statements the page writes (a missing ';' runs into the next script).</summary>
        public List<string> Alerts
        {
            // Only alerts closed by ');' are matched. Backslash escapes inside the quotes are kept
            // in the match and then undone by Regex.Unescape, so \' becomes '.
            get { return Regex.Matches(Html, @"alert\('((?:[^'\\]|\\.)*)'\);").Cast<Match>().Select(m => Regex.Unescape(m.Groups[1].Value)).ToList(); }
        }

        /// <summary>The value of the input, textarea or selected option with the given name.</summary>
        public string Field(string name)
        {
            return FormFields().Where(f => f.Key == name).Select(f => f.Value).FirstOrDefault();
        }

        private List<KeyValuePair<string, string>> FormFields()
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            foreach (Match m in Regex.Matches(Html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
            {
                // An input with no type counts as text.
                string type = Attribute(m.Value, "type") ?? "text";
                string name = Attribute(m.Value, "name");
                // Buttons and file inputs are never taken from the page. Post adds only the
                // pressed button, and Send adds files only from its files argument.
                if (name == null || type == "submit" || type == "image" || type == "button" || type == "file") continue;
                // As in a browser, unchecked boxes and radios are not posted, and a checked one
                // with no value posts "on".
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, @"\bchecked\b")) continue;
                fields.Add(new KeyValuePair<string, string>(name, Attribute(m.Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : "")));
            }
            foreach (Match m in Regex.Matches(Html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attribute(m.Groups[1].Value, "name");
                // The line break right after the opening tag is not part of the value, so it is
                // trimmed before entities are decoded.
                if (name != null) fields.Add(new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'))));
            }
            foreach (Match m in Regex.Matches(Html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attribute(m.Groups[1].Value, "name");
                MatchCollection options = Regex.Matches(m.Groups[2].Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase);
                // The option marked selected is used, or else the first option. An option with no
                // value attribute posts "".
                Match chosen = options.Cast<Match>().FirstOrDefault(o => Regex.IsMatch(o.Value, @"\bselected\b")) ?? options.Cast<Match>().FirstOrDefault();
                if (name != null && chosen != null) fields.Add(new KeyValuePair<string, string>(name, Attribute(chosen.Value, "value") ?? ""));
            }
            return fields;
        }

        private static string Attribute(string tag, string name)
        {
            // Only double-quoted values are read, and the first match in the tag wins.
            Match m = Regex.Match(tag, @"\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        private string Send(string method, string url, List<KeyValuePair<string, string>> fields, IDictionary<string, string> files, bool follow)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.CookieContainer = Cookies;
            // Redirects are not followed automatically, so Send sees the Location header, records
            // Redirect, and honours follow itself.
            request.AllowAutoRedirect = false;
            if (fields != null)
            {
                byte[] body;
                // Without files the fields are URL-encoded. With files the body is multipart,
                // using a new random boundary each time.
                if (files == null)
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                    body = Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))));
                }
                else
                {
                    string boundary = "----AutoWebTest" + Guid.NewGuid().ToString("N");
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    MemoryStream stream = new MemoryStream();
                    Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); stream.Write(b, 0, b.Length); };
                    foreach (var f in fields)
                        write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                    foreach (var f in files)
                    {
                        // Only the file's own name is sent as filename; its bytes are read from
                        // disk.
                        write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"; filename=\"" + Path.GetFileName(f.Value) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                        byte[] content = File.ReadAllBytes(f.Value);
                        stream.Write(content, 0, content.Length);
                        write("\r\n");
                    }
                    write("--" + boundary + "--\r\n");
                    body = stream.ToArray();
                }
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            // Error statuses such as 404 or 500 throw a WebException that still carries the
            // response, so Status and Html are set from it. Failures with no response are not
            // caught.
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Status = response.StatusCode;
                Html = reader.ReadToEnd();
                string location = response.Headers["Location"];
                // With no Location the request address becomes Url, and Redirect keeps whatever it
                // held.
                if (location == null) { Url = url; return Html; }
                // A relative Location resolves against the address that sent it.
                Redirect = new Uri(new Uri(url), location).ToString();
                Url = url;
                if (!follow) return Html;
            }
            // Redirects are always followed with a GET, even after a POST, and recursion goes on
            // until a response has no Location. Redirect ends up holding the last hop's Location.
            return Send("GET", Redirect, null, null, true);
        }
    }
}
