/*
 * Three ways a job can close; DelayClose is 0, the default.
 */
namespace LORBEFEN.EntityClasses
{
	public enum JobCloseOptions
	{    
		DelayClose = 0,
		Close = 1,
		KeepOpen = 2
	}
}
