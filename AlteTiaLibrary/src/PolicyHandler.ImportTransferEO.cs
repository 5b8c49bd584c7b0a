/*
 * Fetches the next data file for the configured transfer type and then loads its objects into a
 * policy import. transferDataFileImport gets a file by manual folder, FTP, network share or mail
 * attachment, then sets DataFileHandler.iStatus to step1, finish or cancel. importDataEO calls
 * entpacken on the current file and reads it line by line into "<object>" XML blocks. It turns
 * each block into an ADObjectNode, keys valid ones by primary SMTP address in a RuntimeHash, and
 * passes that hash to EOHelper.importPolicyEO. Both methods share the DataFileHandler flags,
 * counters and lists, and the strDataFile field.
 */
using nsLicense;
using System;
using System.Diagnostics.Eventing.Reader;
using System.DirectoryServices;
using System.IO;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace AlteTiaLibrary
{
   #region Class PolicyHandler
   public partial class PolicyHandler
   {
     #region Main methods
     #region Method transferDataFileImport()
     /// <summary>
     /// Method to transfer data file
     /// </summary>
     public void transferDataFileImport()
     {
       // Set only when a folder, share or mailbox has no next file, so the status at the end
       // becomes finish instead of step1.
       bool bEndofFolder = false;
       try
       {
         // When cancelled or the limit is reached, no transfer is tried and only the status lines
         // at the end run.
         if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
         {
           try
           {
             // Pumps Windows Forms messages on both sides of a 1.5 second pause so the UI keeps
             // responding while the thread waits.
             Application.DoEvents(); Thread.Sleep(1500); Application.DoEvents();
             // Cleared first so that if getDataFileName throws, strDataFile is left null rather
             // than holding the previous file name.
             strDataFile = null;
             strDataFile = getDataFileName();

             // Matched on the string form of TransferTyp; any value other than these four fetches
             // nothing and leads to status step1.
             switch (TransferTyp.ToString())
             {
               case "manual":
                 // Without ImportAllFilesInFolder the manual case fetches nothing here.
                 if (ImportAllFilesInFolder)
                 {
                   string strFileName = getNextDataFileNameInFolderManual();
                   if (String.IsNullOrEmpty(strFileName))
                   {
                     bEndofFolder = true;
                     // At the end of the folder the analysed-object count is replaced by
                     // iImportAnalysedObjects.
                     DataFileHandler.iAnalysedObjects = DataFileHandler.iImportAnalysedObjects;
                   }
                 }
                 break;
               case "ftp":
                 // FTP has no end-of-folder check, so after this case the status is always step1
                 // unless cancel or limit flags are set.
                 downloadFileFTP();
                 break;
               case "networkshare":
                 if (ImportAllFilesInFolder)
                 {
                   string strFileName = getNextDataFileNameInFolderShare();
                   if (String.IsNullOrEmpty(strFileName))
                   {
                     bEndofFolder = true;
                     DataFileHandler.iAnalysedObjects = DataFileHandler.iImportAnalysedObjects;
                   }
                 }
                 else
                 {
                   downloadFileShare();
                 }
                 break;
               case "email":
                 // A false result is treated like the end of a folder and ends the run with
                 // finish.
                 if (!loadMailAttachmentEO())
                 {
                   bEndofFolder = true;
                   DataFileHandler.iAnalysedObjects = DataFileHandler.iImportAnalysedObjects;
                 }
                 break;
             }
           }
           catch (Exception e)
           {
             // Errors from the name lookup or the transfer are logged and counted, but
             // bEndofFolder stays false, so the status still becomes step1.
             Logger.Log(LogEintragTyp.Error, threadID, 15037, "PolicyHandler->transferDataFileImport", "Error to select transfer typ.", e);
             DataFileHandler.iErrors++;
           }
         }
       }
       catch (Exception e)
       {
         Logger.Log(LogEintragTyp.Error, threadID, 15038, "PolicyHandler->transferDataFileImport", "Error to transfer data file.", e);
         DataFileHandler.iErrors++;
       }

       // Order matters: bCancel overrides step1 or finish with cancel, and bLimitReached is
       // checked last, so with both flags set the result is finish.
       if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
       {
         if (!bEndofFolder) DataFileHandler.iStatus = PolicyStatus.step1;
         else DataFileHandler.iStatus = PolicyStatus.finish;
       }
       if (DataFileHandler.bCancel) DataFileHandler.iStatus = PolicyStatus.cancel;
       if (DataFileHandler.bLimitReached) DataFileHandler.iStatus = PolicyStatus.finish;
     }
     #endregion

     #region importDataEO()
     private void importDataEO()
     {
       try
       {
         DataFileHandler.bCountingObj = false;
         DataFileHandler.bSearchingObj = false;

         long iFileLength = 0;
         try
         {
           // Only IOException is caught here; if the size lookup fails, iFileLength stays 0, and a
           // missing or empty file is skipped without being counted in iImportDataFiles.
           FileInfo fi = new FileInfo(getDataFileName());
           iFileLength = fi.Length;
         }
         catch (IOException e)
         {
           Logger.Log(LogEintragTyp.Error, threadID, 15748, "PolicyHandler->importDataEO", "Error to detect file size.", e);
           DataFileHandler.iErrors++;
         }

         if (iFileLength > 0)
         {
           try
           {
             DataFileHandler.iImportDataFiles++;
             strDataFile = getDataFileName();
             entpacken();
             GC.Collect();

             // If entpacken leaves bCancel or bLimitReached set, the else branch logs it as a
             // failure to uncompress or decrypt.
             if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
             {
               try
               {
                 // Both lists are cleared per file, so sourcedomainlist only holds domains from
                 // this file; exceptions from Clear are ignored.
                 DataFileHandler.maillist.Clear();
               }
               catch (Exception) { }
               try
               {
                 DataFileHandler.sourcedomainlist.Clear();
               }
               catch (Exception) { }

               Logger.Log(LogEintragTyp.Information, threadID, 15749, "PolicyHandler->importDataEO", "Start reading data file.", null);
               try
               {
                 StreamReader filesObjStream = new StreamReader(strDataFile);
                 XmlDocument objectXmlDoc = new XmlDocument();
                 XmlNode xmlNode;
                 RuntimeHash rhObjectList = new RuntimeHash();
                 try
                 {
                   // iCountingObj starts at 0 while lines are read and is given the analysed count
                   // once reading ends.
                   DataFileHandler.bCountingObj = true;
                   DataFileHandler.iCountingObj = 0;
                   string line = string.Empty;
                   string xmlObject = string.Empty;
                   // While bLimitReached is set, the remaining lines are still read but skipped;
                   // only bCancel leaves the loop early.
                   while ((line = filesObjStream.ReadLine()) != null)
                   {
                     if (!DataFileHandler.bCancel && !DataFileHandler.bLimitReached)
                     {
                       try
                       {
                         Application.DoEvents();
                         // Example: the lines "<object>", "<a>1</a>", "</object>" build
                         // "<object>\n<a>1</a>\n</object>", which is parsed on the third line.
                         // Lines before the first "<object>" are ignored, and a new "<object>"
                         // line replaces the buffer. After a parse the buffer is not cleared, so
                         // later lines are appended until the next "<object>" line.
                         if (line.Trim().StartsWith("<object>")) xmlObject = line;
                         else if (!String.IsNullOrEmpty(xmlObject) && xmlObject.Trim().StartsWith("<object>")) xmlObject = xmlObject + "\n" + line;
                         if (!String.IsNullOrEmpty(xmlObject) && xmlObject.Trim().StartsWith("<object>") && xmlObject.Trim().EndsWith("</object>"))
                         {
                           // Malformed XML throws into the per-line catch, which logs a warning
                           // without raising iErrors or iAnalysedObjects.
                           objectXmlDoc.LoadXml(xmlObject);
                           xmlNode = objectXmlDoc.FirstChild;

                           ADObjectNode tADObjectNode = new ADObjectNode(xmlNode);
                           //Detect the number of primary SMTP records in the proxyAddress attribute
                           bool bInvalidObject = false;
                           try
                           {
                             // An object with more than one primary SMTP entry is rejected; if the
                             // check itself throws, the object is treated as valid.
                             if (tADObjectNode.checkMultiplePrimarySMTP())
                             {
                               bInvalidObject = true;
                             }
                           }
                           catch (Exception) { }

                           if(!bInvalidObject)
                           {
                             try
                             {
                               // Only objects with a non-empty primary SMTP address go into
                               // rhObjectList; any exception from the lookup or Add is ignored.
                               string smtp = tADObjectNode.getSMTPAddress();
                               if (!String.IsNullOrEmpty(smtp))
                               {
                                 rhObjectList.Add(smtp, tADObjectNode);
                               }
                               else
                               {
                                 Logger.Log(LogEintragTyp.Warning, threadID, 15750, "PolicyHandler->importData", "No primary SMTP address found: " + tADObjectNode.getPropertiesValue("distinguishedName", false)[0], null);
                               }
                             }
                             catch (Exception) { }

                             try
                             {
                               if (SyncManager && tADObjectNode.getProperties().Contains("manager"))
                               {
                                 string managerDN = tADObjectNode.getPropertiesValue("manager", false)[0].ToString();
                                 if (!String.IsNullOrEmpty(managerDN))
                                 {
                                   if (managerDN.ToLower().StartsWith("smtp:")) managerDN = managerDN.Substring(5);
                                   DataFileHandler.hashManager.Add(managerDN, new ADManagerProperty(managerDN));
                                 }
                               }
                             }
                             catch (Exception)
                             {
                             }

                             try
                             {
                               string sourcedomain = tADObjectNode.getDomain();
                               bool vorhanden = false;
                               // The check ignores case, so "Corp.local" and "corp.local" are kept
                               // once, under the first spelling seen. A null domain throws and is
                               // counted as an error.
                               foreach (String item in DataFileHandler.sourcedomainlist)
                               {
                                 if (item.ToLower().Equals(sourcedomain.ToLower()))
                                 {
                                   vorhanden = true;
                                 }
                               }
                               if (!vorhanden) DataFileHandler.sourcedomainlist.Add(sourcedomain);
                               Application.DoEvents();
                             }
                             catch (Exception e)
                             {
                               Logger.Log(LogEintragTyp.Error, threadID, 15751, "PolicyHandler->importDataEO", "Error to detect source domain.", e);
                               DataFileHandler.iErrors++;
                             }
                             // Cancelling exits the read loop before this object is counted, but
                             // the objects gathered so far are still passed to importPolicyEO
                             // below.
                             if (DataFileHandler.bCancel)
                             {
                               break;
                             }
                           }
                           else
                           {
                             string distinguishedName = String.Empty;
                             try
                             {
                               // Used only for the warning; if reading the DN fails, the exception
                               // message is logged in its place.
                               if (tADObjectNode.getPropertiesValue("distinguishedName", false).Count > 0) distinguishedName = tADObjectNode.getPropertiesValue("distinguishedName", false)[0].ToString();
                             }
                             catch (Exception edn) { distinguishedName = edn.Message; }
                             Logger.Log(LogEintragTyp.Warning, threadID, 15916, "PolicyHandler->importDataEO", "Multiple primary SMTP address in the proxyAddresses: " + tADObjectNode.getSMTPAddress() + " - AlteTia will not import the object! - Source DN: " + distinguishedName, null);
                           }

                           // Counts every parsed object, including ones rejected for multiple
                           // primary SMTP addresses.
                           DataFileHandler.iAnalysedObjects++;
                           Application.DoEvents();
                         }
                       }
                       catch (Exception e)
                       {
                         Logger.Log(LogEintragTyp.Warning, threadID, 15752, "PolicyHandler->importDataEO", "Error reading line.", e);
                       }
                     }
                   }
                 }
                 catch (Exception e)
                 {
                   Logger.Log(LogEintragTyp.Warning, threadID, 15753, "PolicyHandler->importDataEO", "Error", e);
                 }
                 finally
                 {
                   filesObjStream.Close();
                 }

                 DataFileHandler.bCountingObj = false;
                 // iCountingObj receives the final count and iAnalysedObjects is reset to 0 before
                 // the import step.
                 DataFileHandler.iCountingObj = DataFileHandler.iAnalysedObjects;
                 DataFileHandler.iAnalysedObjects = 0;
                 Application.DoEvents();

                 try
                 {
                   // Exceptions from the import itself are swallowed, with no log entry and no
                   // error count.
                   this.EOHelper.importPolicyEO(this, rhObjectList);
                 }
                 catch (Exception) { }
               }
               catch (Exception e)
               {
                 Logger.Log(LogEintragTyp.Error, threadID, 15754, "PolicyHandler->importDataEO", "Error to reading the xml nodes of the objects.", e);
                 DataFileHandler.iErrors++;
               }
             }
             else
             {
               // Each failure path in this method clears bCancel and adds to iErrors, even when
               // bLimitReached was what led here.
               DataFileHandler.bCancel = false;
               Logger.Log(LogEintragTyp.Error, threadID, 15755, "PolicyHandler->importDataEO", "Cannot uncompress or uncrypt data file.", null);
               DataFileHandler.iErrors++;
             }
           }
           catch (Exception e)
           {
             DataFileHandler.bCancel = false;
             Logger.Log(LogEintragTyp.Error, threadID, 15756, "PolicyHandler->importDataEO", "Error reading data file.", e);
             DataFileHandler.iErrors++;
           }
         }
       }
       catch (Exception e)
       {
         DataFileHandler.bCancel = false;
         Logger.Log(LogEintragTyp.Error, threadID, 15757, "PolicyHandler->importDataEO", "Error to import data.", e);
         DataFileHandler.iErrors++;
       }
     }
     #endregion
     #endregion
   }
   #endregion
}
