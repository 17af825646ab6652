using System;

namespace PayPal.Web.Controls
{
	/// <summary>
	/// AddToCart Button for Shopping Cart
	/// </summary>
	[System.Web.UI.ToolboxData("<{0}:AddToCartButton runat=server></{0}:AddToCartButton>"),
		System.ComponentModel.DefaultProperty("ItemName")]
	public class AddToCartButton : CartButton
	{
		/// <summary>
		/// PayPal Post Action
		/// </summary>
		[ System.ComponentModel.BindableAttribute(true),
		System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.DescriptionAttribute("PayPal URL to handle the purchase when UseFormGet=FALSE. This is set by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string PostAction 
		{
			get
			{
				// Only this button switches between the sandbox and production URLs on UseSandbox.
				return UseSandbox ? PayPalResources.PostActionSandBoxUrl : PayPalResources.PostActionUrl ;  
			}
		}


		/// <summary>
		/// PayPal Get Action
		/// </summary>
		[ System.ComponentModel.BindableAttribute(true),
		System.ComponentModel.Category("PayPal Required Settings"),
		System.ComponentModel.DescriptionAttribute("PayPal URL to handle the purchase when UseFormGet=TRUE. This is set by PayPal."),
		System.ComponentModel.DefaultValueAttribute("") ]
		public override string GetAction 
		{
			get
			{
				// The GET URL already ends in '&', so appended pairs join without a '?'.
				return UseSandbox ? "https://www.sandbox.paypal.com/cart/add=1&" : "https://www.paypal.com/cart/add=1&" ;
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
				// The add-to-cart GET request is sent with the cart command.
				return "_cart";
			}
		}
		

		/// <summary>
		/// AddToCart Form
		/// </summary>
		public AddToCartButton()
		{
			// Set image
			ImageUrl = PayPalResources.AddToCartButtonImageUrl;

			// Post as QS by default
			UseFormGet = true;

			// Post in a popup window by default
			UsePopup = true;
		}
	}
}
