using System;
using System.Globalization;
using System.ComponentModel;

namespace PayPal.Web.Controls
{
	/// <summary>
	/// Customer contact information - Optional PayPal variables
	/// </summary>
	[Serializable(),
	TypeConverter(typeof(CustomerInfoConverter)) ]
	public class CustomerInfo
	{
		/// <summary>
		/// Shipping Firstname
		/// </summary>
		private string						_strFirstName;


		/// <summary>
		/// Shipping Lastname
		/// </summary>
		private string						_strLastName;


		/// <summary>
		/// Shipping Address1
		/// </summary>
		private string						_strAddress1;


		/// <summary>
		/// Shipping Address2
		/// </summary>
		private string						_strAddress2;


		/// <summary>
		/// Shipping City
		/// </summary>
		private string						_strCity;


		/// <summary>
		/// Shipping State
		/// </summary>
		private string						_strState;


		/// <summary>
		/// Shipping Zip
		/// </summary>
		private string						_strZip;


		/// <summary>
		/// Customer NightPhoneA
		/// </summary>
		private string						_strNightPhoneA;


		/// <summary>
		/// Customer NightPhoneB
		/// </summary>
		private string						_strNightPhoneB;


		/// <summary>
		/// Customer NightPhoneC
		/// </summary>
		private string						_strNightPhoneC;


		/// <summary>
		/// Customer DayPhoneA
		/// </summary>
		private string						_strDayPhoneA;


		/// <summary>
		/// Customer DayPhoneB
		/// </summary>
		private string						_strDayPhoneB;


		/// <summary>
		/// Customer DayPhoneC
		/// </summary>
		private string						_strDayPhoneC;


		/// <summary>
		/// Shipping Firstname
		/// </summary>
		public string FirstName
		{
			get
			{
				return _strFirstName;
			}
			
			set
			{
				// The length check runs before assignment, so null throws NullReferenceException.
				if (value.Length > 32)
					throw new ArgumentOutOfRangeException("value", "FirstName can be at most 32 characters.");

				_strFirstName = value;
			}
		}


		/// <summary>
		/// Shipping Lastname
		/// </summary>
		public string LastName
		{
			get
			{
				return _strLastName;
			}
			
			set
			{
				if (value.Length > 64)
					throw new ArgumentOutOfRangeException("value", "LastName can be at most 64 characters.");

				_strLastName = value;
			}
		}


		/// <summary>
		/// Shipping Address1
		/// </summary>
		public string Address1
		{
			get
			{
				return _strAddress1;
			}
			
			set
			{
				if (value.Length > 100)
					throw new ArgumentOutOfRangeException("value", "Address1 can be at most 100 characters.");

				_strAddress1 = value;
			}
		}


		/// <summary>
		/// Shipping Address2
		/// </summary>
		public string Address2
		{
			get
			{
				return _strAddress2;
			}
			
			set
			{
				// The only address field with no length limit.
				_strAddress2 = value;
			}
		}


		/// <summary>
		/// Shipping City
		/// </summary>
		public string City
		{
			get
			{
				return _strCity;
			}
			
			set
			{
				if (value.Length > 100)
					throw new ArgumentOutOfRangeException("value", "City can be at most 100 characters.");

				_strCity = value;
			}
		}


		/// <summary>
		/// Shipping State
		/// </summary>
		public string State
		{
			get
			{
				return _strState;
			}
			
			set
			{
				// An exact-length rule: empty strings fail here, though ConvertFrom skips an empty
				// State part.
				if (value.Length != 2)
					throw new ArgumentOutOfRangeException("value", "State must be exactly 2 characters and must be an official abbreviation.");

				_strState = value;
			}
		}


		/// <summary>
		/// Shipping Zip
		/// </summary>
		public string Zip
		{
			get
			{
				return _strZip;
			}
			
			set
			{
				if (value.Length > 32)
					throw new ArgumentOutOfRangeException("value", "Zip can be at most 32 numbers.");

				_strZip = value;
			}
		}


