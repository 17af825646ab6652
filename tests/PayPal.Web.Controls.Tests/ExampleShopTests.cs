using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace PayPal.Web.Controls.Tests
{
	/// <summary>
	/// Serves example/Default.aspx with example/run on a port of its own for the tests of a class
	/// </summary>
	public class ExampleShop : IDisposable
	{
		/// <summary>
		/// The running example/run
		/// </summary>
		private Process _run;


		/// <summary>
		/// URL of the example page
		/// </summary>
		public string PageUrl;


		/// <summary>
		/// Starts example/run and waits until the page answers
		/// </summary>
		public ExampleShop()
		{
			string strDir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(strDir, "example", "run")))
				strDir = Path.GetDirectoryName(strDir);

			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			PageUrl = "http://127.0.0.1:" + nPort + "/Default.aspx";
			ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(strDir, "example", "run") + " " + nPort) { UseShellExecute = false };
			// A server culture that writes a comma as decimal separator, which the prices must not follow
			start.EnvironmentVariables["LC_ALL"] = "de_DE.UTF-8";
			_run = Process.Start(start);

			for (DateTime dtEnd = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
			{
				try
				{
					Get();
					return;
				}

				catch (WebException)
				{
					if (DateTime.Now > dtEnd || _run.HasExited)
						throw;
				}
			}
		}


		/// <summary>
		/// Reads the example page
		/// </summary>
		public string Get()
		{
			using (WebClient client = new WebClient())
				return client.DownloadString(PageUrl);
		}


		/// <summary>
		/// Posts back a click of the named image button, as a browser does, without following a redirect
		/// </summary>
		public HttpWebResponse Click(string strButton)
		{
			string strPage = Get();
			string strBody = strButton + ".x=5&" + strButton + ".y=7";
			foreach (Match m in Regex.Matches(strPage, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
				strBody += "&" + m.Groups[1].Value + "=" + Uri.EscapeDataString(m.Groups[2].Value);

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(PageUrl);
			request.Method = "POST";
			request.AllowAutoRedirect = false;
			request.ContentType = "application/x-www-form-urlencoded";
			byte[] rgbBody = Encoding.ASCII.GetBytes(strBody);
			using (Stream s = request.GetRequestStream())
				s.Write(rgbBody, 0, rgbBody.Length);

			return (HttpWebResponse)request.GetResponse();
		}


		/// <summary>
		/// Ends example/run, which ends both servers
		/// </summary>
		public void Dispose()
		{
			Process.Start("kill", "-TERM " + _run.Id).WaitForExit();
			_run.WaitForExit(30000);
		}
	}


	/// <summary>
	/// A click on each button of the example page
	/// </summary>
	public class ExampleShopTests : IClassFixture<ExampleShop>
	{
		/// <summary>
		/// The served example
		/// </summary>
		private ExampleShop _shop;


		/// <summary>
		/// Tests against the served example
		/// </summary>
		public ExampleShopTests(ExampleShop shop)
		{
			_shop = shop;
		}


		/// <summary>
		/// The body of a click's answer
		/// </summary>
		private string Body(string strButton)
		{
			using (HttpWebResponse response = _shop.Click(strButton))
			using (StreamReader sr = new StreamReader(response.GetResponseStream()))
				return sr.ReadToEnd();
		}


		/// <summary>
		/// The Location a click redirects to
		/// </summary>
		private string Location(string strButton)
		{
			using (HttpWebResponse response = _shop.Click(strButton))
			{
				Assert.Equal(HttpStatusCode.Found, response.StatusCode);
				return response.Headers["Location"];
			}
		}


		/// <summary>
		/// Buy Now posts a self-submitting form with the prices and the customer from the markup
		/// </summary>
		[Fact]
		public void BuyNowAnswersWithSelfPostingForm()
		{
			string strForm = Body("BuyNow");

			Assert.Contains("onload=\"document.forms[0].submit();\"", strForm);
			Assert.Contains("<form method=\"post\" action=\"https://www.paypal.com/cgi-bin/webscr\">", strForm);
			foreach (string strField in new string[] { "cmd\" value=\"_xclick", "business\" value=\"shop@example.com", "amount\" value=\"12.34",
				"quantity\" value=\"1", "handling\" value=\"1", "shipping\" value=\"2.5", "undefined_quantity\" value=\"1",
				"first_name\" value=\"Jane", "address2\" value=\"Apt 2", "state\" value=\"IL", "day_phone_c\" value=\"0123", "night_phone_c\" value=\"0456" })
				Assert.Contains("<input type=\"hidden\" name=\"" + strField + "\">", strForm);
		}


		/// <summary>
		/// Buy Now with UseFormGet redirects to the xclick URL
		/// </summary>
		[Fact]
		public void BuyNowWithFormGetRedirectsToXclick()
		{
			string strUrl = Location("BuyNowGet");

			Assert.StartsWith("https://www.paypal.com/xclick/cmd=_xclick&business=shop%40example.com&item_name=Red+Mug&", strUrl);
			Assert.EndsWith("&amount=9.99&handling=0&quantity=2&shipping=0&shipping2=0&undefined_quantity=0", strUrl);
		}


		/// <summary>
		/// Add to Cart opens a popup and redirects it to the cart's add URL with handling_cart
		/// </summary>
		[Fact]
		public void AddToCartRedirectsPopupToCartAdd()
		{
			Assert.Matches("name=\"AddToCart\"[^>]*onclick=\"window.open\\(", _shop.Get());

			string strUrl = Location("AddToCart");

			Assert.StartsWith("https://www.paypal.com/cart/add=1&cmd=_cart&business=shop%40example.com&item_name=Green+Mug&", strUrl);
			Assert.EndsWith("&amount=5&handling=0&quantity=1&shipping=0&shipping2=0&handling_cart=1.5", strUrl);
		}


		/// <summary>
		/// Add to Cart with UseSandbox and a form posts to the sandbox
		/// </summary>
		[Fact]
		public void SandboxAddToCartPostsToSandbox()
		{
			string strForm = Body("AddToCartSandbox");

			Assert.Contains("action=\"https://www.sandbox.paypal.com/cgi-bin/webscr\"", strForm);
			Assert.Contains("name=\"handling_cart\" value=\"0\"", strForm);
		}


		/// <summary>
		/// Checkout redirects to the cart's checkout URL
		/// </summary>
		[Fact]
		public void CheckoutRedirectsToCartCheckout()
		{
			Assert.StartsWith("https://www.paypal.com/cart/checkout=1&cmd=_cart&business=shop%40example.com&item_name=Cart&", Location("Checkout"));
		}
	}
}
