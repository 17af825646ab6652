namespace PayPal.Web.Controls
{
	/// <summary>
	/// Base description of an item to be purchased.
	/// </summary>
	public abstract class ShoppingItem
	{
		/// <summary>
		/// Item name
		/// </summary>
		protected string						_strItemName;


		/// <summary>
		/// Item number
		/// </summary>
		protected string						_strItemNumber;


		/// <summary>
		/// Option 1 field name
		/// </summary>
		protected string						_strOption1FieldName;


		/// <summary>
		/// Option 1 field values
		/// </summary>
		protected string						_strOption1Values;

		
		/// <summary>
		/// Option 2 field name
		/// </summary>
		protected string						_strOption2FieldName;


		/// <summary>
		/// Option 2 field values
		/// </summary>
		protected string						_strOption2Values;


		/// <summary>
		/// Name of the item to be purchased.
		/// </summary>
		public string						ItemName
		{
			get
			{
				return _strItemName;
			}
			
			set
			{
				// Length is read before any null check, so assigning null throws
				// NullReferenceException rather than ArgumentOutOfRangeException.
				if (value.Length > 127)
					throw new System.ArgumentOutOfRangeException("Trying to set ItemName with a string that is greater than 127 characters.");
				
				_strItemName = value;
			}
		}


		/// <summary>
		/// Number or code you use to identify the item.
		/// </summary>
		public string						ItemNumber
		{
			get
			{
				return _strItemNumber;
			}
			
			set
			{
				if (value.Length > 127)
					throw new System.ArgumentOutOfRangeException("Trying to set ItemNumber with a string that is greater than 127 characters.");
				
				_strItemNumber = value;
			}
		}


		/// <summary>
		/// The item-specific option or attribute that you want to include at the time of purchase. You can use the on1 and on2 parameters to specify two option names, if item_number is specified. For example, when the buyer selects a specific model of the item (such as color ) or special feature (leather case included), you can include those selections at the time of purchase, along with the item_number for that model or special feature. This parameter is limited to 64 characters.
		/// </summary>
		public string						Option1FieldName
		{
			get
			{
				return _strOption1FieldName;
			}
			
			set
			{
				// The 64-character cap applies only to option names; the option value lists below
				// are stored without any limit.
				if (value.Length > 64)
					throw new System.ArgumentOutOfRangeException("Trying to set Option1FieldName with a string that is greater than 64 characters.");
				
				_strOption1FieldName = value;
			}
		}


		/// <summary>
		/// Values to populate the dropdown with
		/// </summary>
		public string						Option1Values
		{
			get
			{
				return _strOption1Values;
			}
			
			set
			{
				// Stored as given, with no length or format check.
				_strOption1Values = value;
			}
		}


		/// <summary>
		/// The item-specific option or attribute that you want to include at the time of purchase. You can use the on1 and on2 parameters to specify two option names, if item_number is specified. This parameter is limited to 64 characters.
		/// </summary>
		public string						Option2FieldName
		{
			get
			{
				return _strOption2FieldName;
			}
			
			set
			{
				if (value.Length > 64)
					throw new System.ArgumentOutOfRangeException("Trying to set Option2FieldName with a string that is greater than 64 characters.");
				
				_strOption2FieldName = value;
			}
		}


		/// <summary>
		/// Values to populate the dropdown with
		/// </summary>
		public string						Option2Values
		{
			get
			{
				return _strOption2Values;
			}
			
			set
			{
				_strOption2Values = value;
			}
		}




		/// <summary>
		/// Item class
		/// </summary>
		protected ShoppingItem()
		{}
	}
}
