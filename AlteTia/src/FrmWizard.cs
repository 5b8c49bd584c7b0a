/*
 * Drives a ten-step wizard form: setStep repaints the ten step labels, and a group of page
 * builders put the right user control on each wizard page. setStep resets every label to grey,
 * then paints each earlier step green or red from its bpStepNN flag and the current step yellow.
 * Step 7 is judged only when policy.LogsSend is true. Each page builder looks for a control by a
 * string key in its page's Controls, and either creates, configures and adds it or reloads the
 * existing one. The policy field is the state they all share, handed to every control by ref. The
 * direction from policy.getDirection() decides whether the AD or EO variant of the directory
 * export and import pages is shown, and the other variant is removed.
 */
using System;
using System.Windows.Forms;

namespace AlteTia
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Metro;

    using AlteTia.Properties;
    using AlteTia.UserControls;

    using AlteTiaLibrary;

    public partial class FrmWizard : MetroForm
    {
        /// <summary>
        /// Expects number from 1 to 10. Any other value matches no case, so all ten labels stay
        /// grey. Example: setStep(4) with bpStep01 true, bpStep02 false and bpStep03 true gives
        /// label 1 green, 2 red, 3 green, 4 yellow and 5 to 10 grey.
        /// </summary>
        private void setStep(int number)
        {
            // Any exception in the body is caught and dropped without a report. This includes one
            // from setTexte, the encryption handler or a null policy, and it leaves the labels
            // painted only up to the point where it was thrown.
            try
            {
                // Initialize all steps to grey
                this.lblStep01.Image = Resources.bullet_square_glass_grey_16x16;
                // Resetting all ten images first lets each case paint only the labels up to its
                // own step, so labels after the current step stay grey, including when the wizard
                // moves back. Only Image is reset here; the Enabled state of lblStep07 and
                // lblStep08 carries over from earlier calls.
                this.lblStep02.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep03.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep04.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep05.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep06.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep07.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep08.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep09.Image = Resources.bullet_square_glass_grey_16x16;
                this.lblStep10.Image = Resources.bullet_square_glass_grey_16x16;

                // Set current step to yellow and previous steps to green or red depend on data entered
                switch (number)
                {
                    // At step 1 no earlier step exists to judge, so only the current label is
                    // painted.
                    case 1:
                        {
                            this.lblStep01.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    case 2:
                        {
                            // setTexte runs before the flags are read, and only when entering step
                            // 2 or 3; cases 4 to 10 do not call it.
                            setTexte();

                            // A true flag paints the label green and a false one paints it red.
                            // The next label is painted yellow either way, so an incomplete step
                            // does not hold back the indicator.
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // The current step is painted yellow after the earlier steps have been
                            // judged.
                            this.lblStep02.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    // Same pattern as case 2 with one more flag: bpStep01 and bpStep02 decide
                    // labels 1 and 2, and label 3 becomes current.
                    case 3:
                        {
                            setTexte();

                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // bpStep02 is only consulted once the wizard is at step 3 or later, so
                            // its value has no visible effect at steps 1 and 2.
                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            this.lblStep03.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    // Cases 4 to 10 repeat one rule: for step N, flags bpStep01 to bpStep(N-1)
                    // each choose green or red for their label, and label N turns yellow.
                    case 4:
                        {
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep03)
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // Label 4 turns yellow here; labels 5 to 10 keep the grey from the
                            // reset block.
                            this.lblStep04.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    // Step 5 adds one call after painting: it replays the encryption checkbox
                    // handler.
                    case 5:
                        {
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep03)
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep04)
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            this.lblStep05.Image = Resources.bullet_square_glass_yellow_16x16;
                            // Calls the encryption checkbox handler directly with a null sender
                            // and null event args each time step 5 becomes current. Anything it
                            // throws is swallowed by the catch, and lblStep05 has already been
                            // painted yellow by then.
                            chkEncryption_CheckedChanged(null, null);
                            break;
                        }
                    // Step 6 judges five flags; label 7 is not touched, so its Enabled state stays
                    // as earlier calls left it.
                    case 6:
                        {
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep03)
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep04)
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep05)
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // Label 6 becomes current; labels 7 to 10 stay grey from the reset.
                            this.lblStep06.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    // Step 7 is the first case that changes Enabled as well as Image.
                    case 7:
                        {
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep03)
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep04)
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep05)
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep06)
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // Re-enables label 7 when it becomes current. This undoes the
                            // disabling that cases 8 to 10 apply when log sending is off, so going
                            // back to step 7 shows it active again.
                            this.lblStep07.Enabled = true;
                            this.lblStep07.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    case 8:
                        {
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep03)
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep04)
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep05)
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep06)
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // Step 7 is judged only when policy.LogsSend is true. Otherwise its
                            // label is painted grey and disabled, so it shows neither green nor
                            // red whatever bpStep07 holds. A null policy throws here and the
                            // exception is swallowed, leaving labels 1 to 6 painted and label 8
                            // unchanged.
                            if (this.policy.LogsSend)
                            {
                                // With log sending on, bpStep07 colours label 7 like any other
                                // step.
                                if (this.bpStep07)
                                {
                                    this.lblStep07.Image = Resources.bullet_square_glass_green_16x16;
                                }
                                else
                                {
                                    this.lblStep07.Image = Resources.bullet_square_glass_red_16x16;
                                }
                            }
                            else
                            {
                                // Grey is set again even though the reset block already did so;
                                // together with Enabled = false, this marks the step as not taking
                                // part.
                                this.lblStep07.Image = Resources.bullet_square_glass_grey_16x16;
                                this.lblStep07.Enabled = false;
                            }

                            // Label 8 is enabled when it becomes current. Nothing in setStep ever
                            // disables it, so it stays enabled after this.
                            this.lblStep08.Enabled = true;
                            this.lblStep08.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    // Step 9 repeats case 8's rules for labels 1 to 7, including the LogsSend
                    // check, then judges step 8 from bpStep08.
                    case 9:
                        {
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep03)
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep04)
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep05)
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep06)
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // Same LogsSend rule as in case 8: label 7 is only green or red when
                            // logs are sent.
                            if (this.policy.LogsSend)
                            {
                                if (this.bpStep07)
                                {
                                    this.lblStep07.Image = Resources.bullet_square_glass_green_16x16;
                                }
                                else
                                {
                                    this.lblStep07.Image = Resources.bullet_square_glass_red_16x16;
                                }
                            }
                            else
                            {
                                this.lblStep07.Image = Resources.bullet_square_glass_grey_16x16;
                                this.lblStep07.Enabled = false;
                            }

                            // Step 8 has no extra condition, so bpStep08 alone decides its colour.
                            if (this.bpStep08)
                            {
                                this.lblStep08.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep08.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // Label 9 becomes current; label 10 stays grey.
                            this.lblStep09.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                    // Final step: labels 1 to 9 are all judged, and only the last label remains to
                    // be painted as current.
                    case 10:
                        {
                            if (this.bpStep01)
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep01.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep02)
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep02.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep03)
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep03.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep04)
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep04.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep05)
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep05.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            if (this.bpStep06)
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep06.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // Same LogsSend gate for label 7 as in cases 8 and 9.
                            if (this.policy.LogsSend)
                            {
                                if (this.bpStep07)
                                {
                                    this.lblStep07.Image = Resources.bullet_square_glass_green_16x16;
                                }
                                else
                                {
                                    this.lblStep07.Image = Resources.bullet_square_glass_red_16x16;
                                }
                            }
                            else
                            {
                                this.lblStep07.Image = Resources.bullet_square_glass_grey_16x16;
                                this.lblStep07.Enabled = false;
                            }

                            if (this.bpStep08)
                            {
                                this.lblStep08.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep08.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // bpStep09 is read only in this case, because no later step exists to
                            // judge step 9.
                            if (this.bpStep09)
                            {
                                this.lblStep09.Image = Resources.bullet_square_glass_green_16x16;
                            }
                            else
                            {
                                this.lblStep09.Image = Resources.bullet_square_glass_red_16x16;
                            }

                            // No step follows 10, so no label remains grey after this case unless
                            // label 7 was disabled by the LogsSend rule.
                            this.lblStep10.Image = Resources.bullet_square_glass_yellow_16x16;
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds or refreshes the credentials page. The control is found by the key
        /// "ucEOCredentials", which must match the Name set in the initializer below, or every call
        /// would add another copy. The first call creates, configures and adds the control; later
        /// calls only reload the policy into the existing instance.
        /// </summary>
        private void setCredentials()
        {
            if (!this.wpCredentials.Controls.ContainsKey("ucEOCredentials"))
            {
                // Every page control uses the same layout: anchored on all four sides at (220, 10)
                // with size 485 x 331, so it resizes with the page.
                var ucEOCredentials = new UcEOCredentials
                {
                    Anchor =
                        AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(220, 10),
                    Name = "ucEOCredentials",
                    Size = new System.Drawing.Size(485, 331),
                    TabIndex = 0,
                };

                // The policy is loaded before the control is added to the page. Passing by ref
                // hands over the field itself, so if loadPolicy assigns its parameter, the form's
                // policy field changes too.
                ucEOCredentials.loadPolicy(ref this.policy);

                // The test button is hidden only when the control is created. The reload path
                // below does not touch it, so the setting lasts for the life of this instance.
                ucEOCredentials.VisibleTestbutton = false;

                this.wpCredentials.Controls.Add(ucEOCredentials);
            }
            else
            {
                ((UcEOCredentials)this.wpCredentials.Controls["ucEOCredentials"]).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Always delegates to the EO variant; no other e-mail variant is chosen here.
        /// </summary>
        private void setViaEmail()
        {
            this.setViaEmailEO();
        }

        private void setViaEmailEO()
        {
            // Removes any control keyed "ucViaEmailMAPI" first, so the e-mail page never holds it
            // alongside the EO control.
            if (this.wpEmail.Controls.ContainsKey("ucViaEmailMAPI"))
            {
                this.wpEmail.Controls.RemoveByKey("ucViaEmailMAPI");
            }

            // The EO control is created only once. Later calls reuse it and reload the current
            // policy into it, so it reflects changes made on other pages.
            if (!this.wpEmail.Controls.ContainsKey("ucViaEmailEO"))
            {
                var ucViaEmailEO = new UcViaEmailEO
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(220, 10),
                    Name = "ucViaEmailEO",
                    Size = new System.Drawing.Size(485, 331),
                    TabIndex = 0,
                };

                ucViaEmailEO.loadPolicy(ref this.policy);

                this.wpEmail.Controls.Add(ucViaEmailEO);
            }
            else
            {
                ((UcViaEmailEO)this.wpEmail.Controls["ucViaEmailEO"]).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Picks the export page variant from the policy direction: export gives the AD control and
        /// exportEO gives the EO control. Any other direction leaves the page as it is.
        /// getDirection() is called separately for each check.
        /// </summary>
        private void setDirectoryExport()
        {
            if (this.policy.getDirection().Equals(DirectionType.export))
            {
                this.setDirectoryExportAD();
            }

            if (this.policy.getDirection().Equals(DirectionType.exportEO))
            {
                this.setDirectoryExportEO();
            }
        }

        /// <summary>
        /// Removes the EO sibling before adding or reloading the AD control, so the export page
        /// holds at most one of the two variants, and switching direction replaces one with the
        /// other.
        /// </summary>
        private void setDirectoryExportAD()
        {
            if (this.wpDirectoryExport.Controls.ContainsKey("ucDirectoryExportEO"))
            {
                this.wpDirectoryExport.Controls.RemoveByKey("ucDirectoryExportEO");
            }

            // Creates the AD control only if it is absent; otherwise the existing one, with
            // whatever state it holds, gets the current policy.
            if (!this.wpDirectoryExport.Controls.ContainsKey("ucDirectoryExportAD"))
            {
                var ucDirectoryExportAD = new UcDirectoryExportAD
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(220, 10),
                    Name = "ucDirectoryExportAD",
                    Size = new System.Drawing.Size(485, 331),
                    TabIndex = 0,
                };

                ucDirectoryExportAD.loadPolicy(ref this.policy);

                this.wpDirectoryExport.Controls.Add(ucDirectoryExportAD);
            }
            else
            {
                ((UcDirectoryExportAD)this.wpDirectoryExport.Controls["ucDirectoryExportAD"]).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Mirror of setDirectoryExportAD with the roles swapped: the AD control is removed, and
        /// the EO control is created or refreshed.
        /// </summary>
        private void setDirectoryExportEO()
        {
            if (this.wpDirectoryExport.Controls.ContainsKey("ucDirectoryExportAD"))
            {
                this.wpDirectoryExport.Controls.RemoveByKey("ucDirectoryExportAD");
            }

            // Same create-once rule as the AD variant: the key must match the Name set below.
            if (!this.wpDirectoryExport.Controls.ContainsKey("ucDirectoryExportEO"))
            {
                var ucDirectoryExportEO = new UcDirectoryExportEO
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(220, 10),
                    Name = "ucDirectoryExportEO",
                    Size = new System.Drawing.Size(485, 331),
                    TabIndex = 0,
                };

                ucDirectoryExportEO.loadPolicy(ref this.policy);

                this.wpDirectoryExport.Controls.Add(ucDirectoryExportEO);
            }
            else
            {
                ((UcDirectoryExportEO)this.wpDirectoryExport.Controls["ucDirectoryExportEO"]).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Same selection as setDirectoryExport, for import and importEO. Any other direction
        /// leaves the import page untouched.
        /// </summary>
        private void setDirectoryImport()
        {
            if (this.policy.getDirection().Equals(DirectionType.import))
            {
                this.setDirectoryImportAD();
            }

            if (this.policy.getDirection().Equals(DirectionType.importEO))
            {
                this.setDirectoryImportEO();
            }
        }

        /// <summary>
        /// Removes the EO import control first, then creates or refreshes the AD import control, so
        /// only one variant sits on wpDirectoryImport.
        /// </summary>
        private void setDirectoryImportAD()
        {
            if (this.wpDirectoryImport.Controls.ContainsKey("ucDirectoryImportEO"))
            {
                this.wpDirectoryImport.Controls.RemoveByKey("ucDirectoryImportEO");
            }

            if (!this.wpDirectoryImport.Controls.ContainsKey("ucDirectoryImportAD"))
            {
                var ucDirectoryImportAD = new UcDirectoryImportAD
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(220, 10),
                    Name = "ucDirectoryImportAD",
                    Size = new System.Drawing.Size(485, 331),
                    TabIndex = 0,
                };

                ucDirectoryImportAD.loadPolicy(ref this.policy);

                this.wpDirectoryImport.Controls.Add(ucDirectoryImportAD);
            }
            else
            {
                ((UcDirectoryImportAD)this.wpDirectoryImport.Controls["ucDirectoryImportAD"]).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Mirror of setDirectoryImportAD: drops the AD control and shows the EO one.
        /// </summary>
        private void setDirectoryImportEO()
        {
            if (this.wpDirectoryImport.Controls.ContainsKey("ucDirectoryImportAD"))
            {
                this.wpDirectoryImport.Controls.RemoveByKey("ucDirectoryImportAD");
            }

            // On the first call the EO control is created and bound to the policy; on later calls
            // only loadPolicy runs against the existing instance.
            if (!this.wpDirectoryImport.Controls.ContainsKey("ucDirectoryImportEO"))
            {
                var ucDirectoryImportEO = new UcDirectoryImportEO
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(220, 10),
                    Name = "ucDirectoryImportEO",
                    Size = new System.Drawing.Size(485, 331),
                    TabIndex = 0,
                };

                ucDirectoryImportEO.loadPolicy(ref this.policy);

                this.wpDirectoryImport.Controls.Add(ucDirectoryImportEO);
            }
            else
            {
                ((UcDirectoryImportEO)this.wpDirectoryImport.Controls["ucDirectoryImportEO"]).loadPolicy(ref this.policy);
            }
        }

        /// <summary>
        /// Always delegates to the EO variant of the logs page.
        /// </summary>
        private void setLogs()
        {
            this.setLogsEO();
        }

        private void setLogsEO()
        {
            // Removes any control keyed "ucLogsMAPI", so the logs page shows only the EO control.
            if (this.wpLogs.Controls.ContainsKey("ucLogsMAPI"))
            {
                this.wpLogs.Controls.RemoveByKey("ucLogsMAPI");
            }

            // Creates the logs control once and reloads the policy on every later call, as the
            // other page builders do.
            if (!this.wpLogs.Controls.ContainsKey("ucLogsEO"))
            {
                var ucLogsEO = new UcLogsEO
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(220, 10),
                    Name = "ucLogsEO",
                    Size = new System.Drawing.Size(485, 331),
                    TabIndex = 0,
                };

                ucLogsEO.loadPolicy(ref this.policy);

                this.wpLogs.Controls.Add(ucLogsEO);
            }
            else
            {
                ((UcLogsEO)this.wpLogs.Controls["ucLogsEO"]).loadPolicy(ref this.policy);
            }
        }
    }
}
