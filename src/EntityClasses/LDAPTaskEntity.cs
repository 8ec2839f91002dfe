using System;
using System.Collections;
using System.DirectoryServices;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>Entity class which represents the entity 'LDAPTask': the connection to a directory server and the conversion of its property values to text.</summary>
	[Serializable]
	public class LDAPTaskEntity : LDAPTaskEntityBase
	{
		/// <summary>Separator between the values of a multi-valued property in the text that PropertyToString returns.</summary>
		private const string ValueSeparator = ";";

		/// <summary>CTor</summary>
		public LDAPTaskEntity() : base(new PropertyDescriptorFactory(), new LDAPTaskEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for LDAPTask which data should be fetched into this LDAPTask object</param>
		public LDAPTaskEntity(System.Int32 rowID) : base(rowID)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for LDAPTask which data should be fetched into this LDAPTask object</param>
		/// <param name="validator">The custom validator object for this LDAPTaskEntity</param>
		public LDAPTaskEntity(System.Int32 rowID, LDAPTaskValidator validator) : base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for LDAPTask which data should be fetched into this LDAPTask object</param>
		/// <param name="validator">The custom validator object for this LDAPTaskEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public LDAPTaskEntity(System.Int32 rowID, LDAPTaskValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory object to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public LDAPTaskEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>Private CTor for deserialization</summary>
		private LDAPTaskEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Binds to the root of this task: RootPath (an LDAP:// path or a host name), with Port after the host when set,
		/// and UserName/Password only when SSPIAuthenticationInd is set, as the import does for the entries.</summary>
		public DirectoryEntry ConnectEntry()
		{
			string path = (string)GetCurrentFieldValue((int)LDAPTaskFieldIndex.RootPath) ?? string.Empty;
			object port = GetCurrentFieldValue((int)LDAPTaskFieldIndex.Port);
			object sspi = GetCurrentFieldValue((int)LDAPTaskFieldIndex.SSPIAuthenticationInd);

			AuthenticationTypes authenticationTypes = AuthenticationTypes.Secure;
			if(path.ToLower().StartsWith("s"))
			{
				authenticationTypes |= AuthenticationTypes.Encryption;
			}
			if(!path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
			{
				path = "LDAP://" + path;
			}
			if(port != null && (int)port > 0)
			{
				int hostStart = "LDAP://".Length;
				int hostEnd = path.IndexOf('/', hostStart);
				if(hostEnd == -1)
				{
					hostEnd = path.Length;
				}
				if(path.IndexOf(':', hostStart, hostEnd - hostStart) == -1)
				{
					path = path.Substring(0, hostEnd) + ":" + (int)port + path.Substring(hostEnd);
				}
			}

			string user = null;
			string password = null;
			if(sspi != null && (bool)sspi)
			{
				user = (string)GetCurrentFieldValue((int)LDAPTaskFieldIndex.UserName);
				password = (string)GetCurrentFieldValue((int)LDAPTaskFieldIndex.Password);
				if(string.IsNullOrEmpty(user))
				{
					user = null;
				}
				else
				{
					user = user.Trim();
				}
				if(string.IsNullOrEmpty(password))
				{
					password = null;
				}
				else
				{
					password = password.Trim();
				}
			}
			return new DirectoryEntry(path, user, password, authenticationTypes);
		}

		/// <summary>Returns the values of a directory property as text, multiple values separated by ';'. Strings as they are,
		/// booleans and integers as numbers text, octet strings as hex, times and large integers (file times) as dates.
		/// Types the property entry does not carry are read from the child entry itself.</summary>
		/// <param name="child">The directory entry the property belongs to.</param>
		/// <param name="propertyEntry">The property entry from the child's property list.</param>
		/// <param name="adsType">The ADSTYPE of the property.</param>
		/// <param name="root">The root entry of the task.</param>
		public static string PropertyToString(DirectoryEntry child, ActiveDs.IADsPropertyEntry propertyEntry, int adsType, DirectoryEntry root)
		{
			ArrayList texts = new ArrayList();
			object[] values = propertyEntry.Values as object[];
			if(values == null)
			{
				return string.Empty;
			}
			foreach(object value in values)
			{
				ActiveDs.IADsPropertyValue propertyValue = value as ActiveDs.IADsPropertyValue;
				if(propertyValue == null)
				{
					continue;
				}
				switch((ActiveDs.ADSTYPEENUM)adsType)
				{
					case ActiveDs.ADSTYPEENUM.ADSTYPE_DN_STRING:
						texts.Add(propertyValue.DNString);
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_CASE_EXACT_STRING:
						texts.Add(propertyValue.CaseExactString);
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_CASE_IGNORE_STRING:
						texts.Add(propertyValue.CaseIgnoreString);
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_PRINTABLE_STRING:
						texts.Add(propertyValue.PrintableString);
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_NUMERIC_STRING:
						texts.Add(propertyValue.NumericString);
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_BOOLEAN:
						texts.Add((propertyValue.Boolean != 0).ToString());
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_INTEGER:
						texts.Add(propertyValue.Integer.ToString());
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_OCTET_STRING:
						byte[] bytes = propertyValue.OctetString as byte[];
						texts.Add(bytes == null ? string.Empty : LORBEFEN.Processing.Imports.ToHexString(bytes));
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_UTC_TIME:
						texts.Add(propertyValue.UTCTime.ToString());
						break;
					case ActiveDs.ADSTYPEENUM.ADSTYPE_LARGE_INTEGER:
						ActiveDs.IADsLargeInteger largeInteger = propertyValue.LargeInteger as ActiveDs.IADsLargeInteger;
						if(largeInteger != null)
						{
							texts.Add(DateTime.FromFileTime(((long)largeInteger.HighPart) << 32 | (uint)largeInteger.LowPart).ToString());
						}
						break;
					default:
						foreach(object childValue in child.Properties[propertyEntry.Name])
						{
							texts.Add(childValue is byte[] ? LORBEFEN.Processing.Imports.ToHexString((byte[])childValue) : Convert.ToString(childValue));
						}
						return string.Join(ValueSeparator, (string[])texts.ToArray(typeof(string)));
				}
			}
			return string.Join(ValueSeparator, (string[])texts.ToArray(typeof(string)));
		}
	}
}
