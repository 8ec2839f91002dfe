/*
 * Declares GeneralGuiCode, a class whose only member is an empty public constructor.
 */
using LORBEFEN.EntityClasses;

using LORBEFEN.CodeLibrary;

namespace LORBEFEN.CodeLibrary
{
	public class GeneralGuiCode
	{
		public GeneralGuiCode()
		{
		}
	}
} 
