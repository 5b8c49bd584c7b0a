/*
 * Holds one named property as a list of strings, built either directly or from a PowerShell
 * PSPropertyInfo whose value is flattened into text.
 */
using System;
using System.Management.Automation;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

namespace AlteTiaLibrary
{
	public class EOObjectProperty
	{
		private string propertyName;
		private List<string> propertyValue;
		
		public EOObjectProperty()
		{
			PropertyName = null;
			PropertyValue = new List<string>();
		}
		
		/// <summary>
		/// Stores the caller's list object itself, so later changes to that list show here.
		/// </summary>
		public EOObjectProperty(string propertyName, List<string> propertyValue)
		{
			PropertyName = propertyName;
			PropertyValue = propertyValue;
		}

		/// <summary>
		/// Scalar String, Boolean, Guid and DateTime values become a one-item list. Any other value
		/// is cast as a PSObject wrapping an ArrayList; if that cast fails, the raw value becomes
		/// the single item. Example: an Int32 value of 42 fails the cast and yields ["42"]. A null
		/// value gives an empty list, and a null psObjectProperty leaves both properties null.
		/// </summary>
		public EOObjectProperty(PSPropertyInfo psObjectProperty)
		{
			try
			{
				PropertyName = psObjectProperty.Name;
				PropertyValue = new List<string>();
				
				ArrayList arrayListPropertyValue = new ArrayList();
				Type objectType = Type.GetType(psObjectProperty.TypeNameOfValue);
				try
				{
					if(psObjectProperty.Value != null)
					{
						if(objectType != null && (objectType.Name == "String"
						                          || objectType.Name == "Boolean"
						                          || objectType.Name == "Guid"
						                          || objectType.Name == "DateTime"
						                         )
						  )
						{
							arrayListPropertyValue = new ArrayList();
							arrayListPropertyValue.Add(psObjectProperty.Value);
						}
						else
							arrayListPropertyValue = (ArrayList)((PSObject)psObjectProperty.Value).BaseObject;
					}
				}
				catch (Exception)
				{
					arrayListPropertyValue = new ArrayList();
					arrayListPropertyValue.Add(psObjectProperty.Value);
				}
				try
				{
					foreach (var o in arrayListPropertyValue)
					{
						PropertyValue.Add(Convert.ToString(o));
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception)
			{
			}
		}
		
		public string PropertyName
		{
			get
			{
				return propertyName;
			}
			set
			{
				propertyName = value;
			}
		}
		
		public List<string> PropertyValue
		{
			get
			{
				return propertyValue;
			}
			set
			{
				propertyValue = value;
			}
		}
	}
}
