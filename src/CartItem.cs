namespace PayPal.Web.Controls
{
	/// <summary>
	/// Cart Item - resides in the Cart Collection
	/// </summary>
	public class CartItem : ShoppingItem
	{
		/// <summary>
		/// Amount of a single item to be purchased. If omitted, the amount field will be left blank and the buyer will have to enter it.
		/// </summary>
		protected float						_fAmount;


		/// <summary>
		/// Shipping cost for this item, assuming that you have chosen the option that allows you to enter shipping costs for specific items. If you select flat-rate shipping, leave this variable blank.
		/// </summary>
		protected float						_fShipping;


		/// <summary>
		/// Shipping cost for another of this item. If you select flat-rate shipping, leave this variable blank.
		/// </summary>
		protected float						_fShippingAdditional;


		/// <summary>
		/// Handling amount for this order. If omitted, no handling charge will be assessed at all.
		/// </summary>
		protected float						_fHandling;


		/// <summary>
		/// Quantity of this particular item. If omitted, cart will default to quantity of 1.
		/// </summary>
		protected int						_nQuantity;


		/// <summary>
		/// Amount of a single item to be purchased. If omitted, the amount field will be left blank and the buyer will have to enter it.
		/// </summary>
		public float						Amount
		{
			// Stored as a float with no rounding, unlike the ViewState-backed prices on
			// ShoppingButton.
			get
			{
				return _fAmount;
			}
			
			set
			{
				_fAmount = value;
			}
		}


		/// <summary>
		/// Shipping cost for this item, assuming that you have chosen the option that allows you to enter shipping costs for specific items. If you select flat-rate shipping, leave this variable blank.
		/// </summary>
		public float						Shipping
		{
			get
			{
				return _fShipping;
			}
			
			set
			{
				_fShipping = value;
			}
		}


		/// <summary>
		/// Shipping cost for another of this item. If you select flat-rate shipping, leave this variable blank.
		/// </summary>
		public float						ShippingAdditional
		{
			get
			{
				return _fShippingAdditional;
			}
			
			set
			{
				_fShippingAdditional = value;
			}
		}


		/// <summary>
		/// Handling amount for this order. If omitted, no handling charge will be assessed at all.
		/// </summary>
		public float						Handling
		{
			get
			{
				return _fHandling;
			}
			
			set
			{
				_fHandling = value;
			}
		}


		/// <summary>
		/// Quantity of this particular item. If omitted, cart will default to quantity of 1.
		/// </summary>
		public int							Quantity
		{
			get
			{
				return _nQuantity;
			}
			
			// Not checked; zero or negative values are kept.
			set
			{
				_nQuantity = value;
			}
		}




		/// <summary>
		/// CartItem class for shopping cart
		/// </summary>
		public CartItem( )
			: this( "", 0.0f, "", 0 )
		{
		}


		/// <summary>
		/// CartItem class for shopping cart
		/// </summary>
		public CartItem( string itemName, float amount )
			: this( itemName, amount, "", 0 )
		{
		}


		/// <summary>
		/// CartItem class for shopping cart
		/// </summary>
		public CartItem( string itemName, float amount, string itemNumber, int quantity )
		{
			// Writes the fields directly, skipping the 127-character checks in the property
			// setters, so a longer name or a null goes in unchecked.
			_strItemName = itemName;
			_fAmount = amount;
			_strItemNumber = itemNumber;
			_nQuantity = quantity;
		}
	}
}
