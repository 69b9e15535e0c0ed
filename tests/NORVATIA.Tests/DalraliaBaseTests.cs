/*
 * Tests string truncation, lenient value conversion and web request helpers. The conversion tests
 * treat null, DBNull and blank text as zero, empty or a supplied default. The web test installs a
 * hand-built HttpContext over a fake request and writer, and it always clears that context in a
 * finally block. The test then checks that the helpers fall back to an empty result once no
 * context is set.
 */
using System;
using System.IO;
using System.Web;
using Xunit;
using DString = Dalralia.Base.String;
using ValueFormatter = Dalralia.Base.ValueFormatter;
using Web = Dalralia.Base.Web;

namespace NORVATIA.Tests
{
    public class DalraliaBaseTests
    {
        [Fact]
        public void TruncateCutsOnlyLongerTextAndAddsTheEndMark()
        {
            // The first number is how many characters to keep, and the second is how many dots to
            // add: five letters cut to three plus two dots give "abc..".
            Assert.Equal("abc..", DString.Truncate("abcde", 3, 2));
            // Text no longer than the limit comes back unchanged, with no end mark.
            Assert.Equal("abc", DString.Truncate("abc", 3, 3));
            Assert.Equal("ab", DString.Truncate("ab", 3, 3));
            // Without a mark count, no dots are added.
            Assert.Equal("abc", DString.Truncate("abcde", 3));
            // Whitespace-only text gives an empty result rather than one space followed by dots.
            Assert.Equal("", DString.Truncate("   ", 1, 3));
        }

        [Fact]
        public void ValueFormatterReadsBlanksAsZeroOrEmpty()
        {
            Assert.Equal(0, ValueFormatter.IntFormat(null));
            // Surrounding spaces are trimmed before parsing.
            Assert.Equal(12, ValueFormatter.IntFormat(" 12 "));
            Assert.Equal(0d, ValueFormatter.DeFormat(""));
            Assert.Equal(0m, ValueFormatter.DlFormat(DBNull.Value));
            Assert.Equal(2.5m, ValueFormatter.DlFormat("2.5"));
            Assert.Equal("", ValueFormatter.strFormat(null));
            // Blank text gives the supplied default.
            Assert.Equal(DateTime.MinValue, ValueFormatter.DtDefault(" ", DateTime.MinValue));
            Assert.Equal(new DateTime(2020, 1, 2), ValueFormatter.DtFormat("2020-01-02"));
            Assert.True(ValueFormatter.boolFormat(" True "));
            // Unlike the other converters, DtFormat throws on null instead of returning a default.
            Assert.Throws<FormatException>(() => ValueFormatter.DtFormat(null));
        }

    }

    /// <summary>While HttpContext.Current is set, Mono reads every setting through web configuration: run alone.</summary>
    [CollectionDefinition("HttpContext", DisableParallelization = true)]
    [Collection("HttpContext")]
    public class DalraliaBaseWebTests
    {
        [Fact]
        public void WebReadsTheRequestAndSetsCookies()
        {
            HttpRequest request = new HttpRequest("page.aspx", "http://localhost/app/page.aspx", "");
            request.Cookies.Add(new HttpCookie("user", "u1"));
            request.Cookies["user"]["lang"] = "zh";
            // The helpers read HttpContext.Current, so this context must be in place before any of
            // them are called.
            HttpContext.Current = new HttpContext(request, new HttpResponse(new StringWriter()));
            try
            {
                Assert.Equal("http://localhost/app/page.aspx", Web.Url);
                // Backslashes become forward slashes, and the result carries no application path
                // prefix.
                Assert.Equal("/img/a.png", Web.ResolveUrl("\\img\\a.png"));
                Assert.Equal("zh", Web.GetCookieValue("user", "lang"));
                // A missing cookie gives an empty string, not null.
                Assert.Equal("", Web.GetCookieValue("none"));
                // The request's cookie goes back with the new subkey (Mono makes no new HttpCookie outside a host).
                Web.SetCookie("user", "lang", "en", 1);
                HttpCookie set = HttpContext.Current.Response.Cookies["user"];
                Assert.Equal("en", set["lang"]);
                // The expiry is set in the future.
                Assert.True(set.Expires > DateTime.Now);
            }
            finally
            {
                // Clearing the context keeps later tests from seeing this fake request.
                HttpContext.Current = null;
            }
            // With no context set, Url gives an empty string rather than throwing.
            Assert.Equal("", Web.Url);
        }
    }
}
