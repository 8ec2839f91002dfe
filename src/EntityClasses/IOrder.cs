/*
 * Contract for anything that carries a readable and settable order number.
 */
namespace LORBEFEN.EntityClasses
{
	public interface IOrder
	{
		int OrderNr{ get;set;}
	}
}
