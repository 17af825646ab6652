/*
 * Holds the pricing settings shared by the purchase buttons and adds them to the two outputs a
 * button can produce: a query string and a block of hidden form inputs. Each money property is
 * kept in ViewState under its own key, reads back a default when the key is absent, and is rounded
 * to two decimals when set. Both Create methods first take the base class's text and then append
 * five pricing pairs. Subclasses such as CartButton and BuyNowButton override them again, call
 * these first and add their own pairs after them, so the output runs from base entries to subclass
 * entries.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Text;

namespace PayPal.Web.Controls
{
	/// <summary>
	/// Shopping Button - These buttons are ones remain available for either single purchases or carts
	/// </summary>
	public abstract class ShoppingButton : PayPalButton
	{
		/// <summary>
		/// Payment amount
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("The price or amount of the purchase, not including shipping, handling, or tax. If omitted, this value will be editable by the buyer at the time of purchase. Corresponds to the PayPal 'amount' variable."),
		System.ComponentModel.DefaultValueAttribute(0.0f),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Pricing Settings") ]
		public double Amount 
		{
			get
			{
				// A key that was never set reads as null, so an unset Amount yields 0.00, in line
				// with its DefaultValue attribute.
				if (ViewState["Amount"] == null)
					return 0.00;
				
				// The unboxing cast works because the setter only stores a double under this key.
				return (double)ViewState["Amount"];
			}


			set 
			{
				try
				{
					double dAmount = System.Convert.ToDouble(value);
					// This keeps two decimals, so 4.567 is stored as 4.57 and later written as
					// 4.57 in both outputs.
					dAmount = System.Math.Round(dAmount, 2);
					
					ViewState["Amount"] = dAmount;
				}

				catch
				{
					// Any failure in the conversion is rethrown as a plain Exception whose message
					// names the property and the given value.
					throw new Exception("Invalid value ("+value.ToString()+") for Amount property");

				}
			}
		}
		
		/// <summary>
		/// Payment shipping
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("The cost of shipping this item if you have enabled item-specific shipping costs. Corresponds to the PayPal 'shipping' variable."),
		System.ComponentModel.DefaultValueAttribute(0.0f),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Pricing Settings") ]
		public double Shipping 
		{
			get
			{
				// Shipping, ShippingAdditional and Handling use the same pattern as Amount: an
				// absent key reads 0.00 and set values are rounded to two decimals.
				if (ViewState["Shipping"] == null)
					return 0.00;
				
				return (double)ViewState["Shipping"];
			}


			set 
			{
				try
				{
					double dShipping = System.Convert.ToDouble(value);
					dShipping = System.Math.Round(dShipping, 2);
					
					ViewState["Shipping"] = dShipping;
				}

				catch
				{
					throw new Exception("Invalid value ("+value.ToString()+") for Shipping property");
				}
			}
		}


		/// <summary>
		/// Payment additional shipping
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("The cost of shipping each additional item. If omitted, and your Profile-based shipping is enabled, your customer will be charged that amount or percentage defined in your Profile. Corresponds to the PayPal 'shipping2' variable."),
		System.ComponentModel.DefaultValueAttribute(0.0f),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Pricing Settings") ]
		public double ShippingAdditional 
		{
			get
			{
				if (ViewState["ShippingAdditional"] == null)
					return 0.00;
				
				return (double)ViewState["ShippingAdditional"];
			}
			set 
			{
				try
				{
					double dShippingAdditional = System.Convert.ToDouble(value);
					dShippingAdditional = System.Math.Round(dShippingAdditional, 2);
					
					ViewState["ShippingAdditional"] = dShippingAdditional;
				}

				catch
				{
					throw new Exception("Invalid value ("+value.ToString()+") for ShippingAdditional property");
				}
			}
		}


		/// <summary>
		/// Payment handling
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("The cost of handling. This is not quantity-specific. The same handling will be charged regardless of the number of items purchased. If omitted, no handling charges will be assessed. Corresponds to the PayPal 'handling' variable."),
		System.ComponentModel.DefaultValueAttribute(0.0f),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Pricing Settings") ]
		public double Handling 
		{
			get
			{
				if (ViewState["Handling"] == null)
					return 0.00;
				
				return (double)ViewState["Handling"];
			}


			set 
			{
				try
				{
					double dHandling = System.Convert.ToDouble(value);
					dHandling = System.Math.Round(dHandling, 2);
					
					ViewState["Handling"] = dHandling;
				}

				catch
				{
					throw new Exception("Invalid value ("+value.ToString()+") for Handling property");
				}
			}
		}
		
		
		/// <summary>
		/// Payment quantity
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("The quantity of items to be purchased. If omitted, this value will default to '1' and will not be shown in the payment flow. Corresponds to the PayPal 'handling' variable."),
		System.ComponentModel.DefaultValueAttribute(1),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Category("PayPal Pricing Settings") ]
		public int Quantity 
		{
			get
			{
				// Quantity defaults to 1 rather than 0, and its setter stores the value without
				// checks, so 0 or a negative number reaches both outputs unchanged.
				if (ViewState["Quantity"] == null)
					return 1;
				
				return (int)ViewState["Quantity"];
			}


			set 
			{
				ViewState["Quantity"] = value;
			}
		}
		


		/// <summary>
		/// Form for a shopping button
		/// </summary>
		protected ShoppingButton()
		{}

		
		/// <summary>
		/// Create the specific query string that need to be sent to PayPal
		/// </summary>
		/// <returns>Query string of key-value pairs</returns>
		protected override string CreateAdditionalQueryStringUrlEntries()
		{
			StringBuilder strQS = new StringBuilder();

			// Each appended pair starts with '&', so the pieces join without separator logic, and
			// the base text must come first to keep the pairs in order.
			strQS.Append(base.CreateAdditionalQueryStringUrlEntries());
			// Doubles are written with the invariant culture, so a culture that uses a comma as
			// decimal separator still writes 12.5.
			strQS.Append("&amount=").Append(Amount.ToString(CultureInfo.InvariantCulture));
			strQS.Append("&handling=").Append(Handling.ToString(CultureInfo.InvariantCulture));
			strQS.Append("&quantity=").Append(Quantity);
			strQS.Append("&shipping=").Append(Shipping.ToString(CultureInfo.InvariantCulture));
			strQS.Append("&shipping2=").Append(ShippingAdditional.ToString(CultureInfo.InvariantCulture));

			return strQS.ToString();
		}


		/// <summary>
		/// Create the specific query string that need to be sent to PayPal
		/// </summary>
		/// <returns>Query string of key-value pairs</returns>
		protected override string CreateAdditionalRedirectFormEntries()
		{
			StringBuilder strRedirectForm = new StringBuilder();

			// The hidden inputs carry the same five names, in the same order, as the query string
			// pairs, and each input ends with a newline.
			strRedirectForm.Append(base.CreateAdditionalRedirectFormEntries());
			// The invariant culture makes doubles render with a dot, so an Amount of 12.5 becomes
			// value="12.5" under any thread culture.
			strRedirectForm.AppendFormat(CultureInfo.InvariantCulture, "\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", "amount", Amount);
			strRedirectForm.AppendFormat(CultureInfo.InvariantCulture, "\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", "handling", Handling);
			// Quantity is an integer, so no format provider is passed here.
			strRedirectForm.AppendFormat("\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", "quantity", Quantity);
			strRedirectForm.AppendFormat(CultureInfo.InvariantCulture, "\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", "shipping", Shipping);
			strRedirectForm.AppendFormat(CultureInfo.InvariantCulture, "\t<input type=\"hidden\" name=\"{0}\" value=\"{1}\">\n", "shipping2", ShippingAdditional);

			return strRedirectForm.ToString();
		}
	}
}
