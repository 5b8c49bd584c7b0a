using System;
using System.Collections.Generic;
using nsLicense;
using System.Security.Cryptography;

namespace AlteTiaLibrary
{
    #region PowershellScriptBuilder
    /// <summary>
    /// Keeps no per-call state; every method returns script text and leaves running it, and reading
    /// its output, to the caller.
    /// </summary>
    public static class PSRemoteScripts
    {
        /// <summary>
        /// Plain command text that can be sent as a script without any arguments.
        /// </summary>
        public const string PSGetRecipients = "get-recipient";
        /// <summary>
        /// Result size written into the get-recipient call of getSinglePSObject;
        /// getSinglePSRecipient and the page loop write 50 as a literal, so changing this field
        /// alters only getSinglePSObject.
        /// </summary>
        private static int resultsize = 50; 
        /// <summary>
        /// Passed as the thread id to every Logger.Log call in this class; nothing here changes it
        /// from 0.
        /// </summary>
        private static long threadID = 0;

        /// <summary>
        /// Defines three PowerShell helpers in the remote session. Copy-Property walks $objects by
        /// index until it reaches a null entry, finds the $members entries with the same Guid, and
        /// adds each property the object lacks as a note property; the property set collected for
        /// the first matched object is reused for every later one. Copy-PropertySingleObject does
        /// the same for $singleObject and $singleMember. filtercaps passes pipeline objects through
        /// unless their Capabilities match MasteredOnPremise. The helpers read those session
        /// variables directly, so the calling scripts must set them first.
        /// </summary>
        public const string PSCopyPropertyDefinition = @"
                function Copy-Property ($Target, $Source)
                {
                $i = 0
                $PropList = $null

                   while($objects[$i] -ne $null)
	                {
		                    $From = $members | Where {$_.Guid -eq $objects[$i].Guid}
		                    if($From.Length -ne $null)
		                    {
			                    $From = $members | Where {$_.Guid -eq $objects[$i].Guid} | get-unique
		                    }
		
		                    if($From -eq $null)
		                    {
			                    $i++
			                    continue
		                    }
			
		                    if($PropList -eq $null)
		                    {
		                    $PropList = new-object PSObject
			                    foreach ($p in Get-Member -InputObject $From -MemberType Property,noteproperty )
			                    {
				                    if( ((Get-Member -InputObject $objects[$i] | Select-Object -ExpandProperty Name) -contains $p.Name ) -eq $false)
				                    {
					                    Add-Member -InputObject $objects[$i] -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
					                    Add-Member -InputObject $PropList -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
				                    }
			                    }  
		                    }
		                    else
		                    {
		                    foreach ($p in Get-Member -InputObject $PropList -MemberType Property,noteproperty )
			                    {
				                    Add-Member -InputObject $objects[$i] -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
			                    } 
		                    }


		                    $From = $null
		                    $i++
	                    }
                   
                }

                function Copy-PropertySingleObject ($Target, $Source)
                {
                    
                    if($singleMember.Length -gt 1) 
                    {
	                    $From = $singleMember | Where {$_.Guid -eq $singleObject.Guid} | get-unique
                    }
                    else
                    {
	                    $From = $singleMember
                    }

		                foreach ($p in Get-Member -InputObject $From -MemberType Property,noteproperty )
			            {
		                    if( ((Get-Member -InputObject $singleObject | Select-Object -ExpandProperty Name) -contains $p.Name ) -eq $false)
				            {
					            Add-Member -InputObject $singleObject -MemberType NoteProperty -Name $p.Name -Value $From.($p.Name)
				            }
			            }

                    $singleObject = $singleObject 
                }



                filter filtercaps()
                {
	                if($_.Capabilities -ne $null)
	                {
		                if($_.Capabilities -like ""MasteredOnPremise"")
		                {
			
		                }
		                else
		                {
		                $_
		                }
	                }
	                else
	                {
		                $_
	                }
	
                }
              ";

        // escapes a value for use inside a double-quoted powershell string
        private static string escapePSString(string value)
        {
            // Null is handed back unchanged; callers that concatenate the result then produce an
            // empty quoted string "" for a null input.
            if (value == null)
            {
                return value;
            }

            // The backtick is doubled first because it is PowerShell's escape character; doing it
            // after the other replacements would double the backticks just inserted and free the
            // quotes again. Example: a"$b becomes a`"`$b, so the quote does not end the string and
            // $b is not expanded. The curly double quotes are escaped as well because PowerShell
            // also accepts them as string delimiters.
            return value.Replace("`", "``").Replace("\"", "`\"").Replace("$", "`$")
                .Replace("\u201C", "`\u201C").Replace("\u201D", "`\u201D").Replace("\u201E", "`\u201E");
        }

        /// <summary>
        /// Builds the script that starts a paging run for one recipient type. It loads the
        /// DistinguishedName of every matching recipient into $preObjects, resets $position to 0
        /// and outputs the count; getPSObjectsRecipientTypes then walks that list in batches.
        /// </summary>
        public static string getPSObjectsRecipientPreperation(EOObjectSettingsRecipientType recType)
        {
            string strPS = String.Empty;

            // Clearing $preObjects and forcing a garbage collection in the session frees the list
            // of an earlier run before the new, possibly large, list is loaded.
            strPS += "[array]$preObjects = $null \n";
            strPS += "[System.GC]::Collect() \n";

            // When on-premise-mastered objects are exported nothing is filtered; otherwise the
            // script pipes through filtercaps, which must already be defined in the session
            // because this script does not define it.
            if (DataFileHandler.EOExportMasteredOnPremise)
            {
                // Only DistinguishedName is kept per entry, which keeps the unlimited list small;
                // each page later fetches the full recipient by that name.
                strPS += "[array]$preObjects = get-recipient -recipienttype \"" + recType.Type + "\" -resultsize unlimited | Select DistinguishedName \n";
            }
            else
            {
                strPS += "[array]$preObjects = get-recipient -recipienttype \"" + recType.Type + "\" -resultsize unlimited | filtercaps | Select DistinguishedName \n";
            }

            // The last line outputs the number of loaded entries as the script's result.
            strPS += "[int] $position = 0 \n";
            strPS += "$preObjects.Count \n";

            return strPS;
        }


        /// <summary>
        /// Builds a self-contained counting script: it defines its own copy of filtercaps, loads
        /// only the Capabilities of every recipient of the given type and prints the counts, so it
        /// does not need PSCopyPropertyDefinition to have run.
        /// </summary>
        public static string countPSObjectsByRecipientType(EOObjectSettingsRecipientType recType)
        {
            string strPS = string.Empty;

            strPS = String.Empty;

            // Same filter as in PSCopyPropertyDefinition, repeated here so the count does not
            // depend on that definition being present in the session.
            strPS += "filter filtercaps()  \n" +
                     "                {  \n" +
                     "\t                if($_.Capabilities -ne $null)  \n" +
                     "\t                {  \n" +
                     "\t\t                if($_.Capabilities -like \"MasteredOnPremise\")  \n" +
                     "\t\t                {  \n" +
                     "  \n" +
                     "\t\t                }  \n" +
                     "\t\t                else  \n" +
                     "\t\t                {  \n" +
                     "\t\t                $_  \n" +
                     "\t\t                }  \n" +
                     "\t                }  \n" +
                     "\t                else  \n" +
                     "\t                {  \n" +
                     "\t\t                $_  \n" +
                     "\t                }  \n" +
                     "                }  \n" +
                     "  \n" +
                     "[array]$preObjects = $null   \n" +
                     "[System.GC]::Collect()   \n" +
                     "  \n";

            // Selecting only Capabilities keeps the list small while leaving filtercaps the one
            // field it tests. This reuses $preObjects, the variable the page scripts read, so
            // running it between a preparation script and the following pages replaces the list
            // being paged.
            strPS += "[array]$preObjects = get-recipient -recipienttype \"" + recType.Type + "\" -resultsize unlimited | Select Capabilities   \n" +
                     "$preObjects.Count \n";

            // The script outputs two counts: first the unfiltered total, then the total left after
            // filtering (the same number when on-premise-mastered objects are exported). The
            // caller needs both values.
            if (!DataFileHandler.EOExportMasteredOnPremise)
            {
                // Reassigning $preObjects leaves the filtered list in the session after the script
                // ends.
                strPS += "[array]$preObjects = $preObjects | filtercaps \n";
            }
            strPS += "$preObjects.Count \n";

            return strPS;
        }

