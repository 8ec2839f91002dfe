/*
 * Resolves dotted property paths by reflection and reads or writes the property at the end.
 * GetProp walks the path through plain properties and into list elements picked by index or by a
 * name property, returning the last owner and its PropertyInfo; GetPropValue and SetPropValue both
 * use that result. SetPropValue expands string values through the job parameters before assigning
 * them.
 */
using System;
using System.Collections;
using System.Reflection;

namespace LORBEFEN.Processing
{
    public abstract class CommandProp: Command
    {
        public CommandProp( JobParams jobParams, string param ): base( jobParams, param )
        {
        }

        // Gets an object, PropertyInfo for object.propname[key].Property.Prop
        public static void GetProp( object obj, string path, out object propObj, out PropertyInfo propPI )
        {
          var startObj = obj;
          propObj = null;
          propPI = null;
          // Each segment is either a plain property name or list[key]. A plain segment records
          // the property and its owner and, unless it is the last, steps into its value.
          string[] splitPath = path.Split( '.' );
          for ( int i = 0; i < splitPath.Length; i++ )
          {
            string propName = splitPath[ i ];
            int openBracket = propName.IndexOf( "[" );
            if ( openBracket == -1 )
            {
              propPI = startObj.GetType().GetProperty( propName,
                    BindingFlags.IgnoreCase
                  | BindingFlags.Instance
                  | BindingFlags.Static
                  | BindingFlags.Public );
              propObj = startObj;
              // The last plain segment is not read, so propObj stays its owner and propPI is the
              // property to get or set.
              if ( i < splitPath.Length - 1 )
                startObj = propPI.GetValue( startObj, new object[] { } );
            }
            else
            {
              // A bracket segment only moves startObj into the element; it never changes propPI or
              // propObj.
              string propListName = propName.Substring( 0, openBracket );
              PropertyInfo listPI = startObj.GetType().GetProperty( propListName,
                    BindingFlags.IgnoreCase
                  | BindingFlags.Instance
                  | BindingFlags.Static
                  | BindingFlags.Public );
              string keyString = propName.Substring( openBracket );
              var list = listPI.GetValue( startObj, new object[] { } ) as IList;
              keyString = keyString.TrimStart( '[' ).TrimEnd( ']' );
              int keyInt;
              // A leading quote or a non-integer key selects by name, so ["5"] looks for an
              // element named 5, while [5] takes list[5].
              if ( keyString[ 0 ] == '"' || !Int32.TryParse( keyString, out keyInt ) )
              {
                keyString = keyString.Trim( '"' );
                foreach ( object key in list )
                {
                  // Elements without a name property are skipped; the first whose name matches,
                  // ignoring case, becomes the next object.
                  PropertyInfo prop = key.GetType().GetProperty( "name",
                        BindingFlags.IgnoreCase
                      | BindingFlags.Instance
                      | BindingFlags.Static
                      | BindingFlags.Public );
                  if ( prop != null )
                  {
                    string name = prop.GetValue( key, new object[] { } ) as string ?? "";
                    if ( name.ToLower() == keyString.ToLower() )
                    {
                      startObj = key;
                      break;
                    }
                  }
                }
              }
              else
                startObj = list[ keyInt ];
            }
          }
          // With no plain segment nothing names a property, so both outputs come back null.
          if ( propPI == null )
          {
            propObj = null;
            return;
          }
          if( propObj == null )
          {
            propPI = null;
          }
        }

        public static object GetPropValue( object obj, string path )
        {
            object propObj;
            System.Reflection.PropertyInfo propPI;
            GetProp( obj, path, out propObj, out propPI );
            return propPI.GetValue( propObj, new object[] { } );
        }

        public void SetPropValue( object obj, string path, object val )
        {
            System.Reflection.PropertyInfo propPI;
            object propObj;
            GetProp( obj, path, out propObj, out propPI );

            // String is a reference type, but it takes the value-type path below.
            if( ! propPI.PropertyType.IsValueType && ! ( propPI.PropertyType == typeof( string ) ) )
            {
              if( val is string )
                val = _jobParams.Parse( (string)val );
              // For other reference types, a string is parsed and then converted by the job
              // interface; the result is expanded again only if it is still a string.
              val = _jobParams.JobIntf.GetPropVar( propPI, val );
            }
            if( val is string )
              val = _jobParams.Parse( (string)val );
            propPI.SetValue( propObj, val, new object[] { } );

        }
    }
}
