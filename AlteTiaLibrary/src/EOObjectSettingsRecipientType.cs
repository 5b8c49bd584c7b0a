/*
 * Serializable record of a recipient type's Type and Description; every constructor gives it a
 * fresh EOGroupOption.
 */
using System;
using System.Xml.Serialization;

namespace AlteTiaLibrary
{
	[Serializable]
	public class EOObjectSettingsRecipientType
	{
		public string Type;
		public string Description;
		public EOGroupOption GroupOption;

		/// <summary>
		/// Leaves Type and Description null.
		/// </summary>
		public EOObjectSettingsRecipientType ()
		{
			GroupOption = new EOGroupOption();
		}
		
		public EOObjectSettingsRecipientType (string eoRecipientType)
		{
			// The name is resolved twice through getTypeByName, once for each field.
			Type = EOObjectSettingsRecipientTypes.getTypeByName(eoRecipientType).Type;
			Description = EOObjectSettingsRecipientTypes.getTypeByName(eoRecipientType).Description;
			GroupOption = new EOGroupOption();
		}
		
		public EOObjectSettingsRecipientType (string type, string description)
		{
			Type = type;
			Description = description;
			GroupOption = new EOGroupOption();
		}
	}
}
