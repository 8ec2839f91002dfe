/*
 * Sets a system variable from a name=value parameter, expanding only the value through Parse.
 */
namespace LORBEFEN.Processing
{
    public class CommandSysSet : Command
    {
      public CommandSysSet( JobParams jobParams, string param )
        : base( jobParams, param )
      {
      }

      public override void Execute( object obj )
      {
        string[] kvp = JobParams.Split( _param, '=' );
        _jobParams.JobIntf.SetSysVar( kvp[ 0 ], _jobParams.Parse( kvp[ 1 ] ) );
      }


    }
}
