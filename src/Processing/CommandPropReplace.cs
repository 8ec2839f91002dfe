/*
 * Replaces text inside a property's current value and writes the result back.
 */
namespace LORBEFEN.Processing
{
    public class CommandPropReplace : CommandProp
    {
      public CommandPropReplace( JobParams jobParams, string param )
        : base( jobParams, param )
      {
      }

      public override void Execute( object obj )
      {
        // The parameter is path, search text and replacement; only the search text skips Parse.
        string[] kvp = JobParams.Split( _param, ' ' );
        string path = _jobParams.Parse( kvp[ 0 ] );
        var text = GetPropValue(obj, path).ToString();
        text = text.Replace(kvp[1], _jobParams.Parse(kvp[2]));

        SetPropValue( obj, path, text );
      }


    }
}
