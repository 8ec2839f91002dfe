/*
 * Connects to a mail server over POP3, IMAP or MAPI and exposes its folders as sources and each
 * message as a fixed hierarchical record. Init reads the connection options and creates the
 * protocol client. GetSources, GetMessageCount and GetMessage each connect on demand when the
 * client reports it is not connected. Sources stay cached in _sources until TestConnection clears
 * them or building them fails. For MAPI, the folder and the unseen and unread settings reach the
 * client only inside GetMessageCount, and GetMessage then reads the message that client holds as
 * active, so the count call must come first for each folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using ActiveUp.Net.Mail;
using qx.license;

using LORBEFEN.Datasource.Connector;
using LORBEFEN.Library.MAPIEx;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Security.Authentication;
using Newtonsoft.Json;
using LORBEFEN.Processing;
using LORBEFEN.Datasource.Definitions;
using LORBEFEN.CodeLibrary;
using static LORBEFEN.CodeLibrary.SQLBuilder;

namespace LORBEFEN.Datasource.Connector
{
    [ModuleRequireLicense(ModuleType.EnterpriseDatasources, LicenseType.Runtime)]
    [ModuleRequireLicense(ModuleType.EnterpriseDatasources, LicenseType.Designtime)]
	[DSCatalogInfo("Email", "Media - Email", typeof(EmailDatasource),null, (int)DataSourceType.Email)]
    public class EmailDatasource : DatasourceBase
    {
        /// <summary>
        /// Defaults to true. When false, POP3 reads delete each message right after retrieval, and
        /// the MAPI client is given the same setting through GetMessageCount.
        /// </summary>
        bool KeepMessagesUnread = true;

        private string server;
        private string username;
        private string password;
        private string mailbox;
        private string logfilelocation;

        /// <summary>
        /// When true, IMAP reads report messages flagged as seen with Unseen set to false, and MAPI
        /// reads keep the client's Unseen value instead of forcing it to true.
        /// </summary>
        bool OnlyProcessUnseen;
        bool SecureConnection;

        /// <summary>
        /// Holds a Pop3Client or an Imap4Client depending on Protocol; Connect replaces it with a
        /// fresh instance on every connection.
        /// </summary>
        TcpClient client;
        /// <summary>
        /// Used only when Protocol is MAPI; the POP3 and IMAP branches never touch it.
        /// </summary>
        MapiClient mClient;
        public EmailProtocol? Protocol { get; set; }
        public string AttachmentStore { get; set; }  

        /// <summary>
        /// Cache of discovered sources; null means the next GetSources call builds the list again.
        /// </summary>
        protected Sources _sources;

        /// <summary>
        /// Port
        /// </summary>
        private int Port { get; set; }

        /// <summary>
        /// Disconnects first, while Protocol and the client fields still describe the open
        /// connection, then resets the options so the instance can be initialised again.
        /// </summary>
        protected override void Cleanup()
        {
            Disconnect();
            
            server         = null;
            username        = null;
			password        = null;
			mailbox         = null;
			logfilelocation = null;

            client = null;
            mClient = null;

            SecureConnection = false;

            // Resets to POP3, while Init falls back to IMAP when the Protocol option is absent.
            Protocol = EmailProtocol.POP3;
            AttachmentStore = null;
            KeepMessagesUnread = true;
            OnlyProcessUnseen = false;
            
            base.Cleanup();
        }

        public override void Init()
        {
			// An absent option yields "IMAP", and a value that is not an EmailProtocol name makes
			// Enum.Parse throw. If the option is present but empty, Protocol keeps its previous
			// value.
			string prt = GetConnectionOption("Protocol", "IMAP");
			if (!string.IsNullOrEmpty(prt))
			{
				Protocol = (EmailProtocol)Enum.Parse(typeof(EmailProtocol), prt);
			}

			AttachmentStore = GetConnectionOption("AttachmentStore");
			
            server         = GetConnectionOption("Data Source");
            mailbox         = GetConnectionOption("Mailbox");
			logfilelocation = GetConnectionOption("LogFileLocation", string.Empty);

            // int.Parse throws on a non-numeric Port option; an absent one gives 0, which is
            // passed unchanged to the Connect calls.
            Port = int.Parse(GetConnectionOption("Port", "0"));
			// bool.TryParse writes false when it fails, so an absent option keeps the "true"
			// default but a malformed value such as "yes" turns KeepMessagesUnread off.
			bool.TryParse(GetConnectionOption("KeepMessagesUnread", "true"), out KeepMessagesUnread);
            // There is no default here, so a missing UseSSL option parses as false and connections
            // are made without SSL.
            bool.TryParse(GetConnectionOption("UseSSL"), out SecureConnection);
			bool.TryParse(GetConnectionOption("OnlyProcessUnseen", "false"), out OnlyProcessUnseen);

            username = GetConnectionOption("User ID");
			password = GetConnectionOption("Password");
			if (!string.IsNullOrEmpty(logfilelocation))
			{
				Logger.LogFile = logfilelocation;
			}

            // Only the client object is created here. No network connection opens until a caller
            // finds the client disconnected and calls Connect.
            switch (Protocol)
            {
                case EmailProtocol.POP3:
                    client = new Pop3Client();
                    break;
                case EmailProtocol.IMAP:
                    client = new Imap4Client();
                    break;
                case EmailProtocol.MAPI:
                    mClient = new MapiClient();
                    break;
                default:
                    break;
            }
            
            base.Init();
       }


		#region FormatSQL
		/// <summary>
		/// Email sources are not queried through SQL, so no statement text is produced.
		/// </summary>
		public override string FormatSQL(Query query, FormatContext ctx = null)
        {
			return string.Empty;
		}
        #endregion


        #region Connections
        /// <summary>
        /// Closes whichever client matches Protocol if it is connected. Server errors whose message
        /// contains "PASS" are rethrown as an "Invalid Password" exception that wraps the original.
        /// </summary>
        public void Disconnect()
        {
            switch (Protocol)
            {
                case EmailProtocol.POP3:
                    try
                    {
                        if (client.Connected)
                        {
                            ((Pop3Client)client).Disconnect();
                        }
                    }
                    catch (Pop3Exception ex)
                    {
                        if (ex.Message.Contains("PASS"))
                        {
                            throw new Exception("Invalid Password", ex);
                        }
                        throw;
                    }
                    break;
                case EmailProtocol.IMAP:
                    try
                    {
                        if (client.Connected)
                        {
                            ((Imap4Client)client).Disconnect();
                        }
                    }
                    catch (Imap4Exception ex)
                    {
                        if (ex.Message.Contains("PASS"))
                        {
                            throw new Exception("Invalid Password", ex);
                        }
                        throw;
                    }
                    break;
                case EmailProtocol.MAPI:
					try
					{
						if (mClient.Connected)
						{
							mClient.Disconnect();
						}
					}
					catch (MapiException ex)
					{
						throw ex;
					}
					
					break;
            }
        }

		/// <summary>
		/// Connect to given end point
		/// </summary>
		private void Connect()
        {
            // Every call closes any open connection and builds a new client, so any IMAP mailbox
            // selected earlier is lost. POP3 authenticates inside its Connect call, while IMAP
            // connects first and then calls Login.
            switch (Protocol)
            {
                case EmailProtocol.POP3:
                    try
                    { 
                        if (client != null && client.Connected)
                        {
                            ((Pop3Client)client).Disconnect();
                        }
                        client = new Pop3Client();
                        if (this.SecureConnection)
                        {
                            ((Pop3Client)client).ConnectSsl(server, Port, username, password);
                        }
                        else
                        {
                            ((Pop3Client)client).Connect(server, Port, username, password);
                        }
                    }
                    catch (Pop3Exception ex)
                    {
                        // On failure the half-open connection is closed before the error is
                        // translated, so the next call starts from a disconnected client.
                        if (client.Connected)
                        {
                            ((Pop3Client)client).Disconnect();
                        }
                        if (ex.Message.Contains("PASS"))
                        {
                            throw new Exception("Invalid Password", ex);
                        }
                        throw;
                    }

                    break;
                case EmailProtocol.IMAP:
                    try
                    {
                        if (client != null && client.Connected)
                        {
                            ((Imap4Client)client).Disconnect();
                        }
                        client = new Imap4Client();
                        if (this.SecureConnection)
                        {
                            ((Imap4Client)client).ConnectSsl(server,Port);
                        }
                        else
                        {
                            ((Imap4Client)client).Connect(server, Port);
                        }
                        ((Imap4Client)client).Login(username, password);
                    }
                    catch (Imap4Exception ex)
                    {
						if (client.Connected)
						{
                            ((Imap4Client)client).Disconnect();
						}
						if (ex.Message.Contains("PASS"))
                        {
                            throw new Exception("Invalid Password", ex);
                        }
                        throw ex;
                    }

                    break;
                case EmailProtocol.MAPI:
					try
					{ 
						if (mClient != null)
						{
							mClient = new MapiClient();
						}
						mClient.Login();
					}
                    catch (MapiException ex)
                    {
                        throw ex;
                    }
					break;
            }
        }
        #endregion

		#region Test Connection
		/// <summary>
		/// Re-reads the options and lists the sources to prove the server and credentials work. It
		/// then drops that list so later GetSources calls fetch it again, and sends a test message
		/// through EmailSender. With no Protocol set it returns true without contacting anything.
		/// </summary>
		public override bool TestConnection()
		{
			Init();

			try
			{
				if (Protocol == null)
				{
					return true;
				}

				GetSources(string.Empty);
			}
			finally
			{
				// Runs on success and on failure, so a test never leaves a cached source list
				// behind.
				_sources = null;
			}

			EmailSender sender = new EmailSender(this);
			sender.SendTest();

			return true;
		}
		#endregion

		#region GetSources() - required
		/// <summary>
		/// Returns the cached list when one exists. POP3 has no folders, so it yields one source
		/// named by the Mailbox option; IMAP and MAPI walk the folder tree below that mailbox.
		/// </summary>
		public override Sources GetSources(string sourceGroup)
        {
			if (_sources != null)
			{
				return _sources;
			}

			_sources = new Sources();

			try
			{
			switch (Protocol)
			{
				case EmailProtocol.POP3:
					if (!client.Connected)
					{
						Connect();
					}
					_sources.Add(new EmailSource(mailbox, username, Catalog));
					return _sources;

				case EmailProtocol.IMAP:
					if (!client.Connected)
					{
						Connect();
					}
					// Depth-first order: the named mailbox comes first, then each child followed
					// by its own descendants.
					_sources.AddRange(ParseMailBox(mailbox));
					break;

				case EmailProtocol.MAPI:
					if (!mClient.Connected)
					{
						Connect();
					}

					_sources.AddRange(ParseMailBox(mailbox, Protocol.Value));

					break;
			}
			}
			catch
			{
				// Clearing the cache before rethrowing lets the next call retry instead of
				// returning a partial list.
				_sources = null;
				throw;
			}

			return _sources;
		}

		#region private Sources ParseMailBox(string boxName)
		/// <summary>
		/// Parses sources from a mail box. Private recursive function.
		/// </summary>
		/// <param name="boxName">Name of the mailbox to parse</param>
		/// <returns>A Sources object</returns>
		private Sources ParseMailBox(string boxName, EmailProtocol protocol)
        {
			// POP3 throws NotSupportedException because it has no folder hierarchy; a protocol
			// value outside the three cases returns null.
			switch (protocol)
			{
				case EmailProtocol.POP3:
					throw new NotSupportedException();

				case EmailProtocol.IMAP: return ParseMailBox(boxName);
					
				case EmailProtocol.MAPI:
					return mClient.ParseMapiFolder(boxName, username, this.Catalog);
			}

			return null;
        }

		/// <summary>
		/// The IMAP list pattern "%" matches a single hierarchy level, so each call lists direct
		/// children and recurses into each one. For INBOX with one child folder Work, the result
		/// holds INBOX, then Work, then anything below Work.
		/// </summary>
		private Sources ParseMailBox(string boxName)
		{
			Sources subs = new Sources();

			subs.Add(new EmailSource(boxName, username, Catalog));

			foreach (Mailbox box in ((Imap4Client)client).GetMailboxes(boxName, "%"))
			{
				subs.AddRange(ParseMailBox(box.Name));
			}

			return subs;
		}
		#endregion
		#endregion

		#region SourceGroups - Implemented for legacy support
		public override string[] SourceGroups => new string[]{"Folders"};
        #endregion
        #region GetFields
        /// <summary>
        /// Builds the same layout for every source: a Message structure with one string child per
        /// EmailMessageFields name. To, CC and BCC become arrays of an Address structure, Body an
        /// array of a Content structure, and Attachments an array of an Attachment structure whose
        /// Data member is varbinary(max). The flat list holds the leaves and each message-level
        /// field, but not Message or the Address, Content and Attachment structures, which are
        /// reachable only through ChildFields.
        /// </summary>
        public override Fields GetFields(DSSource source)
        {
            Fields fields = new Fields();

            HierarchicalField field;
			HierarchicalField rootField = new HierarchicalField("Message") { PhysicalName = "Message", DataType = "string", FieldType = "Structure"};
            foreach (string name in Enum.GetNames(typeof(EmailMessageFields)))
            {
                field = new HierarchicalField(name);
                field.DataType = "string";
                field.ParentField = rootField;
                field.PhysicalName = field.Name;
                rootField.ChildFields.Add(field);
                EmailMessageFields _field = (EmailMessageFields)Enum.Parse(typeof(EmailMessageFields), name);
                switch (_field)
                {
                    case EmailMessageFields.To:
                        ParseAddress(fields, field);
                        break;

                    case EmailMessageFields.CC:
                        ParseAddress(fields, field);
                        break;

                    case EmailMessageFields.BCC:
                        ParseAddress(fields, field);
                        break;

                    case EmailMessageFields.Body:
						field.FieldType = "Array";

						HierarchicalField bodyField = new HierarchicalField("Content") { FieldType = "Structure"};
						bodyField.PhysicalName = bodyField.Name;
						foreach (string bodyname in Enum.GetNames(typeof(EmailBodyFields)))
						{
							HierarchicalField body = new HierarchicalField(bodyname);
							body.ParentField = bodyField;
							body.PhysicalName = body.Name;

							bodyField.ChildFields.Add(body);

							fields.Add(body);
						}

						bodyField.ParentField = field;
						field.ChildFields.Add(bodyField);
						break;

					case EmailMessageFields.Attachments:
						field.FieldType = "Array";

						HierarchicalField atcField = new HierarchicalField("Attachment") { FieldType = "Structure", DataType = string.Empty };
						atcField.PhysicalName = atcField.Name;
						foreach (string atcname in Enum.GetNames(typeof(EmailAttachmentFields)))
						{
							HierarchicalField att = new HierarchicalField(atcname);
							att.PhysicalName = att.Name;
							EmailAttachmentFields _att = (EmailAttachmentFields)Enum.Parse(typeof(EmailAttachmentFields), atcname);

							if (_att == EmailAttachmentFields.Data)
							{
								att.DataType = "varbinary(max)";
							}
							else
							{
								att.DataType = "string";
							}

							att.ParentField = atcField;

							atcField.ChildFields.Add(att);
							fields.Add(att);
						}

						atcField.ParentField = field;
						field.ChildFields.Add(atcField);
						break;
                }

                // Added after its nested leaves, so in the flat list each array's members come
                // before the array field itself.
                fields.Add(field);
			}

			// The cast requires the source to be a HierarchicalSource, and the Message tree is
			// stored as its root.
			source.Fields = fields;
			((HierarchicalSource)source).RootField = rootField;

            return fields;
        }

        /// <summary>
        /// Turns a recipient field into an array holding one Address structure. The structure's
        /// name appends "_Address" to the parent's FullPath, and each leaf appends "_" plus an
        /// AddressFields name to the structure's FullPath, while PhysicalName keeps the bare
        /// "Address" and member names.
        /// </summary>
        private static void ParseAddress(Fields fields, HierarchicalField field)
        {
            field.FieldType = "Array";

            HierarchicalField address = new HierarchicalField(field.FullPath + "_Address") {
				PhysicalName = "Address",
				FieldType = "Structure",
				ParentField = field,
				DataType = string.Empty
			};
            field.ChildFields.Add(address);
            foreach (string fieldName in Enum.GetNames(typeof(AddressFields)))
            {
                HierarchicalField _field = new HierarchicalField(address.FullPath + "_" + fieldName);
                _field.PhysicalName = fieldName;
                _field.DataType = string.Empty;
                _field.ParentField = address;
                address.ChildFields.Add(_field);
                fields.Add(_field);
            }
        }
        #endregion
        #region GetOwners
        public override Owners GetOwners()
        {
            return Catalog.Owners;
        }
        #endregion

        /// <summary>
        /// Gets a message from the current mailbox
        /// </summary>
        /// <param name="messageIndex">Index of the message</param>
        /// <returns>An LorbefenMailMessage object</returns>
        public LorbefenMailMessage GetMessage(DSSource source, int messageIndex)
        {
            // POP3 and IMAP address the message by messageIndex in the server's numbering. MAPI
            // ignores both parameters and returns the client's active message from the folder
            // chosen in GetMessageCount.
            switch (Protocol)
            {
                case EmailProtocol.POP3:

                    if (!client.Connected)
                    {
                        Connect();
                    }

                    Pop3Client client2 = (Pop3Client)client;
                    LorbefenMailMessage msg = new LorbefenMailMessage();
                    msg.UID = client2.GetUniqueId(messageIndex);
                    msg.Size = client2.GetMessageSize(messageIndex);
                    msg.Message = client2.RetrieveMessageObject(messageIndex);
                    // With KeepMessagesUnread false, the message is marked for deletion right
                    // after it has been read.
                    if (!KeepMessagesUnread)
                    {
                        client2.DeleteMessage(messageIndex);
                    }

                    return msg;

                case EmailProtocol.IMAP:
                    if (!client.Connected)
                    {
                        Connect();
                    }
                    Imap4Client client3 = (Imap4Client)client;

                    // The mailbox is selected again on every call, using the source name that
                    // GetSources produced.
                    Mailbox mBox = client3.SelectMailbox(source.Name);

                    // An already-seen message yields a placeholder with Unseen false and no UID,
                    // Size or Message, so callers must check Unseen before using the content.
                    if (OnlyProcessUnseen)
                    {
                        foreach (Flag flag in  mBox.Fetch.Flags(messageIndex))
                        {
                            if (flag.Name == "seen")
                            {
                                return new LorbefenMailMessage() { Unseen = false };
                            }

                        }
                    }

                    return new LorbefenMailMessage { UID=mBox.Fetch.Uid(messageIndex).ToString(),
                                                        Size = mBox.Fetch.Size(messageIndex),
                                                        Message = mBox.Fetch.MessageObject(messageIndex) };
                case EmailProtocol.MAPI:
                    if (!mClient.Connected)
                    {
                        Connect();
                    }
                    LorbefenMailMessage tmp = mClient.GetActiveMessage();

					// Without the unseen filter, every MAPI message is treated as unseen,
					// overriding whatever the client returned.
					if(!OnlyProcessUnseen)
					{
						tmp.Unseen = true;
					}

					return tmp;
            }
            // Reached only when Protocol matches none of the three cases, including when it is
            // null.
            return null;
        }

		/// <summary>
		/// Gets the number of messages in the given folder.
		/// </summary>
		/// <param name="source">Target source</param>
		/// <returns>Number of Messages</returns>
		public int GetMessageCount(DSSource source)
        {
			// IMAP counts the messages in the selected source folder, while POP3 counts the whole
			// maildrop regardless of source.
			switch (Protocol)
			{
				case EmailProtocol.POP3:
					if (!client.Connected)
					{
						Connect();
					}
					return ((Pop3Client)client).MessageCount;

				case EmailProtocol.IMAP:
					if (!client.Connected)
					{
						Connect();
					}

					return ((Imap4Client)client).SelectMailbox(source.Name).MessageCount;


				case EmailProtocol.MAPI:
					if (!mClient.Connected)
					{
						Connect();
					}

					// These settings reach the MAPI client only here, before the folder is
					// selected, so a MAPI GetMessage depends on this call having run for the
					// current folder.
					mClient.OnlyProcessUnseen = OnlyProcessUnseen;
					mClient.KeepMessagesUnread = KeepMessagesUnread;
					mClient.SelectMailbox(source.Name);
					return mClient.MailBoxMessageCount;
			}
			// -1 signals that no known protocol is configured.
			return -1;
		}
    }
    /// <summary>
    /// Result of GetMessage: the server message plus its UID and size. Unseen starts true, so only
    /// the IMAP seen check or the MAPI client marks a message as already read.
    /// </summary>
    public class LorbefenMailMessage
    {
        public bool Unseen { get; set; }
        public string UID { get; set; }
        public int Size { get; set; }
        public Message Message { get; set; }

        public LorbefenMailMessage()
        {
            Unseen = true;
        }

    }
}
