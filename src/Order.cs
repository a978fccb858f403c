namespace RorWebInterface
{
	/// <summary>
	/// Common base of the orders for the record service, RWProject and RWService; it defines no
	/// members.
	/// </summary>
	public abstract class Order
	{
	}
}
