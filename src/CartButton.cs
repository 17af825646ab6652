using System.Globalization;
using System.Text;


namespace PayPal.Web.Controls
{
	/// <summary>
	/// Shopping Button - These buttons are ones dedicated to cart purchases
	/// </summary>
	public abstract class CartButton : ShoppingButton
	{
		/// <summary>
		/// Payment HandlingCart
		/// </summary>
		[ System.ComponentModel.DescriptionAttribute("Optional single handling fee to be charged cart-wide. Corresponds to the PayPal 'handling_cart' variable."),
		System.ComponentModel.DefaultValueAttribute(""),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Pricing Settings") ]
		public float HandlingCart 
		{
			get
			{
				// Unset reads as 0, the same as an explicit zero cart-wide handling fee.
				if (ViewState["HandlingCart"] == null)
					return 0.00f;
				
				// Unlike the inherited prices, this is a float with no rounding, so the setter's
				// value goes out unchanged.
				return (float)ViewState["HandlingCart"];
			}


			set 
			{
				ViewState["HandlingCart"] = value;
			}
		}







		/// <summary>
		/// Form for a cart button
		/// </summary>
		protected CartButton()
		{}


		/// <summary>
		/// Create the specific query string that need to be sent to PayPal
		/// </summary>
		/// <returns>Query string of key-value pairs</returns>
		protected override string CreateAdditionalQueryStringUrlEntries()
		{
			StringBuilder strQS = new StringBuilder();

			// Appends after all ShoppingButton pricing fields, so handling_cart always follows
			// shipping2.
			strQS.Append(base.CreateAdditionalQueryStringUrlEntries());
			strQS.Append("&handling_cart=").Append(HandlingCart.ToString(CultureInfo.InvariantCulture));

			return strQS.ToString();
		}


		/// <summary>
		/// Create the specific query string that need to be sent to PayPal
		/// </summary>
		/// <returns>Query string of key-value pairs</returns>
		protected override string CreateAdditionalRedirectFormEntries()
		{
			StringBuilder strRedirectForm = new StringBuilder();

			strRedirectForm.Append(base.CreateAdditionalRedirectFormEntries());
			// Mirrors the query-string entry so GET and POST submissions carry the same
			// handling_cart value.
			strRedirectForm.AppendFormat(CultureInfo.InvariantCulture, "\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", "handling_cart", HandlingCart);

			return strRedirectForm.ToString();
		}
	}
}
