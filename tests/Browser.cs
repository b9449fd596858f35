using System.Net;
using System.Text.RegularExpressions;

namespace Program.Tests;

/// <summary>
/// A browser for Web Forms pages: keeps cookies, follows redirects, and posts the page's form
/// back with its hidden fields (__VIEWSTATE, __EVENTVALIDATION ...), the current values of its
/// inputs, lists and text areas, and the fields a test sets. Fields are named by control ID.
/// </summary>
public class Browser
{
    private readonly HttpClient client;
    private readonly string baseUrl;

    public string Url { get; private set; }
    public string Html { get; private set; }
    public HttpStatusCode Status { get; private set; }
    public HttpResponseMessage Response { get; private set; }
    public CookieContainer Cookies { get; } = new CookieContainer();

    public Browser(string baseUrl)
    {
        this.baseUrl = baseUrl;
        client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
    }

    /// <summary>The texts of the alert('...') scripts of the page.</summary>
    public List<string> Alerts =>
        Regex.Matches(Html, @"alert\('([^']*)'\)").Select(m => m.Groups[1].Value).ToList();

    public string Get(string path)
    {
        return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(Url ?? baseUrl), path)));
    }

    /// <summary>
    /// Posts the form. <paramref name="button"/> names a submit button that is clicked;
    /// <paramref name="target"/> a control that posts back through __doPostBack (link buttons,
    /// AutoPostBack lists), with <paramref name="argument"/> as its event argument. A null value
    /// in <paramref name="values"/> removes the field (an unchecked box).
    /// </summary>
    public string Post(Dictionary<string, string> values = null, string button = null, string target = null, string argument = "")
    {
        var fields = Fields();
        foreach (var pair in values ?? new Dictionary<string, string>())
        {
            if (pair.Value == null)
            {
                fields.Remove(Name(pair.Key));
            }
            else
            {
                fields[Name(pair.Key)] = pair.Value;
            }
        }
        if (button != null)
        {
            fields[Name(button)] = "x";
        }
        fields["__EVENTTARGET"] = target == null ? "" : Name(target);
        fields["__EVENTARGUMENT"] = argument;
        string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
        var request = new HttpRequestMessage(HttpMethod.Post, new Uri(new Uri(Url), action))
        {
            Content = new FormUrlEncodedContent(fields),
        };
        return Send(request);
    }

    /// <summary>The form field name of a control: its UniqueID, found by its ID.</summary>
    public string Name(string id)
    {
        foreach (Match m in Regex.Matches(Html, "name=\"([^\"]*)\""))
        {
            string name = WebUtility.HtmlDecode(m.Groups[1].Value);
            if (name == id || name.EndsWith("$" + id))
            {
                return name;
            }
        }
        foreach (Match m in Regex.Matches(Html, @"__doPostBack\(\\?&#39;([^&\\]*)\\?&#39;|__doPostBack\('([^']*)'"))
        {
            string name = m.Groups[1].Success && m.Groups[1].Value != "" ? m.Groups[1].Value : m.Groups[2].Value;
            if (name == id || name.EndsWith("$" + id))
            {
                return name;
            }
        }
        throw new KeyNotFoundException(id + " is not on " + Url);
    }

    /// <summary>The value a form field will post, or null.</summary>
    public string Value(string id)
    {
        return Fields().TryGetValue(Name(id), out string value) ? value : null;
    }

    /// <summary>The options of a list: value and text.</summary>
    public List<(string Value, string Text)> Options(string id)
    {
        string name = Regex.Escape(Name(id));
        var select = Regex.Match(Html, "<select[^>]*name=\"" + name + "\"" + TagBody + ">(.*?)</select>", RegexOptions.Singleline);
        return Regex.Matches(select.Groups[1].Value, "<option(" + TagBody + ")>([^<]*)</option>")
            .Select(m => (Attributes(m.Groups[1].Value).GetValueOrDefault("value", ""), WebUtility.HtmlDecode(m.Groups[2].Value).Trim()))
            .ToList();
    }

    /// <summary>The form name of the tree check box of the node with this text.</summary>
    public string Node(string text)
    {
        return Regex.Match(Html, "name=\"([^\"]+)\" type=\"checkbox\" /><span[^>]*>" + text + "<").Groups[1].Value;
    }

    /// <summary>The text of the element with this control ID (a label or span).</summary>
    public string Label(string id)
    {
        return Regex.Match(Html, "id=\"(?:\\w*_)?" + id + "\">([^<]*)<").Groups[1].Value;
    }

    public Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input(" + TagBody + ")>"))
        {
            var a = Attributes(m.Groups[1].Value);
            string type = a.GetValueOrDefault("type", "text").ToLowerInvariant();
            if (!a.TryGetValue("name", out string name) || type == "submit" || type == "button" || type == "image")
            {
                continue;
            }
            if (type == "checkbox" || type == "radio")
            {
                if (a.ContainsKey("checked"))
                {
                    fields[name] = a.GetValueOrDefault("value", "on");
                }
            }
            else if (!a.ContainsKey("disabled"))
            {
                fields[name] = a.GetValueOrDefault("value", "");
            }
        }
        foreach (Match m in Regex.Matches(Html, "<select(" + TagBody + ")>(.*?)</select>", RegexOptions.Singleline))
        {
            var a = Attributes(m.Groups[1].Value);
            var options = Regex.Matches(m.Groups[2].Value, "<option(" + TagBody + ")>");
            var chosen = options.FirstOrDefault(o => o.Groups[1].Value.Contains("selected")) ?? options.FirstOrDefault();
            if (a.TryGetValue("name", out string name) && chosen != null && !a.ContainsKey("disabled"))
            {
                fields[name] = Attributes(chosen.Groups[1].Value).GetValueOrDefault("value", "");
            }
        }
        foreach (Match m in Regex.Matches(Html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
        {
            var a = Attributes(m.Groups[1].Value);
            if (a.TryGetValue("name", out string name))
            {
                fields[name] = WebUtility.HtmlDecode(m.Groups[2].Value).TrimStart('\r', '\n');
            }
        }
        return fields;
    }

    /// <summary>What stands between a tag's name and its closing bracket; quoted values may hold '>'.</summary>
    private const string TagBody = "(?:[^>\"]|\"[^\"]*\")*";

    private static Dictionary<string, string> Attributes(string tag)
    {
        var a = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(tag, "([\\w-]+)(?:=\"([^\"]*)\")?"))
        {
            a[m.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(m.Groups[2].Value);
        }
        return a;
    }

    private string Send(HttpRequestMessage request)
    {
        Response = client.Send(request);
        Status = Response.StatusCode;
        Url = Response.RequestMessage.RequestUri.ToString();
        Html = Response.Content.ReadAsStringAsync().Result;
        return Html;
    }

    /// <summary>Logs in on the login page; the seeded admin by default.</summary>
    public string Login(string account = "admin", string loginPwd = "admin123", string encodePwd = "12345678")
    {
        Get("/Admin/SysLogin.aspx");
        return Post(new() { ["txt_accountName"] = account, ["txt_LoginPwd"] = loginPwd, ["txt_encodePwd"] = encodePwd }, button: "ib_login");
    }
}
