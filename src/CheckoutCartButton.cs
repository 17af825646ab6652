using System;

namespace PayPal.Web.Controls
{
	/// <summary>
	/// Checkout Button for Shopping Cart
	/// </summary>
	[System.Web.UI.ToolboxData("<{0}:CheckoutCartButton runat=server></{0}:CheckoutCartButton>"),
	System.ComponentModel.DefaultProperty("ItemName")]
	public class CheckoutCartButton : ShoppingButton
	{
		/// <summary>
		/// PayPal Post Action
		/// </summary>
		[ System.ComponentModel.BindableAttribute(true),
		System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.DescriptionAttribute("PayPal URL to handle the purchase when UseFormGet=FALSE. This is defined by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string PostAction 
		{
			get
			{
				return PayPalResources.PostActionUrl ;  
			}
		}


		/// <summary>
		/// PayPal Get Action
		/// </summary>
		[ System.ComponentModel.BindableAttribute(true),
		System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.DescriptionAttribute("PayPal URL to handle the purchase when UseFormGet=TRUE. This is defined by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string GetAction 
		{
			get
			{
				return "https://www.paypal.com/cart/checkout=1&" ;
			}
		}
		
		
		/// <summary>
		/// PayPal CmdType
		/// </summary>
		[ System.ComponentModel.BindableAttribute(true),
		System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.DescriptionAttribute("PayPal command setting. This is only used when UseFormGet=TRUE. This is defined by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string CmdType 
		{
			get
			{
				return "_cart";
			}
		}
		
		
		/// <summary>
		/// Checkout Cart form
		/// </summary>
		public CheckoutCartButton()
		{
			// Set image
			ImageUrl = PayPalResources.CheckoutCartButtonImageUrl;

			// Post as QS by default
			UseFormGet = true;

			// Post in a popup window by default
			UsePopup = true;
		}
	}
}
