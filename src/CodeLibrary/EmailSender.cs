/*
 * Sends email built from imported table rows, either through a MAPI mail profile or over SMTP. The
 * constructor reads the transport settings from an EmailDatasource, and Process turns each group
 * of rows into one Message and hands it to SendMail. SendMail either writes the message to the log
 * (virtual send) or delivers it. Process and HandleAttachments share one data reader: Process
 * reads the first row, and HandleAttachments advances the reader past every row of the current
 * record and reports whether a further record remains. Consecutive rows with the same RecordID
 * therefore become one message with several attachments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.Connector;
using System.Data;
using System.IO;
using ActiveUp.Net.Mail;
using MAPIEx;
using Address = ActiveUp.Net.Mail.Address;
using System.Data.OleDb;

namespace LORBEFEN.CodeLibrary
{
  public class EmailSender
  {
    /// <summary>
    /// Chooses between the MAPI and SMTP paths in SendTest and SendMail; the SMTP properties below
    /// are only filled when this is not MAPI.
    /// </summary>
    private EmailSendProtocol Protocol;
    private string Server { get; set; }
    private string Username { get; set; }
    private string Password { get; set; }
    private int Port { get; set; }
    private bool AuthRequired { get; set; }
    private bool SecureConnection { get; set; }

    public EmailSender(EmailDatasource source)
    {
      // Enum.Parse is case-sensitive here and throws when the option is not a member name of
      // EmailSendProtocol.
      Protocol = (EmailSendProtocol)Enum.Parse(typeof(EmailSendProtocol), source.GetConnectionOption("SendProtocol"));
      if (Protocol != EmailSendProtocol.MAPI)
      {
        Server = source.GetConnectionOption("SendServer");
        Username = source.GetConnectionOption("SendUser ID");
        Password = source.GetConnectionOption("SendPassword");
        // int.Parse throws when the port option is empty or not numeric, so an SMTP datasource
        // must always carry a port.
        Port = int.Parse(source.GetConnectionOption("SendPort"));
        bool authrequired; bool sendssl;
        // TryParse yields false for a missing or unrecognised value, so SSL and authentication are
        // off unless the options read "true" (in any casing).
        bool.TryParse(source.GetConnectionOption("SendUseSSL"), out sendssl);
        bool.TryParse(source.GetConnectionOption("SendAuthRequired"), out authrequired);
        SecureConnection = sendssl;
        AuthRequired = authrequired;
      }
    }

    /// <summary>
    /// Send Test
    /// </summary>
    public void SendTest()
    {
      // For MAPI the test only initialises MAPI and logs in; a failed login throws, while a false
      // result from Init returns without an exception.
      if (Protocol == EmailSendProtocol.MAPI)
      {
        if (NetMAPI.Init())
        {
          NetMAPI mapi = new NetMAPI();
          if (!mapi.Login())
            throw new Exception("Login failed for Sending");
        }
      }
      else
      {
        // Each of the four SMTP combinations maps to its own test overload: SSL or plain, with or
        // without credentials.
        if (SecureConnection)
        {
          if (AuthRequired)
            ActiveUp.Net.Mail.SmtpClient.TestSsl(Server, Port, Username, Password);
          else
            ActiveUp.Net.Mail.SmtpClient.TestSsl(Server, Port);
        }
        else
        {
          if (AuthRequired)
            ActiveUp.Net.Mail.SmtpClient.TestNormal(Server, Port, Username, Password);
          else
            ActiveUp.Net.Mail.SmtpClient.TestNormal(Server, Port);
        }
      }
    }

    /// <summary>
    /// Sends a mail message
    /// </summary>
    /// <param name="message">Message which should be sent</param>
    public void SendMail(Message message, bool virtualSend)
    {
      // A virtual send contacts no server; it writes the sender, each recipient, the subject, the
      // HTML body and each attachment name to the log, then returns.
      if (virtualSend)
      {
        // WRITE TO LOG
        DatasourceBase.WriteLog(StatusCode.VirtualSendPreamble, "From: " + message.From.ToString(), string.Empty, "EmailSender", "EMAIL");
        WriteAddressLog(message.To, "To");
        WriteAddressLog(message.Cc, "CC");
        WriteAddressLog(message.Bcc, "BCC");
        DatasourceBase.WriteLog(StatusCode.VirtualSendSubject, message.Subject.ToString(), "", "EmailSender", "EMAIL");
        DatasourceBase.WriteLog(StatusCode.VirtualSendBody, message.BodyHtml.Text.ToString(), "", "EmailSender", "EMAIL");
        WriteAttachmentLog(message.Attachments);
        return;
      }
      // Each MAPI step is nested under the success of the one before it. sent turns true only
      // after mm.Send(), so a false result at any step ends in the exception below.
      if (Protocol == EmailSendProtocol.MAPI)
      {
        bool sent = false;
        if (NetMAPI.Init())
        {
          NetMAPI mapi = new NetMAPI();
          if (mapi.Login())
          {
            if (mapi.OpenMessageStore())
            {
              if (mapi.OpenOutbox())
              {
                MAPIMessage mm = new MAPIMessage();
                try
                {
                  if (mm.Create(mapi, MAPIObject.Importance.IMPORTANCE_NORMAL))
                  {
                    mm.SetSubject(message.Subject);
                    // The HTML body wins whenever it has visible text; Process fills only BodyText
                    // when sendPlainText is set, which leaves the HTML body empty and sends the
                    // plain text instead.
                    if (!string.IsNullOrWhiteSpace(message.BodyHtml.Text))
                    {
                      mm.SetHTML(message.BodyHtml.Text);
                    }
                    else
                    {
                      mm.SetBody(message.BodyText.Text);
                    }
                    // Add Recipients
                    foreach (Address addr in message.To)
                      mm.AddRecipient(addr.Email, MAPIMessage.RecipientType.TO);
                    // Only the bare email address is passed to MAPI for each recipient; display
                    // names are not carried over.
                    foreach (Address addr in message.Cc)
                      mm.AddRecipient(addr.Email, MAPIMessage.RecipientType.CC);
                    foreach (Address addr in message.Bcc)
                      mm.AddRecipient(addr.Email, MAPIMessage.RecipientType.BCC);
                    // Add Attachments
                    foreach (MimePart part in message.Attachments)
                    {
                      // Each attachment is created on the message, named, given its content ID,
                      // filled by writing the whole byte array through its stream, and then saved.
                      MAPIAttachment ma;
                      mm.AddAttachment(out ma);
                      ma.SetFileName(part.Filename);
                      ma.SetLongFileName(part.Filename);
                      ma.SetCID(part.ContentId);
                      ma.SetDisplayName(part.ContentName);
                      ma.OpenStream(true);
                      ma.Write(part.BinaryContent, part.BinaryContent.Length);
                      ma.CloseStream();
                      ma.Save();
                    }
                    // No-Disposition: Type (inline)
                    foreach (MimePart uMimePart in message.UnknownDispositionMimeParts)
                    {
                      // Parts with a content ID, added by HandleAttachments, are written the same
                      // way so the CID is kept for inline references from the HTML body.
                      MAPIAttachment ma;
                      mm.AddAttachment(out ma);
                      ma.SetFileName(uMimePart.Filename);
                      ma.SetLongFileName(uMimePart.Filename);
                      ma.SetCID(uMimePart.ContentId);
                      ma.SetDisplayName(uMimePart.ContentName);
                      ma.OpenStream(true);
                      ma.Write(uMimePart.BinaryContent, uMimePart.BinaryContent.Length);
                      ma.CloseStream();
                      ma.Save();
                    }
                    mm.Send();
                    sent = true;
                  }
                }
                finally
                {
                  // The MAPI message is disposed even when setting a field or sending throws.
                  mm.Dispose();
                }
              }
            }
            // Logout and Term run only when Login and Init succeeded, respectively.
            mapi.Logout();
          }
          NetMAPI.Term();
        }
        if (!sent)
          throw new Exception("Sending via MAPI failed");
      }
      else
      {
        // Authenticated SMTP always uses the SASL LOGIN mechanism.
        if (SecureConnection)
        {
          if (AuthRequired)
            ActiveUp.Net.Mail.SmtpClient.SendSsl(message, Server, Port, Username, Password, SaslMechanism.Login);
          else
            ActiveUp.Net.Mail.SmtpClient.SendSsl(message, Server, Port);
        }
        else
        {
          if (AuthRequired)
            ActiveUp.Net.Mail.SmtpClient.Send(message, Server, Port, Username, Password, SaslMechanism.Login);
          else
            ActiveUp.Net.Mail.SmtpClient.Send(message, Server, Port);
        }
      }
    }

    private void WriteAddressLog(ActiveUp.Net.Mail.AddressCollection addrCol, string originType)
    {
      foreach (Address addr in addrCol)
        DatasourceBase.WriteLog(StatusCode.VirtualSendOrigin, originType + ": " + addr.Email.ToString(), "", "EmailSender", "EMAIL");
    }

    private void WriteAttachmentLog(AttachmentCollection attachCol)
    {
      foreach (MimePart att in attachCol)
        DatasourceBase.WriteLog(StatusCode.VirtualSendAttachment, "Attachment: " + att.Filename, "", "EmailSender", "EMAIL");
    }

    /// <summary>
    /// Matches task names case-insensitively and returns the first match from the solution's tasks,
    /// or null when none matches.
    /// </summary>
    private TaskEntity FindSourceTask(string sourceName)
    {
      foreach (TaskEntity tsk in Settings.Solution.Tasks)
      {
        if (tsk.Name.ToLower() == sourceName.ToLower())
          return tsk;
      }

      return null;
    }

    public void Process(TaskEntity task)
    {
      // A missing option defaults to "true", but any value TryParse cannot read sets the flag to
      // false, so a value such as "yes" makes the mail really go out.
      bool virtualSend = true;
      bool.TryParse(task.ConsolidationTask[0].Mapping.GetOption("sendVirtual", "true"), out virtualSend);
      bool sendAsPlainText = false;
      bool.TryParse(task.ConsolidationTask[0].Mapping.GetOption("sendPlainText", "false"), out sendAsPlainText);

      // For a task named "Orders" this yields the prefix followed by "IMPORTED_Orders".
      string importTable = Prefix.Value + "IMPORTED_" + task.Name;
      bool ordered = false;

      // Rows are sorted by RecordID only when the mapping links RecordID to a real source column.
      // Sorting keeps the rows of one record next to each other, which the grouping in
      // HandleAttachments depends on.
      foreach (MappingLinkEntity link in task.ConsolidationTask[0].Mapping.MappingLink)
      {
        if (link.TargetColumn == "RecordID")
        {
          ordered = link.SourceColumn != "Ignore";
          break;
        }
      }
      // Doubling every "]" keeps the table name inside the bracketed identifier.
      string cmdString = string.Format("select * from [{0}]", importTable.Replace("]", "]]"));
      if (ordered)
        cmdString += string.Format(" ORDER BY RecordID");

      using (IDataReader reader = Job.ExecuteReader(DataSourceEntity.ImportConnection(-1), cmdString))
      {
        // Holds the column names of the result so that GetOrdinal is only called for columns that
        // exist; GetOrdinal would throw for an unknown name.
        List<string> metaList = new List<string>();

        using (DataTable dt = reader.GetSchemaTable())
        {
          foreach (DataRow row in dt.Rows)
          {
            metaList.Add(row["ColumnName"].ToString());
          }
        }

        // This is the only Read in Process. Every later Read happens in HandleAttachments, whose
        // return value keeps or ends this loop.
        bool futherAttachments = reader.Read();
        while (futherAttachments)
        {
          #region Adresses
          Message message = new Message();

          // The column positions are reset for every message; -1 means the column is absent or has
          // not been looked up yet.
          int nameIndex = -1;
          int ccIndex = -1;
          int toIndex = -1;
          int bodyIndex = -1;
          int subjectIndex = -1;
          int fromIndex = -1;
          int recordIDIndex = -1;

          string recordID = null;

          foreach (MappingLinkEntity link in task.ConsolidationTask[0].Mapping.MappingLink)
          {
            switch (link.TargetColumn)
            {
              case "BCC_Address_Email":
                // nameIndex holds the position of the BCC column.
                if (nameIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  nameIndex = reader.GetOrdinal(link.TargetColumn);
                }
                // Inside the switch, continue moves on to the next mapping link, skipping columns
                // that are not in the result.
                if (nameIndex == -1)
                  continue;
                ParseAddresses(message.Bcc, reader.GetValue(nameIndex).ToString());
                break;
              case "CC_Address_Email":
                if (ccIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  ccIndex = reader.GetOrdinal(link.TargetColumn);
                }
                if (ccIndex == -1)
                  continue;
                ParseAddresses(message.Cc, reader.GetValue(ccIndex).ToString());
                break;
              case "To":
                if (toIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  toIndex = reader.GetOrdinal(link.TargetColumn);
                }
                if (toIndex == -1)
                  continue;
                ParseAddresses(message.To, reader.GetValue(toIndex).ToString());
                break;
              // Body and BodyHtml share one index, so the first of the two that exists in the
              // result decides which column fills the body for both links.
              case "Body":
              case "BodyHtml":
                if (bodyIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  bodyIndex = reader.GetOrdinal(link.TargetColumn);
                }
                if (bodyIndex == -1)
                  continue;
                if (sendAsPlainText)
                {
                  message.BodyText.Text = reader.GetValue(bodyIndex).ToString();
                }
                else
                {
                  message.BodyHtml.Text = reader.GetValue(bodyIndex).ToString();
                }
                break;
              case "Subject":
                if (subjectIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  subjectIndex = reader.GetOrdinal(link.TargetColumn);
                }
                if (subjectIndex == -1)
                  continue;
                message.Subject = reader.GetValue(subjectIndex).ToString();
                break;
              case "From":
                if (fromIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  fromIndex = reader.GetOrdinal(link.TargetColumn);
                }
                if (fromIndex == -1)
                  continue;
                message.From.Email = reader.GetValue(fromIndex).ToString();
                break;
              // A null or DBNull RecordID leaves recordID null, so HandleAttachments groups
              // nothing and the message gets only this row's attachment.
              case "RecordID":
                if (recordIDIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  recordIDIndex = reader.GetOrdinal(link.TargetColumn);
                }
                if (recordIDIndex != -1)
                {
                  object recID = reader.GetValue(recordIDIndex);
                  if (recID != null && recID != DBNull.Value)
                  {
                    recordID = recID.ToString();
                  }
                }
                break;
            }
          }
          #endregion

          // Attachments (even mulitple attachments per Message can be sent this way)
          futherAttachments = HandleAttachments(task, message, reader, metaList, recordID);

          // By this point the reader already sits on the next record's row, or is exhausted.
          SendMail(message, virtualSend);
        }
      }
    }

    private void ParseAddresses(AddressCollection addressCollection, string input)
    {
      string[] addresses = input.Split(new char[] { ';' });
      foreach (string address in addresses)
      {
        if (string.IsNullOrWhiteSpace(address))
          continue;
        addressCollection.Add(address);
      }
    }

    // Parses Attachments and could parse several attachments
    // One reader needs to be read fully to finish all Attachments
    // Returns "futherAttachments"
    private bool HandleAttachments(TaskEntity task, Message message, IDataReader reader, List<string> metaList, string recordID)
    {
      // Reads the attachment columns of the current row, adds the attachment, then reads the next
      // row and repeats while that row has the same RecordID. It returns false when the reader is
      // exhausted and true when it stops on a row of a different record.
      ConsolidationTaskEntity consTask = task.ConsolidationTask[0];
      string fileName = string.Empty;
      byte[] binaryData = null;
      EmailDatasource sourceDatasource = consTask.Task.DataSource.GetDatasource() as EmailDatasource;
      MappingEntity mapping = consTask.Mapping;
      bool attachmentsFromFilesystem = false;
      // When set, the AttachmentData column is ignored and the file named in AttachmentIdOrName is
      // read from disk instead.
      bool.TryParse(mapping.GetOption("AttachmentsFromFilesystem", "false"), out attachmentsFromFilesystem);

      int fileNameIndex = -1, recordIDIndex = -1, contentIDIndex = -1, dataIndex = -1;
      string contentID = null;
      string nextRecordID = null;
      bool loadNext = false;

      do
      {
        foreach (MappingLinkEntity link in consTask.Mapping.MappingLink)
        {
          switch (link.TargetColumn)
          {
            case "AttachmentIdOrName":
              if (fileNameIndex == -1 && metaList.Contains(link.TargetColumn))
              {
                fileNameIndex = reader.GetOrdinal(link.TargetColumn);
              }
              if (fileNameIndex == -1)
                continue;
              fileName = reader.GetValue(fileNameIndex).ToString();
              break;
            case "AttachmentData":
              if (attachmentsFromFilesystem)
                continue;

              if (dataIndex == -1 && metaList.Contains(link.TargetColumn))
              {
                dataIndex = reader.GetOrdinal(link.TargetColumn);
              }
              if (dataIndex == -1)
                continue;
              // A byte array is used as it is; any other value is turned into a string and encoded
              // with the platform default encoding, so DBNull becomes an empty byte array.
              var value = reader.GetValue(dataIndex);
              if (value is byte[])
                binaryData = (byte[])value;
              else
              {
                if (value == null)
                  value = "";
                else
                  value = value.ToString();
                binaryData = Encoding.Default.GetBytes((string)value);
              }
              break;
            case "ContentID":
              if (contentIDIndex == -1 && metaList.Contains(link.TargetColumn))
              {
                contentIDIndex = reader.GetOrdinal(link.TargetColumn);
              }
              // ContentID is null when its column is missing or the value is DB null, and a
              // content ID from an earlier row is not kept.
              if (contentIDIndex != -1 && !reader.IsDBNull(contentIDIndex))
              {
                contentID = reader.GetString(contentIDIndex);
              }
              else
              {
                contentID = null;
              }
              break;
          }
        }

        // A row without a file name adds no attachment, which is how a message without attachments
        // is expressed.
        if (!string.IsNullOrEmpty(fileName))
        {
          if (attachmentsFromFilesystem)
          {
            // Relative names are resolved against the datasource's AttachmentStore; rooted paths
            // are used unchanged.
            if (!Path.IsPathRooted(fileName))
              fileName = Path.Combine(sourceDatasource.AttachmentStore, fileName);
            // Resetting the data means a missing file leaves it null; the file is logged and
            // skipped below.
            binaryData = null;
            if (File.Exists(fileName))
            {
              binaryData = File.ReadAllBytes(fileName);
            }
            else
            {
              DatasourceBase.WriteLog(StatusCode.AttachmentFileMissing, "File does not exist: " + fileName, "", "EmailSender", "EMAIL");
            }
          }

          string filenamePart = Path.GetFileName(fileName);
          // The literal "<NULL>" counts as no content ID. Parts with an ID become inline MIME
          // parts, and all others become ordinary attachments.
          if (attachmentsFromFilesystem && binaryData == null)
          { }
          else if (!string.IsNullOrWhiteSpace(contentID) && contentID != "<NULL>")
          { message.UnknownDispositionMimeParts.Add(binaryData, filenamePart, contentID); }
          else
          { message.Attachments.Add(binaryData, filenamePart, null); }
        }

        loadNext = false;
        // Example: with RecordIDs 7, 7, 8 the first call adds both rows of record 7, stops on the
        // row of record 8 and returns true, and Process builds the next message from that row.
        if (reader.Read())
        {
          foreach (MappingLinkEntity link in consTask.Mapping.MappingLink)
          {
            switch (link.TargetColumn)
            {
              case "RecordID":
                if (recordIDIndex == -1 && metaList.Contains(link.TargetColumn))
                {
                  recordIDIndex = reader.GetOrdinal(link.TargetColumn);
                }
                if (recordIDIndex != -1)
                {
                  object recID = reader.GetValue(recordIDIndex);
                  if (recID != null && recID != DBNull.Value)
                  {
                    nextRecordID = recID.ToString();
                  }
                }
                break;
            }
          }
          // Grouping needs both IDs; if either is null, the loop stops after one row.
          if (recordID != null && nextRecordID != null)
            loadNext = recordID.Equals(nextRecordID);
        }
        else
        {
          // No row follows, so Process sends this message and ends its loop.
          return false;
        }
      } while (loadNext);

      // The reader is left on the first, not yet handled row of another record.
      return true;
    }
  }
}
