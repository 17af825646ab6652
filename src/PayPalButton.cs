using System;
using System.Web;
using System.Web.UI;
using System.Text;

namespace PayPal.Web.Controls
{
	/// <summary>
	/// PayPal Button - the image button that sends the buyer to PayPal when clicked
	/// </summary>
	public abstract class PayPalButton : System.Web.UI.WebControls.ImageButton
	{
		/// <summary>
		/// Send as query string?
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("If set to TRUE, the buyer is redirected to GetAction with the PayPal variables in the query string. If omitted or set to FALSE, a form holding them posts itself to PostAction."),
		System.ComponentModel.DefaultValueAttribute(false),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Settings") ]
		public bool UseFormGet 
		{
			get
			{
				if (ViewState["UseFormGet"] == null)
					return false;

				return (bool)ViewState["UseFormGet"];
			}


			set 
			{
				ViewState["UseFormGet"] = value;
			}
		}


		/// <summary>
		/// Open PayPal in a popup window?
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("If set to TRUE, PayPal opens in a popup window and the shop's page stays where it is."),
		System.ComponentModel.DefaultValueAttribute(false),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Settings") ]
		public bool UsePopup 
		{
			get
			{
				if (ViewState["UsePopup"] == null)
					return false;

				return (bool)ViewState["UsePopup"];
			}


			set 
			{
				ViewState["UsePopup"] = value;
			}
		}


		/// <summary>
		/// Use the PayPal sandbox?
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("If set to TRUE, the buttons that support it send the buyer to the PayPal sandbox instead of production."),
		System.ComponentModel.DefaultValueAttribute(false),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Settings") ]
		public bool UseSandbox 
		{
			get
			{
				if (ViewState["UseSandbox"] == null)
					return false;

				return (bool)ViewState["UseSandbox"];
			}


			set 
			{
				ViewState["UseSandbox"] = value;
			}
		}


		/// <summary>
		/// PayPal Post Action
		/// </summary>
		public abstract string PostAction 
		{
			get;
		}


		/// <summary>
		/// PayPal Get Action
		/// </summary>
		public abstract string GetAction 
		{
			get;
		}


		/// <summary>
		/// PayPal CmdType
		/// </summary>
		public abstract string CmdType 
		{
			get;
		}


		/// <summary>
		/// Item name
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Description of the item. If omitted, the buyer will see a field in which to enter the item name. Corresponds to the PayPal 'item_name' variable."),
		System.ComponentModel.DefaultValueAttribute(""),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Payment Settings") ]
		public string ItemName 
		{
			get
			{
				if (ViewState["ItemName"] == null)
					return "";

				return (string)ViewState["ItemName"];
			}


			set 
			{
				ViewState["ItemName"] = value;
			}
		}


		/// <summary>
		/// Merchant's PayPal account
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Email address of the PayPal account that receives the payment. Corresponds to the PayPal 'business' variable."),
		System.ComponentModel.DefaultValueAttribute(""),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Required Settings") ]
		public string BusinessEmail 
		{
			get
			{
				if (ViewState["BusinessEmail"] == null)
					return "";

				return (string)ViewState["BusinessEmail"];
			}


			set 
			{
				ViewState["BusinessEmail"] = value;
			}
		}


		/// <summary>
		/// Customer contact information
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Buyer's name, address and phones, written as 13 parts separated by ';': Address1;Address2;City;DayPhoneA;DayPhoneB;DayPhoneC;FirstName;LastName;NightPhoneA;NightPhoneB;NightPhoneC;State;Zip."),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Customer Settings") ]
		public CustomerInfo Customer 
		{
			get
			{
				if (ViewState["Customer"] == null)
					return new CustomerInfo();

				return (CustomerInfo)ViewState["Customer"];
			}


			set 
			{
				ViewState["Customer"] = value;
			}
		}


		/// <summary>
		/// Client script run on click: opens the popup and sends this postback into it
		/// </summary>
		public override string OnClientClick 
		{
			get
			{
				if (!UsePopup)
					return base.OnClientClick;

				// The form's target is restored once the postback has left, so the shop's later
				// postbacks stay in its own window.
				return "window.open('', 'PayPal', 'width=800,height=600,resizable=yes,scrollbars=yes');"
					+ "var f = this.form; f.target = 'PayPal'; setTimeout(function() { f.target = ''; }, 0);"
					+ base.OnClientClick;
			}


			set 
			{
				base.OnClientClick = value;
			}
		}


		/// <summary>
		/// Form for a PayPal button
		/// </summary>
		protected PayPalButton()
		{}


