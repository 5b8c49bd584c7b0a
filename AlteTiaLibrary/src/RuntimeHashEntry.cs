/*
 * Pairs a mail address with a directory node, an EOHashObject or both. OldMail holds "SMTP:"
 * followed by the node's getOldPrimarySMTPAddress result.
 */
using System;

namespace AlteTiaLibrary
{
	public class RuntimeHashEntry
	{
		public string Mail;
		public string OldMail;
		public string CN;
		private ADObjectNode adObjectNode;
		public EOHashObject EOHashObject;
		
		public RuntimeHashEntry()
		{
			EOHashObject = null;
		}
		
		public RuntimeHashEntry(string mail, string cn)
		{
			Mail = mail;
			CN = cn;

			EOHashObject = null;
		}
		
		public RuntimeHashEntry(string mail, ADObjectNode adObjectNode)
		{
			Mail = mail;
			ADObjectNode = adObjectNode;

			EOHashObject = null;

			try
			{
				OldMail = "SMTP:" + adObjectNode.getOldPrimarySMTPAddress();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// No node is given, so OldMail stays null.
		/// </summary>
		public RuntimeHashEntry(string mail, EOHashObject eoHashObject)
		{
			Mail = mail;
			EOHashObject = eoHashObject;
		}
		
		public RuntimeHashEntry(string mail, ADObjectNode adObjectNode, EOHashObject eoHashObject)
		{
			Mail = mail;
			ADObjectNode = adObjectNode;
			EOHashObject = eoHashObject;

			try
			{
				OldMail = "SMTP:" + adObjectNode.getOldPrimarySMTPAddress();
			}
			catch (Exception)
			{
			}
		}
		
		
		/// <summary>
		/// Each read copies the current EOHashObject onto the node, and each write recomputes
		/// OldMail. Both swallow exceptions, so a null node leaves OldMail unchanged and reads back
		/// as null.
		/// </summary>
		public ADObjectNode ADObjectNode
		{
			get
			{
				try
				{
					if(EOHashObject != null)
						adObjectNode.EOHashObject = EOHashObject;
				}
				catch (Exception)
				{
				}
				
				return adObjectNode;
			}
			set
			{
				adObjectNode = value;

				try
				{
					OldMail = "SMTP:" + adObjectNode.getOldPrimarySMTPAddress();
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
