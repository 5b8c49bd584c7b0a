using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
	/// <summary>
	/// Stores a versions list of a contact's properties.
	/// </summary>
	public class ExchangeContactProperty
	{
		#region Class Instance Members

		/// <summary>
		/// Never set inside this class; whatever compares two sets of contact properties decides
		/// when it becomes true, and it stays true until cleared through IsModified.
		/// </summary>
		private bool modified = false;
		/// <summary>
		/// Every text field starts as an empty string rather than null, so callers can read or
		/// compare any property on a fresh object without a null check.
		/// </summary>
		private string name     = string.Empty;
		/// <summary>
		/// The only value the constructor fills; it is stored as given, so a null passed in is kept
		/// as null.
		/// </summary>
		private string cn       = string.Empty;

		private string title     = string.Empty;    // Title
		private string office    = string.Empty;    // physicalDeliveryOfficeName
		private string telephone = string.Empty;    // telephoneNumber
		private string extension = string.Empty;    // otherTelephone
		private string contact   = string.Empty;    // mobile
		/// <summary>
		/// Held under the neutral name Extra1 so the property does not tie callers to one custom
		/// attribute slot.
		/// </summary>
		private string extra1    = string.Empty;    // Custom Extension Attribute 3 (SYSTEM/CONFIG)
		private string email     = string.Empty;    // SMTP type email user@targetAddress.com
		private string website   = string.Empty;    // wWWHomePage

		private string firstname = string.Empty;    // givenName
		private string lastname  = string.Empty;    // sn

		private string streetaddress = string.Empty;	// streetAddress
		private string city          = string.Empty;
		private string state         = string.Empty;
		private string postcode      = string.Empty;
		private string country       = string.Empty;

		/// <summary>
		/// Starts empty, never null, but the UnitsList setter replaces the list wholesale and can
		/// put null here.
		/// </summary>
		private List<AD_Unit> unitList = new List<AD_Unit>();

		#endregion

		#region Constructor

		/// <summary>
		/// Default constructor for contact properties class.
		/// </summary>
		/// <param name="cn">The exchange contact common name.</param>
		public ExchangeContactProperty(string cn)
		{
			this.cn = cn;
		}

		#endregion

		#region Class Accessor Members

		/// <summary>
		/// Gets or sets whether a property value has been modified
		/// when comparing to another set of exchange contact properties.
		/// </summary>
		public bool IsModified
		{
			get
			{
				return this.modified;
			}

			set
			{
				this.modified = value;
			}
		}



		/// <summary>
		/// Gets or sets the exchange contact name.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}

			set
			{
				this.name = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact common name.
		/// </summary>
		public string CN
		{
			get
			{
				return this.cn;
			}

			set
			{
				this.cn = value;
			}
		}



		/// <summary>
		/// Gets or sets the exchange contact title.
		/// </summary>
		public string Title
		{
			get
			{
				return this.title;
			}

			set
			{
				this.title = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact office.
		/// </summary>
		public string Office
		{
			get
			{
				return this.office;
			}

			set
			{
				this.office = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact telephone.
		/// </summary>
		public string Telephone
		{
			get
			{
				return this.telephone;
			}

			set
			{
				this.telephone = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact extension.
		/// </summary>
		public string Extension
		{
			get
			{
				return this.extension;
			}

			set
			{
				this.extension = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact mobile.
		/// </summary>
		public string Mobile
		{
			get
			{
				// The backing field is named contact but holds the mobile number, as noted on its
				// declaration.
				return this.contact;
			}

			set
			{
				this.contact = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact Extra1.
		/// </summary>
		public string Extra1
		{
			get
			{
				return this.extra1;
			}

			set
			{
				this.extra1 = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact email.
		/// </summary>
		public string Email
		{
			get
			{
				return this.email;
			}

			set
			{
				this.email = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact website.
		/// </summary>
		public string Website
		{
			get
			{
				return this.website;
			}

			set
			{
				this.website = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact firstname.
		/// </summary>
		public string FirstName
		{
			get
			{
				return this.firstname;
			}

			set
			{
				this.firstname = value;
			}
		}


		/// <summary>
		/// Gets or sets the exchange contact lastname.
		/// </summary>
		public string LastName
		{
			get
			{
				return this.lastname;
			}

			set
			{
				this.lastname = value;
			}
		}

		public string StreetAddress
		{
			get
			{
				return this.streetaddress;
			}

			set
			{
				this.streetaddress = value;
			}
		}

		public string City
		{
			get
			{
				return this.city;
			}

			set
			{
				this.city = value;
			}
		}

		public string State
		{
			get
			{
				return this.state;
			}

			set
			{
				this.state = value;
			}
		}

		public string PostCode
		{
			get
			{
				return this.postcode;
			}

			set
			{
				this.postcode = value;
			}
		}

		public string Country
		{
			get
			{
				return this.country;
			}

			set
			{
				this.country = value;
			}
		}


		/// <summary>
		/// The getter hands out the live list, so adding to it changes this contact; the setter
		/// swaps the whole list and keeps no copy.
		/// </summary>
		public List<AD_Unit> UnitsList
		{
			get 
			{
				return this.unitList;
			}

			set 
			{
				this.unitList = value;
			}
		}

		
		#endregion
	}
}
