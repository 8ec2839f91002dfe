/*
 * Supplies a list and a key-sorted map of objects for web-service values, plus an ICredentials
 * that forwards each request to the instance it wraps.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace LORBEFEN.Processing
{
  public class WsArray : List<Object>
  {
    public WsArray()
    {
    }
  }

  public class WsStructure : SortedList<String, Object>
  {
    public WsStructure()
    {
    }
  }

  public class CredTest : ICredentials
  {
    ICredentials _icred;
    public CredTest(ICredentials icred)
    {
      _icred = icred;
    }

    #region ICredentials Members

    NetworkCredential ICredentials.GetCredential(Uri uri, string authType)
    {
      return _icred.GetCredential(uri, authType);
    }

    #endregion
  }
}