		/// <summary>
		/// Customer NightPhoneA
		/// </summary>
		public string NightPhoneA
		{
			get
			{
				return _strNightPhoneA;
			}
			
			set
			{
				if (value.Length > 3)
					throw new ArgumentOutOfRangeException("value", "NightPhoneA can be at most 3 numbers.");

				// int.Parse rejects non-digits and empty strings; it accepts a sign or surrounding
				// spaces that fit in 3 characters, such as "-12".
				try
				{
					// The parsed number is thrown away; only the success of the parse matters, and
					// the original string is stored.
					int.Parse(value);
				}

				catch (Exception )
				{
					throw new ArgumentOutOfRangeException("value", "NightPhoneA can be at most 3 numbers.");
				}

				_strNightPhoneA = value;
			}
		}


		/// <summary>
		/// Customer NightPhoneB
		/// </summary>
		public string NightPhoneB
		{
			get
			{
				return _strNightPhoneB;
			}
			
			set
			{
				if (value.Length > 3)
					throw new ArgumentOutOfRangeException("value", "NightPhoneB can be at most 3 numbers.");

				try
				{
					int.Parse(value);
				}

				catch (Exception )
				{
					throw new ArgumentOutOfRangeException("value", "NightPhoneB can be at most 3 numbers.");
				}

				_strNightPhoneB = value;
			}
		}


		/// <summary>
		/// Customer NightPhoneC
		/// </summary>
		public string NightPhoneC
		{
			get
			{
				return _strNightPhoneC;
			}
			
			set
			{
				// The last phone group allows four digits where the first two allow three.
				if (value.Length > 4)
					throw new ArgumentOutOfRangeException("value", "NightPhoneC can be at most 4 numbers.");

				try
				{
					int.Parse(value);
				}

				catch (Exception )
				{
					throw new ArgumentOutOfRangeException("value", "NightPhoneC can be at most 4 numbers.");
				}

				_strNightPhoneC = value;
			}
		}


		/// <summary>
		/// Customer DayPhoneA
		/// </summary>
		public string DayPhoneA
		{
			get
			{
				return _strDayPhoneA;
			}
			
			set
			{
				if (value.Length > 3)
					throw new ArgumentOutOfRangeException("value", "DayPhoneA can be at most 3 numbers.");

				try
				{
					int.Parse(value);
				}

				catch (Exception )
				{
					throw new ArgumentOutOfRangeException("value", "DayPhoneA can be at most 3 numbers.");
				}

				_strDayPhoneA = value;
			}
		}


		/// <summary>
		/// Customer DayPhoneB
		/// </summary>
		public string DayPhoneB
		{
			get
			{
				return _strDayPhoneB;
			}
			
			set
			{
				if (value.Length > 3)
					throw new ArgumentOutOfRangeException("value", "DayPhoneB can be at most 3 numbers.");

				try
				{
					int.Parse(value);
				}

				catch (Exception )
				{
					throw new ArgumentOutOfRangeException("value", "DayPhoneB can be at most 3 numbers.");
				}

				_strDayPhoneB = value;
			}
		}


		/// <summary>
		/// Customer DayPhoneC
		/// </summary>
		public string DayPhoneC
		{
			get
			{
				return _strDayPhoneC;
			}
			
			set
			{
				if (value.Length > 4)
					throw new ArgumentOutOfRangeException("value", "DayPhoneC can be at most 4 numbers.");

				try
				{
					int.Parse(value);
				}

				catch (Exception )
				{
					throw new ArgumentOutOfRangeException("value", "DayPhoneC can be at most 4 numbers.");
				}

				_strDayPhoneC = value;
			}
		}


		/// <summary>
		/// Customer Info
		/// </summary>
		public CustomerInfo( )
			: this("", "", "", "", "", "", "", "", "", "", "", "", "")
		{
		}


