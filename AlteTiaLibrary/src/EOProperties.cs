/*
 * Defines object property names as string constants and groups them into arrays for required,
 * optional and full exports. It also translates between directory attribute names and these names.
 * Translation goes through a static EOPropertyMatrix that fillPropertyList builds on the first
 * call to getEOProperty or getADProperty and then reuses. Both of those methods return an empty
 * string if anything throws. getCanonicalName works independently of the matrix and turns a
 * distinguished name into a dotted domain followed by a slash-separated path.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace AlteTiaLibrary
{
	static public class EOProperties
	{
		#region neu
		public const string Identity = "Identity";
		public const string RecipientType = "RecipientType";
		public const string RecipientTypeDetails = "RecipientTypeDetails";
		public const string Guid = "Guid";
		public const string DistinguishedName = "DistinguishedName";
		public const string ExternalEmailAddress = "ExternalEmailAddress";
		public const string ObjectClass = "ObjectClass";
		public const string EmailAddresses = "EmailAddresses";
		public const string FirstName = "FirstName";
		public const string LastName = "LastName";
		public const string Alias = "Alias";
		public const string Initials = "Initials";
		public const string Office = "Office";
		public const string Phone = "Phone";
		public const string WebPage = "WebPage";
		public const string City = "City";
		public const string StateOrProvince = "StateOrProvince";
		public const string Title = "Title";
		public const string PostalCode = "PostalCode";
		public const string PostOfficeBox = "PostOfficeBox";
		public const string Fax = "Fax";
		public const string DisplayName = "DisplayName";
		public const string Department = "Department";
		public const string Company = "Company";
		public const string StreetAddress = "StreetAddress";
		public const string SimpleDisplayName = "SimpleDisplayName";
		public const string Name = "Name";
		public const string HomePhone = "HomePhone";
		public const string MobilePhone = "MobilePhone";
		public const string Pager = "Pager";
		public const string CustomAttribute1 = "CustomAttribute1";
		public const string CustomAttribute2 = "CustomAttribute2";
		public const string CustomAttribute3 = "CustomAttribute3";
		public const string CustomAttribute4 = "CustomAttribute4";
		public const string CustomAttribute5 = "CustomAttribute5";
		public const string CustomAttribute6 = "CustomAttribute6";
		public const string CustomAttribute7 = "CustomAttribute7";
		public const string CustomAttribute8 = "CustomAttribute8";
		public const string CustomAttribute9 = "CustomAttribute9";
		public const string CustomAttribute10 = "CustomAttribute10";
		public const string CustomAttribute11 = "CustomAttribute11";
		public const string CustomAttribute12 = "CustomAttribute12";
		public const string CustomAttribute13 = "CustomAttribute13";
		public const string CustomAttribute14 = "CustomAttribute14";
		public const string CustomAttribute15 = "CustomAttribute15";
		public const string HiddenFromAddressListsEnabled = "HiddenFromAddressListsEnabled";
		public const string SKUAssigned = "SKUAssigned";
		public const string PrimarySmtpAddress = "PrimarySmtpAddress";
		public const string Notes = "Notes"; // info
		public const string OtherFax = "OtherFax";
		public const string OtherHomePhone = "OtherHomePhone";
		public const string OtherTelephone = "OtherTelephone";
		public const string Manager = "Manager";
		/// <summary>
		/// The identifier is singular, but the value is "Members", and that is the string stored in
		/// the translation table.
		/// </summary>
		public const string Member = "Members"; // group
		public const string GroupType = "GroupType";
		/// <summary>
		/// The value's casing differs from the identifier: "SamAccountName".
		/// </summary>
		public const string SAMAccountName = "SamAccountName";
		public const string ObjectCategory = "ObjectCategory";
		
		/// <summary>
		/// Nine names an export must include. None of them appears in exportOptional, so the two
		/// arrays together list each export name once.
		/// </summary>
		public static string[] exportRequirement =	            {Guid,
																 DistinguishedName,
				                                                 ObjectClass,
				                                                 EmailAddresses,
				                                                 ExternalEmailAddress,
				                                                 
				                                                 Alias,                  // alias of user
				                                                 Name,
				                                                 FirstName,
				                                                 LastName};
		                                 
		/// <summary>
		/// 37 names an export may add, in case-insensitive alphabetical order, with the custom
		/// attributes numbered 1 to 15.
		/// </summary>
		public static string[] exportOptional =   {City,
				                                   Company,
				                                   CustomAttribute1,
				                                   CustomAttribute2,
				                                   CustomAttribute3,
				                                   CustomAttribute4,
				                                   CustomAttribute5,
				                                   CustomAttribute6,
				                                   CustomAttribute7,
				                                   CustomAttribute8,
				                                   CustomAttribute9,
				                                   CustomAttribute10,
				                                   CustomAttribute11,
				                                   CustomAttribute12,
				                                   CustomAttribute13,
				                                   CustomAttribute14,
				                                   CustomAttribute15,
				                                   Department,
				                                   DisplayName,
				                                   Fax,
				                                   HomePhone,
				                                   Initials,

				                                   MobilePhone,
				                                   Notes,
				                                   Office,
				                                   OtherFax,
				                                   OtherHomePhone,
				                                   OtherTelephone,
				                                   Pager,
				                                   Phone,
				                                   PostalCode,
				                                   PostOfficeBox,
				                                   SimpleDisplayName,
				                                   StateOrProvince,
				                                   StreetAddress,
				                                   Title,
				                                   WebPage
				                                  };

		/// <summary>
		/// Holds every name from both export arrays plus Identity, RecipientType,
		/// RecipientTypeDetails and Manager, 50 in all. HiddenFromAddressListsEnabled, SKUAssigned,
		/// PrimarySmtpAddress, Member, GroupType, SAMAccountName and ObjectCategory are defined
		/// above but not listed here.
		/// </summary>
		public static string[] allProperties =   {Identity,
			                                      RecipientType,
			                                      RecipientTypeDetails,
		                                          Guid,
		                                          DistinguishedName,
		                                          ExternalEmailAddress,

		                                          ObjectClass,

		                                          EmailAddresses,
		                                          FirstName,
		                                          LastName,
		                                          Alias,
		                                          Initials,
		                                          Office,
		                                          Phone,
		                                          WebPage,
		                                          City,

		                                          StateOrProvince,
		                                          Title,
		                                          PostalCode,
		                                          PostOfficeBox,
		                                          Fax,
		                                          DisplayName,
		                                          Department,
		                                          Company,
		                                          StreetAddress,
		                                          SimpleDisplayName,

		                                          Name,
		                                          HomePhone,
		                                          MobilePhone,
		                                          Notes,
		                                          Pager,

		                                          CustomAttribute1,
		                                          CustomAttribute2,
		                                          CustomAttribute3,
		                                          CustomAttribute4,
		                                          CustomAttribute5,
		                                          CustomAttribute6,
		                                          CustomAttribute7,
		                                          CustomAttribute8,
		                                          CustomAttribute9,
		                                          CustomAttribute10,
		                                          CustomAttribute11,
		                                          CustomAttribute12,
		                                          CustomAttribute13,
		                                          CustomAttribute14,
		                                          CustomAttribute15,

		                                          Manager,
		                                          OtherFax,
		                                          OtherHomePhone,
		                                          OtherTelephone
		                                         };
		
		public static string[] schemaExtension = {};
		
		


		#endregion




		#region neu neu neu
		/// <summary>
		/// Shared translation table, created by the first fillPropertyList call and never reset by
		/// this class.
		/// </summary>
		private static EOPropertyMatrix eom = null;

		/// <summary>
		/// Fills the table if needed, then passes the attribute name to eom.getEOProperty.
		/// fillPropertyList registers pairs such as "sn" with LastName and "l" with City.
		/// </summary>
		public static string getEOProperty(string ADProperty)
		{
			string propertyName = String.Empty;
			try
			{
				fillPropertyList();
				propertyName = eom.getEOProperty(ADProperty);
			}
			catch (Exception)
			{
			}
			
			return propertyName;
		}
		
		/// <summary>
		/// Reverse direction of getEOProperty. A property name such as Alias goes to
		/// eom.getADProperty, and the pair list registers Alias against "mailNickname".
		/// </summary>
		public static string getADProperty(string EOProperty)
		{
			string EO = String.Empty;
			try
			{
				fillPropertyList();
				EO = eom.getADProperty(EOProperty);
			}
			catch (Exception)
			{
			}
			
			return EO;
		}
		
		/// <summary>
		/// Builds domain components joined by dots, then the remaining components in reverse order,
		/// each after a "/". Example: CN=Sales\, North,OU=Teams,DC=corp,DC=local splits into four
		/// parts. The domain becomes corp.local, and the path adds /Teams and then /Sales, North.
		/// Any exception returns the text built before the failure.
		/// </summary>
		public static string getCanonicalName (string distinguishedName)
		{
			// Exchange Property Canonical Name
			string sCanonicalName = string.Empty;
			
			try
			{
				string[] SplittedString;
				string str = string.Empty;
				List<string> DCList = new List<string>();
				List<string> OUList = new List<string>();
				// An empty string gives an empty result. Null passes this check, makes Regex.Split
				// throw, and the catch returns an empty string.
				if(distinguishedName != string.Empty)
				{
					// The lookbehind splits only on commas not preceded by a backslash, so an
					// escaped comma stays inside its component.
					SplittedString = System.Text.RegularExpressions.Regex.Split(distinguishedName, "(?<!\\\\),");
					foreach (string s in SplittedString)
					{
						// The dc= test ignores case. A component with no '=' throws here, before
						// anything is built, so the result is empty.
						if(s.ToLower().StartsWith("dc="))
							DCList.Add(s.Split('=')[1]);
						else
							OUList.Add(s.Split('=')[1]);
					}
					
					foreach(string s in DCList)
					{
						// Domain parts keep their original order: DC=corp,DC=local gives
						// corp.local.
						if(sCanonicalName != string.Empty)
							sCanonicalName += ".";
						
						sCanonicalName += s;
					}
					
					// Walks from the last non-domain component, the parent nearest the domain,
					// down to the object's own name, and unescapes commas on the way.
					for(int i = OUList.Count - 1; i > -1; i--)
					{
						sCanonicalName += "/";

						str = OUList[i].Replace("\\,",",");
						
						// Only the object's own name, the first component, has its slashes
						// replaced by the escape sequence in the string below.
						if(i == 0) // last loop
							str = str.Replace("/", "\\`/");
						
						sCanonicalName += str;
					}
				}
			}
			catch (Exception)
			{
			}
			
			return sCanonicalName;
		}
		
		
		/// <summary>
		/// The null check makes every call after the first return at once. The 51 pairs cover every
		/// constant except Identity, RecipientType, RecipientTypeDetails,
		/// HiddenFromAddressListsEnabled, SKUAssigned and PrimarySmtpAddress.
		/// </summary>
		private static void fillPropertyList()
		{
			if(eom == null)
			{			
				eom = new EOPropertyMatrix();

				eom.addProperty("objectGUID", EOProperties.Guid);
				eom.addProperty("distinguishedName", EOProperties.DistinguishedName);
				eom.addProperty("targetAddress", EOProperties.ExternalEmailAddress);
				eom.addProperty("objectClass", EOProperties.ObjectClass);
				eom.addProperty("proxyAddresses", EOProperties.EmailAddresses);
				eom.addProperty("givenName", EOProperties.FirstName);
				eom.addProperty("sn", EOProperties.LastName);
				eom.addProperty("mailNickname", EOProperties.Alias);
				eom.addProperty("initials", EOProperties.Initials);
				eom.addProperty("physicalDeliveryOfficeName", EOProperties.Office);
				eom.addProperty("telephoneNumber", EOProperties.Phone);
				eom.addProperty("wWWHomePage", EOProperties.WebPage);
				eom.addProperty("l", EOProperties.City);
				eom.addProperty("st", EOProperties.StateOrProvince);
				eom.addProperty("title", EOProperties.Title);
				eom.addProperty("postalCode", EOProperties.PostalCode);
				eom.addProperty("postOfficeBox", EOProperties.PostOfficeBox);
				eom.addProperty("facsimileTelephoneNumber", EOProperties.Fax);
				eom.addProperty("displayName", EOProperties.DisplayName);
				eom.addProperty("info", EOProperties.Notes);
				eom.addProperty("department", EOProperties.Department);
				eom.addProperty("company", EOProperties.Company);
				eom.addProperty("streetAddress", EOProperties.StreetAddress);
				eom.addProperty("displayNamePrintable", EOProperties.SimpleDisplayName);
				eom.addProperty("name", EOProperties.Name);
				eom.addProperty("homePhone", EOProperties.HomePhone);
				eom.addProperty("mobile", EOProperties.MobilePhone);
				eom.addProperty("pager", EOProperties.Pager);
				eom.addProperty("extensionAttribute1", EOProperties.CustomAttribute1);
				eom.addProperty("extensionAttribute2", EOProperties.CustomAttribute2);
				eom.addProperty("extensionAttribute3", EOProperties.CustomAttribute3);
				eom.addProperty("extensionAttribute4", EOProperties.CustomAttribute4);
				eom.addProperty("extensionAttribute5", EOProperties.CustomAttribute5);
				eom.addProperty("extensionAttribute6", EOProperties.CustomAttribute6);
				eom.addProperty("extensionAttribute7", EOProperties.CustomAttribute7);
				eom.addProperty("extensionAttribute8", EOProperties.CustomAttribute8);
				eom.addProperty("extensionAttribute9", EOProperties.CustomAttribute9);
				eom.addProperty("extensionAttribute10", EOProperties.CustomAttribute10);
				eom.addProperty("extensionAttribute11", EOProperties.CustomAttribute11);
				eom.addProperty("extensionAttribute12", EOProperties.CustomAttribute12);
				eom.addProperty("extensionAttribute13", EOProperties.CustomAttribute13);
				eom.addProperty("extensionAttribute14", EOProperties.CustomAttribute14);
				eom.addProperty("extensionAttribute15", EOProperties.CustomAttribute15);
				eom.addProperty("otherFacsimileTelephoneNumber", EOProperties.OtherFax);
				eom.addProperty("otherHomePhone", EOProperties.OtherHomePhone);
				eom.addProperty("otherTelephone", EOProperties.OtherTelephone);
				eom.addProperty("manager", EOProperties.Manager);
				eom.addProperty("member", EOProperties.Member);
				eom.addProperty("groupType", EOProperties.GroupType);
				eom.addProperty("sAMAccountName", EOProperties.SAMAccountName);
				eom.addProperty("objectCategory", EOProperties.ObjectCategory);
			}

		}
		#endregion
		
	}
}
