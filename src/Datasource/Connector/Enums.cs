/*
 * Lists email protocols for receiving and for sending, and the fields of addresses, attachments,
 * bodies and messages. Only MAPI appears in both protocol lists.
 */
namespace LORBEFEN.Datasource.Connector
{
	#region Email
	public enum EmailProtocol
	{
		POP3,
		IMAP,
		MAPI
	}

	public enum EmailSendProtocol
	{
		SMTP,
		MAPI
	}

	internal enum AddressFields
	{
		Email,
		Name
	}

	internal enum EmailAttachmentFields
	{
		ContentType,
		ID,
		Location,
		ContentDescription,
		ContentDisposition,
		FileName,
		ContentTransferEncoding,
		Data
	}

	internal enum EmailBodyFields
	{
		BodyText,
		BodyHtml
	}

	internal enum EmailMessageFields
	{
		From,
		To,
		CC,
		BCC,
		Subject,
		Date,
		Recieved,
		Priority,
		Body,
		Attachments,
		MessageID,
		UID,
		Size,
		RawMessage
	}
	#endregion
}
