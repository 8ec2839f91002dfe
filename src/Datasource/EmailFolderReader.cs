/*
 * Reads a mail folder one message per DecodeRow call, using 1-based message numbers up to a count
 * taken once at construction. Each unseen message is turned into a stream of BlockTags and
 * FieldValues by walkers that follow the source's field schema: a top-level structure, with arrays
 * for addresses, body and attachments. A HierarchyDecoder, created on first use and then reused,
 * parses that stream and converts it into the rows in _currentRows. Attachments may be given a
 * location, and their data may be written under the datasource's attachment store. Close
 * disconnects the datasource.
 */
using ActiveUp.Net.Mail;
using LORBEFEN.Datasource.Connector;
using LORBEFEN.Processing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LORBEFEN.Datasource
{
   public  class EmailFolderReader : TreeReader
    {
        DSSource FieldSource;
        EmailProtocol Protocol;
        /// <summary>
        /// Fetched once in the constructor, so messages that arrive later are not read by this
        /// reader.
        /// </summary>
        int messageCount;
        /// <summary>
        /// 1-based number of the message being decoded. MessageID values and attachment folder
        /// names also use it.
        /// </summary>
        int currentMessage;
        string RelativePath;
        EmailDatasource eds;
        /// <summary>
        /// True when any selected field name contains the attachment Location name. Attachment data
        /// is written to disk only when this is set.
        /// </summary>
        bool locationSelected;

        public EmailFolderReader(DSSource source, List<DSField> selectedFields, string relativePath)
        {
            this.FieldSource = source;
            this._selectedFields = selectedFields;
            this.RelativePath = relativePath;

            foreach (var f in selectedFields)
            {
                if (f.Name.Contains(EmailAttachmentFields.Location.ToString()))
                {
                    this.locationSelected = true;
                    break;
                }
            }
            eds = (EmailDatasource)source.Catalog.Datasource;
            Protocol = eds.Protocol.Value;
            messageCount = eds.GetMessageCount(FieldSource);



        }

        HierarchyDecoder decoder = null;
        HierarchicalField currentField = null;

        protected override bool DecodeRow()
        {
            // Incremented before the bounds check, so the first call reads message 1. False is
            // returned only after the last message.
            currentMessage += 1;
            if (messageCount < currentMessage)
            {
                return false;
            }

            this._currentRows = new List<object[]>();

            var message = eds.GetMessage(this.FieldSource,currentMessage);
            // A message that is not Unseen produces no rows but still returns true, so the caller
            // moves on to the next message instead of stopping.
            if (message.Unseen)
            {
                if (decoder == null)
                {
                    // Every selected field must actually be a HierarchicalField, otherwise this
                    // cast throws.
                    var selectedFields = Array.ConvertAll(this._selectedFields.ToArray(),x=>(HierarchicalField)x);
                    decoder = new HierarchyDecoder(new List<HierarchicalField>(selectedFields));
                }
                var resultarray = decoder.Parse(EmailMessageWalker(message));
                
                foreach (object[] o in decoder.Convert(resultarray))
                {
                    _currentRows.Add(o);
                }
                // Returns false when an unseen message yields no rows.
                return this._currentRows.Count > 0;
            }
            return true;
        }


        /// <summary>
        /// Wraps one message's tokens in a single structure, which becomes the decoder's root
        /// block.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> EmailMessageWalker(LorbefenMailMessage clientMessage)
        {
            yield return BlockTags.StartStructure;

            foreach (object b in this.InternalEmailMessageWalker(clientMessage))
            {
                yield return b;
            }

            yield return BlockTags.EndStructure;
        }

        private System.Collections.Generic.IEnumerable<object> InternalEmailMessageWalker(LorbefenMailMessage mail)
        {
            ActiveUp.Net.Mail.Message message = mail.Message;
            
            var fs = (HierarchicalSource)FieldSource;
            currentField = fs.RootField;

            string nullValue = "<NULL>";
            // Walks the root's child fields in schema order. A name that does not parse as
            // EmailMessageFields is caught, leaves efield null, and that field is skipped.
            foreach (DSField field in currentField.ChildFields)
            {
                EmailMessageFields? efield = null;
                try
                {
                    string n = field.Name;
                    efield = (EmailMessageFields)Enum.Parse(typeof(EmailMessageFields), n);
                }
                catch { }

                if (efield != null && efield.HasValue)
                {
                    switch (efield.Value)
                    {
                        case EmailMessageFields.From:
                            // Missing text values are emitted as the string "<NULL>", not as null,
                            // so the decoder keeps them because it drops only null values.
                            yield return new FieldValue(field,message.From.Email??nullValue);
                            break;
                        case EmailMessageFields.To:
                            // Address lists become an array block of per-address structures built
                            // by AddressWalker.
                            foreach (object o in this.AddressWalker((HierarchicalField)field, message.To))
                            {
                                yield return o;
                            }
                            break;
                        case EmailMessageFields.CC:
                            foreach (object o in this.AddressWalker((HierarchicalField)field, message.Cc))
                            {
                                yield return o;
                            }
                            break;
                        case EmailMessageFields.BCC:
                            foreach (object o in this.AddressWalker((HierarchicalField)field, message.Bcc))
                            {
                                yield return o;
                            }
                            break;
                        case EmailMessageFields.Subject:
                            yield return new FieldValue(field,message.Subject??nullValue);
                            break;
                        case EmailMessageFields.Date:
                            yield return new FieldValue(field,message.Date.ToString()??nullValue);
                            break;
                        case EmailMessageFields.Priority:
                            yield return new FieldValue(field,message.Priority.ToString()??nullValue);
                            break;
                        case EmailMessageFields.Recieved:
                            yield return new FieldValue(field,message.ReceivedDate.ToString()??nullValue);
                            break;
                        case EmailMessageFields.Body:
                            foreach (object o in this.EmailBodyWalker((HierarchicalField)field, message))
                            {
                                yield return o;
                            }
                            break;
                        case EmailMessageFields.Attachments:
                            foreach (object o in this.AttachmentWalker((HierarchicalField)field, message.Attachments))
                            {
                                yield return o;
                            }
                            break;
                        case EmailMessageFields.MessageID:
                            // Emits the reader's message number within the folder, not a value
                            // taken from the message headers.
                            yield return new FieldValue(field,this.currentMessage);
                            break;
                        case EmailMessageFields.Size:
                            yield return new FieldValue(field,mail.Size);
                            break;
                        case EmailMessageFields.UID:
                            yield return new FieldValue(field,mail.UID??nullValue);
                            break;
                        case EmailMessageFields.RawMessage:
                            var buffer = message.OriginalData;
                            // ISO-8859-1 maps each byte to exactly one character, so the raw bytes
                            // survive one-to-one in the string.
                            var value = Encoding.GetEncoding("iso-8859-1").GetString(buffer,0,buffer.Length);
                            yield return new FieldValue(field,value);
                            break;
                    }
                }
            }
            yield break;

        }

        /// <summary>
        /// Emits one structure per address inside an array. Sub-fields are read only when the
        /// field's first child has the physical name "Address"; otherwise each address gives an
        /// empty structure. A child physical name outside AddressFields makes Enum.Parse throw.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> AddressWalker(HierarchicalField rootField, AddressCollection addresses)
        {
            yield return BlockTags.StartArray;
            string nullValue = "<NULL>";
            foreach (Address a in addresses)
            {
                yield return BlockTags.StartStructure;

                Fields subfields = new Fields();
                if (rootField[0].PhysicalName == "Address")
                {
                    subfields = rootField[0].ChildFields;
                }
                foreach (HierarchicalField f in subfields)
                {
                    var value = (AddressFields)Enum.Parse(typeof(AddressFields), f.PhysicalName);
                    switch (value)
                    {
                        case AddressFields.Email:
                            yield return new FieldValue(f,a.Email??nullValue);
                            break;
                        case AddressFields.Name:
                            // An empty display name falls back to the email address, so the Name
                            // column is filled whenever an address exists.
                            if (String.IsNullOrEmpty(a.Name))
                            {
                                yield return new FieldValue(f, a.Email??nullValue);
                            }
                            else
                            {
                                yield return new FieldValue(f, a.Name??nullValue);
                            }
                            break;
                    }
                }

                yield return BlockTags.EndStructure;
            }

            yield return BlockTags.EndArray;
        }



        /// <summary>
        /// Emits exactly one structure inside a one-element array, filled from the children of the
        /// "Content" field. A child name outside EmailBodyFields makes Enum.Parse throw.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> EmailBodyWalker(HierarchicalField rootField, ActiveUp.Net.Mail.Message message)
        {
            yield return BlockTags.StartArray;
            yield return BlockTags.StartStructure;

            string nullValue = "<NULL>";
            foreach (HierarchicalField field in rootField["Content"].ChildFields)
            {
                var value = (EmailBodyFields)Enum.Parse(typeof(EmailBodyFields), field.Name);
                switch (value)
                {
                    case EmailBodyFields.BodyText:
                        yield return new FieldValue(field,message.BodyText.Text??nullValue);
                        break;
                    case EmailBodyFields.BodyHtml:
                        yield return new FieldValue(field,message.BodyHtml.Text??nullValue);
                        break;
                }
            }

            yield return BlockTags.EndStructure;
            yield return BlockTags.EndArray;
        }


        /// <summary>
        /// Emits one structure per attachment. When an attachment store is configured, each
        /// attachment gets a numbered subfolder under store, relative path and message number, and
        /// its Location and Data fields use that folder.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> AttachmentWalker(HierarchicalField rootField, MimePartCollection attachments)
        {
            yield return BlockTags.StartArray;

            string nullValue = "<NULL>";
            foreach (MimePart attachment in attachments)
            {
                yield return BlockTags.StartStructure;
                string storePath = nullValue;
                if (!String.IsNullOrEmpty(this.eds.AttachmentStore))
                {
	                // Picks the first numbered subfolder that does not exist yet. Example: for
	                // message 5, if store/Inbox/5/1 exists and store/Inbox/5/2 does not, storePath
	                // becomes store/Inbox/5/2. The folder is not created here.
	                storePath = Path.Combine(Path.Combine(this.eds.AttachmentStore, RelativePath), currentMessage.ToString());
                    for(int i=1; i < Int32.MaxValue; i++)
                    {
                        var curPath = Path.Combine(storePath,i.ToString());
                        if (!Directory.Exists(curPath))
                        {
                            storePath = curPath;
                            break;
                        }
                    }

                }

                foreach (HierarchicalField field in rootField["Attachment"].ChildFields)
                {
                    var value = (EmailAttachmentFields)Enum.Parse(typeof(EmailAttachmentFields), field.Name);
                    switch (value)
                    {
                        case EmailAttachmentFields.ContentType:
                            yield return new FieldValue(field,attachment.ContentType.ToString()??nullValue);
                            break;
                        case EmailAttachmentFields.ID:
                            yield return new FieldValue(field,attachment.ContentId??nullValue);
                            break;
                        case EmailAttachmentFields.Location:
                            // The location is set only when the attachment has none but does have
                            // a filename. It is written back onto the attachment, so later reads
                            // of ContentLocation return the derived path.
                            if (string.IsNullOrEmpty(attachment.ContentLocation) && !String.IsNullOrEmpty(attachment.Filename))
                            {
                                if (nullValue != storePath)
                                {
                                    attachment.ContentLocation = Path.Combine(storePath,Path.GetFileName(attachment.Filename));
                                }
                                else
                                {
                                    attachment.ContentLocation = attachment.Filename;
                                }

                            }
                            yield return new FieldValue(field,attachment.ContentLocation??nullValue);
                            break;
                        case EmailAttachmentFields.ContentDescription:
                            yield return new FieldValue(field,attachment.ContentDescription??nullValue);
                            break;
                        case EmailAttachmentFields.ContentDisposition:
                            yield return new FieldValue(field,attachment.ContentDisposition.ToString()??nullValue);
                            break;
                        case EmailAttachmentFields.FileName:
                            yield return new FieldValue(field,attachment.Filename??nullValue);
                            break;
                        case EmailAttachmentFields.ContentTransferEncoding:
                            yield return new FieldValue(field,attachment.ContentTransferEncoding.ToString()??nullValue);
                            break;
                        case EmailAttachmentFields.Data:
                            {
                                // The data is yielded first, so the file is written only when the
                                // consumer asks for the next token. It is written only when
                                // Location is selected, a store is configured and the filename has
                                // a name part.
                                yield return new FieldValue(field,attachment.BinaryContent);
                                if (locationSelected && nullValue != storePath && !String.IsNullOrEmpty(Path.GetFileName(attachment.Filename)))
                                {
                                        attachment.StoreToFile(Path.Combine(storePath, Path.GetFileName(attachment.Filename)));
                                }
                                
                            }
                            break;
                    }
                }

                yield return BlockTags.EndStructure;
            }
            
            yield return BlockTags.EndArray;
        }

        /// <summary>
        /// Closes the base reader first, then disconnects the email datasource.
        /// </summary>
        public override void Close()
        {
            base.Close();
            //disconnect from the email system
            eds.Disconnect();
        }
    }
}
