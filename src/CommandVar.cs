/*
 * Handles a "name=value" command by storing the value under the name in the job's variable table.
 */
using System;

namespace LORBEFEN
{
	namespace Processing
	{
		public class CommandVar : Command
		{
			public CommandVar(JobParams jobParams, string param)
				:
				base(jobParams, param)
			{

			}

			public override void Execute(Object obj)
			{
				string[] paramsArray = JobParams.Split(_param, '=', 2);
				string par = paramsArray[0].ToLower().Trim();
				string val = paramsArray[1].Trim();
				// Only the lowercased name goes through Parse; the value is stored as written,
				// only trimmed.
				par = _jobParams.Parse(par);
				_jobParams.Vars[par] = val;
			}
		}
	}
}