		/// <summary>
		/// Customer Info
		/// </summary>
		public CustomerInfo( string firstName, string lastName, string address1, string address2, string city, string state, 
							string zip, string nightPhoneA, string nightPhoneB, string nightPhoneC, string dayPhoneA, string dayPhoneB, string dayPhoneC )
		{
			// Assigns the fields directly, so none of the length, State or digit checks run here.
			_strFirstName = firstName;		_strLastName = lastName;				_strAddress1 = address1;			_strAddress2 = address2;
			_strCity = city;				_strState = state;						_strZip = zip;						
			_strNightPhoneA = nightPhoneA;	_strNightPhoneB = nightPhoneB;			_strNightPhoneC = nightPhoneC;
			_strDayPhoneA = dayPhoneA;		_strDayPhoneB = dayPhoneB;				_strDayPhoneC = dayPhoneC;
		}		
	}


	







	/// <summary>
	/// Type converter class to customerinfo object
	/// </summary>
	internal class CustomerInfoConverter : TypeConverter
	{
		/// <summary>
		/// TypeConverter default constructor
		/// </summary>
		public CustomerInfoConverter()
		{}


		/// <summary>
		/// called by ASPX pages, so that page designers can them type in CustomerInfo properties in ascii encoded along a few semi-colons
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			// Only strings are accepted as a source; other types fall through to the base
			// converter.
			if (sourceType == typeof(string))
				return true;

			return base.CanConvertFrom(context, sourceType);
		}


		/// <summary>
		/// Called to convert CustomerInfo back to string for ascii encoded designer text
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType);
		}


		/// <summary>
		/// Called by ASPX pages, so that page designers can them type in CustomerInfo properties in 
		/// ascii encoded along a few semi-colons
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				// Assigning through the setters here applies every validation, so one bad part
				// makes the whole conversion throw.
				CustomerInfo customer = new CustomerInfo();
			
				// assuming text has 13 values separated by semi-colons
				string[] rgstrProp = ((string)value).Split(';');
				// This field order must match ConvertTo exactly; it is alphabetical by property
				// name, not the constructor's order.
				customer.Address1 = rgstrProp[0];
				customer.Address2 = rgstrProp[1];
				customer.City = rgstrProp[2];
				// An empty phone or State part keeps the empty default that ConvertTo writes as such.
				if (rgstrProp[3].Length > 0)
					customer.DayPhoneA = rgstrProp[3];
				if (rgstrProp[4].Length > 0)
					customer.DayPhoneB = rgstrProp[4];
				if (rgstrProp[5].Length > 0)
					customer.DayPhoneC = rgstrProp[5];
				customer.FirstName = rgstrProp[6];
				customer.LastName = rgstrProp[7];
				if (rgstrProp[8].Length > 0)
					customer.NightPhoneA = rgstrProp[8];
				if (rgstrProp[9].Length > 0)
					customer.NightPhoneB = rgstrProp[9];
				if (rgstrProp[10].Length > 0)
					customer.NightPhoneC = rgstrProp[10];
				if (rgstrProp[11].Length > 0)
					customer.State = rgstrProp[11];
				customer.Zip = rgstrProp[12];

				return customer;
			}

			return base.ConvertFrom(context, culture, value);
		}
		

		/// <summary>
		/// Called to convert CustomerInfo back to string.  Creates designer text.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context,CultureInfo culture,object value,Type destinationType) 
		{
			if (destinationType == typeof(string)) 
			{
				// Casts without checking, so a value of another type throws InvalidCastException.
				CustomerInfo customer =(CustomerInfo)value;
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// Any ';' inside a field is not escaped, so it shifts every later field when the
				// text is read back.
				sb.Append(customer.Address1).Append(";");
				sb.Append(customer.Address2).Append(";");
				sb.Append(customer.City).Append(";");
				sb.Append(customer.DayPhoneA).Append(";");
				sb.Append(customer.DayPhoneB).Append(";");
				sb.Append(customer.DayPhoneC).Append(";");
				sb.Append(customer.FirstName).Append(";");
				sb.Append(customer.LastName).Append(";");
				sb.Append(customer.NightPhoneA).Append(";");
				sb.Append(customer.NightPhoneB).Append(";");
				sb.Append(customer.NightPhoneC).Append(";");
				sb.Append(customer.State).Append(";");
				// The trailing ';' leaves one extra empty part when read back, which ConvertFrom
				// ignores.
				sb.Append(customer.Zip).Append(";");

				return sb.ToString();
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
