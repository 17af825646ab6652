<%@ Page Language="C#" %>
<%@ Register TagPrefix="pp" Namespace="PayPal.Web.Controls" Assembly="PayPal.Web.Controls" %>
<html>
<body>
<form runat="server">
	<pp:BuyNowButton id="BuyNow" runat="server" BusinessEmail="shop@example.com" ItemName="Blue Mug"
		Amount="12.345" Shipping="2.5" Handling="1" EditableQuantity="true"
		Customer="1 Main St;Apt 2;Springfield;217;555;0123;Jane;Doe;217;555;0456;IL;62701" />
	<pp:BuyNowButton id="BuyNowGet" runat="server" UseFormGet="true" BusinessEmail="shop@example.com"
		ItemName="Red Mug" Amount="9.99" Quantity="2" />
	<pp:AddToCartButton id="AddToCart" runat="server" BusinessEmail="shop@example.com" ItemName="Green Mug"
		Amount="5" HandlingCart="1.5" />
	<pp:AddToCartButton id="AddToCartSandbox" runat="server" UseSandbox="true" UseFormGet="false"
		BusinessEmail="shop@example.com" ItemName="Test Mug" Amount="3" />
	<pp:CheckoutCartButton id="Checkout" runat="server" BusinessEmail="shop@example.com" ItemName="Cart" Amount="17" />
</form>
</body>
</html>