        /// <summary>
        /// get-host reports the host and version information of the remote session;
        /// deleteSourceDomainObjects drops $preObjects, the list filled by
        /// getObjectsBySourceDomains or the preparation script, and then collects garbage.
        /// </summary>
        public static string getPSVersionInformation = "get-host";
        public static string deleteSourceDomainObjects = "$preObjects = $null \n[System.GC]::Collect()\n";

        /// <summary>
        /// Returns one command line calling Get-RecipientStatisticsReport without arguments.
        /// </summary>
        public static string getRecipientStatistics()
        {
            string strPS = string.Empty;

            strPS = string.Empty;

            strPS += "Get-RecipientStatisticsReport \n";

            return strPS;
        }




        /// <summary>
        /// Builds one page of the run started by getPSObjectsRecipientPreperation: it takes up to
        /// 50 entries of $preObjects from $position on, fetches each full recipient, adds the
        /// properties returned by the type's get-function, outputs the objects and advances
        /// $position. Once $preObjects is used up the page outputs $null. A set cancel or limit
        /// flag, or a type with not exactly one get-function, gives an empty string.
        /// </summary>
        public static string getPSObjectsRecipientTypes(EOObjectSettingsRecipientType recType, string pagingAttributeName, string pagingAttributeValue)
        {
            string strPS = String.Empty;
            // A cancel or a reached limit returns an empty script and is logged at Information
            // level, not as an error, and iErrors is not increased.
            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    List<string> lstGetFunction;
                    string lstSetFunction;

                    // Exactly one get-function is required; it is later piped onto the fetched
                    // objects to load the type-specific properties.
                    lstGetFunction = PSFunctionSelector.findPowershellGetFunctionForProperty(recType);
                    lstSetFunction = PSFunctionSelector.findPowershellSetFunctionForProperty(pagingAttributeName, recType);

                    // begin script definition
                    if (lstGetFunction.Count == 1)
                    {
                        strPS = String.Empty;
                        // The page variables are reset because the session keeps them between
                        // scripts, and values from the previous page would otherwise carry over.
                        strPS += "[array]$objects = $null \n";
                        strPS += "[array]$members = $null \n";
                        strPS += "$internError = $null \n";
                        strPS += "[array]$objectNames = $null \n";
                        strPS += "\n";
                        // $position survives between pages in the session; it is only initialised
                        // here when no preparation script has set it.
                        strPS += "if($position -eq $null) \n";
                        strPS += "{ \n";
                        strPS += "[int] $position = 0 \n";
                        strPS += "} \n";
                        strPS += "\n";
                        strPS += "\n";
                        strPS += "\n";
                        // Collects at most 50 names starting at $position and stops at the first
                        // null entry. Example: with 120 entries and $position 100, entries 100 to
                        // 119 are taken, $i is 20 at the break and $position becomes 120; the next
                        // page finds entry 120 null, collects nothing and outputs $null.
                        strPS += "for([int]$i = 0; $i -lt 50; $i++) \n";
                        strPS += "{ \n";
                        strPS += "\tif(-not ($preObjects[$position + $i] -eq $null)) \n";
                        strPS += "\t{ \n";
                        strPS += "\t\t$objectNames += $preObjects[$position + $i] \n";
                        strPS += "\t} \n";
                        strPS += "\telse \n";
                        strPS += "\t{ \n";
                        strPS += "\t\tbreak \n";
                        strPS += "\t} \n";
                        strPS += "} \n";
                        strPS += "\n";
                        strPS += "foreach($objectName in $objectNames) \n";
                        strPS += "{ \n";
                        // Each name is looked up again with -resultsize 1 so the page works on
                        // full recipient objects, not the DistinguishedName-only entries kept in
                        // $preObjects.
                        strPS += "\tif($objectName.DistinguishedName -ne $null) \n";
                        strPS += "\t{ \n";
                        strPS += "\t\t$objects += get-recipient $objectName.DistinguishedName -resultsize 1 \n";
                        strPS += "\t} \n";
                        strPS += "} \n";
                        strPS += "\n";
                        // With no objects $position is not advanced and $null is output, which
                        // marks the end of the list.
                        strPS += "if($objects -ne $null) \n";
                        strPS += "{\n";
                        // The get-function's results are added to $members; Copy-Property then
                        // matches them to $objects by Guid.
                        strPS += "\t[array]$members += $objects " + " | " + lstGetFunction[0] + "\n";
                        // $i still holds where the collecting loop stopped, so $position moves by
                        // the number of entries taken, 50 for a full page.
                        strPS += "\t[int] $position += $i \n";
                        strPS += "\tif(-not ($objects.Count -lt 0)) \n";
                        strPS += "\t{ \n";
                        // Copy-Property reads $objects and $members from the session scope, so
                        // both must be filled as above before this call.
                        strPS += "\t\tCopy-Property ($objects, $members) \n";
                        strPS += "\t}\n";
                        // The enriched objects are the page's output.
                        strPS += "\t$objects \n";
                        strPS += "} \n";
                        strPS += "else \n";
                        strPS += "{ \n";
                        strPS += "\t$objects = $null \n";
                        strPS += "\t$objects \n";
                        strPS += "} \n";
                        strPS += "\n";
                        // Frees the page's objects in the session before the next page is built.
                        strPS += "[System.GC]::Collect()\n";
                    }
                    else if (lstGetFunction.Count > 1)
                    {
                        // More than one get-function counts as an error, as does none below; in
                        // both cases the script stays empty.
                        Logger.Log(LogEintragTyp.Error, threadID, 32001, "PSRemoteScripts->getPSObjectsRecipientTypes",
                            "Too many get-functions were found for recipient.", null);
                        DataFileHandler.iErrors++;
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 32002, "PSRemoteScripts->getPSObjectsRecipientTypes",
                             "No seperate get-function was found for recipient.", null);
                        DataFileHandler.iErrors++;
                    }
                }
                catch (Exception err)
                {
                    // An exception while building discards the partial script, so the caller never
                    // receives half a page.
                    strPS = string.Empty;
                    Logger.Log(LogEintragTyp.Error, threadID, 32003, "PSRemoteScripts->getPSObjectsRecipientTypes", "Error creating ps-script.", err);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 32004, "PSRemoteScripts->getPSObjectsRecipientTypes", "Flag for canceling is set.", null);
            }

            return strPS;
        }

        /// <summary>
        /// Builds the script that ends a paging run: it empties every variable the page and
        /// preparation scripts use, including $preObjects, and then collects garbage in the
        /// session.
        /// </summary>
        public static string clearPSObjectsRecipientTypes()
        {
            string strPS = string.Empty;

            try
            {
                strPS += "[array]$objects = $null \n";
                strPS += "[array]$members = $null \n";
                strPS += "$internError = $null \n";
                strPS += "[array]$objectNames = $null \n";
                strPS += "[array]$preObjects = $null \n";
                strPS += @"[System.GC]::Collect()" + "\n";
            }
            catch (Exception err)
            {
                // Unlike the other builders, a failure here logs only a warning and does not
                // increase iErrors.
                Logger.Log(LogEintragTyp.Warning, threadID, 32060, "PSRemoteScripts->clearPSObjectsRecipientTypes", "Error creating ps-script.", err);
            }

            return strPS;
        }

        /// <summary>
        /// Builds a script that fetches one recipient of the given type by its id, applies
        /// filtercaps unless on-premise-mastered objects are exported, loads the extra properties
        /// with the type's get-function and outputs the enriched object held in $singleObject.
        /// Copy-PropertySingleObject and filtercaps must already be defined in the session.
        /// </summary>
        public static string getSinglePSObject(EOObjectSettingsRecipientType recType, string objectID)
        {
            string strPS = String.Empty;

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    List<string> lstGetFunction;

                    lstGetFunction = PSFunctionSelector.findPowershellGetFunctionForProperty(recType);

                    // begin script definition
                    if (lstGetFunction.Count == 1)
                    {
                        // Both variables are cleared first because Copy-PropertySingleObject reads
                        // them from the session and must not see the previous object.
                        strPS = "$singleObject = $null \n";
                        strPS += "$singleMember = $null \n";

                        if (DataFileHandler.EOExportMasteredOnPremise)
                        {
                            // The id is escaped inside double quotes; the result size comes from
                            // the static field and the recipient type narrows the lookup.
                            strPS += "$singleObject = get-recipient \"" + escapePSString(objectID) + "\" -resultsize " + resultsize.ToString().Trim() + " -recipienttype " + recType.Type.ToString() + " \n";
                        }
                        else
                        {
                            // filtercaps may drop the object here, leaving $singleObject null so
                            // the script outputs nothing.
                            strPS += "$singleObject = get-recipient \"" + escapePSString(objectID) + "\" -resultsize " + resultsize.ToString().Trim() + " -recipienttype " + recType.Type.ToString() + " | filtercaps \n";

                        }

                        strPS += "if (-not ($singleObject -eq $null)) \n";
                        strPS += "{ \n";
                        // If the get-function returns more than one entry,
                        // Copy-PropertySingleObject keeps only the one whose Guid equals that of
                        // $singleObject.
                        strPS += " $singleMember = $singleObject " + "| " + lstGetFunction[0] + "\n";
                        strPS += " if (-not ($singleObject -eq $null) -and (-not ($singleMember -eq $null))) \n";
                        strPS += " { \n";
                        strPS += "     Copy-PropertySingleObject ($singleObject, $singleMember) \n";
                        // The object is output only when both lookups returned something;
                        // otherwise the script produces no output.
                        strPS += "     $singleObject";
                        strPS += " }\n";
                        strPS += "}\n";
                    }
                    else if (lstGetFunction.Count > 1)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 32005, "PSRemoteScripts->getSinglePSObject",
                            "too many get-functions were found for recipient.", null);
                        DataFileHandler.iErrors++;
                    }
                    else
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 32006, "PSRemoteScripts->getSinglePSObject",
                            "No seperate get-function was found for recipient.", null);
                        DataFileHandler.iErrors++;
                    }
                }
                catch (Exception err)
                {
                    strPS = string.Empty;
                    Logger.Log(LogEintragTyp.Error, threadID, 32007, "PSRemoteScripts->getSinglePSObject", "Error creating ps-script.", err);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 32008, "PSRemoteScripts->getSinglePSObject", "Flag for canceling is set.", null);

            }

            return strPS;
        }

        /// <summary>
        /// Builds a one-line get-recipient by id with result size 50, without the type filter,
        /// filtercaps or the extra properties of getSinglePSObject, so it needs nothing defined in
        /// the session.
        /// </summary>
        public static string getSinglePSRecipient(string objectUniqueID)
        {
            string strPS = "";

            if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
            {
                try
                {
                    strPS = "get-recipient \"" + escapePSString(objectUniqueID) + "\" -resultsize 50";
                }
                catch (Exception err)
                {
                    strPS = string.Empty;
                    Logger.Log(LogEintragTyp.Error, threadID, 32010, "PSRemoteScripts->getSinglePSRecipient", "Error creating ps-script.", err);
                    DataFileHandler.iErrors++;
                }
            }
            else
            {
                Logger.Log(LogEintragTyp.Information, threadID, 32011, "PSRemoteScripts->getSinglePSRecipient", "Flag for canceling is set.", null);
            }

            return strPS;
        }



        /// <summary>
        /// Builds a script that finds an object by identity, trying get-recipient, then get-user,
        /// then get-contact and finally get-group, and outputs the first hit held in $recType. Each
        /// of the first three lookups runs with -EA Stop inside try with an empty catch, so a
        /// not-found error only leaves $recType null and moves on to the next cmdlet.
        /// </summary>
        public static string getObjectsRecipientType(string objectIdentity)
        {
            string strPS = string.Empty;
            // The identity is escaped once and reused in all four lookups.
            string strObjectIdentity = "\"" + escapePSString(objectIdentity) + "\"";

            try
            {
                // Error correction - if recipient is not found, it returns not-found error and script terminates
                // Fix: remove error, set internError (Paramter ErrorVariable) If internError (got error!) -> set retrun value to null -> $recType is null
                // So we know the object was not found and continue with other options
                strPS = string.Empty;
                // $recType is reset first so a value left by an earlier script in the session
                // cannot count as a hit.
                strPS += "$recType = $null\n";

                strPS += " try\n";
                strPS += " {\n";
                strPS += "\t$internError  = $null\n";
                strPS += "\t$recType = get-recipient " + strObjectIdentity + "  -EA Stop -ErrorVariable $internError\n";


                strPS += "\tif( -not ($internError -eq $null))\n";
                strPS += "\t{\n";
                strPS += "\t\t$recType = $null\n";
                strPS += "\t\tthrow\n";
                strPS += "\t}\n";
                strPS += " }\n";
                strPS += " catch\n";
                strPS += " { \n";
                strPS += " }  \n";
                strPS += "\n";
                // Each later lookup runs only while every earlier one has come back empty.
                strPS += " if($recType -eq $null)\n";
                strPS += " {\n";
                strPS += "\t try\n";
                strPS += "\t {\n";
                strPS += "\t\t$internError  = $null\n";
                strPS += "\t\t$recType = get-user " + strObjectIdentity + " -EA Stop -ErrorVariable $internError\n";
                strPS += "\t\tif( -not ($internError -eq $null))\n";
                strPS += "\t\t{\n";
                strPS += "\t\t\t$recType = $null\n";
                strPS += "\t\t\tthrow\n";
                strPS += "\t\t}\n";
                strPS += "\t }\n";
                strPS += "\t catch\n";
                strPS += "\t {\t \n";
                strPS += "\t }\n";

                strPS += "  }\n";
                strPS += "\n";
                strPS += " if($recType -eq $null)\n";
                strPS += " {\n";
                strPS += "\t try\n";
                strPS += "\t {\n";
                strPS += "\t\t$internError  = $null\n";
                strPS += "\t\t$recType = get-contact " + strObjectIdentity + " -EA Stop -ErrorVariable $internError\n";
                strPS += "\t\tif( -not ($internError -eq $null))\n";
                strPS += "\t\t{\n";
                strPS += "\t\t\t$recType = $null\n";
                strPS += "\t\t\tthrow\n";
                strPS += "\t\t}\n";
                strPS += "\t }\n";
                strPS += "\t catch\n";
                strPS += "\t {\n";
                strPS += "\t } \n";

                strPS += " }\n";
                strPS += " \n";
                strPS += " if($recType -eq $null)\n";
                strPS += " {\n";
                strPS += "\t$internError  = $null \n";
                // The last fallback is not wrapped in try, so an error from get-group is not
                // swallowed by this script.
                strPS += "\t$recType = get-group " + strObjectIdentity + "\n";
                strPS += " }\n";
                // The script's output: the found object, or nothing when get-group finds nothing
                // either.
                strPS += "$recType\n";

                strPS += "[System.GC]::Collect()\n";	
            }
            catch (Exception err)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 32009, "PSRemoteScripts->getObjectsRecipientType", "Error creating ps-script.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }

        /// <summary>
        /// Builds a get-recipient by the stored DistinguishedName of a hash object to read its
        /// current state; an exception while reading the name is logged and leaves the result
        /// empty.
        /// </summary>
        public static string getActualPSObjectForImport(EOHashObject oldEOHashObject)
        {
            string strPS = string.Empty;
            try
            {
                strPS = strPS + "get-recipient -Identity \"" + escapePSString(oldEOHashObject.getDistinguishedName()) + "\" \n";
            }
            catch (Exception err)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 32049, "PSRemoteScripts->getActualPSObjectForImport", "Creating powershell script failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }

        /// <summary>
        /// Same as getActualPSObjectForImport but looks the recipient up by its stored SMTP
        /// address; both the SMTP: and the smtp: prefix are removed so only the bare address is
        /// passed as identity.
        /// </summary>
        public static string getActualPSObjectForImportByEmail(EOHashObject oldEOHashObject)
        {
            string strPS = string.Empty;
            try
            {
                strPS = strPS + "get-recipient -Identity \"" + escapePSString(oldEOHashObject.getSMTPAddress().Replace("SMTP:","").Replace("smtp:", "")) + "\" \n";
            }
            catch (Exception err)
            {
                // Logged with the same id and method name as getActualPSObjectForImport, so the
                // log entry alone does not tell the two apart.
                Logger.Log(LogEintragTyp.Error, threadID, 32049, "PSRemoteScripts->getActualPSObjectForImport", "Creating powershell script failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }

        /// <summary>
        /// Loads every recipient whose source-domain attribute matches any of the given entries
        /// into $preObjects, and outputs the list. The clauses are joined with "-or", so a
        /// recipient must contain one entry. Example: ["a.com", "b.com"] gives {(attr -like
        /// "*a.com*" ) -or (attr -like "*b.com*" )}, where attr is
        /// DataFileHandler.propsourcedomain.
        /// </summary>
        public static string getObjectsBySourceDomains(List<string> strSourceDomains)
        {
            // An empty filter string means no entry has been written yet; the loop uses that test
            // to open the script block.
            string strFilter = string.Empty;

            try
            {

                // The first entry opens the script block and each later entry adds " -or ", so the
                // braces enclose every clause.
                foreach (string strDomainEntry in strSourceDomains)
                {
                    if (string.IsNullOrEmpty(strFilter))
                    {
                        strFilter += "{";
                    }
                    else
                    {
                        strFilter += " -or ";
                    }

                    // Each entry is wrapped in * wildcards, so it matches anywhere in the
                    // source-domain attribute value.
                    strFilter += "(" + DataFileHandler.propsourcedomain + " -like \"*" + strDomainEntry + "*\" )";
                }

                // The closing brace is added once after all clauses.
                strFilter += "}";
            }
            catch (Exception ex)
            {
            }

            string strPS = string.Empty;

            // -Filter lets the server select the recipients; only DistinguishedName, the address
            // fields, ObjectClass and the source-domain attribute are kept per recipient.
            strPS += "[array]$preObjects = get-recipient -resultsize unlimited -Filter " + strFilter + " | Select DistinguishedName, externalemailAddress, emailaddresses, ObjectClass, " + DataFileHandler.propsourcedomain + "  \n";
            // $preObjects is output as the result and also stays in the session until
            // deleteSourceDomainObjects or clearPSObjectsRecipientTypes drops it.
            strPS += "$preObjects";

            return strPS;
        }


        /// <summary>
        /// Builds a remove command for one object: the object class chooses the recipient type,
        /// PSFunctionSelector gives the remove cmdlet and its required parameters, each parameter
        /// is filled from the object, and the line ends with -confirm:$false, which turns off the
        /// cmdlet's confirmation prompt.
        /// </summary>
        public static String removeSingleObject(EOHashObject objectForRemoval)
        {
            String strPS = string.Empty;

            List<string> strFunctionNames;
            List<string> strFunctionParameters = new List<string>();

            try
            {
                #region get recipienttype
                EOHashObject objEO = objectForRemoval;
                EOObjectSettingsRecipientType objEOSetTypes = null;
                int j;
                // The first class value that is contact or group decides the type, contact mapping
                // to MailContact and group to MailUniversalDistributionGroup; other values are
                // skipped. An object with neither is logged, and the lookup below then runs with a
                // null type.
                for (j = 0; j < objEO.ObjectClass.PropertyValue.Count; j++)
                {
                    switch (objEO.ObjectClass.PropertyValue[j].ToLower())
                    {
                        case "contact":
                            objEOSetTypes = EOObjectSettingsRecipientTypes.getTypeByName("MailContact");
                            break;
                        case "group":
                            objEOSetTypes = EOObjectSettingsRecipientTypes.getTypeByName("MailUniversalDistributionGroup");
                            break;
                    }
                    if (objEOSetTypes != null)
                    {
                        break;
                    }
                }
                if (objEOSetTypes == null)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32012, "PSRemoteScripts->removeSingleObject", "No recipienttype found!", null);
                    DataFileHandler.iErrors++;
                }
                #endregion

                #region get function name
                strFunctionNames = PSFunctionSelector.findPowershellRemoveFunction(objEOSetTypes);

                if (strFunctionNames.Count == 1)
                {
                    strFunctionParameters = PSFunctionSelector.getPowershellRemoveFunctionRequiredParameters(strFunctionNames[0]);
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32013, "PSRemoteScripts->removeSingleObject", "no function for removal found", null);
                    DataFileHandler.iErrors++;
                }


                // The cmdlet name starts the line; the parameters below are appended after it.
                strPS += strFunctionNames[0];
                #endregion

                #region create function call
                // Only identity is known as a required parameter; any other name is logged as
                // unknown and left out of the command.
                foreach (string removeFuncParam in strFunctionParameters)
                {
                    switch (removeFuncParam.ToLower())
                    {
                        case "identity":

                            string strIdentityValue = string.Empty;
                            // If the DistinguishedName property holds several values, the last one
                            // becomes the identity.
                            foreach (string sDN in objEO.DistinguishedName.PropertyValue)
                            {
                                strIdentityValue = sDN;
                            }
                            if (!string.IsNullOrEmpty(strIdentityValue))
                            {
                                // Example: for the DN CN=a,DC=b the line reads <cmdlet> -Identity
                                // "CN=a,DC=b" -confirm:$false, with the parameter name spelled as
                                // the selector returned it.
                                strPS += " -" + removeFuncParam + " \"" + escapePSString(strIdentityValue) + "\"";
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 32014, "PSRemoteScripts->removeSingleObject", "no valid identity found", null);
                                DataFileHandler.iErrors++;
                            }
                            break;
                        default:
                            Logger.Log(LogEintragTyp.Error, threadID, 32015, "PSRemoteScripts->removeSingleObject", "required parameter unknown:" + removeFuncParam, null);
                            DataFileHandler.iErrors++;
                            break;
                    }
                }
                strPS += " -confirm:$false";
                #endregion
            }
            catch (Exception err)
            {
                // The catch keeps whatever text was built so far; the caller receives it together
                // with the logged error.
                Logger.Log(LogEintragTyp.Error, threadID, 32016, "PSRemoteScripts->removeSingleObject", "seting up ps-script failed.", err);
                DataFileHandler.iErrors++;
            }


            return strPS;
        }

        /// <summary>
        /// Builds a command that marks an object instead of removing it: the set-function mapped to
        /// the DataFileHandler.propmarks property writes "Can be deleted: " plus the current local
        /// time into that property of the object named by its DN.
        /// </summary>
        public static String removeMarkSingleObject(EOHashObject objectForRemoval)
        {
            String strPS = string.Empty;

            try
            {
                #region get recipienttype
                EOHashObject objEO = objectForRemoval;
                EOObjectSettingsRecipientType objEOSetTypes = null;
                int j;
                // Same class-to-type mapping as removeSingleObject: the first contact or group
                // value wins.
                for (j = 0; j < objEO.ObjectClass.PropertyValue.Count; j++)
                {
                    switch (objEO.ObjectClass.PropertyValue[j].ToLower())
                    {
                        case "contact":
                            objEOSetTypes = EOObjectSettingsRecipientTypes.getTypeByName("MailContact");
                            break;
                        case "group":
                            objEOSetTypes = EOObjectSettingsRecipientTypes.getTypeByName("MailUniversalDistributionGroup");
                            break;
                    }
                    if (objEOSetTypes != null)
                    {
                        break;
                    }
                }
                if (objEOSetTypes == null)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32017, "PSRemoteScripts->removeMarkSingleObject", "No recipienttype found!", null);
                    DataFileHandler.iErrors++;
                }
                #endregion

                #region get function name 
                // The cmdlet depends on how the mark property is mapped for this type; an empty
                // mapping is logged and leaves the line without a cmdlet name.
                String strPropName = PSFunctionSelector.findPowershellSetFunctionForProperty(DataFileHandler.propmarks, objEOSetTypes);

                if (string.IsNullOrEmpty(strPropName))
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32018, "PSRemoteScripts->removeMarkSingleObject", "no function for removal flag found", null);
                    DataFileHandler.iErrors++;
                }

                strPS += strPropName;
                #endregion

                #region get identity
                string strIdentityValue = string.Empty;
                // The last DN value becomes the identity when there are several.
                foreach (String sDN in objEO.DistinguishedName.PropertyValue)
                {
                    strIdentityValue = sDN;
                }
                if (!string.IsNullOrEmpty(strIdentityValue))
                {
                    strPS += " -Identity \"" + escapePSString(strIdentityValue) + "\"";
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32019, "PSRemoteScripts->removeMarkSingleObject", "no valid identity found", null);
                    DataFileHandler.iErrors++;
                }

                // DateTime.Now.ToString uses the current culture's format, so the stored text
                // differs between machines with other regional settings.
                strPS += " -" + DataFileHandler.propmarks + " \"Can be deleted: " + DateTime.Now.ToString() + "\"";

                #endregion
            }
            catch (Exception err)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 32020, "PSRemoteScripts->removeMarkSingleObject", "seting up ps-script failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }

        /// <summary>
        /// Builds a creation command for one AD object: the type's new-function is called with its
        /// required parameters, the result is stored in $createdObject and that variable is output
        /// on a second line so the caller receives the new object. Values are read from the object
        /// through the policy; only the name and externalemailaddress parameters are known.
        /// </summary>
        public static String createSingleObject(ADObjectNode objectForCreation, ref PolicyHandler policy, EOObjectSettingsRecipientType recType)
        {
            String strPS = string.Empty;

            try
            {
                #region get function name
                List<String> strFunctionNames;
                List<string> strFunctionParameters = new List<string>();

                strFunctionNames = PSFunctionSelector.findPowershellNewFunction(recType);
                // Exactly one new-function is expected; otherwise the error is logged.
                if (strFunctionNames.Count == 1)
                {
                    strFunctionParameters = PSFunctionSelector.getPowershellNewFunctionRequiredParameters(strFunctionNames[0]);
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32021, "PSRemoteScripts->createSingleObject", "No function for creation found", null);
                    DataFileHandler.iErrors++;
                }
                #endregion

                #region create function call
                strPS = strPS + "$createdObject = " + strFunctionNames[0];

                // Parameter names are matched case-insensitively but written back as the selector
                // gave them.
                foreach (string createFuncParam in strFunctionParameters)
                {

                    switch (createFuncParam.ToLower())
                    {
                        case "name":
                            List<string> name = objectForCreation.getPropertyValueEO("Name", ref policy);
                            if (name.Count != 1)
                            {
                                // A missing or multi-valued Name skips this parameter without a
                                // log entry, unlike the other failures here.
                                continue;
                            }
                            string strNameTrimmed = name[0];
                            // The object's hash is appended to the name, so two objects with the
                            // same name but different hashes get different names.
                            string strHash = objectForCreation.getHash(ref policy);

                            strNameTrimmed += strHash;

                            // Names are capped at 63 characters while keeping the whole hash at
                            // the end. Example: a 60-character name and an 8-character hash give
                            // 68 characters; the name is cut to its first 55 characters and the
                            // hash appended, 63 in total.
                            if (strNameTrimmed.Length > 63)
                            {
                                strNameTrimmed = strNameTrimmed.Substring(0, 63 - strHash.Length) + strHash;
                            }

                            if (!string.IsNullOrEmpty(strNameTrimmed))
                            {
                                strPS += " -" + createFuncParam + " \"" + escapePSString(strNameTrimmed) + "\"";
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 32022, "PSRemoteScripts->createSingleObject", "no valid name found", null);
                                DataFileHandler.iErrors++;
                            }

                            break;
                        case "externalemailaddress":
                            List<string> lstEmailProp = objectForCreation.getPropertyValueEO("EmailAddresses", ref policy);
                            string strEMailAddress = string.Empty;
                            foreach (string eAddress in lstEmailProp)
                            {
                                // cleaning process -> must uppercase
                                if (eAddress.StartsWith("SMTP:", false, System.Globalization.CultureInfo.CurrentCulture))
                                {
                                    // The prefix is cut off, leaving the bare address; StartsWith
                                    // with ignoreCase false skips lower-case smtp: entries, and
                                    // when several entries match the last one wins.
                                    strEMailAddress = eAddress.Replace("SMTP:", "").ToString();
                                }
                            }

                            if (!string.IsNullOrEmpty(strEMailAddress))
                            {
                                strPS += " -" + createFuncParam + " \"" + escapePSString(strEMailAddress) + "\"";
                            }
                            else
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 32023, "PSRemoteScripts->createSingleObject", "no valid emailaddress found", null);
                                DataFileHandler.iErrors++;
                            }

                            break;
                        default:
                            Logger.Log(LogEintragTyp.Error, threadID, 32024, "PSRemoteScripts->createSingleObject", "required parameter unknown:" + createFuncParam, null);
                            DataFileHandler.iErrors++;
                            break;
                    }
                }
                // The command and the output of $createdObject sit on separate lines so the script
                // returns the created object.
                strPS += "\n";

                strPS += "$createdObject"; // return the object
                #endregion
            }
            catch (Exception err)
            {
                strPS = string.Empty;
                Logger.Log(LogEintragTyp.Error, threadID, 32025, "PSRemoteScripts->createSingleObject", "setup ps-script failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }



        /// <summary>
        /// Builds one set command per set-function for the mapped properties of an AD object, each
        /// addressed by the object's stored DistinguishedName. Properties mapped to the same cmdlet
        /// are merged into a single line: if A and B both map to Set-X the output is Set-X
        /// -Identity "dn" -A "1" -B "2". Unmapped properties are skipped without logging; a missing
        /// hash object or DN returns an empty string.
        /// </summary>
        public static String modifySingleObject(ADObjectNode objectToModify, ref PolicyHandler policy, EOObjectSettingsRecipientType eoObjSettingsRecType)
        {
            String strPS = string.Empty;

            try
            {
                string strPropName = string.Empty;
                List<PSFunctionDefinition> funcDef = new List<PSFunctionDefinition>();


                if (objectToModify.EOHashObject == null)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32026, "PSRemoteScripts->modifySingleObject", "No EOHashObject given.", null);
                    DataFileHandler.iErrors++;
                    return strPS;
                }

                try
                {
                    string strObjectIdentity = string.Empty;

                    try
                    {
                        // An exception while reading the DN is swallowed here; the empty-string
                        // check below then logs the missing DN.
                        strObjectIdentity = objectToModify.EOHashObject.getDistinguishedName();
                    }
                    catch (Exception)
                    {
                        ;
                    }

                    if (string.IsNullOrEmpty(strObjectIdentity))
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 32028, "PSRemoteScripts->modifySingleObject", "No valid DistinguishedName in object", null);
                        DataFileHandler.iErrors++;
                        return strPS;
                    }


                    #region get changed objects and properties
                    // First pass: groups property names by set-function in funcDef, keeping the
                    // functions in the order they are first seen.
                    foreach (EOObjectProperty modObjProps in objectToModify.getPropertyListEO(ref policy))
                    {
                        PSFunctionDefinition tempDefinition = new PSFunctionDefinition();
                        tempDefinition.PropList.Add(modObjProps.PropertyName);
                        tempDefinition.FunctionName = PSFunctionSelector.findPowershellSetFunctionForProperty(modObjProps.PropertyName, eoObjSettingsRecType);

                        //	properties without mapping are ignored, check if another property was mapped to the same command
                        if (!string.IsNullOrEmpty(tempDefinition.FunctionName))
                        {
                            // FindIndex looks for an earlier definition with the same cmdlet name;
                            // a hit of 0 or more appends the property to it instead of starting a
                            // new line.
                            int hit = funcDef.FindIndex(
                                delegate (PSFunctionDefinition def)
                                {
                                    return def.FunctionName.Equals(tempDefinition.FunctionName);
                                });
                            if (hit >= 0)
                            {
                                funcDef[hit].PropList.AddRange(tempDefinition.PropList);
                            }
                            else
                            {
                                funcDef.Add(tempDefinition);
                            }
                        }
                    }
                    #endregion

                    #region get function calls with require params


                    // Second pass: writes one command line per definition, with -Identity first
                    // and then one parameter and value per grouped property.
                    foreach (PSFunctionDefinition funcDefinition in funcDef)
                    {
                        try
                        {
                            strPropName = funcDefinition.FunctionName;
                            strPropName = strPropName + " -Identity \"" + escapePSString(strObjectIdentity) + "\"";

                            foreach (String propertyName in funcDefinition.PropList)
                            {
                                try
                                {
                                    // The property list is fetched again to read the value; the
                                    // first property with that name is used.
                                    EOObjectProperty currEOObj = objectToModify.getPropertyListEO(ref policy).Find(
                                        delegate (EOObjectProperty def)
                                        {
                                            return def.PropertyName.Equals(propertyName);
                                        });

                                    if (currEOObj != null)
                                    {
                                        string strUncasetValues = string.Empty;
                                        List<string> lstUncastValues = null;
                                        // Values render as follows: no values or a single empty
                                        // value become $null, one value becomes a quoted escaped
                                        // string, and several become a comma-separated list.
                                        // Example: a, empty, b renders as "a", $null, "b", which
                                        // PowerShell reads as an array.
                                        if (currEOObj.PropertyValue.Count == 0)
                                        {
                                            strUncasetValues = "$null";
                                        }
                                        else if (currEOObj.PropertyValue.Count == 1)
                                        {
                                            if (string.IsNullOrEmpty(currEOObj.PropertyValue[0]))
                                            {
                                                strUncasetValues = "$null";
                                            }
                                            else
                                            {
                                                strUncasetValues = "\"" + escapePSString(currEOObj.PropertyValue[0]) + "\"";
                                            }
                                        }
                                        else if (currEOObj.PropertyValue.Count > 1)
                                        {
                                            lstUncastValues = new List<string>();
                                            string strBuffer = string.Empty;
                                            foreach (String valueString in currEOObj.PropertyValue)
                                            {
                                                if (string.IsNullOrEmpty(valueString))
                                                {
                                                    strBuffer = "$null";
                                                }
                                                else
                                                {
                                                    strBuffer = "\"" + escapePSString(valueString) + "\"";
                                                }
                                                lstUncastValues.Add(strBuffer);// avoiding script injection, inline script is disabled - secure but value stays the same
                                            }
                                            foreach (String objPropValues in lstUncastValues)
                                            {
                                                if (!string.IsNullOrEmpty(strUncasetValues))
                                                {
                                                    strUncasetValues += ", ";
                                                }
                                                strUncasetValues += objPropValues;
                                            }
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 32030, "PSRemoteScripts->modifySingleObject", "No negative PropertyValueCount allowed!", null);
                                            DataFileHandler.iErrors++;
                                        }

                                        // Example: property City with value x appends -City "x" to
                                        // the line.
                                        strPropName += " -" + propertyName + " " + strUncasetValues;

                                    }
                                    else
                                    {
                                        // A property missing on the second read is logged and left
                                        // out, but the line is still written with the remaining
                                        // parameters.
                                        Logger.Log(LogEintragTyp.Error, threadID, 32031, "PSRemoteScripts->modifySingleObject", "No property found", null);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                catch (Exception err)
                                {
                                    // A failure on one property is logged and only that property
                                    // is dropped from the line.
                                    Logger.Log(LogEintragTyp.Error, threadID, 32032, "PSRemoteScripts->modifySingleObject", "adding property failed.", err);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            // Each line ends with a newline, so the script runs the commands one
                            // after another.
                            strPS = strPS + strPropName + "\n";

                        }
                        catch (Exception err)
                        {
                            // A failure for one function drops just its line; the lines of the
                            // other functions are still built.
                            Logger.Log(LogEintragTyp.Error, threadID, 32033, "PSRemoteScripts->modifySingleObject", "Modifiing function creation for object failed.", err);
                            DataFileHandler.iErrors++;
                        }
                    }
                    #endregion
                }
                catch (Exception err)
                {
                    // A failure outside the per-function handling discards everything built so
                    // far.
                    strPS = string.Empty;
                    Logger.Log(LogEintragTyp.Error, threadID, 32034, "PSRemoteScripts->modifySingleObject", "Setting up ps-script failed.", err);
                    DataFileHandler.iErrors++;
                }

            }
            catch (Exception err)
            {
                strPS = string.Empty;
                Logger.Log(LogEintragTyp.Error, threadID, 32050, "PSRemoteScripts->modifySingleObject", "Reading EOHashObject failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }

        /// <summary>
        /// Same rendering as modifySingleObject, but for one given property and values against an
        /// explicit DistinguishedName. A null value list, an empty property name or a property
        /// without a set-function returns an empty string.
        /// </summary>
        public static String modifySinglePropertyOfSingleObject(string propertyName, List<string> propertyValue, string objectDN, ref PolicyHandler policy, EOObjectSettingsRecipientType eoObjSettingsRecType)
        {
            String strPS = string.Empty;

            try
            {
                string strPropName = string.Empty;
                List<PSFunctionDefinition> funcDef = new List<PSFunctionDefinition>();


                // Null values are rejected here, while an empty list is allowed and renders as
                // $null.
                if (string.IsNullOrEmpty(propertyName) || propertyValue == null)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32051, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "No valid Property given.", null);
                    DataFileHandler.iErrors++;
                    return strPS;
                }

                try
                {
                    string strObjectIdentity = string.Empty;

                    try
                    {
                        // The DN is used as given; it is not compared with any object.
                        strObjectIdentity = objectDN;
                    }
                    catch (Exception)
                    {
                        ;
                    }

                    if (string.IsNullOrEmpty(strObjectIdentity))
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 32052, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "No valid DistinguishedName in object", null);
                        DataFileHandler.iErrors++;
                        return strPS;
                    }

                    #region build propdefinition 
                    PSFunctionDefinition tempDefinition = new PSFunctionDefinition();
                    tempDefinition.PropList.Add(propertyName);
                    tempDefinition.FunctionName = PSFunctionSelector.findPowershellSetFunctionForProperty(propertyName, eoObjSettingsRecType);

                    //	if mapping has null, print warning
                    if (string.IsNullOrEmpty(tempDefinition.FunctionName))
                    {
                        // These four names are skipped without a warning; any other unmapped
                        // property counts one warning, not an error.
                        switch (propertyName)
                        {
                            case "Guid":
                                //	skip log if property was guid, it will always fail
                                break;
                            case "DistinguishedName":
                                //	skip log if property was DNName, it will always fail
                                break;
                            case "ObjectClass":
                                break;
                            case "Name":
                                break;
                            default:
                                Logger.Log(LogEintragTyp.Warning, threadID, 32053, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "Mapping property on set-function failed for property:" + propertyName, null);
                                DataFileHandler.iWarnings++;
                                break;
                        }
                    }
                    #endregion

                    #region get function calls with require params
                    // A property without a set-function gives no line, as in modifySingleObject.
                    if (!string.IsNullOrEmpty(tempDefinition.FunctionName))
                    {
                        try
                        {
                            strPropName = tempDefinition.FunctionName;
                            strPropName = strPropName + " -Identity \"" + escapePSString(strObjectIdentity) + "\"";

                            {
                                try
                                {

                                    if (propertyValue != null) // no value equals ""
                                    {
                                        string strUncasetValues = string.Empty;
                                        List<string> lstUncastValues = null;
                                        // Rendered as in modifySingleObject: an empty list or a
                                        // single empty string gives $null, several values a
                                        // comma-separated list of quoted, escaped strings, with
                                        // $null for empty entries.
                                        if (propertyValue.Count == 0)
                                        {
                                            strUncasetValues = "$null";
                                        }
                                        else if (propertyValue.Count == 1)
                                        {
                                            if (string.IsNullOrEmpty(propertyValue[0]))
                                            {
                                                strUncasetValues = "$null";
                                            }
                                            else
                                            {
                                                strUncasetValues = "\"" + escapePSString(propertyValue[0]) + "\"";
                                            }
                                        }
                                        else if (propertyValue.Count > 1)
                                        {
                                            lstUncastValues = new List<string>();
                                            string strBuffer = string.Empty;
                                            foreach (String valueString in propertyValue)
                                            {
                                                if (string.IsNullOrEmpty(valueString))
                                                {
                                                    strBuffer = "$null";
                                                }
                                                else
                                                {
                                                    strBuffer = "\"" + escapePSString(valueString) + "\"";   // avoiding script injection, inline script is disabled - secure but value stays the same
                                                }
                                                lstUncastValues.Add(strBuffer);
                                            }
                                            foreach (String objPropValues in lstUncastValues)
                                            {
                                                if (!string.IsNullOrEmpty(strUncasetValues))
                                                {
                                                    strUncasetValues += ", ";
                                                }
                                                strUncasetValues += objPropValues;
                                            }
                                        }
                                        else
                                        {
                                            Logger.Log(LogEintragTyp.Error, threadID, 32030, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "No negative PropertyValueCount allowed!", null);
                                            DataFileHandler.iErrors++;
                                        }

                                        strPropName += " -" + propertyName + " " + strUncasetValues;

                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 32055, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "No property found", null);
                                        DataFileHandler.iErrors++;
                                    }
                                }
                                catch (Exception err)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 32056, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "adding property failed.", err);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            // The result is a single command line ending in a newline.
                            strPS = strPS + strPropName + "\n";

                        }
                        catch (Exception err)
                        {
                            Logger.Log(LogEintragTyp.Error, threadID, 32057, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "Modifiing function creation for object failed.", err);
                            DataFileHandler.iErrors++;
                        }
                    }
                    #endregion
                }
                catch (Exception err)
                {
                    strPS = string.Empty;
                    Logger.Log(LogEintragTyp.Error, threadID, 32058, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "Setting up ps-script failed.", err);
                    DataFileHandler.iErrors++;
                }

            }
            catch (Exception err)
            {
                strPS = string.Empty;
                Logger.Log(LogEintragTyp.Error, threadID, 32059, "PSRemoteScripts->modifySinglePropertyOfSingleObject", "function failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }

        /// <summary>
        /// Returns the first property with the given name, or null when none matches; an exception,
        /// such as the one from a null list, is swallowed and also gives null.
        /// </summary>
        private static EOObjectProperty findEOObjectProperty(List<EOObjectProperty> oeObjectPropertyList, string oeObjectPropertyName)
        {
            EOObjectProperty result;
            result = null;
            try
            {
                result = oeObjectPropertyList.Find((prop) => {
                    return oeObjectPropertyName.Equals(prop.PropertyName);
                });
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Builds a set command that writes the Manager property of an object addressed by its
        /// single DistinguishedName; the object class picks the recipient type and
        /// PSFunctionSelector the manager set-function. The output is one line, or an empty string
        /// when no function is mapped.
        /// </summary>
        public static String setObjectManager(EOHashObject objectToModify, ref PolicyHandler policy)
        {
            String strPS = string.Empty;
            String strPropName = string.Empty;
            EOHashObject currEOObj = objectToModify;
            List<PSFunctionDefinition> funcDef = new List<PSFunctionDefinition>();

            if (currEOObj == null)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 32035, "PSRemoteScripts->setObjectManager", "No EOHashObject given.", null);
                DataFileHandler.iErrors++;
                return strPS;
            }

            try
            {
                #region check updated object
                string strManagerCN = string.Empty;
                List<string> lstCN = currEOObj.DistinguishedName.PropertyValue;
                // Exactly one DN value is required; zero or several values are logged and the
                // identity stays empty.
                if (lstCN.Count == 1)
                {
                    strManagerCN = lstCN[0];
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32036, "PSRemoteScripts->setObjectManager", "Error getting DN for modification managers.", null);
                    DataFileHandler.iErrors++;
                }

                if (string.IsNullOrEmpty(strManagerCN))
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32037, "PSRemoteScripts->setObjectManager", "No valid ID in object", null);
                    DataFileHandler.iErrors++;
                }

                #region get recipienttype
                EOObjectSettingsRecipientType objEOSetTypes = null;
                int j;
                // Same first-match mapping from object class to type as in removeSingleObject.
                for (j = 0; j < currEOObj.ObjectClass.PropertyValue.Count; j++)
                {
                    switch (currEOObj.ObjectClass.PropertyValue[j].ToLower())
                    {
                        case "contact":
                            objEOSetTypes = EOObjectSettingsRecipientTypes.getTypeByName("MailContact");
                            break;
                        case "group":
                            objEOSetTypes = EOObjectSettingsRecipientTypes.getTypeByName("MailUniversalDistributionGroup");
                            break;
                    }
                    if (objEOSetTypes != null)
                    {
                        break;
                    }
                }
                if (objEOSetTypes == null)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32038, "PSRemoteScripts->setObjectManager", "No recipienttype found!" + currEOObj.DistinguishedName, null);
                    DataFileHandler.iErrors++;
                }
                #endregion
                #endregion

                #region getChangedObjects
                PSFunctionDefinition tempDefinition = new PSFunctionDefinition();
                tempDefinition.PropList.Add(currEOObj.Manager.PropertyName);
                // The set-function is chosen by the name of the Manager property for the mapped
                // type.
                tempDefinition.FunctionName = PSFunctionSelector.findPowershellSetManagerFunctionForProperty(currEOObj.Manager.PropertyName, objEOSetTypes);

                //	if mapping has null, ignore mapping and print error
                if (string.IsNullOrEmpty(tempDefinition.FunctionName))
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32039, "PSRemoteScripts->setObjectManager", "Mapping property on set-fuction failed for property:" + currEOObj.Manager.PropertyName, null);
                    DataFileHandler.iErrors++;
                }
                //	check if another property was mapped to the same command
                else
                {
                    // funcDef is still empty here, so FindIndex returns -1 and the definition is
                    // added as its own entry.
                    int hit = funcDef.FindIndex(
                        delegate (PSFunctionDefinition def)
                        {
                            return def.FunctionName.Equals(tempDefinition.FunctionName);
                        });
                    if (hit > 0)
                    {
                        funcDef[hit].PropList.AddRange(tempDefinition.PropList);
                    }
                    else
                    {
                        funcDef.Add(tempDefinition);
                    }
                }
                #endregion

                #region createFunctionCalls
                // At most one definition exists, so at most one line is written.
                foreach (PSFunctionDefinition funcDefinition in funcDef)
                {
                    try
                    {
                        strPropName = funcDefinition.FunctionName;
                        strPropName = strPropName + " -Identity \"" + escapePSString(strManagerCN) + "\"";

                        foreach (String propertyName in funcDefinition.PropList)
                        {
                            try
                            {
                                EOObjectProperty foundEOProperty = null;
                                // The value always comes from the object's Manager property,
                                // whatever name is in the list.
                                foundEOProperty = currEOObj.Manager;

                                if (foundEOProperty != null)
                                {
                                    string strUncasetValues = string.Empty;
                                    List<string> lstUncastValues = null;
                                    // Rendered like the values in modifySingleObject: no value or
                                    // one empty value gives $null, one value a quoted string,
                                    // several a comma-separated list.
                                    if (foundEOProperty.PropertyValue.Count == 0)
                                    {
                                        strUncasetValues = "$null";
                                    }
                                    else if (foundEOProperty.PropertyValue.Count == 1)
                                    {
                                        if (string.IsNullOrEmpty(foundEOProperty.PropertyValue[0]))
                                        {
                                            strUncasetValues = "$null";
                                        }
                                        else
                                        {
                                            strUncasetValues = "\"" + escapePSString(foundEOProperty.PropertyValue[0]) + "\"";
                                        }
                                    }
                                    else if (foundEOProperty.PropertyValue.Count > 1)
                                    {
                                        lstUncastValues = new List<string>();
                                        string strBuffer = string.Empty;
                                        foreach (String valueString in foundEOProperty.PropertyValue)
                                        {
                                            if (string.IsNullOrEmpty(valueString))
                                            {
                                                strBuffer = "$null";
                                            }
                                            else
                                            {
                                                strBuffer = "\"" + escapePSString(valueString) + "\"";   // avoiding script injection, inline script is disabled - secure but value stays the same
                                            }
                                            lstUncastValues.Add(strBuffer);
                                        }
                                        foreach (String objPropValues in lstUncastValues)
                                        {
                                            if (!string.IsNullOrEmpty(strUncasetValues))
                                            {
                                                strUncasetValues += ", ";
                                            }
                                            strUncasetValues += objPropValues;
                                        }
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 32040, "PSRemoteScripts->setObjectManager", "No negative PropertyValueCount allowed.", null);
                                        DataFileHandler.iErrors++;
                                    }

                                    strPropName += " -" + propertyName + " " + strUncasetValues;

                                }
                                else
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 32041, "PSRemoteScripts->setObjectManager", "No property found", null);
                                    DataFileHandler.iErrors++;
                                }
                            }
                            catch (Exception err)
                            {
                                Logger.Log(LogEintragTyp.Error, threadID, 32042, "PSRemoteScripts->setObjectManager", "adding property failed.", err);
                                DataFileHandler.iErrors++;
                            }
                        }
                        strPS = strPS + strPropName + "\n";
                    }
                    catch (Exception err)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 32043, "PSRemoteScripts->setObjectManager", "setting manager function creation for object failed.", err);
                        DataFileHandler.iErrors++;
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                strPS = string.Empty;
                Logger.Log(LogEintragTyp.Error, threadID, 32044, "PSRemoteScripts->setObjectManager", "seting up ps-script failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }
        /// <summary>
        /// Builds a command that sets the full member list of a group: only the group object class
        /// maps to a type, the selector gives the member set-function, the group is addressed by
        /// its first DN value and all member ids follow -members. An empty id list writes -members
        /// $null.
        /// </summary>
        public static String setObjectGroupMember(EOHashObject objectToModify, List<string> membersIDs)
        {
            String strPS = string.Empty;
            String strPropName = string.Empty;

            try
            {
                #region get recipient type
                EOHashObject currEOObj = objectToModify;
                EOObjectSettingsRecipientType objEOSetTypes = null;
                int j;
                // Only group is mapped here; an object of any other class finds no type and is
                // logged.
                for (j = 0; j < currEOObj.ObjectClass.PropertyValue.Count; j++)
                {
                    switch (currEOObj.ObjectClass.PropertyValue[j].ToLower())
                    {
                        case "group":
                            objEOSetTypes = EOObjectSettingsRecipientTypes.getTypeByName("MailUniversalDistributionGroup");
                            break;
                    }
                    if (objEOSetTypes != null)
                    {
                        break;
                    }
                }
                if (objEOSetTypes == null)
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32045, "PSRemoteScripts->setObjectGroupMember", "No recipienttype found!" + currEOObj.DistinguishedName.ToString(), null);
                    DataFileHandler.iErrors++;
                }
                #endregion

                #region get function name
                List<string> strFunctionNames;
                strFunctionNames = PSFunctionSelector.findPowershellSetGroupmemberFunction(objEOSetTypes);

                if (strFunctionNames.Count == 1)
                {
                    strPS += strFunctionNames[0];
                }
                else
                {
                    Logger.Log(LogEintragTyp.Error, threadID, 32046, "PSRemoteScripts->setObjectGroupMember", "no or too many functions for groupMemberships found" + currEOObj.DistinguishedName.ToString(), null);
                    DataFileHandler.iErrors++;
                }
                #endregion

                #region createFunctions
                // The first DN value is the identity, whereas removeSingleObject takes the last.
                strPS = strPS + " -Identity \"" + escapePSString(currEOObj.DistinguishedName.PropertyValue[0]) + "\"";

                string groupMemberValues = string.Empty;
                // Members are quoted, escaped and comma-joined. Example: ids x and y give -members
                // "x", "y".
                foreach (string strGroupMemberEntry in membersIDs)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(groupMemberValues))
                        {
                            groupMemberValues += ", ";
                        }
                        groupMemberValues = groupMemberValues + "\"" + escapePSString(strGroupMemberEntry) + "\"";
                    }
                    catch (Exception err)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 32047, "PSRemoteScripts->setObjectGroupMember", "Error setting up membership single member: " + strGroupMemberEntry.ToString(), err);
                        DataFileHandler.iErrors++;
                    }
                }

                // An empty id list leaves groupMemberValues empty, which writes -members $null
                // rather than a parameter without a value.
                if (!string.IsNullOrEmpty(groupMemberValues.Trim()))
                {
                    strPS += " -members " + groupMemberValues;
                }
                else
                {
                    strPS += " -members $null";
                }

                // -confirm:$false turns off the confirmation prompt for the change.
                strPS += " -confirm:$false";
                #endregion
            }
            catch (Exception err)
            {
                // The catch keeps the text built so far; it does not clear the script.
                Logger.Log(LogEintragTyp.Error, threadID, 32048, "PSRemoteScripts->setObjectGroupMember", "setup groupmember-ps-script for object failed.", err);
                DataFileHandler.iErrors++;
            }

            return strPS;
        }
    }
    #endregion

}
