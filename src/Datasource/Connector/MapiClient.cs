using System;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.Connector;

namespace LORBEFEN.Library.MAPIEx
{
    public class MapiException : Exception
    {
        public MapiException(string message) : base(message) { }
    }

    /// <summary>
    /// Mail access through the Outlook profile of the service account (Extended MAPI, through
    /// the MAPIEx wrapper). Login opens the default message store; the folder and message
    /// readers need the wrapper's folder API, which the MAPIEx of this build does not offer.
    /// </summary>
    public class MapiClient
    {
        private global::MAPIEx.NetMAPI _mapi;

        public bool Connected { get { return _mapi != null; } }
        public bool OnlyProcessUnseen { get; set; }
        public bool KeepMessagesUnread { get; set; }
        public int MailBoxMessageCount { get; private set; }

        public void Login()
        {
            if (!global::MAPIEx.NetMAPI.Init())
                throw new MapiException("MAPI could not be initialised.");
            global::MAPIEx.NetMAPI mapi = new global::MAPIEx.NetMAPI();
            if (!mapi.Login() || !mapi.OpenMessageStore())
                throw new MapiException("MAPI login failed.");
            _mapi = mapi;
        }

        public void Disconnect()
        {
            if (_mapi == null) return;
            _mapi.Logout();
            _mapi = null;
            global::MAPIEx.NetMAPI.Term();
        }

        private Exception NoFolderAccess()
        {
            return new MapiException("MAPI folder access is not available in this build.");
        }

        public Sources ParseMapiFolder(string boxName, string user, Catalog catalog)
        {
            throw NoFolderAccess();
        }

        public void SelectMailbox(string name)
        {
            throw NoFolderAccess();
        }

        public LorbefenMailMessage GetActiveMessage()
        {
            throw NoFolderAccess();
        }
    }
}
