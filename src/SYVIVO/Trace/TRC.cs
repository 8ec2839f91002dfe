using qx.interfaces;

namespace SYVIVO.Trace
{
	/// <summary>Hands out the tracer through which the trace points of a TPBase are written.</summary>
	public static class TRC
	{
		public static ITracer Tracer(TPBase tracePoints)
		{
			return new qx.interfaces.Tracer(tracePoints);
		}
	}
}
