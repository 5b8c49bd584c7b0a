/*
 * Runs a policy as a state machine polled by a timer, with the current step held in
 * DataFileHandler.iStatus. The export methods (exportData, exportDataEO) and the counting methods
 * (countObjects, countObjectsEO) do their work, sometimes on extra worker threads, and then set
 * step1 or step2. Each timer tick moves the status one stage further, but only while iThreadCount
 * is zero or below. For export, the ticks write the footer, transfer the data file and then run
 * the finish or cancel cleanup. For import, they run the import thread, then the delete search,
 * then a transfer step that can repeat before finishing. Counters, flags, the thread list and the
 * status are static state on DataFileHandler that the worker threads share, and bReady is raised
 * only after the final summary entry is logged.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Exchange.WebServices.Data;
using nsLicense;

namespace AlteTiaLibrary
{
	public partial class PolicyHandler
	{
		/// <summary>
		/// Tick event from timerPolicyThreadWatch
		/// </summary>
		private void timerPolicyThreadWatch_Tick(object sender, EventArgs e)
		{
			try
			{
                // Nothing happens while iThreadCount is above zero, so a step never starts while
                // threads from the step before are still counted.
                if (DataFileHandler.iThreadCount <= 0)
                {
                    // The direction picks which of the two switch blocks below runs; a direction
                    // that is neither an export kind nor an import kind leaves the tick idle.
                    DirectionType direction = getDirection();
                    if (direction.Equals(DirectionType.export) || direction.Equals(DirectionType.exportEO))
                    {
                        // Export order: exportData or exportDataEO sets step1,
                        // transferDataFileExport sets step2, step2 becomes finish, and finish or
                        // cancel cleans up and stops the timer. Working statuses such as transfer
                        // have no case here, so a tick that arrives while a step is still running
                        // matches nothing.
                        switch (DataFileHandler.iStatus)
                        {
                            case PolicyStatus.none:
                                break;

                            case PolicyStatus.step1:
                                try
                                {
                                    // Leaving step1 before any work starts means a tick that
                                    // arrives while the footer and transfer run finds no matching
                                    // case and cannot start step1 a second time.
                                    DataFileHandler.iStatus = PolicyStatus.transfer;
                                    // The footer is written before transferDataFileExport, which
                                    // then loads, encrypts, packs or uploads the data file.
                                    DataFileHandler.setFooter();

                                    DataFileHandler.iStatus = PolicyStatus.transfer;
                                    // A cancel or a reached limit skips the transfer and sends the
                                    // run to the cancel case on the next tick.
                                    if (DataFileHandler.bCancel == false && DataFileHandler.bLimitReached == false)
                                    {
                                        // transferDataFileExport sets step2 itself when it
                                        // returns, even when it chose not to send anything, so the
                                        // run then goes on to finish.
                                        transferDataFileExport();
                                    }
                                    else
                                    {
                                        Logger.Log(LogEintragTyp.Error, threadID, 15509, "PolicyHandler->timerPolicyThreadWatch_Tick->export", "Limit is reached or policy was canceled.");
                                        DataFileHandler.iErrors++;
                                        DataFileHandler.iStatus = PolicyStatus.cancel;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15018, "PolicyHandler->timerPolicyThreadWatch_Tick->export", "Error to step 1. Cannot transfer data file.", ex);
                                    DataFileHandler.iErrors++;
                                    DataFileHandler.iStatus = PolicyStatus.cancel;
                                }
                                GC.Collect();
                                break;

                            case PolicyStatus.step2:
                                try
                                {
                                    // Export needs no work in step2; it only hands over to finish,
                                    // so the cleanup runs on the following tick.
                                    DataFileHandler.iStatus = PolicyStatus.none;
                                    DataFileHandler.iStatus = PolicyStatus.finish;
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(LogEintragTyp.Error, threadID, 15019, "PolicyHandler->timerPolicyThreadWatch_Tick->export", "Error to step 2. Cannot set flag to finish.", ex);
                                    DataFileHandler.iErrors++;
                                    DataFileHandler.iStatus = PolicyStatus.cancel;
                                }
                                break;

                            case PolicyStatus.finish:
                                try
                                {
                                    // The timer is stopped first so that no further tick re-enters
                                    // this case while messages are pumped below.
                                    timerPolicyThreadWatch.Enabled = false;

                                    policyRunTime();

                                    if (LogsSend)
                                    {
                                        sendLogsSummary();
                                    }

                                    // Fields are separated by pipes and written as key:value; for
                                    // example, analysed 120, add 5, edit 3, delete 0 and errors 1
                                    // give
                                    // operation:Completed|analysed:120|add:5|edit:3|delete:0|errors:1.
                                    Logger.Log(LogEintragTyp.Summary, threadID, 15286, "PolicyHandler->timerPolicyThreadWatch_Tick->export", "operation:Completed|analysed:" + DataFileHandler.iAnalysedObjects + "|add:" + DataFileHandler.iAddedObjects + "|edit:" + DataFileHandler.iEditObjects + "|delete:" + DataFileHandler.iDeleteObjects + "|errors:" + DataFileHandler.iErrors);

                                    // Status, logging and bFinish are reset before the pause, and
                                    // bReady is set only after about two seconds of DoEvents calls
                                    // and 500 ms sleeps, so it is the last signal raised.
                                    DataFileHandler.iStatus = PolicyStatus.none;
                                    logging = false;
                                    DataFileHandler.bFinish = true;
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);

                                    bReady = true;
                                }
                                catch (Exception ex)
                                {
                                    // The error is counted and the status set to cancel, and the
                                    // cleanup below still runs.
                                    Logger.Log(LogEintragTyp.Error, threadID, 15020, "PolicyHandler->timerPolicyThreadWatch_Tick->export", "Finishing the process failed. Cannot change status to finished.", ex);
                                    DataFileHandler.iErrors++;
                                    DataFileHandler.iStatus = PolicyStatus.cancel;
                                }

                                // Each cleanup step has its own empty catch, so a failure while
                                // deleting temp files does not stop DataFileHandler from being
                                // disposed and initialised again.
                                try
                                {
                                    deleteTempDataFiles();
                                }
                                catch (Exception)
                                {

                                }

                                GC.Collect();

                                try
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);

                                    // Calling dispose and then init leaves DataFileHandler ready
                                    // for the next run.
                                    DataFileHandler.dispose();
                                }
                                catch (Exception)
                                {

                                }

                                try
                                {
                                    DataFileHandler.init();
                                }
                                catch (Exception)
                                {

                                }

                                GC.Collect();
                                break;

                            // Cancel differs from finish because it also aborts each thread still
                            // alive in listThread and sets bCancel instead of bFinish.
                            case PolicyStatus.cancel:
                                try
                                {
                                    timerPolicyThreadWatch.Enabled = false;

                                    policyRunTime();

                                    if (LogsSend)
                                    {
                                        sendLogsSummary();
                                    }

                                    try
                                    {
                                        // Each thread has its own try, so one that throws on Abort
                                        // or Join does not stop the others; Join waits at most
                                        // 5000 ms for each thread.
                                        foreach (Thread threadDel in DataFileHandler.listThread)
                                        {
                                            try
                                            {
                                                if (threadDel.IsAlive)
                                                {
                                                    threadDel.Abort();
                                                    // the aborted thread logs its errors before the summary
                                                    threadDel.Join(5000);
                                                }
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }

                                    // The summary is the log's last entry (the status view reads it
                                    // from the end of the file), so it follows the aborted threads.
                                    Logger.Log(LogEintragTyp.Summary, threadID, 15291, "PolicyHandler->timerPolicyThreadWatch_Tick->export", "operation:Canceled|analysed:" + DataFileHandler.iAnalysedObjects + "|add:" + DataFileHandler.iAddedObjects + "|edit:" + DataFileHandler.iEditObjects + "|delete:" + DataFileHandler.iDeleteObjects + "|errors:" + DataFileHandler.iErrors);

                                    DataFileHandler.iStatus = PolicyStatus.none;
                                    logging = false;
                                    DataFileHandler.bCancel = true;
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);

                                    bReady = true;
                                }
                                catch (Exception ex)
                                {
                                    // Unlike the finish case, an error here is only counted and
                                    // the status is not changed.
                                    Logger.Log(LogEintragTyp.Error, threadID, 15021, "PolicyHandler->timerPolicyThreadWatch_Tick->export", "Canceling the proccess failed. Cannot change status to cancel.", ex);
                                    DataFileHandler.iErrors++;
                                }

                                try
                                {
                                    deleteTempDataFiles();
                                }
                                catch (Exception)
                                {

                                }

                                GC.Collect();

                                try
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(500);

                                    DataFileHandler.dispose();
                                }
                                catch (Exception)
                                {

                                }

                                try
                                {
                                    DataFileHandler.init();
                                }
                                catch (Exception)
                                {

                                }

                                GC.Collect();
                                break;
                        }
                    }

					// Import order: step1 imports the data file, step2 searches for contacts to
					// delete, step3 either calls transferDataFileImport or moves to finish, and
					// finish or cancel cleans up.
					if (direction.Equals(DirectionType.import) || direction.Equals(DirectionType.importEO))
					{
						if (DataFileHandler.iThreadCount <= 0)
						{
						switch (DataFileHandler.iStatus)
						{
							case PolicyStatus.none:
								break;

							case PolicyStatus.step1:
								try
								{
									// importdata has no case in this switch, so ticks that fire
									// while the loop below pumps messages fall through without
									// starting a second import.
									DataFileHandler.iStatus = PolicyStatus.importdata;
									// length stays 0 if the size cannot be read. FileInfo.Length
									// throws FileNotFoundException, which is an IOException, for a
									// missing file, so a missing or empty data file skips the
									// import and goes straight to finish.
									long length = 0;
									try
									{
										FileInfo fi = new FileInfo(getDataFileName());
										length = fi.Length;
									}
									catch (IOException ex)
									{
										Logger.Log(LogEintragTyp.Error, threadID, 15022, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Error to step 1. Cannot detect file size.", ex);
										DataFileHandler.iErrors++;
									}

									if (length > 0)
									{
										if (direction.Equals(DirectionType.import))
										{
											// The import runs on its own thread while this tick
											// spins on DoEvents until that thread ends, so the UI
											// keeps handling messages but the tick returns only
											// after the import is over.
											Thread thImport = new Thread(importData);
											DataFileHandler.listThread.Add(thImport);
											thImport.Start();
											while (thImport.IsAlive)
											{
												Application.DoEvents();
											}
											thImport = null;
										}

										// importDataEO is used in the same way for importEO; only
										// one of the two blocks runs because the direction has a
										// single value.
										if (direction.Equals(DirectionType.importEO))
										{
											Thread thImportEO = new Thread(importDataEO);
											DataFileHandler.listThread.Add(thImportEO);
											thImportEO.Start();
											while (thImportEO.IsAlive)
											{
												Application.DoEvents();
											}
											thImportEO = null;
										}

										GC.Collect();
										Logger.Log(LogEintragTyp.ProcessData, threadID, 15479, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Step 1 finished.");
										// step2 is set only after the import thread has ended, so
										// the next tick starts the delete search.
										DataFileHandler.iStatus = PolicyStatus.step2;
									}
									else
									{
										DataFileHandler.iStatus = PolicyStatus.finish;
									}
								}
								catch (Exception ex)
								{
									Logger.Log(LogEintragTyp.Error, threadID, 15023, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Error to step 1. Cannot import data file.", ex);
									DataFileHandler.iErrors++;
									DataFileHandler.iStatus = PolicyStatus.cancel;
								}
								GC.Collect();
								break;

							case PolicyStatus.step2:
								try
								{
									// deleteobject keeps re-entrant ticks out of this case in the
									// same way importdata does in step1.
									DataFileHandler.iStatus = PolicyStatus.deleteobject;
									// Only plain import searches for contacts to delete; importEO
									// passes straight to step3.
									if (direction.Equals(DirectionType.import))
									{
										Thread thDelete = new Thread(searchContactsForDelete);
										DataFileHandler.listThread.Add(thDelete);
										thDelete.Start();
										while (thDelete.IsAlive)
										{
											Application.DoEvents();
										}
										thDelete = null;
									}

									GC.Collect();
									Logger.Log(LogEintragTyp.ProcessData, threadID, 15480, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Step 2 finished.");
									DataFileHandler.iStatus = PolicyStatus.step3;
									// iThreadCount is reset to 0 so that the next tick passes both
									// thread-count checks and runs step3.
									DataFileHandler.iThreadCount = 0;
								}
								catch (Exception ex)
								{
									Logger.Log(LogEintragTyp.Error, threadID, 15024, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Error to step 2. Cannot search contacts for delete.", ex);
									DataFileHandler.iErrors++;
									DataFileHandler.iStatus = PolicyStatus.cancel;
								}
								GC.Collect();
								break;

							case PolicyStatus.step3:
								try
								{
									DataFileHandler.iStatus = PolicyStatus.transfer;

									// With email transfer, or with manual or networkshare transfer
									// and ImportAllFilesInFolder, each pass adds the current
									// analysed count into iImportAnalysedObjects, clears
									// iAnalysedObjects and calls transferDataFileImport. For
									// example, two passes with 40 and then 25 analysed objects
									// leave iImportAnalysedObjects at 65, which the finish case
									// copies back into iAnalysedObjects for the summary.
									if (TransferTyp.Equals(TransferType.email.ToString()))
									{
										DataFileHandler.iImportAnalysedObjects = DataFileHandler.iImportAnalysedObjects + DataFileHandler.iAnalysedObjects;
										DataFileHandler.iAnalysedObjects = 0;
										if (DataFileHandler.bMailImportError == false)
										{
											DataFileHandler.strTransfer = string.Empty;
											DataFileHandler.iStatus = PolicyStatus.transfer;
											transferDataFileImport();
										}
										else
										{
											// On a mailbox read error the running total is put
											// back into iAnalysedObjects before cancelling, so the
											// summary still reports everything counted so far.
											Logger.Log(LogEintragTyp.Warning, threadID, 15824, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Step 3. Error by reading mailbox located.");
											DataFileHandler.iAnalysedObjects = DataFileHandler.iImportAnalysedObjects;
											DataFileHandler.iStatus = PolicyStatus.cancel;
										}
									}
									else if ((TransferTyp.Equals(TransferType.manual.ToString()) || TransferTyp.Equals(TransferType.networkshare.ToString())) && ImportAllFilesInFolder)
									{
										DataFileHandler.iImportAnalysedObjects = DataFileHandler.iImportAnalysedObjects + DataFileHandler.iAnalysedObjects;
										DataFileHandler.iAnalysedObjects = 0;

										// This branch mirrors the email branch but checks
										// bDataFileImportError instead of bMailImportError.
										if (DataFileHandler.bDataFileImportError == false)
										{
											DataFileHandler.strTransfer = string.Empty;
											DataFileHandler.iStatus = PolicyStatus.transfer;
											transferDataFileImport();
										}
										else
										{
											Logger.Log(LogEintragTyp.Warning, threadID, 15853, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Step 3. Error by reading data file.");
											DataFileHandler.iAnalysedObjects = DataFileHandler.iImportAnalysedObjects;
											DataFileHandler.iStatus = PolicyStatus.cancel;
										}
									}
									else
									{
										// Any other transfer type handles a single file, so step3
										// goes straight to finish.
										DataFileHandler.iStatus = PolicyStatus.finish;
									}
								}
								catch (Exception ex)
								{
									Logger.Log(LogEintragTyp.Error, threadID, 15025, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Error to step 3. Cannot transfer data or set flag to finish.", ex);
									DataFileHandler.iErrors++;
									DataFileHandler.iStatus = PolicyStatus.cancel;
								}
								GC.Collect();
								break;

							case PolicyStatus.finish:
								try
								{
									timerPolicyThreadWatch.Enabled = false;

									// Only in the modes that accumulate across passes is
									// iAnalysedObjects replaced with the running total; for a
									// single file it already holds the count.
									if ((TransferTyp.Equals(TransferType.email.ToString()) || ((TransferTyp.Equals(TransferType.manual.ToString()) || TransferTyp.Equals(TransferType.networkshare.ToString())) && ImportAllFilesInFolder)))
									{
										DataFileHandler.iAnalysedObjects = DataFileHandler.iImportAnalysedObjects;
									}

									policyRunTime();

									if (LogsSend)
									{
										sendLogsSummary();
									}

									Logger.Log(LogEintragTyp.Information, threadID, 15797, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Analysed data files: " + DataFileHandler.iImportDataFiles);

									Logger.Log(LogEintragTyp.Summary, threadID, 15296, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "operation:Completed|analysed:" + DataFileHandler.iAnalysedObjects + "|add:" + DataFileHandler.iAddedObjects + "|edit:" + DataFileHandler.iEditObjects + "|delete:" + DataFileHandler.iDeleteObjects + "|errors:" + DataFileHandler.iErrors);

									DataFileHandler.iStatus = PolicyStatus.none;
									logging = false;
									DataFileHandler.bFinish = true;
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);

									bReady = true;
								}
								catch (Exception ex)
								{
									Logger.Log(LogEintragTyp.Error, threadID, 15026, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Finishing the process failed. Cannot change status to finished.", ex);
									DataFileHandler.iErrors++;
									DataFileHandler.iStatus = PolicyStatus.cancel;
								}

								// Import cleanup deletes the temp files and drops the source
								// domain and sub-OU lists but, unlike export, does not dispose and
								// initialise DataFileHandler again.
								try
								{
									deleteTempDataFiles();
								}
								catch (Exception)
								{

								}

								try
								{
									DataFileHandler.sourcedomainlist = null;
								}
								catch (Exception)
								{

								}

								try
								{
									DataFileHandler.sourcesuboulist = null;
								}
								catch (Exception)
								{

								}

								GC.Collect();
								break;

							// Import cancel does not abort the threads in listThread the way
							// export cancel does.
							case PolicyStatus.cancel:
								try
								{
									timerPolicyThreadWatch.Enabled = false;

									if ((TransferTyp.Equals(TransferType.email.ToString()) || ((TransferTyp.Equals(TransferType.manual.ToString()) || TransferTyp.Equals(TransferType.networkshare.ToString())) && ImportAllFilesInFolder)))
									{
										DataFileHandler.iAnalysedObjects = DataFileHandler.iImportAnalysedObjects;
									}

									policyRunTime();

									if (LogsSend)
									{
										sendLogsSummary();
									}

									Logger.Log(LogEintragTyp.Summary, threadID, 15301, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "operation:Canceled|analysed:" + DataFileHandler.iAnalysedObjects + "|add:" + DataFileHandler.iAddedObjects + "|edit:" + DataFileHandler.iEditObjects + "|delete:" + DataFileHandler.iDeleteObjects + "|errors:" + DataFileHandler.iErrors);

									DataFileHandler.iStatus = PolicyStatus.none;
									logging = false;
									DataFileHandler.bCancel = true;
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);
									Application.DoEvents();
									System.Threading.Thread.Sleep(500);

									bReady = true;
								}
								catch (Exception ex)
								{
									Logger.Log(LogEintragTyp.Error, threadID, 15027, "PolicyHandler->timerPolicyThreadWatch_Tick->import", "Canceling the proccess failed. Cannot change status to cancel.", ex);
									DataFileHandler.iErrors++;
									// bReady is raised even when the cancel handling throws.
									bReady = true;
								}

								try
								{
									deleteTempDataFiles();
								}
								catch (Exception)
								{

								}

								try
								{
									DataFileHandler.sourcedomainlist = null;
								}
								catch (Exception)
								{

								}

								try
								{
									DataFileHandler.sourcesuboulist = null;
								}
								catch (Exception)
								{

								}

								GC.Collect();
								break;
						}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// An exception that no case caught is logged and counted; the status is left as it
				// was, so the same case runs again on the next tick if the timer is still enabled.
				Logger.Log(LogEintragTyp.Error, threadID, 15028, "PolicyHandler->timerPolicyThreadWatch_Tick", "Error changing action status.", ex);
				DataFileHandler.iErrors++;
			}
		}

		/// <summary>
		/// Runs the state machine once, synchronously, without waiting for the timer; anything it
		/// throws is discarded.
		/// </summary>
		public void serviceLastTimerTick()
		{
            try
            {
                timerPolicyThreadWatch_Tick(null, null);
            }
            catch (Exception)
            {
            }
		}

		/// <summary>
		/// Counts the selected AD objects instead of exporting them. It clears the connection and
		/// global catalog state, reloads the global catalog settings, zeroes the counters with
		/// onlyCount set and starts the watch timer. It then runs an ADObjectCounter for each
		/// selected object, either inline or on a new thread. At the end it sets step2, which the
		/// tick turns into finish for an export direction.
		/// </summary>
		public void countObjects()
		{
            logging = false;
            bReady = false;

            try
            {
                currentLDAPconnection = string.Empty;
                DataFileHandler.strGCPath = string.Empty;
                DataFileHandler.currentGlobalCatalog = null;
            }
            catch (Exception)
            {
                
            }

            try
            {
                DataFileHandler.bGlobalCatalog = false;
                DataFileHandler.strGlobalCatalogName = string.Empty;

                //GC setting
                config = new ConfigHandler();
                // bGlobalCatalog follows the config even when it is false; the catalog name is
                // taken only when the option is on and otherwise stays empty.
                DataFileHandler.bGlobalCatalog = config.GlobalCatalog;
                if (config.GlobalCatalog)
                {
                    DataFileHandler.strGlobalCatalogName = config.GlobalCatalogName;
                }
            }
            catch (Exception)
            {
                
            }

            try
            {
                // Flags and counters are cleared before the timer is started, so the first tick
                // already sees this run's values.
                DataFileHandler.bCancel = false;
                DataFileHandler.bFinish = false;
                DataFileHandler.onlyCount = true;
                DataFileHandler.iErrors = 0;

                DataFileHandler.iAnalysedObjects = 0;
                DataFileHandler.iErrors = 0;
                
                DataFileHandler.iAddedObjects = 0;
                DataFileHandler.iEditObjects = 0;
                DataFileHandler.iDeleteObjects = 0;
                DataFileHandler.iDeleteArchiveMailsAfterXDays = 0;

                ConfigHandler config = new ConfigHandler();

                // The timer starts before the counting loop; because the loop calls
                // Application.DoEvents, ticks can be handled while objects are still being
                // counted.
                timerPolicyThreadWatch.Enabled = true;
                timerPolicyThreadWatch.Start();
            }
            catch (Exception)
            {
                DataFileHandler.iErrors++;
            }
            
            try
            {
                // bCancel is checked before the loop and again before each object, so a cancel set
                // during a DoEvents call stops further objects; objects already handed to threads
                // keep running.
                if (DataFileHandler.bCancel == false)
                {
                    Application.DoEvents();
                    //Selektierte Objekte werden ausgelesen (ADObject)

                    try
                    {
                        if (DataFileHandler.bCancel == false)
                        {
                            List<ADObject> listSelectedObjects = SelectedObjects;
                            for (int i = 0; i < listSelectedObjects.Count; i++)
                            {
                                try
                                {
                                    if (DataFileHandler.bCancel == false)
                                    {
                                        Application.DoEvents();
                                        ADObject SelectedObject = listSelectedObjects[i];
                                        // With threading on, a new thread is used only while
                                        // iThreadCount is below iMaxThreads; at the limit the
                                        // counter runs inline on this thread. For example, with
                                        // iMaxThreads 4 and four counted threads, the next object
                                        // is counted inline. The bool passed to ADObjectCounter is
                                        // true exactly when the counter runs on its own thread.
                                        if (DataFileHandler.AlteTiaThreading)
                                        {
                                            DirectoryEntry objEntryPre = new DirectoryEntry(getLDAPconnection(SelectedObject.distinguishedName));
                                            if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                            {
                                                ADObjectCounter adObjectWorker = new ADObjectCounter(SelectedObject, false);
                                                adObjectWorker.run();
                                                Application.DoEvents();
                                            }
                                            else
                                            {
                                                ADObjectCounter adObjectWorker = new ADObjectCounter(SelectedObject, true);

                                                Thread Thread_Worker = new Thread(adObjectWorker.run);
                                                // Threads are added to listThread so that the export
                                                // cancel case can abort them.
                                                DataFileHandler.listThread.Add(Thread_Worker);
                                                Thread_Worker.Start();
                                                Application.DoEvents();
                                            }
                                        }
                                        else
                                        {
                                            Application.DoEvents();
                                            ADObjectCounter adObjectWorker = new ADObjectCounter(SelectedObject, false);
                                            Application.DoEvents();
                                            adObjectWorker.run();
                                            Application.DoEvents();
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    // A failure on one object is counted and the loop goes on with
                                    // the next.
                                    DataFileHandler.iErrors++;
                                }
                            }
                        }    
                    }
                    catch (Exception) 
                    {
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception)
            {
                DataFileHandler.iErrors++;
            }

            // step2 is set whatever happened in the loop, including errors and a cancel.
            DataFileHandler.iStatus = PolicyStatus.step2;
		}

        
        /// <summary>
        /// Counts synchronisable EO objects through EOHelper after the same flag and counter reset
        /// as countObjects, but without the global catalog setup.
        /// </summary>
        public void countObjectsEO(bool connected)
        {
            logging = false;
            bReady = false;

            try
            {
                DataFileHandler.bCancel = false;
                DataFileHandler.bFinish = false;
                DataFileHandler.onlyCount = true;
                DataFileHandler.iErrors = 0;

                DataFileHandler.iAnalysedObjects = 0;
                DataFileHandler.iErrors = 0;

                DataFileHandler.iAddedObjects = 0;
                DataFileHandler.iEditObjects = 0;
                DataFileHandler.iDeleteObjects = 0;
                DataFileHandler.iDeleteArchiveMailsAfterXDays = 0;

                ConfigHandler config = new ConfigHandler();

                timerPolicyThreadWatch.Enabled = true;
                timerPolicyThreadWatch.Start();
            }
            catch (Exception)
            {
                DataFileHandler.iErrors++;
            }

            if (connected)
            {
                try
                {
                    if (DataFileHandler.bCancel == false)
                    {
                        Application.DoEvents();
                        // The count is stored in EOObjectCount, not in iAnalysedObjects.
                        DataFileHandler.EOObjectCount = EOHelper.countSynchronizeableEOObjects(this);
                    }
                }
                catch (Exception)
                {
                    DataFileHandler.iErrors++;
                }

                // step2 is set after the count whether or not the count failed.
                DataFileHandler.iStatus = PolicyStatus.step2;
            }
            else
            {
                // Without a connection nothing is counted and doCancel is called; the timer
                // started above stays enabled and step2 is not set.
                doCancel();
            }
        }

        #region export
		/// <summary>
		/// Builds the property list, initialises the data file with it and runs an ADObjectWorker
		/// for each selected object, inline or on a new thread by the same iMaxThreads rule as
		/// countObjects. It sets step1 at the end in every case, including errors and cancel, so
		/// the tick's step1 case decides between transfer and cancel.
		/// </summary>
		private void exportData()
		{
			try
			{
                
                Application.DoEvents();
				List<string> lstProperties = new List<string>();

				// An empty or null adPropertiesExport exports every property in the schema
				// helper's full list.
				if (string.IsNullOrEmpty(adPropertiesExport))
				{
					lstProperties = DataFileHandler.adsi.AllPropertiesList;    //Wenn nichts angegeben ist, werden alle Properties abgeholt
				}
				else
				{
					// The setting is split on ';' and only names the schema reports as available
					// are kept; for example, 'mail;foo;telephoneNumber' with foo unknown gives
					// [mail, telephoneNumber]. Entries are taken as written, without trimming or
					// removing empty ones.
					string[] lstAdSplit = adPropertiesExport.Split(';');
                    try
                    {
                        for (int a = 0; a < lstAdSplit.Length; a++)
                        {
                            if (DataFileHandler.adsi.IsPropertyAvailable("all", lstAdSplit[a]))
                            {
                                lstProperties.Add(lstAdSplit[a]);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // If the schema check throws, the list is rebuilt from the unchecked
                        // names, so the export still goes ahead with whatever was configured.
                        Logger.Log(LogEintragTyp.Warning, threadID, 15543, "PolicyHandler->exportData", "AD Schema not available.");
                        try
                        {
                            lstProperties.Clear();
                            for (int i = 0; i < lstAdSplit.Length; i++)
                            {
                                lstProperties.Add(lstAdSplit[i]);
                            }
                        }
                        catch (Exception)
                        {
                            DataFileHandler.bCancel = true;
                            Logger.Log(LogEintragTyp.Error, threadID, 15538, "PolicyHandler->exportData", "Policy canceled. No Properties found at AD Schema");
                        }

                    }
					
				}
                // An empty property list cancels the policy; step1 is still set below, and the
                // tick's step1 case sees bCancel and moves to cancel.
                if (lstProperties.Count == 0)
                {
                    DataFileHandler.bCancel = true;
                    Logger.Log(LogEintragTyp.Error, threadID, 15539, "PolicyHandler->exportData", "Policy canceled. No Properties found at AD Schema");
                }

                if (DataFileHandler.bCancel == false && DataFileHandler.bLimitReached == false)
                {
                    string sFileName = getDataFileName();
                    // DataFileHandlerInit receives the file name and the final property list
                    // before any worker runs.
                    DataFileHandler.DataFileHandlerInit(sFileName, lstProperties);

                    try
                    {
                        //Selektierte Objekte werden ausgelesen (ADObject)
                        List<ADObject> listSelectedObjects = SelectedObjects;

                        Logger.Log(LogEintragTyp.Information, threadID, 15029, "PolicyHandler->exportData", listSelectedObjects.Count.ToString() + "selected objects");

                        for (int i = 0; i < listSelectedObjects.Count; i++)
                        {
                            try
                            {
                                // Once the cancel or limit flag is set, the remaining objects are
                                // skipped, but unlike countObjects the loop does not break and
                                // runs to its end.
                                if (DataFileHandler.bCancel == false && DataFileHandler.bLimitReached == false)
                                {
                                    Application.DoEvents();
                                    ADObject SelectedObject = listSelectedObjects[i];
                                    Logger.Log(LogEintragTyp.Information, threadID, 15030, "PolicyHandler->exportData", i.ToString() + " Analyse " + SelectedObject.name + " - " + SelectedObject.distinguishedName);

                                    if (DataFileHandler.AlteTiaThreading)
                                    {
                                        // Same rule as countObjects: a new thread is used only
                                        // while iThreadCount is below iMaxThreads, otherwise the
                                        // worker runs inline.
                                        if (DataFileHandler.iThreadCount >= DataFileHandler.iMaxThreads)
                                        {
                                            ADObjectWorker adObjectWorker = new ADObjectWorker(SelectedObject, false);
                                            adObjectWorker.run();
                                        }
                                        else
                                        {
                                            ADObjectWorker adObjectWorker = new ADObjectWorker(SelectedObject, true);

                                            Thread Thread_Worker = new Thread(adObjectWorker.run);
                                            DataFileHandler.listThread.Add(Thread_Worker);
                                            Thread_Worker.Start();
                                        }
                                    }
                                    else
                                    {
                                        Application.DoEvents();
                                        ADObjectWorker adObjectWorker = new ADObjectWorker(SelectedObject, false);
                                        Application.DoEvents();
                                        adObjectWorker.run();
                                        Application.DoEvents();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure for one object is logged and counted, and the loop
                                // moves on.
                                Logger.Log(LogEintragTyp.Error, threadID, 15031, "PolicyHandler->exportData", "Error reading Active Directory", ex);
                                DataFileHandler.iErrors++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15032, "PolicyHandler->exportData", "Error getting selected object in XML file.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
                else
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15540, "PolicyHandler->exportData", "Policy canceled.");
                }
			}
			catch (Exception ex)
			{
				Logger.Log(LogEintragTyp.Error, threadID, 15033, "PolicyHandler->exportData", "Error to export data.", ex);
				DataFileHandler.iErrors++;
			}

			// step1 is set as soon as the loop returns, while threaded workers may still be
			// running; the tick acts on it only once iThreadCount has dropped to zero or below.
			DataFileHandler.iStatus = PolicyStatus.step1;
		}

        /// <summary>
        /// Builds the property list without any schema check, either the full EOProperties list or
        /// the configured names split on ';' with empty entries dropped. It then initialises the
        /// data file and hands the export to EOHelper.exportPolicyEO.
        /// </summary>
        private void exportDataEO()
        {
            try
            {
                Application.DoEvents();
            	List<string> lstProperties = new List<string>();
                if (string.IsNullOrEmpty(adPropertiesExport))
                {
                    lstProperties.AddRange(EOProperties.allProperties);
                }
                else
                {
                    lstProperties.AddRange(adPropertiesExport.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                }
                Application.DoEvents();



                if (DataFileHandler.bCancel == false && DataFileHandler.bLimitReached == false)
                {
                    string sFileName = getDataFileName();
                    DataFileHandler.DataFileHandlerInit(sFileName, lstProperties);

                    Application.DoEvents();

                    EOHelper.exportPolicyEO(this);
                }
                else
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15746, "PolicyHandler->exportDataEO", "Policy canceled.");
                }
                Application.DoEvents();
                // Unlike exportData, step1 is set only when the method gets this far; an exception
                // sets the status to cancel instead.
                DataFileHandler.iStatus = PolicyStatus.step1;
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15747, "PolicyHandler->exportDataEO", "Error to export data.", ex);
                DataFileHandler.iErrors++;
                DataFileHandler.iStatus = PolicyStatus.cancel;
            }

        }

        /// <summary>
        /// Processes and sends the finished data file. It may encrypt the XML in place, then checks
        /// the error limit and the minimum row count, then packs and sends the file by TransferTyp.
        /// It sets step2 at the end whether or not anything was sent, and does only that when
        /// bCancel or bLimitReached is set.
        /// </summary>
        public void transferDataFileExport()
        {
            try
            {
                if (DataFileHandler.bCancel == false && DataFileHandler.bLimitReached == false)
                {
                    Logger.Log(LogEintragTyp.Information, threadID, 15306, "PolicyHandler->transferDataFileExport", "Export complete - starting zipping & transfer...");

                    System.Threading.Thread.Sleep(1501);
                    bool bEncryptFailed = false;
                    try
                    {
                        // The XML is encrypted in place only when it is neither compressed nor
                        // sent by email; in the email case the file always goes through packen
                        // below.
                        if (Encryption && !Compress && !TransferTyp.Equals(TransferType.email.ToString()))
                        {
                            Logger.Log(LogEintragTyp.ProcessData, threadID, 15558, "PolicyHandler->transferDataFileExport", "Uncompress encryption.");

                            XmlDocument docEnc = new XmlDocument();
                            docEnc.Load(getDataFileName());
                            EncryptData(docEnc);
                            docEnc.Save(getDataFileName());
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15034, "PolicyHandler->transferDataFileExport", "Error to encrypt data file.", ex);
                        DataFileHandler.iErrors++;
                        bEncryptFailed = true;
                    }

                    try
                    {
                        // A failed encryption blocks the transfer; otherwise the two limits below
                        // can each block it.
                        bool bTransfer = !bEncryptFailed;

                        // A value of -1 turns the error limit off. With TransferLimitErrors 2,
                        // three or more errors block the transfer, and this check itself adds one
                        // to iErrors.
                        if (TransferLimitErrors > -1 && DataFileHandler.iErrors > TransferLimitErrors)
                        {
                            bTransfer = false;
                            Logger.Log(LogEintragTyp.Error, threadID, 15316, "PolicyHandler->transferDataFileExport", "Number of errors reached, no data file transfer.");
                            DataFileHandler.iErrors++;
                        }

                        // A value of -1 turns the minimum off. With TransferMinimumObjects 10 and
                        // iAddedRows 7, nothing is sent; both checks always run, so each can log
                        // and count its own error.
                        if (TransferMinimumObjects > -1 && DataFileHandler.iAddedRows < TransferMinimumObjects)
                        {
                            bTransfer = false;
                            Logger.Log(LogEintragTyp.Error, threadID, 15317, "PolicyHandler->transferDataFileExport", "Not enough objects exported, no data file transfer.");
                            DataFileHandler.iErrors++;
                        }

                        if (bTransfer)
                        {
                            // manual packs only when Compress is set and uploads nothing. ftp and
                            // networkshare pack when Compress is set and then upload. email always
                            // packs before sending. packen's return value replaces strDataFile,
                            // and any other TransferTyp value sends nothing.
                            switch (TransferTyp)
                            {
                                case "manual":
                                    if (Compress)
                                    {
                                        strDataFile = packen();
                                    }
                                    break;

                                case "ftp":
                                    if (Compress)
                                    {
                                        strDataFile = packen();
                                    }

                                    uploadFileFTP();
                                    break;

                                case "networkshare":
                                    if (Compress)
                                    {
                                        strDataFile = packen();
                                    }
                                    uploadFileShare();
                                    break;

                                case "email":
                                    strDataFile = packen();
                                    sendMailDataFileEO();
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogEintragTyp.Error, threadID, 15035, "PolicyHandler->transferDataFileExport", "Error to select transfer typ.", ex);
                        DataFileHandler.iErrors++;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LogEintragTyp.Error, threadID, 15036, "PolicyHandler->transferDataFileExport", "Error to transfer data file.", ex);
                DataFileHandler.iErrors++;
            }

            // step2 is set even after a caught exception, so the tick goes on to finish after a
            // failed transfer.
            DataFileHandler.iStatus = PolicyStatus.step2;
        }

        #endregion
	}
}
