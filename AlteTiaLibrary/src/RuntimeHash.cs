/*
 * Keeps a list of RuntimeHashEntry records that can be looked up by mail, by previous mail or by
 * CN. The public Add overloads build an entry and pass it to the private Add. That method drops
 * duplicates without raising an error. Removal works by entry, mail or CN, and Values exposes the
 * list itself.
 */
using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
	public class RuntimeHash
	{
		private List<RuntimeHashEntry> hash;

		public RuntimeHash()
		{
			hash = new List<RuntimeHashEntry>();
		}
	
		private void Add(RuntimeHashEntry entry, bool isImport = false)
		{
			if (isImport == false)
			{
				// A lookup that throws, such as one given a null mail while the list is not empty,
				// returns null. Add treats that null as not found and inserts the entry.
				if (this.FindByCN(entry.CN) == null && this.FindByMail(entry.Mail) == null)
				{
					// If we can't find the CN and we can't find the mail
					// Insert the new record
					hash.Add(entry);
				}
			}
			else
			{
				if (this.FindByMail(entry.Mail) == null)
					hash.Add(entry);
			}
		}

		public void Add(string mail, string cn)
		{
			RuntimeHashEntry newRHE = new RuntimeHashEntry(mail, cn);
			this.Add(newRHE, false);
		}

		public void Add(string mail, ADObjectNode adObjectNode)
		{
			RuntimeHashEntry newRHE = new RuntimeHashEntry(mail, adObjectNode);
			this.Add(newRHE, true);
		}

		public void Add(string mail, EOHashObject eoHashObject)
		{
			RuntimeHashEntry newRHE = new RuntimeHashEntry(mail, eoHashObject);
			this.Add(newRHE, true);
		}

		public void Add(string mail, ADObjectNode adObjectNode, EOHashObject eoHashObject)
		{
			RuntimeHashEntry newRHE = new RuntimeHashEntry(mail, adObjectNode, eoHashObject);
			this.Add(newRHE, true);
		}



		public void RemoveByEntry(RuntimeHashEntry entry)
		{
			hash.Remove(entry);
		}

		public void RemoveByMail(string mail)
		{
			// Find returns the first match, so only that one entry is targeted for removal.
			RuntimeHashEntry entry = this.FindByMail(mail);
			hash.Remove(entry);
		}

		public void RemoveByCN(string cn)
		{
			RuntimeHashEntry entry = this.FindByCN(cn);
			hash.Remove(entry);
		}



		public RuntimeHashEntry FindByMail(string mail)
		{
			try
			{
				// Both sides are lower-cased with the current culture, so mail matching ignores
				// case.
				return hash.Find(delegate(RuntimeHashEntry found) { return (found.Mail.ToLower().Equals(mail.ToLower())); });
			}
			catch (Exception)
			{
				return null;
			}
		}

		public RuntimeHashEntry FindByOldMail(string mail)
		{
			try
			{
				// Entries with no OldMail are skipped, so an old-address lookup
				// still reaches a match further down the list.
				return hash.Find(delegate(RuntimeHashEntry found) { return (found.OldMail != null && found.OldMail.ToLower().Equals(mail.ToLower())); });
			}
			catch (Exception)
			{
				return null;
			}
		}

		public RuntimeHashEntry FindByCN(string cn)
		{
			try
			{
				// CN matching is exact and case-sensitive, unlike the mail lookups.
				return hash.Find(delegate(RuntimeHashEntry found) { return (found.CN == cn); });
			}
			catch (Exception)
			{
				return null;
			}
		}


		/// <summary>
		/// Returns the internal list, not a copy, so entries added through it skip the duplicate
		/// checks in Add.
		/// </summary>
		public List<RuntimeHashEntry> Values { get { return hash; } }
	}
}
