/*
 * Declares the handler signature for data-received events, using the DataReceivedEventArgs type
 * from System.Diagnostics.
 */
using System.Diagnostics;

namespace LORBEFEN.CodeLibrary
{
	public delegate void	DataReceivedHandler(object sender, DataReceivedEventArgs e);
}
