/*
 * End-to-end checks of the site's pages, handlers and registration service over HTTP. Every call
 * goes through Send, which sets the UserID cookie by hand so each request signs in as the chosen
 * user. The expectations rely on users 0, 1 and 2 in the site's Auth.xml and on its NeedAccredit
 * setting. The registration test reads the site's Functions.xml from disk after each call, so
 * tests and site must share one repository root.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace VALRELIO.Auth.Tests
{
    /// <summary>
    /// The jobs of the site, over HTTP against the running site (test.sh starts it); the cookie UserID signs in.
    /// </summary>
    public class SiteTests
    {
        /// <summary>
        /// With UseCookies off no cookie jar is kept, and the Cookie header added by hand is sent
        /// as written on every request.
        /// </summary>
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };
        /// <summary>
        /// Four directories above the test assembly's base directory, used as the repository root
        /// for files under action/ and src/.
        /// </summary>
        static readonly string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../"));

        static HttpResponseMessage Send(string url, string userID, string body = null, string contentType = null)
        {
            // A body makes the request a POST; without one it is a GET.
            var request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, url);
            request.Headers.Add("Cookie", "UserID=" + userID);
            if (body != null)
                request.Content = new StringContent(body, Encoding.UTF8, contentType);
            // .Result blocks until the response arrives, keeping each test synchronous.
            return client.SendAsync(request).Result;
        }

        static string Get(string url, string userID)
        {
            // A non-success status fails the test with HttpRequestException before any body is
            // read.
            return Send(url, userID).EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void FormPagesOpenWithTheirForm()
        {
            // Each page, opened as user 1, must render a form that posts back to itself.
            foreach (string page in new[] { "FnTemplateMgr", "FuncPerWidget", "NewResPerMgr", "ResPerWidget" })
                Assert.Contains("<form method=\"post\" action=\"" + page + ".aspx\" id=\"form1\">", Get(page + ".aspx", "1"));
        }

        [Fact]
        public void DispenseAccreditEmitsTheUsersRanges()
        {
            // Across users 1, 2 and 0, an empty range list is written as '' rather than [], and
            // user 0, the ID used when no cookie is sent, is the only admin.
            Assert.Contains("var VALRELIO_Auth_HasDispensePermission=true;var VALRELIO_Auth_DispenseOptRange=[\"Opt1\",\"Opt2\"];" +
                "var VALRELIO_Auth_DispenseOrgRange=[\"Org1\"];var VALRELIO_Auth_IsAdmin = false;", Get("DispenseAccredit.aspx", "1"));
            Assert.Contains("var VALRELIO_Auth_HasDispensePermission=false;var VALRELIO_Auth_DispenseOptRange='';" +
                "var VALRELIO_Auth_DispenseOrgRange=[\"Org2\"];var VALRELIO_Auth_IsAdmin = false;", Get("DispenseAccredit.aspx", "2"));
            Assert.Contains("var VALRELIO_Auth_HasDispensePermission=true;var VALRELIO_Auth_DispenseOptRange='';" +
                "var VALRELIO_Auth_DispenseOrgRange='';var VALRELIO_Auth_IsAdmin = true;", Get("DispenseAccredit.aspx", "0"));
        }

        [Fact]
        public void NewFuncPerManageEmitsPermissionsAndDialogMode()
        {
            string url = "NewFuncPerManage.aspx?DialogMode=true&FullCode=" + Uri.EscapeDataString("Org'1");
            Assert.Contains("var VALRELIO_Auth_IsDispenseAdmin=true;var VALRELIO_Auth_NeedAccredit=true;" +
                "var VALRELIO_Auth_FuncPerManager_auditPermission=true;var VALRELIO_Auth_FuncPerManager_isModuleAccredit=true;" +
                "var VALRELIO_Auth_DispenseOptRange=[\"Opt1\",\"Opt2\"];var VALRELIO_Auth_DispenseOrgRange=[\"Org1\"];" +
                "var VALRELIO_Auth_DialogMode = true;var VALRELIO_Auth_FullCode = 'Org\\u00271';", Get(url, "1"));
            // Without the query string, DialogMode falls back to false and FullCode to an empty
            // string; user 2 lacks the audit and module permissions.
            Assert.Contains("var VALRELIO_Auth_IsDispenseAdmin=false;var VALRELIO_Auth_NeedAccredit=true;" +
                "var VALRELIO_Auth_FuncPerManager_auditPermission=false;var VALRELIO_Auth_FuncPerManager_isModuleAccredit=false;" +
                "var VALRELIO_Auth_DispenseOptRange='';var VALRELIO_Auth_DispenseOrgRange=[\"Org2\"];" +
                "var VALRELIO_Auth_DialogMode = false;var VALRELIO_Auth_FullCode = '';", Get("NewFuncPerManage.aspx", "2"));
        }

        [Fact]
        public void RegistrationPagesFlagTheDispenseAdmin()
        {
            // Each registration page must flag user 1 as dispense admin and user 2 as not.
            foreach (string page in new[] { "RegFunction.aspx", "RegResource.aspx", "TemplateMgr.aspx" })
            {
                Assert.Contains("var VALRELIO_Auth_IsDispenseAdmin=true;", Get(page, "1"));
                Assert.Contains("var VALRELIO_Auth_IsDispenseAdmin=false;", Get(page, "2"));
            }
        }

        [Fact]
        public void ImageShowerListsAndServesTheEmbeddedImages()
        {
            string page = Get("ImageShower.aspx", "0");
            foreach (string img in new[] { "blank.png", "empty.png", "spacer.gif" })
                Assert.Matches(string.Format("<img src='{0}.auth.axd' alt='{1}' /> [123] {1} {0}.auth.axd<", img, img.Split('.')[0]), page);
            // blank.png.auth.axd maps to the embedded copy of action/WebControls/images/blank.png,
            // whose bytes must come back unchanged as image/png.
            HttpResponseMessage response = Send("blank.png.auth.axd", "0");
            Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
            Assert.Equal(File.ReadAllBytes(root + "action/WebControls/images/blank.png"), response.Content.ReadAsByteArrayAsync().Result);
            // A name with no embedded resource must give 404.
            Assert.Equal(HttpStatusCode.NotFound, Send("none.png.auth.axd", "0").StatusCode);
        }

        /// <summary>
        /// Posts a SOAP 1.1 RegAuthItem call; functions is raw XML of a:FunctionInfo elements in
        /// the data contract namespace.
        /// </summary>
        static void RegAuthItem(string functions)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, "Service/RegService.svc")
            {
                Content = new StringContent("<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body>" +
                    "<RegAuthItem xmlns='http://tempuri.org/'><infos xmlns:a='http://schemas.datacontract.org/2004/07/VALRELIO.Auth.Entity'>" +
                    functions + "</infos></RegAuthItem></s:Body></s:Envelope>", Encoding.UTF8, "text/xml")
            };
            // SOAP 1.1 routes the call by this quoted SOAPAction header.
            request.Headers.Add("SOAPAction", "\"http://tempuri.org/IRegService/RegAuthItem\"");
            client.SendAsync(request).Result.EnsureSuccessStatusCode();
        }

        static XElement[] RegisteredFunctions(string code)
        {
            // Returns every stored Function with the given code, so Single() in the test also
            // checks that no duplicate was written.
            return XElement.Load(root + "src/App_Data/Functions.xml").Elements("Function")
                .Where(f => (string)f.Element("Code") == code).ToArray();
        }

        [Fact]
        public void RegServiceStoresAndReplacesFunctions()
        {
            // The first function has no ModuleCode and should get Test.Module from its code; the
            // second keeps Own.
            RegAuthItem("<a:FunctionInfo><a:Code>Test.Module.Add</a:Code><a:Name>Add</a:Name></a:FunctionInfo>" +
                "<a:FunctionInfo><a:Code>Test.Del</a:Code><a:ModuleCode>Own</a:ModuleCode><a:Name>Del</a:Name></a:FunctionInfo>");
            Assert.Equal("Test.Module", (string)RegisteredFunctions("Test.Module.Add").Single().Element("ModuleCode"));
            Assert.Equal("Own", (string)RegisteredFunctions("Test.Del").Single().Element("ModuleCode"));

            // Registering the same code again must replace the entry rather than add a second one,
            // taking the new name.
            RegAuthItem("<a:FunctionInfo><a:Code>Test.Module.Add</a:Code><a:Name>Renamed</a:Name></a:FunctionInfo>");
            Assert.Equal("Renamed", (string)RegisteredFunctions("Test.Module.Add").Single().Element("Name"));
        }

        [Fact]
        public void WebHttpHandleCallsTheControllerMethod()
        {
            // Calls AuthAPIService.HasPermission through the JSON handler; the serialized bool
            // comes back as the bare text true or false.
            string call = "{\"Controller\":\"VALRELIO.Auth.Biz.Services.AuthAPIService\",\"Method\":\"HasPermission\"," +
                "\"Data\":[\"VALRELIO.Auth.Biz.NewFuncPerManage.AuditPermit\"]}";
            // User 1 holds the AuditPermit permission and user 2 does not.
            Assert.Equal("true", Send("WebHttpHandle.axd", "1", call, "application/json").Content.ReadAsStringAsync().Result);
            Assert.Equal("false", Send("WebHttpHandle.axd", "2", call, "application/json").Content.ReadAsStringAsync().Result);
            // A call naming System.Object.ToString with no Data must end in a server error status.
            Assert.Equal(HttpStatusCode.InternalServerError,
                Send("WebHttpHandle.axd", "1", "{\"Controller\":\"System.Object\",\"Method\":\"ToString\"}", "application/json").StatusCode);
        }
    }
}
