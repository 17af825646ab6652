using System;
using System.Reflection;
using System.IO;

namespace PayPal.Web.Controls
{
	/// <summary>
	/// PayPal URLs, button images and access to embedded templates.
	/// </summary>
	public class PayPalResources
	{
		#region PayPal URL's and Images
		/// <summary>
		/// PayPal Buy Now button image URL
		/// </summary>
		internal const string			BuyNowButtonImageUrl = "http://images.paypal.com/images/x-click-but01.gif";

		/// <summary>
		/// PayPal add to cart button image URL
		/// </summary>
		internal const string			AddToCartButtonImageUrl = "http://images.paypal.com/images/x-click-but22.gif";

		/// <summary>
		/// PayPal view cart button image URL
		/// </summary>
		internal const string			ViewCartButtonImageUrl = "https://www.paypal.com/images/view_cart.gif";

		/// <summary>
		/// PayPal checkout cart button image URL
		/// </summary>
		internal const string			CheckoutCartButtonImageUrl = "http://images.paypal.com/images/x-click-but03.gif";

		/// <summary>
		/// PayPal subscription button image URL
		/// </summary>
		internal const string			SubscriptionButtonImageUrl = "https://www.paypal.com/images/x-click-but20.gif";


		/// <summary>
		/// Production POST (form variables) URL
		/// </summary>
		internal const string			PostActionUrl = "https://www.paypal.com/cgi-bin/webscr";


		/// <summary>
		/// Sandbox POST (form variables) URL
		/// </summary>
		internal const string			PostActionSandBoxUrl = "https://www.sandbox.paypal.com/cgi-bin/webscr";
		#endregion


		/// <summary>
		/// Read the requested template embedded in this assembly
		/// </summary>
		/// <param name="strTemplateName">Template filename</param>
		/// <returns>Text of the template</returns>
		internal static string GetTemplate(string strTemplateName)
		{
			Stream			s = null;
			StreamReader	sr = null;

			try
			{
				Assembly	a = System.Reflection.Assembly.GetExecutingAssembly();
				// The resource name is the assembly name plus ".Templates." plus the file name;
				// GetManifestResourceStream returns null when nothing matches, so StreamReader's
				// constructor then throws.
				s = a.GetManifestResourceStream(a.GetName().Name + ".Templates." + strTemplateName);
				sr = new StreamReader(s);

				return sr.ReadToEnd();
			}

			catch (Exception e)
			{
				// Rethrowing with 'throw e' resets the exception's stack trace to this line.
				throw e;
			}

			finally
			{
				// Closes the stream before the reader; closing an already closed stream through
				// the reader does not throw.
				if (s != null)
					s.Close();
				
				if (sr != null)
					sr.Close();
			}
		}
	}
}
