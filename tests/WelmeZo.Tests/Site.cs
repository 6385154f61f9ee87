/*
 * Drives the running site over HTTP as one browser-like visitor. Get and Post both go through
 * Send, which records the response body and final address. Post rebuilds its form from the hidden
 * inputs of that recorded page, so the page must be fetched before it is posted. Cookies carry
 * over between calls in one container, and LogIn does the fetch-then-post sequence for the login
 * form.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace WelmeZo.Tests
{
	/// <summary>
	/// A visitor of the site that the test command started: keeps its cookies and the last page,
	/// whose hidden fields (view state, event validation) go with the next post.
	/// </summary>
	internal class Site
	{
		/// <summary>
		/// Paths are appended directly, so an override in WELMEZO_URL must end with a slash.
		/// </summary>
		internal static readonly string Url = Environment.GetEnvironmentVariable("WELMEZO_URL") ?? "http://127.0.0.1:8080/";
		/// <summary>
		/// Goes five levels up from the test binaries' folder to reach the web project.
		/// </summary>
		internal static readonly string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../WelmeZo.Web/");
		private CookieContainer cookies = new CookieContainer();
		internal string Html;
		internal Uri Address;

		internal string Get(string path)
		{
			return Send(path, null);
		}

		/// <summary>
		/// Posts the last page's hidden fields back to path, with the given name, value pairs set over them.
		/// </summary>
		internal string Post(string path, params string[] fields)
		{
			NameValueCollection form = new NameValueCollection();
			// This only matches inputs written with type, name, id and value in that order;
			// HtmlDecode undoes the attribute encoding.
			foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
			{
				form.Set(m.Groups[1].Value, HttpUtility.HtmlDecode(m.Groups[2].Value));
			}
			// fields alternate name and value, e.g. ("TxtUserName","a","TxtPassword","b") sets two
			// fields; Set replaces a hidden field of the same name.
			for (int i = 0; i < fields.Length; i += 2)
			{
				form.Set(fields[i], fields[i + 1]);
			}
			StringBuilder body = new StringBuilder();
			foreach (string name in form)
			{
				body.Append(HttpUtility.UrlEncode(name) + "=" + HttpUtility.UrlEncode(form[name]) + "&");
			}
			return Send(path, body.ToString());
		}

		internal string Cookie(string name)
		{
			Cookie cookie = cookies.GetCookies(new Uri(Url))[name];
			return cookie == null ? null : HttpUtility.UrlDecode(cookie.Value);
		}

		internal void SetCookie(string name, string value)
		{
			cookies.Add(new Uri(Url), new Cookie(name, value));
		}

		internal Site LogIn(string username, string password)
		{
			Get("login.aspx");
			// The button's name and value are posted so that ASP.NET raises that button's click
			// event.
			Post("login.aspx", "TxtUserName", username, "TxtPassword", password, "BtnLogin", "登录");
			return this;
		}

		private string Send(string path, string body)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + path);
			request.CookieContainer = cookies;
			if (body != null)
			{
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				byte[] data = Encoding.UTF8.GetBytes(body);
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(data, 0, data.Length);
				}
			}
			// GetResponse throws a WebException on error statuses, so a failing page surfaces as
			// an exception in the test.
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				// ResponseUri reflects any redirects that were followed, which lets tests check
				// where a request ended up.
				Address = response.ResponseUri;
				Html = reader.ReadToEnd();
			}
			return Html;
		}
	}
}
