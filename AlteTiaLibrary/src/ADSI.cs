/*
 * Loads Active Directory schema data once, in the constructor, and later answers which attributes
 * exist, which object classes carry them and whether they are single-valued. The constructor reads
 * the full property collections of five fixed classes into the adspc fields. It then walks
 * ADProperties.allProperties twice to fill the name lists and the two hashtables. The query
 * methods check against those cached collections, and fall back to a live getSchemaClass lookup
 * for any other class name. Every lookup helper calls ActiveDirectorySchema.GetCurrentSchema
 * afresh. Errors are caught rather than thrown; most catch blocks log them and add to the shared
 * DataFileHandler.iErrors counter, while getSchemaProperty swallows them silently.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using System.Collections;


namespace AlteTiaLibrary
{
	public class ADSI
	{
		/// <summary>
		/// Names from ADProperties.allProperties that the schema resolves and marks single-valued;
		/// filled only by the constructor.
		/// </summary>
		public List<string> singleValuePropertiesList = new List<string>();
		public List<string> multiValuePropertiesList = new List<string>();
		/// <summary>
		/// Every name from ADProperties.allProperties that the schema resolves, in that array's
		/// order.
		/// </summary>
		public List<string> AllPropertiesList = new List<string>();
		/// <summary>
		/// Maps each resolved property name to its ActiveDirectorySchemaProperty object.
		/// </summary>
		public Hashtable hashActiveDirectorySchemaProperty = new Hashtable(0);
		/// <summary>
		/// Maps each resolved property name to the ToString() text of its schema Syntax value.
		/// </summary>
		public Hashtable hashActiveDirectorySchemaPropertySyntax = new Hashtable(0);
		/// <summary>
		/// Cleared by IsPropertyAvailable when a check throws, which switches that method to a
		/// fallback answer for all later calls on this instance.
		/// </summary>
		public bool bActiveDirectorySchemaAvailable = true;
		/// <summary>
		/// Property collections of the five classes the constructor loads. Each one stays null if
		/// its class could not be read, and the query methods then throw inside their own try
		/// blocks.
		/// </summary>
		public ReadOnlyActiveDirectorySchemaPropertyCollection adspcUser;
		public ReadOnlyActiveDirectorySchemaPropertyCollection adspcGroup;
		public ReadOnlyActiveDirectorySchemaPropertyCollection adspcContact;
		public ReadOnlyActiveDirectorySchemaPropertyCollection adspcMsExchDynamicDistributionList;
		public ReadOnlyActiveDirectorySchemaPropertyCollection adspcPublicFolder;
		
		/// <summary>
		/// Lets the "all" branch of IsPropertyAvailable write its diagnostic counts only on the
		/// first such call per instance.
		/// </summary>
		private bool bWrite2Log;
		
		public ADSI()
		{
			bWrite2Log = false;
			bActiveDirectorySchemaAvailable = true;
			ActiveDirectorySchemaClass adscClass;
			
			// make available all active directory schema class values
			try
			{
				// Each class is read in its own try, so one missing class leaves the others
				// loaded. If FindClass fails, getSchemaClass has already logged and counted the
				// error and returns null, so the else branch counts it a second time.
				adscClass = getSchemaClass("user");
				if(adscClass != null)
					adspcUser = adscClass.GetAllProperties();
				else
				{
					DataFileHandler.iErrors++;
					Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_user_schema_missing, "ADSI->ADSI", "Error by getting user schema. ", null);
				}
			}
			catch (Exception ex)
			{
				DataFileHandler.iErrors++;
				Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_user_schema, "ADSI->ADSI", "Error by getting user schema. ", ex);
			}
			try
			{
				adscClass = getSchemaClass("group");
				if(adscClass != null)
					adspcGroup = adscClass.GetAllProperties();
				else
				{
					DataFileHandler.iErrors++;
					Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_group_schema_missing, "ADSI->ADSI", "Error by getting group schema. ", null);
				}
			}
			catch (Exception ex)
			{
				DataFileHandler.iErrors++;
				Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_group_schema, "ADSI->ADSI", "Error by getting group schema. ", ex);
			}
			try
			{
				adscClass = getSchemaClass("contact");
				if(adscClass != null)
					adspcContact = adscClass.GetAllProperties();
				else
				{
					DataFileHandler.iErrors++;
					Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_contact_schema_missing, "ADSI->ADSI", "Error by getting contact schema. ", null);
				}
			}
			catch (Exception ex)
			{
				DataFileHandler.iErrors++;
				Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_contact_schema, "ADSI->ADSI", "Error by getting contact schema. ", ex);
			}
			try
			{
				adscClass = getSchemaClass("msExchDynamicDistributionList");
				if(adscClass != null)
					adspcMsExchDynamicDistributionList = adscClass.GetAllProperties();
				else
				{
					DataFileHandler.iErrors++;
					Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_msExchDynamicDistributionList_schema_missing, "ADSI->ADSI", "Error by getting msExchDynamicDistributionList schema. ", null);
				}
			}
			catch (Exception ex)
			{
				DataFileHandler.iErrors++;
				Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_uneable_to_read_msExchDynamicDistributionList_schema, "ADSI->ADSI", "Error by getting msExchDynamicDistributionList schema. ", ex);
			}
			try
			{
				adscClass = getSchemaClass("publicFolder");
				if(adscClass != null)
					adspcPublicFolder = adscClass.GetAllProperties();
				else
				{
					DataFileHandler.iErrors++;
					Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_publicFolder_schema_missing, "ADSI->ADSI", "Error by getting publicFolder schema. ", null);
				}
			}
			catch (Exception ex)
			{
				DataFileHandler.iErrors++;
				Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_read_publicFolder_schema, "ADSI->ADSI", "Error by getting publicFolder schema. ", ex);
			}
			
	       	ActiveDirectorySchemaProperty propertySingleValue;
	       	// make available all available active directory schema properties
	       	try
	       	{
	       		// First pass: getSchemaProperty returns null for a name the schema lacks instead
	       		// of throwing, so such names are simply left out of the lists and the hashtable.
	       		foreach(string propertyName in ADProperties.allProperties)
	       		{
       				// The per-name try keeps one failing name from ending the loop; the outer try
       				// only catches a failure of the enumeration itself.
       				try
       				{
				       	propertySingleValue = getSchemaProperty(propertyName);
				       	if(propertySingleValue != null)
				       	{
						   	// The name is appended to AllPropertiesList before Hashtable.Add runs.
						   	// A duplicate name makes Add throw; the inner catch logs it, and the
						   	// single-value check is skipped for that entry.
						   	AllPropertiesList.Add(propertyName);
						   	hashActiveDirectorySchemaProperty.Add(propertyName, propertySingleValue);
				       		if(propertySingleValue.IsSingleValued)
				       			singleValuePropertiesList.Add(propertyName);
				       	}
       				}
	       			catch (Exception ex)
	       			{
					    DataFileHandler.iErrors++;
					    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_could_not_get_singel_value_list, "ADSI->ADSI", "Error by getting single value list. ", ex);
	       			}
	       		}
	       	}
	       	catch (Exception ex)
	       	{
			    DataFileHandler.iErrors++;
			    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_singel_value_list, "ADSI->ADSI", "Error by getting single value list. ", ex);
	       	}
	       	
	       	ActiveDirectorySchemaProperty property;
	       	try
	       	{
	       		// Second pass repeats the schema lookup for every name to record its syntax text;
	       		// a name the schema lacks gets no entry.
	       		foreach(string propertyName in ADProperties.allProperties)
	       		{
       				try
       				{
				       	property = getSchemaProperty(propertyName);
				       	if(property != null)
				       		hashActiveDirectorySchemaPropertySyntax.Add(propertyName, property.Syntax.ToString());
       				}
					catch (Exception ex)
					{
					    DataFileHandler.iErrors++;
					    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_getting_syntax, "ADSI->ADSI", "Error by getting syntax. ", ex);
					}
	       		}
	       	}
	       	catch (Exception ex)
	       	{
			    DataFileHandler.iErrors++;
			    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_syntax, "ADSI->ADSI", "Error by getting syntax. ", ex);
	       	}
		}
		
		/// <summary>
		/// Returns the named schema class, or null after logging and counting the error when the
		/// schema cannot be read or FindClass throws.
		/// </summary>
		public ActiveDirectorySchemaClass getSchemaClass(string className)
		{
			ActiveDirectorySchemaClass adscClass = null;
			
			try
			{
				// making ActiveDirectorySchema Class
		        ActiveDirectorySchema ads = ActiveDirectorySchema.GetCurrentSchema();
		        
			    // Find the schema class.
			    adscClass = ads.FindClass(className);
			}
			catch (Exception ex)
			{
			    DataFileHandler.iErrors++;
			    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_schemaClass, "ADSI->getSchemaClass", "Error by getting SchemaClass. ", ex);
			}
		    
		    return adscClass;
		}

		/// <summary>
		/// Same lookup as getSchemaClass but for an attribute, and with no logging: any failure,
		/// including an unknown name, returns null.
		/// </summary>
		public ActiveDirectorySchemaProperty getSchemaProperty(string propertyName)
		{
			ActiveDirectorySchemaProperty adsschemaProperty = null;
			
			try
			{
				// making ActiveDirectorySchema Class
		        ActiveDirectorySchema ads = ActiveDirectorySchema.GetCurrentSchema();
		        
		        // Find the schema property.
		        adsschemaProperty = ads.FindProperty(propertyName);
		    }
			catch (Exception)
			{
			}
			
		    return adsschemaProperty;
		}
		
		/// <summary>
		/// Returns every class in the current schema, or null after logging and counting the error.
		/// </summary>
		public ReadOnlyActiveDirectorySchemaClassCollection getSchemaClasses()
		{
			ReadOnlyActiveDirectorySchemaClassCollection adscollClasses = null;
			
			try
			{
				// making ActiveDirectorySchema Class
		        ActiveDirectorySchema ads = ActiveDirectorySchema.GetCurrentSchema();
		        
				// Get the classes.
				adscollClasses = ads.FindAllClasses();
			}
			catch (Exception ex)
			{
			    DataFileHandler.iErrors++;
			    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_schemaClasses, "ADSI->getSchemaClasses", "Error by getting Schema Classes. ", ex);
			}
		    
		    return adscollClasses;
		}

		/// <summary>
		/// Returns every attribute in the current schema, or null after logging and counting the
		/// error.
		/// </summary>
		public ReadOnlyActiveDirectorySchemaPropertyCollection getSchemaProperties()
		{
			ReadOnlyActiveDirectorySchemaPropertyCollection adscollProperties = null;
			
			try
			{
				// making ActiveDirectorySchema Class
		        ActiveDirectorySchema ads = ActiveDirectorySchema.GetCurrentSchema();
		        
				// Get the attributes.
				adscollProperties = ads.FindAllProperties();
			}
			catch (Exception ex)
			{
			    DataFileHandler.iErrors++;
			    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_get_schemaProperties, "ADSI->getSchemaProperties", "Error by getting Schema Properties. ", ex);
			}
		    
		    return adscollProperties;
		}

		/// <summary>
		/// Reports whether SchemaProperty belongs to SchemaClass. "all" means any of the five
		/// cached classes, and any other class name is looked up live. Empty arguments, or an
		/// attribute the schema lacks, give false. Any exception is logged as a warning, clears
		/// bActiveDirectorySchemaAvailable and returns true. From then on every known attribute is
		/// reported as available. Example: "all" with adspcGroup null throws during the diagnostic
		/// logging with i = 11, so the call returns true and later calls skip the class checks.
		/// </summary>
		public bool IsPropertyAvailable(string SchemaClass, string SchemaProperty)
		{
			bool bAvailable = false;
			// Progress marker for the warning's "Error#": a single digit on entering a case, then
			// 11, 111 and 1111 within "all", and a doubled digit after a class check.
			int i = 0;
			string Property = string.Empty;
			
			try
			{
				if(!string.IsNullOrEmpty(SchemaClass) && !string.IsNullOrEmpty(SchemaProperty))
				{
					ActiveDirectorySchemaProperty adspSchemaProperty = getSchemaProperty(SchemaProperty);
					if(adspSchemaProperty != null)
					{
						if(bActiveDirectorySchemaAvailable)
						{
							switch(SchemaClass)
							{
								case "all":
									i = 1;
									// bWrite2Log is set before logging, so these counts are
									// attempted only once per instance, even if one of the calls
									// throws.
									if(!bWrite2Log)
									{
										i = 11;
										bWrite2Log = true;
										Logger.Log(LogEintragTyp.System, 0L, 14016, "ADSI->ADSI", "adspcUser: " + adspcUser.GetType().ToString() + ", count: " + adspcUser.Count.ToString(), null);
										Logger.Log(LogEintragTyp.System, 0L, 14017, "ADSI->ADSI", "adspcGroup: " + adspcGroup.GetType().ToString() + ", count: " + adspcGroup.Count.ToString(), null);
										Logger.Log(LogEintragTyp.System, 0L, 14018, "ADSI->ADSI", "adspcContact: " + adspcContact.GetType().ToString() + ", count: " + adspcContact.Count.ToString(), null);
										Logger.Log(LogEintragTyp.System, 0L, 14019, "ADSI->ADSI", "adspcMsExchDynamicDistributionList: " + adspcMsExchDynamicDistributionList.GetType().ToString() + ", count: " + adspcMsExchDynamicDistributionList.Count.ToString(), null);
										Logger.Log(LogEintragTyp.System, 0L, 14020, "ADSI->ADSI", "adspcPublicFolder: " + adspcPublicFolder.GetType().ToString() + ", count: " + adspcPublicFolder.Count.ToString(), null);
									}
									i = 111;
									if(adspcUser.Contains(adspSchemaProperty)
									   || adspcGroup.Contains(adspSchemaProperty)
									   || adspcContact.Contains(adspSchemaProperty)
									   || adspcMsExchDynamicDistributionList.Contains(adspSchemaProperty)
									   || adspcPublicFolder.Contains(adspSchemaProperty))
										bAvailable = true;
									i = 1111;
									break;
								case "user":
									i = 2;
									if(adspcUser.Contains(adspSchemaProperty))
										bAvailable = true;
									i = 22;
									break;
								case "group":
									i = 3;
									if(adspcGroup.Contains(adspSchemaProperty))
										bAvailable = true;
									i = 33;
									break;
								case "contact":
									i = 4;
									if(adspcContact.Contains(adspSchemaProperty))
										bAvailable = true;
									i = 44;
									break;
								case "msExchDynamicDistributionList":
									i = 5;
									if(adspcMsExchDynamicDistributionList.Contains(adspSchemaProperty))
										bAvailable = true;
									i = 55;
									break;
								case "publicFolder":
									i = 6;
									if(adspcPublicFolder.Contains(adspSchemaProperty))
										bAvailable = true;
									i = 66;
									break;
								default:
									i = 7;
									// The class is fetched from the schema on every call. A null
									// result makes GetAllProperties throw, and the catch turns
									// that into true.
									ActiveDirectorySchemaClass adscClass = getSchemaClass(SchemaClass);
									if(adspSchemaProperty != null && adscClass.GetAllProperties().Contains(adspSchemaProperty))
										bAvailable = true;
									i = 77;
									break;
							}
						}
						else
							bAvailable = true;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log(LogEintragTyp.Warning, 0L, EventNr.ADSI_unable_to_check_property_availability, "ADSI->IsPropertyAvailable", "Error by checking availablity of property. SchemaClass: " + SchemaClass + ", SchemaProperty: " + SchemaProperty + ", " + Property + ", Error#" + i.ToString() + ". ", ex);
				bActiveDirectorySchemaAvailable = false;
				bAvailable = true;
			}
			
			return bAvailable;
		}
		
		/// <summary>
		/// Returns true when the given class contains the attribute and the attribute is
		/// single-valued. Empty arguments, an unknown attribute or any error give false.
		/// </summary>
		public bool IsPropertySingleValued(string SchemaClass, string SchemaProperty)
		{
			bool bSingleValued = false;
			// Marks which switch case was reached, for the logged "Error#".
			int i = 0;
			
			try
			{
				if(!string.IsNullOrEmpty(SchemaClass) && !string.IsNullOrEmpty(SchemaProperty))
				{
					ActiveDirectorySchemaProperty adspSchemaProperty = getSchemaProperty(SchemaProperty);
					if(adspSchemaProperty != null)
					{
						switch(SchemaClass)
						{
							case "user":
								i = 1;
								if(adspcUser.Contains(adspSchemaProperty))
									bSingleValued = true;
								break;
							case "group":
								i = 2;
								if(adspcGroup.Contains(adspSchemaProperty))
									bSingleValued = true;
								break;
							case "contact":
								i = 3;
								if(adspcContact.Contains(adspSchemaProperty))
									bSingleValued = true;
								break;
							case "msExchDynamicDistributionList":
								i = 4;
								if(adspcMsExchDynamicDistributionList.Contains(adspSchemaProperty))
									bSingleValued = true;
								break;
							case "publicFolder":
								i = 5;
								if(adspcPublicFolder.Contains(adspSchemaProperty))
									bSingleValued = true;
								break;
							default:
								i = 6;
								// As in IsPropertyAvailable, an unknown class yields null here.
								// The resulting exception is logged and counted, and the method
								// returns false.
								ActiveDirectorySchemaClass adscClass = getSchemaClass(SchemaClass);
								if(adspSchemaProperty != null && adscClass.GetAllProperties().Contains(adspSchemaProperty))
									bSingleValued = true;
								break;
						}
						// The switch only checks membership in the class; this check clears the
						// result for a multi-valued attribute, so true needs both conditions.
						if(!adspSchemaProperty.IsSingleValued)
							bSingleValued = false;
					}
				}
			}
			catch (Exception ex)
			{
			    DataFileHandler.iErrors++;
			    Logger.Log(LogEintragTyp.Error, 0L, EventNr.ADSI_unable_to_check_single_value, "ADSI->IsPropertySingleValued", "Error by checking single value. SchemaClass: " + SchemaClass + ", SchemaProperty: " + SchemaProperty + ", Error#" + i.ToString() + ". ", ex);
			}
			
			return bSingleValued;
		}
	}
}