		/// <summary>
		/// Create the query string that needs to be sent to PayPal
		/// </summary>
		/// <returns>Query string of key-value pairs</returns>
		protected virtual string CreateAdditionalQueryStringUrlEntries()
		{
			StringBuilder strQS = new StringBuilder();
			CustomerInfo customer = Customer;

			// Every GetAction ends in '&' or '/', so the query begins here with no separator.
			strQS.Append("cmd=").Append(HttpUtility.UrlEncode(CmdType));
			strQS.Append("&business=").Append(HttpUtility.UrlEncode(BusinessEmail));
			strQS.Append("&item_name=").Append(HttpUtility.UrlEncode(ItemName));
			strQS.Append("&first_name=").Append(HttpUtility.UrlEncode(customer.FirstName));
			strQS.Append("&last_name=").Append(HttpUtility.UrlEncode(customer.LastName));
			strQS.Append("&address1=").Append(HttpUtility.UrlEncode(customer.Address1));
			strQS.Append("&address2=").Append(HttpUtility.UrlEncode(customer.Address2));
			strQS.Append("&city=").Append(HttpUtility.UrlEncode(customer.City));
			strQS.Append("&state=").Append(HttpUtility.UrlEncode(customer.State));
			strQS.Append("&zip=").Append(HttpUtility.UrlEncode(customer.Zip));
			strQS.Append("&night_phone_a=").Append(HttpUtility.UrlEncode(customer.NightPhoneA));
			strQS.Append("&night_phone_b=").Append(HttpUtility.UrlEncode(customer.NightPhoneB));
			strQS.Append("&night_phone_c=").Append(HttpUtility.UrlEncode(customer.NightPhoneC));
			strQS.Append("&day_phone_a=").Append(HttpUtility.UrlEncode(customer.DayPhoneA));
			strQS.Append("&day_phone_b=").Append(HttpUtility.UrlEncode(customer.DayPhoneB));
			strQS.Append("&day_phone_c=").Append(HttpUtility.UrlEncode(customer.DayPhoneC));

			return strQS.ToString();
		}


		/// <summary>
		/// Create the hidden form fields that need to be sent to PayPal
		/// </summary>
		/// <returns>Hidden input lines</returns>
		protected virtual string CreateAdditionalRedirectFormEntries()
		{
			StringBuilder strRedirectForm = new StringBuilder();
			CustomerInfo customer = Customer;
			string strLine = "\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n";

			strRedirectForm.AppendFormat(strLine, "cmd", HttpUtility.HtmlAttributeEncode(CmdType));
			strRedirectForm.AppendFormat(strLine, "business", HttpUtility.HtmlAttributeEncode(BusinessEmail));
			strRedirectForm.AppendFormat(strLine, "item_name", HttpUtility.HtmlAttributeEncode(ItemName));
			strRedirectForm.AppendFormat(strLine, "first_name", HttpUtility.HtmlAttributeEncode(customer.FirstName));
			strRedirectForm.AppendFormat(strLine, "last_name", HttpUtility.HtmlAttributeEncode(customer.LastName));
			strRedirectForm.AppendFormat(strLine, "address1", HttpUtility.HtmlAttributeEncode(customer.Address1));
			strRedirectForm.AppendFormat(strLine, "address2", HttpUtility.HtmlAttributeEncode(customer.Address2));
			strRedirectForm.AppendFormat(strLine, "city", HttpUtility.HtmlAttributeEncode(customer.City));
			strRedirectForm.AppendFormat(strLine, "state", HttpUtility.HtmlAttributeEncode(customer.State));
			strRedirectForm.AppendFormat(strLine, "zip", HttpUtility.HtmlAttributeEncode(customer.Zip));
			strRedirectForm.AppendFormat(strLine, "night_phone_a", HttpUtility.HtmlAttributeEncode(customer.NightPhoneA));
			strRedirectForm.AppendFormat(strLine, "night_phone_b", HttpUtility.HtmlAttributeEncode(customer.NightPhoneB));
			strRedirectForm.AppendFormat(strLine, "night_phone_c", HttpUtility.HtmlAttributeEncode(customer.NightPhoneC));
			strRedirectForm.AppendFormat(strLine, "day_phone_a", HttpUtility.HtmlAttributeEncode(customer.DayPhoneA));
			strRedirectForm.AppendFormat(strLine, "day_phone_b", HttpUtility.HtmlAttributeEncode(customer.DayPhoneB));
			strRedirectForm.AppendFormat(strLine, "day_phone_c", HttpUtility.HtmlAttributeEncode(customer.DayPhoneC));

			return strRedirectForm.ToString();
		}


		/// <summary>
		/// Send the buyer to PayPal once the page's own Click handlers have run
		/// </summary>
		protected override void OnClick(ImageClickEventArgs e)
		{
			base.OnClick(e);

			if (UseFormGet)
			{
				Page.Response.Redirect(GetAction + CreateAdditionalQueryStringUrlEntries());
				return;
			}

			// Replace the page with a form that posts itself to PayPal.
			Page.Response.Clear();
			Page.Response.Write(String.Format(PayPalResources.GetTemplate("RedirectForm.htm"), PostAction, CreateAdditionalRedirectFormEntries()));
			Page.Response.End();
		}
	}
}
