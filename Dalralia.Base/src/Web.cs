/*
 * Wraps the current ASP.NET request and response through HttpContext.Current: reading the request
 * URL, resolving app-relative paths, collecting uploaded files, reading headers, and reading and
 * writing cookies. Apart from Url, members dereference HttpContext.Current without a null check,
 * so they need an active request. Cookie writes start from the request's cookie of the same name
 * when one was sent, so its existing value and subkeys are carried into the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Dalralia.Base
{
    public static class Web
    {
        public static string Url
        {
            get
            {
                // Outside a request there is no context, so an empty string is returned, as it is
                // for any exception while reading the URL.
                if (HttpContext.Current == null) return string.Empty;
                try
                {
                    return HttpContext.Current.Request.Url.ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }

            }
        }

        #region Url
        /// <summary>
        /// 转为绝对路径
        /// </summary>
        public static string ResolveUrl(string relativeUrl)
        {
            if (string.IsNullOrWhiteSpace(relativeUrl)) return string.Empty;
            // Backslashes become forward slashes first, so "~\img\a.png" turns into "~/img/a.png".
            // Rooted paths and anything containing "://" are returned as they are, and the rest
            // goes to VirtualPathUtility.ToAbsolute, which expands "~/" with the application root.
            relativeUrl = relativeUrl.Replace("\\", "/");
            if (relativeUrl.StartsWith("/")) return relativeUrl;
            if (relativeUrl.Contains(@"://")) return relativeUrl;
            return VirtualPathUtility.ToAbsolute(relativeUrl);
        }
        #endregion

        /// <summary>
        /// 获取页面上传文件
        /// </summary>
        public static List<HttpPostedFile> GetFileControls()
        {
            var lst = new List<HttpPostedFile>();
            var hff = HttpContext.Current.Request.Files;
            if (hff.Count == 0) return lst;
            for (var i = 0; i < hff.Count; i++)
            {
                var file = hff[i];
                // File inputs left empty are posted with ContentLength 0 and are skipped, so the
                // list holds only files with content, in posted order.
                if (file.ContentLength == 0) continue;
                lst.Add(hff[i]);
            }
            return lst;
        }

        /// <summary>
        /// 获取当前页第一个上传的文件
        /// </summary>
        public static HttpPostedFile GetFileControl()
        {
            var list = GetFileControls();
            // Null, rather than an exception, signals that no file with content was posted.
            if (list == null || list.Count == 0) return null;
            return list[0];
        }

        #region Cookies

        /// <summary>
        /// 设置或更新Cookie的值
        /// </summary>
        public static void SetCookie(string cookieName, string value, double expiresDate = 0, string domain = "")
        {
            SetCookie(cookieName, string.Empty, value, expiresDate, domain);
        }

        /// <summary>
        /// 设置或更新Cookie的值
        /// </summary>
        public static void SetCookie(string cookieName, string key, string value, double expiresDate = 0, string domain = "")
        {
            if(string.IsNullOrWhiteSpace(cookieName)) return;
            // Reusing the incoming cookie keeps its existing subkeys. Otherwise the
            // Response.Cookies indexer supplies a cookie with that name.
            var cookie = GetCookie(cookieName) ?? HttpContext.Current.Response.Cookies[cookieName];
            if(cookie == null) return;
            if (!string.IsNullOrWhiteSpace(domain))
                cookie.Domain = domain;
            // expiresDate is in days and may be fractional, so 0.5 expires twelve hours from now.
            // Zero or less leaves Expires unchanged.
            if (expiresDate > 0)
                cookie.Expires = DateTime.Now.AddDays(expiresDate);
            // Without a key the whole value is replaced. With a key, only that subkey is set.
            if(string.IsNullOrWhiteSpace(key))
                cookie.Value = value;
            else
                cookie[key] = value;
            HttpContext.Current.Response.AppendCookie(cookie);
        }

        /// <summary>
        /// 获取你插入的Cookie
        /// </summary>
        public static HttpCookie GetCookie(string cookieName)
        {
            if (string.IsNullOrWhiteSpace(cookieName)) return null;
            return HttpContext.Current.Request.Cookies[cookieName];
        }

        /// <summary>
        /// 获取你插入的Cookie值
        /// </summary>
        public static string GetCookieValue(string cookieName)
        {
            if (string.IsNullOrWhiteSpace(cookieName)) return string.Empty;
            var cookie = GetCookie(cookieName);
            return cookie == null ? string.Empty : cookie.Value;
        }

        /// <summary>
        /// 获取你插入的Cookie值
        /// </summary>
        public static string GetCookieValue(string cookieName,string key)
        {
            if (string.IsNullOrWhiteSpace(cookieName)) return string.Empty;
            if (string.IsNullOrWhiteSpace(key)) return string.Empty;
            var cookie = GetCookie(cookieName);
            // A missing cookie gives an empty string, but a present cookie lacking the subkey
            // gives the indexer's null.
            return cookie == null ? string.Empty : cookie[key];
        }
        #endregion

        public static string GetHttpHeader(string name)
        {
            // Headers.Get returns null for an absent header and joins repeated headers with
            // commas.
            return HttpContext.Current.Request.Headers.Get(name);
        }
    }
}
