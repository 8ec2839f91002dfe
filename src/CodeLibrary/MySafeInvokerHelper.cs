/*
 * Declares a delegate type for methods that take no parameters and return nothing.
 */
namespace LORBEFEN.CodeLibrary
{
	public delegate void MyMethodInvoker();
}
