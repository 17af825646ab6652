using System;
using System.Text;


namespace PayPal.Web.Controls
{
	/// <summary>
	/// Buy Now Buttons for Shopping Cart
	/// </summary>
	[System.Web.UI.ToolboxData("<{0}:BuyNowButton runat=server></{0}:BuyNowButton>"),
	System.ComponentModel.DefaultProperty("ItemName")]
	public class BuyNowButton : ShoppingButton
	{
		/// <summary>
		/// Quantity can be edited by the user?
		/// </summary>
		[System.ComponentModel.Category("PayPal Payment Settings"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.DescriptionAttribute("If set to TRUE, the user will be able to edit the quantity. This means your customers will see a field next to quantity, which they must complete. If omitted or set to FALSE, the quantity will not be editable by the user. Instead, it will default to '1'. Corresponds to the PayPal 'undefined_quantity' variable."),
		System.ComponentModel.DefaultValueAttribute(false)]
		public bool EditableQuantity 
		{
			get
			{
				// Unset means the buyer cannot edit the quantity.
				if (ViewState["EditableQuantity"] == null)
					return false;

				return (bool)ViewState["EditableQuantity"];
			}


			set 
			{
				ViewState["EditableQuantity"] = value;
			}
		}
		
			

		/// <summary>
		/// PayPal Post Action
		/// </summary>
		[ System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.DescriptionAttribute("PayPal URL to handle the purchase when UseFormGet=FALSE. This is defined by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string PostAction 
		{
			get
			{
				// Always the production URL; UseSandbox has no effect on this button's POST
				// target.
				return PayPalResources.PostActionUrl ;  
			}
		}


		/// <summary>
		/// PayPal Get Action
		/// </summary>
		[ System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.DescriptionAttribute("PayPal URL to handle the purchase when UseFormGet=TRUE. This is defined by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string GetAction 
		{
			get
			{
				// Always production, whatever UseSandbox says.
				return "https://www.paypal.com/xclick/" ;
			}
		}


		/// <summary>
		/// PayPal CmdType
		/// </summary>
		[ System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.DescriptionAttribute("PayPal command setting. This is only used when UseFormGet=TRUE. This is defined by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string CmdType 
		{
			get
			{
				// The single-item command, unlike the cart buttons.
				return "_xclick";
			}
		}
		
		
		/// <summary>
		/// BuyNow form
		/// </summary>
		public BuyNowButton()
		{
			// Set the button image
			ImageUrl = PayPalResources.BuyNowButtonImageUrl;
		}


		/// <summary>
		/// Create the specific query string that need to be sent to PayPal
		/// </summary>
		/// <returns>Query string of key-value pairs</returns>
		protected override string CreateAdditionalQueryStringUrlEntries()
		{
			StringBuilder strQS = new StringBuilder();

			strQS.Append(base.CreateAdditionalQueryStringUrlEntries());
			// The flag is sent as 1 or 0 rather than true or false.
			strQS.Append("&undefined_quantity=").Append((EditableQuantity) ? 1 : 0);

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
			// Same 1 or 0 encoding as the query string, so GET and POST submissions agree.
			strRedirectForm.AppendFormat("\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", "undefined_quantity", (EditableQuantity) ? 1 : 0);

			return strRedirectForm.ToString();
		}
	}
}
