using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xunit;

namespace PayPal.Web.Controls.Tests
{
	/// <summary>
	/// The rules of the markup text, the prices and the shopping items
	/// </summary>
	public class RulesTests
	{
		/// <summary>
		/// Customer details as a page writes them
		/// </summary>
		private const string strCustomer = "1 Main St;Apt 2;Springfield;217;555;0123;Jane;Doe;217;555;0456;IL;62701";


		/// <summary>
		/// The markup text, an empty one too, becomes a CustomerInfo and is written back the same
		/// </summary>
		[Fact]
		public void CustomerInfoConvertsFromAndToMarkupText()
		{
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(CustomerInfo));
			CustomerInfo customer = (CustomerInfo)converter.ConvertFromInvariantString(strCustomer);

			Assert.Equal("Jane", customer.FirstName);
			Assert.Equal("IL", customer.State);
			Assert.Equal("0123", customer.DayPhoneC);
			Assert.Equal("0456", customer.NightPhoneC);
			Assert.Equal(strCustomer + ";", converter.ConvertToInvariantString(customer));

			string strEmpty = converter.ConvertToInvariantString(new CustomerInfo());
			Assert.Equal(strEmpty, converter.ConvertToInvariantString(converter.ConvertFromInvariantString(strEmpty)));
		}


		/// <summary>
		/// One bad part makes the conversion throw
		/// </summary>
		[Fact]
		public void CustomerInfoRejectsBadParts()
		{
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(CustomerInfo));

			Assert.Throws<ArgumentOutOfRangeException>(() => converter.ConvertFromInvariantString(strCustomer.Replace(";IL;", ";ILL;")));
			Assert.Throws<ArgumentOutOfRangeException>(() => converter.ConvertFromInvariantString(strCustomer.Replace(";0123;", ";01a3;")));
			Assert.Throws<ArgumentOutOfRangeException>(() => converter.ConvertFromInvariantString(strCustomer.Replace(";Jane;", ";" + new string('J', 33) + ";")));
		}


		/// <summary>
		/// Prices are rounded to cents when set, and an unset quantity reads 1
		/// </summary>
		[Fact]
		public void PricesRoundToCentsAndQuantityDefaultsToOne()
		{
			BuyNowButton button = new BuyNowButton();
			button.Amount = 12.345;
			button.Shipping = 2.556;

			Assert.Equal(12.34, button.Amount);
			Assert.Equal(2.56, button.Shipping);
			Assert.Equal(1, button.Quantity);
		}


		/// <summary>
		/// The collection keeps cart items in order through Add, Insert and Remove
		/// </summary>
		[Fact]
		public void ShoppingItemCollectionKeepsItemsInOrder()
		{
			CartItem mug = new CartItem("Mug", 5f), cup = new CartItem("Cup", 3f), jug = new CartItem("Jug", 9f);
			ShoppingItemCollection items = new ShoppingItemCollection();
			items.Add(mug);
			items.Add(jug);
			items.Insert(1, cup);

			Assert.Equal(1, items.IndexOf(cup));
			Assert.Same(jug, items[2]);
			items.Remove(mug);
			Assert.False(items.Contains(mug));

			List<ShoppingItem> walked = new List<ShoppingItem>();
			foreach (ShoppingItem item in items)
				walked.Add(item);
			Assert.Equal(new ShoppingItem[] { cup, jug }, walked);
		}


		/// <summary>
		/// Item names and numbers stop at 127 characters, option names at 64
		/// </summary>
		[Fact]
		public void ShoppingItemRejectsLongNames()
		{
			CartItem item = new CartItem();
			item.ItemName = new string('n', 127);
			item.Option1FieldName = new string('o', 64);

			Assert.Throws<ArgumentOutOfRangeException>(() => item.ItemName = new string('n', 128));
			Assert.Throws<ArgumentOutOfRangeException>(() => item.ItemNumber = new string('n', 128));
			Assert.Throws<ArgumentOutOfRangeException>(() => item.Option2FieldName = new string('o', 65));
		}
	}
}
