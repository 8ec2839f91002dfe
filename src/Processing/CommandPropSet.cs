namespace LORBEFEN.Processing
{
    public class CommandPropSet : CommandProp
    {
      public CommandPropSet( JobParams jobParams, string param )
        : base( jobParams, param )
      {
      }

      public override void Execute( object obj )
      {
        // Param form is path=value; the value may hold '=' itself. The path is expanded now, and
        // the value is expanded inside SetPropValue.
        string[] kvp = JobParams.Split( _param, '=', 2 );
        string path = _jobParams.Parse( kvp[0] );

        SetPropValue( obj, path, kvp[ 1 ]);
      }


    }
}
