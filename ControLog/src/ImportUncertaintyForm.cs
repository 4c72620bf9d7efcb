/*
 * Runs a wizard that imports uncertainty settings from XML solution files, one file for each
 * configured pressure range, on up to five tab pages. The constructor copies the configured ranges
 * into a working list. It adds one page for each range and links each page to its file-name box
 * and its range index. Pressing Next or Finish calls Import, which checks that the file exists and
 * then deserializes it on a background worker. The completion handler copies the solution's
 * settings and matching uncertainties into the selected page's range, converting pressure values
 * to psia and temperature values to C. It then either moves to the next page or, on Finish, writes
 * the working list back to the configuration and closes. The flags m_valid and m_finishButton are
 * set before the worker starts and read when it completes, so they carry each import from start to
 * end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using C1.Win.C1Command;
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;

namespace ControLog
{
	public class ImportUncertaintyForm : WizardForm
	{
	    #region Private Data 

            private System.ComponentModel.IContainer components;
            private C1.Win.C1Command.C1DockingTab uncertaintyDockingTab;
            private C1.Win.C1Command.C1DockingTabPage tabPageSolution1;
            private System.Windows.Forms.GroupBox groupBoxUncertaintyRange1;
            private C1.Win.C1Input.C1Button buttonBrowse1;
		    private System.Windows.Forms.Label labelInstructions1;
		    private C1.Win.C1Input.C1TextBox textBoxFileName1;
            private C1.Win.C1Command.C1DockingTabPage tabPageSolution2;
            private System.Windows.Forms.GroupBox groupBoxUncertaintyRange2;
            private C1.Win.C1Input.C1Button buttonBrowse2;
            private System.Windows.Forms.Label labelInstructions2;
            private C1.Win.C1Input.C1TextBox textBoxFileName2;
            private C1.Win.C1Command.C1DockingTabPage tabPageSolution3;
            private System.Windows.Forms.GroupBox groupBoxUncertaintyRange3;
            private C1.Win.C1Input.C1Button buttonBrowse3;
            private System.Windows.Forms.Label labelInstructions3;
            private C1.Win.C1Input.C1TextBox textBoxFileName3;
            private C1.Win.C1Command.C1DockingTabPage tabPageSolution4;
            private System.Windows.Forms.GroupBox groupBoxUncertaintyRange4;
            private C1.Win.C1Input.C1Button buttonBrowse4;
            private System.Windows.Forms.Label labelInstructions4;
            private C1.Win.C1Input.C1TextBox textBoxFileName4;
            private C1.Win.C1Command.C1DockingTabPage tabPageSolution5;
            private System.Windows.Forms.GroupBox groupBoxUncertaintyRange5;
            private C1.Win.C1Input.C1Button buttonBrowse5;
            private System.Windows.Forms.Label labelInstructions5;
            private C1.Win.C1Input.C1TextBox textBoxFileName5;
            /// <summary>
            /// Keeps file reading off the UI thread; its DoWork and RunWorkerCompleted handlers are
            /// attached in InitializeComponent.
            /// </summary>
            private System.ComponentModel.BackgroundWorker backgroundWorker;

        #endregion

	    /// <summary>
	    /// Pages are registered from the fifth down to the first, and only for ranges that exist.
	    /// With three configured ranges, pages 3, 2 and 1 are added in that order and mapped to
	    /// indexes 2, 1 and 0. With zero ranges no page is added. Ranges beyond the fifth get no
	    /// page.
	    /// </summary>
	    public ImportUncertaintyForm(GeneratorConfigurationInterface config)
        {
            InitializeComponent();

            m_config = config;

            m_loadingMessage = new StatusMessage("Importing", "Importing HumiCalc Solution");

            m_fileNames = new Hashtable();
            m_index = new Hashtable();

            // This working list is what the completion handler edits; it is only assigned back to
            // m_config.Uncertainties when Finish succeeds.
            m_uncertainties = new List<UncertaintyRange>(m_config.Uncertainties);

            if(m_config.Uncertainties.Count > 4)
            {
                AddForwardPage(tabPageSolution5);

                groupBoxUncertaintyRange5.Text = DeterminePressureRangeDescription(m_config.Uncertainties[4].MinPressure, m_config.Uncertainties[4].MaxPressure);

                // m_fileNames lets FileName find the text box of whichever page is selected;
                // m_index tells the completion handler which range the selected page edits.
                m_fileNames.Add(tabPageSolution5, textBoxFileName5);
                m_index.Add(tabPageSolution5, 4);
            }

            if(m_config.Uncertainties.Count > 3)
            {
                AddForwardPage(tabPageSolution4);

                groupBoxUncertaintyRange4.Text = DeterminePressureRangeDescription(m_config.Uncertainties[3].MinPressure, m_config.Uncertainties[3].MaxPressure);

                m_fileNames.Add(tabPageSolution4, textBoxFileName4);
                m_index.Add(tabPageSolution4, 3);
            }

            if(m_config.Uncertainties.Count > 2)
            {
                AddForwardPage(tabPageSolution3);

                groupBoxUncertaintyRange3.Text = DeterminePressureRangeDescription(m_config.Uncertainties[2].MinPressure, m_config.Uncertainties[2].MaxPressure);

                m_fileNames.Add(tabPageSolution3, textBoxFileName3);
                m_index.Add(tabPageSolution3, 2);
            }

            if(m_config.Uncertainties.Count > 1)
            {
                AddForwardPage(tabPageSolution2);

                groupBoxUncertaintyRange2.Text = DeterminePressureRangeDescription(m_config.Uncertainties[1].MinPressure, m_config.Uncertainties[1].MaxPressure);

                m_fileNames.Add(tabPageSolution2, textBoxFileName2);
                m_index.Add(tabPageSolution2, 1);
            }

            if(m_config.Uncertainties.Count > 0)
            {
                AddForwardPage(tabPageSolution1);

                groupBoxUncertaintyRange1.Text = DeterminePressureRangeDescription(m_config.Uncertainties[0].MinPressure, m_config.Uncertainties[0].MaxPressure);

                m_fileNames.Add(tabPageSolution1, textBoxFileName1);
                m_index.Add(tabPageSolution1, 0);
            }

            AllowFinishAnytime = false;

            SetDockingTab(uncertaintyDockingTab);
        }

        /// <summary>
        /// Does not advance by itself. It starts an import, and base.Next is only called from the
        /// completion handler after the file has been read, so a failed import leaves the wizard on
        /// the current page.
        /// </summary>
        protected override void Next() 
        {
            m_finishButton = false;

            Import();
        }

        /// <summary>
        /// DialogResult is set to None so the dialog stays open while the import runs; the
        /// completion handler sets OK only after a successful import.
        /// </summary>
        public override void OkButtonPressed() 
        {
            m_finishButton = true;

            this.DialogResult = DialogResult.None;

            Import();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Private Methods

	    private new void InitializeComponent()
	    {
	        this.uncertaintyDockingTab = new C1.Win.C1Command.C1DockingTab();
	        this.tabPageSolution1 = new C1.Win.C1Command.C1DockingTabPage();
	        this.groupBoxUncertaintyRange1 = new System.Windows.Forms.GroupBox();
	        this.buttonBrowse1 = new C1.Win.C1Input.C1Button();
	        this.labelInstructions1 = new System.Windows.Forms.Label();
	        this.textBoxFileName1 = new C1.Win.C1Input.C1TextBox();
	        this.tabPageSolution2 = new C1.Win.C1Command.C1DockingTabPage();
	        this.groupBoxUncertaintyRange2 = new System.Windows.Forms.GroupBox();
	        this.buttonBrowse2 = new C1.Win.C1Input.C1Button();
	        this.labelInstructions2 = new System.Windows.Forms.Label();
	        this.textBoxFileName2 = new C1.Win.C1Input.C1TextBox();
	        this.tabPageSolution3 = new C1.Win.C1Command.C1DockingTabPage();
	        this.groupBoxUncertaintyRange3 = new System.Windows.Forms.GroupBox();
	        this.buttonBrowse3 = new C1.Win.C1Input.C1Button();
	        this.labelInstructions3 = new System.Windows.Forms.Label();
	        this.textBoxFileName3 = new C1.Win.C1Input.C1TextBox();
	        this.tabPageSolution4 = new C1.Win.C1Command.C1DockingTabPage();
	        this.groupBoxUncertaintyRange4 = new System.Windows.Forms.GroupBox();
	        this.buttonBrowse4 = new C1.Win.C1Input.C1Button();
	        this.labelInstructions4 = new System.Windows.Forms.Label();
	        this.textBoxFileName4 = new C1.Win.C1Input.C1TextBox();
	        this.tabPageSolution5 = new C1.Win.C1Command.C1DockingTabPage();
	        this.groupBoxUncertaintyRange5 = new System.Windows.Forms.GroupBox();
	        this.buttonBrowse5 = new C1.Win.C1Input.C1Button();
	        this.labelInstructions5 = new System.Windows.Forms.Label();
	        this.textBoxFileName5 = new C1.Win.C1Input.C1TextBox();
	        this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
	        ((System.ComponentModel.ISupportInitialize)(this.uncertaintyDockingTab)).BeginInit();
	        this.uncertaintyDockingTab.SuspendLayout();
	        this.tabPageSolution1.SuspendLayout();
	        this.groupBoxUncertaintyRange1.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName1)).BeginInit();
	        this.tabPageSolution2.SuspendLayout();
	        this.groupBoxUncertaintyRange2.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName2)).BeginInit();
	        this.tabPageSolution3.SuspendLayout();
	        this.groupBoxUncertaintyRange3.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName3)).BeginInit();
	        this.tabPageSolution4.SuspendLayout();
	        this.groupBoxUncertaintyRange4.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName4)).BeginInit();
	        this.tabPageSolution5.SuspendLayout();
	        this.groupBoxUncertaintyRange5.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName5)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // uncertaintyDockingTab
	        // 
	        this.uncertaintyDockingTab.Animate = false;
	        this.uncertaintyDockingTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
	        this.uncertaintyDockingTab.Controls.Add(this.tabPageSolution1);
	        this.uncertaintyDockingTab.Controls.Add(this.tabPageSolution2);
	        this.uncertaintyDockingTab.Controls.Add(this.tabPageSolution3);
	        this.uncertaintyDockingTab.Controls.Add(this.tabPageSolution4);
	        this.uncertaintyDockingTab.Controls.Add(this.tabPageSolution5);
	        this.uncertaintyDockingTab.KeepClosedPages = false;
	        this.uncertaintyDockingTab.Location = new System.Drawing.Point(0, 0);
	        this.uncertaintyDockingTab.Name = "uncertaintyDockingTab";
	        this.uncertaintyDockingTab.SelectedIndex = 4;
	        this.uncertaintyDockingTab.ShowSingleTab = false;
	        this.uncertaintyDockingTab.Size = new System.Drawing.Size(649, 280);
	        this.uncertaintyDockingTab.TabIndex = 6;
	        this.uncertaintyDockingTab.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.FitToContent;
	        this.uncertaintyDockingTab.TabsSpacing = 5;
	        this.uncertaintyDockingTab.TabStyle = C1.Win.C1Command.TabStyleEnum.VisualStudio;
	        this.uncertaintyDockingTab.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Silver;
	        this.uncertaintyDockingTab.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
	        // 
	        // tabPageSolution1
	        // 
	        this.tabPageSolution1.Controls.Add(this.groupBoxUncertaintyRange1);
	        this.tabPageSolution1.Location = new System.Drawing.Point(0, 24);
	        this.tabPageSolution1.Name = "tabPageSolution1";
	        this.tabPageSolution1.Size = new System.Drawing.Size(649, 256);
	        this.tabPageSolution1.TabIndex = 0;
	        this.tabPageSolution1.Text = "Solution 1";
	        // 
	        // groupBoxUncertaintyRange1
	        // 
	        this.groupBoxUncertaintyRange1.Controls.Add(this.buttonBrowse1);
	        this.groupBoxUncertaintyRange1.Controls.Add(this.labelInstructions1);
	        this.groupBoxUncertaintyRange1.Controls.Add(this.textBoxFileName1);
	        this.groupBoxUncertaintyRange1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.groupBoxUncertaintyRange1.ForeColor = System.Drawing.Color.Black;
	        this.groupBoxUncertaintyRange1.Location = new System.Drawing.Point(127, 54);
	        this.groupBoxUncertaintyRange1.Name = "groupBoxUncertaintyRange1";
	        this.groupBoxUncertaintyRange1.Size = new System.Drawing.Size(394, 149);
	        this.groupBoxUncertaintyRange1.TabIndex = 14;
	        this.groupBoxUncertaintyRange1.TabStop = false;
	        this.groupBoxUncertaintyRange1.Text = "<MIN> to <MAX> psia range";
	        // 
	        // buttonBrowse1
	        // 
	        this.buttonBrowse1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.buttonBrowse1.Location = new System.Drawing.Point(298, 38);
	        this.buttonBrowse1.Name = "buttonBrowse1";
	        this.buttonBrowse1.Size = new System.Drawing.Size(72, 21);
	        this.buttonBrowse1.TabIndex = 22;
	        this.buttonBrowse1.Text = "Browse";
	        this.buttonBrowse1.UseVisualStyleBackColor = true;
	        this.buttonBrowse1.Click += new System.EventHandler(this.buttonBrowse_Click);
	        // 
	        // labelInstructions1
	        // 
	        this.labelInstructions1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelInstructions1.Location = new System.Drawing.Point(16, 80);
	        this.labelInstructions1.Name = "labelInstructions1";
	        this.labelInstructions1.Size = new System.Drawing.Size(354, 51);
	        this.labelInstructions1.TabIndex = 21;
	        this.labelInstructions1.Text = "Select the name and location of the HumiCalc solution file for the given generat" +
	    "or pressure range.";
	        // 
	        // textBoxFileName1
	        // 
	        this.textBoxFileName1.BackColor = System.Drawing.Color.White;
	        this.textBoxFileName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.textBoxFileName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.textBoxFileName1.Location = new System.Drawing.Point(19, 38);
	        this.textBoxFileName1.Name = "textBoxFileName1";
	        this.textBoxFileName1.Size = new System.Drawing.Size(273, 21);
	        this.textBoxFileName1.TabIndex = 9;
	        this.textBoxFileName1.Tag = null;
	        this.textBoxFileName1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
	        // 
	        // tabPageSolution2
	        // 
	        this.tabPageSolution2.Controls.Add(this.groupBoxUncertaintyRange2);
	        this.tabPageSolution2.Location = new System.Drawing.Point(0, 24);
	        this.tabPageSolution2.Name = "tabPageSolution2";
	        this.tabPageSolution2.Size = new System.Drawing.Size(649, 256);
	        this.tabPageSolution2.TabIndex = 1;
	        this.tabPageSolution2.Text = "Solution 2";
	        // 
	        // groupBoxUncertaintyRange2
	        // 
	        this.groupBoxUncertaintyRange2.Controls.Add(this.buttonBrowse2);
	        this.groupBoxUncertaintyRange2.Controls.Add(this.labelInstructions2);
	        this.groupBoxUncertaintyRange2.Controls.Add(this.textBoxFileName2);
	        this.groupBoxUncertaintyRange2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.groupBoxUncertaintyRange2.ForeColor = System.Drawing.Color.Black;
	        this.groupBoxUncertaintyRange2.Location = new System.Drawing.Point(127, 54);
	        this.groupBoxUncertaintyRange2.Name = "groupBoxUncertaintyRange2";
	        this.groupBoxUncertaintyRange2.Size = new System.Drawing.Size(394, 149);
	        this.groupBoxUncertaintyRange2.TabIndex = 15;
	        this.groupBoxUncertaintyRange2.TabStop = false;
	        this.groupBoxUncertaintyRange2.Text = "<MIN> to <MAX> psia range";
	        // 
	        // buttonBrowse2
	        // 
	        this.buttonBrowse2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.buttonBrowse2.Location = new System.Drawing.Point(298, 38);
	        this.buttonBrowse2.Name = "buttonBrowse2";
	        this.buttonBrowse2.Size = new System.Drawing.Size(72, 21);
	        this.buttonBrowse2.TabIndex = 22;
	        this.buttonBrowse2.Text = "Browse";
	        this.buttonBrowse2.UseVisualStyleBackColor = true;
	        this.buttonBrowse2.Click += new System.EventHandler(this.buttonBrowse_Click);
	        // 
	        // labelInstructions2
	        // 
	        this.labelInstructions2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelInstructions2.Location = new System.Drawing.Point(16, 80);
	        this.labelInstructions2.Name = "labelInstructions2";
	        this.labelInstructions2.Size = new System.Drawing.Size(354, 51);
	        this.labelInstructions2.TabIndex = 21;
	        this.labelInstructions2.Text = "Select the name and location of the HumiCalc solution file for the given generat" +
	    "or pressure range.";
	        // 
	        // textBoxFileName2
	        // 
	        this.textBoxFileName2.BackColor = System.Drawing.Color.White;
	        this.textBoxFileName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.textBoxFileName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.textBoxFileName2.Location = new System.Drawing.Point(19, 38);
	        this.textBoxFileName2.Name = "textBoxFileName2";
	        this.textBoxFileName2.Size = new System.Drawing.Size(273, 21);
	        this.textBoxFileName2.TabIndex = 9;
	        this.textBoxFileName2.Tag = null;
	        this.textBoxFileName2.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
	        // 
	        // tabPageSolution3
	        // 
	        this.tabPageSolution3.Controls.Add(this.groupBoxUncertaintyRange3);
	        this.tabPageSolution3.Location = new System.Drawing.Point(0, 24);
	        this.tabPageSolution3.Name = "tabPageSolution3";
	        this.tabPageSolution3.Size = new System.Drawing.Size(649, 256);
	        this.tabPageSolution3.TabIndex = 2;
	        this.tabPageSolution3.Text = "Solution 3";
	        // 
	        // groupBoxUncertaintyRange3
	        // 
	        this.groupBoxUncertaintyRange3.Controls.Add(this.buttonBrowse3);
	        this.groupBoxUncertaintyRange3.Controls.Add(this.labelInstructions3);
	        this.groupBoxUncertaintyRange3.Controls.Add(this.textBoxFileName3);
	        this.groupBoxUncertaintyRange3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.groupBoxUncertaintyRange3.ForeColor = System.Drawing.Color.Black;
	        this.groupBoxUncertaintyRange3.Location = new System.Drawing.Point(127, 54);
	        this.groupBoxUncertaintyRange3.Name = "groupBoxUncertaintyRange3";
	        this.groupBoxUncertaintyRange3.Size = new System.Drawing.Size(394, 149);
	        this.groupBoxUncertaintyRange3.TabIndex = 15;
	        this.groupBoxUncertaintyRange3.TabStop = false;
	        this.groupBoxUncertaintyRange3.Text = "<MIN> to <MAX> psia range";
	        // 
	        // buttonBrowse3
	        // 
	        this.buttonBrowse3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.buttonBrowse3.Location = new System.Drawing.Point(298, 38);
	        this.buttonBrowse3.Name = "buttonBrowse3";
	        this.buttonBrowse3.Size = new System.Drawing.Size(72, 21);
	        this.buttonBrowse3.TabIndex = 22;
	        this.buttonBrowse3.Text = "Browse";
	        this.buttonBrowse3.UseVisualStyleBackColor = true;
	        this.buttonBrowse3.Click += new System.EventHandler(this.buttonBrowse_Click);
	        // 
	        // labelInstructions3
	        // 
	        this.labelInstructions3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelInstructions3.Location = new System.Drawing.Point(16, 80);
	        this.labelInstructions3.Name = "labelInstructions3";
	        this.labelInstructions3.Size = new System.Drawing.Size(354, 51);
	        this.labelInstructions3.TabIndex = 21;
	        this.labelInstructions3.Text = "Select the name and location of the HumiCalc solution file for the given generat" +
	    "or pressure range.";
	        // 
	        // textBoxFileName3
	        // 
	        this.textBoxFileName3.BackColor = System.Drawing.Color.White;
	        this.textBoxFileName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.textBoxFileName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.textBoxFileName3.Location = new System.Drawing.Point(19, 38);
	        this.textBoxFileName3.Name = "textBoxFileName3";
	        this.textBoxFileName3.Size = new System.Drawing.Size(273, 21);
	        this.textBoxFileName3.TabIndex = 9;
	        this.textBoxFileName3.Tag = null;
	        this.textBoxFileName3.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
	        // 
	        // tabPageSolution4
	        // 
	        this.tabPageSolution4.Controls.Add(this.groupBoxUncertaintyRange4);
	        this.tabPageSolution4.Location = new System.Drawing.Point(0, 24);
	        this.tabPageSolution4.Name = "tabPageSolution4";
	        this.tabPageSolution4.Size = new System.Drawing.Size(649, 256);
	        this.tabPageSolution4.TabIndex = 3;
	        this.tabPageSolution4.Text = "Solution 4";
	        // 
	        // groupBoxUncertaintyRange4
	        // 
	        this.groupBoxUncertaintyRange4.Controls.Add(this.buttonBrowse4);
	        this.groupBoxUncertaintyRange4.Controls.Add(this.labelInstructions4);
	        this.groupBoxUncertaintyRange4.Controls.Add(this.textBoxFileName4);
	        this.groupBoxUncertaintyRange4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.groupBoxUncertaintyRange4.ForeColor = System.Drawing.Color.Black;
	        this.groupBoxUncertaintyRange4.Location = new System.Drawing.Point(127, 54);
	        this.groupBoxUncertaintyRange4.Name = "groupBoxUncertaintyRange4";
	        this.groupBoxUncertaintyRange4.Size = new System.Drawing.Size(394, 149);
	        this.groupBoxUncertaintyRange4.TabIndex = 15;
	        this.groupBoxUncertaintyRange4.TabStop = false;
	        this.groupBoxUncertaintyRange4.Text = "<MIN> to <MAX> psia range";
	        // 
	        // buttonBrowse4
	        // 
	        this.buttonBrowse4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.buttonBrowse4.Location = new System.Drawing.Point(298, 38);
	        this.buttonBrowse4.Name = "buttonBrowse4";
	        this.buttonBrowse4.Size = new System.Drawing.Size(72, 21);
	        this.buttonBrowse4.TabIndex = 22;
	        this.buttonBrowse4.Text = "Browse";
	        this.buttonBrowse4.UseVisualStyleBackColor = true;
	        this.buttonBrowse4.Click += new System.EventHandler(this.buttonBrowse_Click);
	        // 
	        // labelInstructions4
	        // 
	        this.labelInstructions4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelInstructions4.Location = new System.Drawing.Point(16, 80);
	        this.labelInstructions4.Name = "labelInstructions4";
	        this.labelInstructions4.Size = new System.Drawing.Size(354, 51);
	        this.labelInstructions4.TabIndex = 21;
	        this.labelInstructions4.Text = "Select the name and location of the HumiCalc solution file for the given generat" +
	    "or pressure range.";
	        // 
	        // textBoxFileName4
	        // 
	        this.textBoxFileName4.BackColor = System.Drawing.Color.White;
	        this.textBoxFileName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.textBoxFileName4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.textBoxFileName4.Location = new System.Drawing.Point(19, 38);
	        this.textBoxFileName4.Name = "textBoxFileName4";
	        this.textBoxFileName4.Size = new System.Drawing.Size(273, 21);
	        this.textBoxFileName4.TabIndex = 9;
	        this.textBoxFileName4.Tag = null;
	        this.textBoxFileName4.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
	        // 
	        // tabPageSolution5
	        // 
	        this.tabPageSolution5.Controls.Add(this.groupBoxUncertaintyRange5);
	        this.tabPageSolution5.Location = new System.Drawing.Point(0, 24);
	        this.tabPageSolution5.Name = "tabPageSolution5";
	        this.tabPageSolution5.Size = new System.Drawing.Size(649, 256);
	        this.tabPageSolution5.TabIndex = 4;
	        this.tabPageSolution5.Text = "Solution 5";
	        // 
	        // groupBoxUncertaintyRange5
	        // 
	        this.groupBoxUncertaintyRange5.Controls.Add(this.buttonBrowse5);
	        this.groupBoxUncertaintyRange5.Controls.Add(this.labelInstructions5);
	        this.groupBoxUncertaintyRange5.Controls.Add(this.textBoxFileName5);
	        this.groupBoxUncertaintyRange5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.groupBoxUncertaintyRange5.ForeColor = System.Drawing.Color.Black;
	        this.groupBoxUncertaintyRange5.Location = new System.Drawing.Point(127, 54);
	        this.groupBoxUncertaintyRange5.Name = "groupBoxUncertaintyRange5";
	        this.groupBoxUncertaintyRange5.Size = new System.Drawing.Size(394, 149);
	        this.groupBoxUncertaintyRange5.TabIndex = 15;
	        this.groupBoxUncertaintyRange5.TabStop = false;
	        this.groupBoxUncertaintyRange5.Text = "<MIN> to <MAX> psia range";
	        // 
	        // buttonBrowse5
	        // 
	        this.buttonBrowse5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.buttonBrowse5.Location = new System.Drawing.Point(298, 38);
	        this.buttonBrowse5.Name = "buttonBrowse5";
	        this.buttonBrowse5.Size = new System.Drawing.Size(72, 21);
	        this.buttonBrowse5.TabIndex = 22;
	        this.buttonBrowse5.Text = "Browse";
	        this.buttonBrowse5.UseVisualStyleBackColor = true;
	        this.buttonBrowse5.Click += new System.EventHandler(this.buttonBrowse_Click);
	        // 
	        // labelInstructions5
	        // 
	        this.labelInstructions5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelInstructions5.Location = new System.Drawing.Point(16, 80);
	        this.labelInstructions5.Name = "labelInstructions5";
	        this.labelInstructions5.Size = new System.Drawing.Size(354, 51);
	        this.labelInstructions5.TabIndex = 21;
	        this.labelInstructions5.Text = "Select the name and location of the HumiCalc solution file for the given generat" +
	    "or pressure range.";
	        // 
	        // textBoxFileName5
	        // 
	        this.textBoxFileName5.BackColor = System.Drawing.Color.White;
	        this.textBoxFileName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.textBoxFileName5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.textBoxFileName5.Location = new System.Drawing.Point(19, 38);
	        this.textBoxFileName5.Name = "textBoxFileName5";
	        this.textBoxFileName5.Size = new System.Drawing.Size(273, 21);
	        this.textBoxFileName5.TabIndex = 9;
	        this.textBoxFileName5.Tag = null;
	        this.textBoxFileName5.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
	        // 
	        // backgroundWorker
	        // 
	        this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
	        this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
	        // 
	        // ImportUncertaintyForm
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
	        this.ClientSize = new System.Drawing.Size(649, 313);
	        this.Controls.Add(this.uncertaintyDockingTab);
	        this.Name = "ImportUncertaintyForm";
	        this.Text = "Import Uncertainty";
	        this.Controls.SetChildIndex(this.uncertaintyDockingTab, 0);
	        ((System.ComponentModel.ISupportInitialize)(this.uncertaintyDockingTab)).EndInit();
	        this.uncertaintyDockingTab.ResumeLayout(false);
	        this.tabPageSolution1.ResumeLayout(false);
	        this.groupBoxUncertaintyRange1.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName1)).EndInit();
	        this.tabPageSolution2.ResumeLayout(false);
	        this.groupBoxUncertaintyRange2.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName2)).EndInit();
	        this.tabPageSolution3.ResumeLayout(false);
	        this.groupBoxUncertaintyRange3.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName3)).EndInit();
	        this.tabPageSolution4.ResumeLayout(false);
	        this.groupBoxUncertaintyRange4.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName4)).EndInit();
	        this.tabPageSolution5.ResumeLayout(false);
	        this.groupBoxUncertaintyRange5.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.textBoxFileName5)).EndInit();
	        this.ResumeLayout(false);

        }

        /// <summary>
        /// m_valid is reset to true before each attempt because DoWork clears it on failure and the
        /// completion handler reads it. If the file is missing, the worker is not started and no
        /// page change or close happens.
        /// </summary>
        private void Import () 
        {
            m_valid = true;

            // FileName is the text of the selected page's box; an empty or blank entry fails this
            // check just like a wrong path.
            if(File.Exists(FileName))
            {
                m_loadingMessage.ShowMessage();

                backgroundWorker.RunWorkerAsync(FileName);
            }
            else
            {
                MessageBox.Show("Please enter a valid solution file name for this pressure range", "Invalid Solution File", MessageBoxButtons.OK, MessageBoxIcon.Error);

                m_valid = false;
            }
        }

        /// <summary>
        /// Infinite bounds mark open-ended ranges. For example, min -∞ and max 15 gives "Below 15
        /// psia range", min 15 and max +∞ gives "Above 15 psia range", and 15 and 30 give "15 to 30
        /// psia range". Numbers are formatted with the current culture.
        /// </summary>
        private string DeterminePressureRangeDescription(double min, double max) 
        {
            String description = "";

            if(double.IsNegativeInfinity(min))
            {
                if(double.IsPositiveInfinity(max))
                {
                    description = "Entire psia range";
                }
                else
                {
                    description = "Below " + max.ToString() + " psia range";
                }
            }
            else
            {
                if(double.IsPositiveInfinity(max))
                {
                    description = "Above " + min.ToString() + " psia range";
                }
                else
                {
                    description = min.ToString() + " to " + max.ToString() + " psia range";
                }
            }
            return description;
        }

        /// <summary>
        /// Reads and writes the text box of the currently selected page. It relies on that page
        /// having been registered in m_fileNames by the constructor.
        /// </summary>
        private String FileName 
        {
            set { (m_fileNames[SelectedTab] as C1.Win.C1Input.C1TextBox).Text = value; }
            get { return (m_fileNames[SelectedTab] as C1.Win.C1Input.C1TextBox).Text; }
        }
        #endregion

        #region Control Events

        /// <summary>
        /// A cancelled dialog leaves pathName empty, so the selected page's box is cleared rather
        /// than left unchanged. After a successful pick, m_initialDirectory is set to that file's
        /// folder, so the next dialog opens there; the first one opens in the user's Personal
        /// folder.
        /// </summary>
        private void buttonBrowse_Click (object sender, EventArgs e) 
        {
            string pathName = "";

            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Title            = "Open Solution";
            dialog.Filter           = "HumiCalc Solution Files (*.xml)|*.xml";
            dialog.FilterIndex      = 1;
            dialog.InitialDirectory = m_initialDirectory;
            dialog.CheckFileExists  = true;
            dialog.CheckPathExists  = true;
            dialog.RestoreDirectory = true;

            if(dialog.ShowDialog() == DialogResult.OK)
            {
                m_initialDirectory = Path.GetDirectoryName(dialog.FileName);

                pathName = dialog.FileName;
            }

            FileName = pathName;
        }

        /// <summary>
        /// Runs on the worker thread. Every exception from opening or parsing is caught here, so
        /// the failure reaches the UI only through m_errorMessage and m_valid = false, not through
        /// the completed event's Error property.
        /// </summary>
        private void backgroundWorker_DoWork (object sender, System.ComponentModel.DoWorkEventArgs e) 
        {
            String fileName = (String) e.Argument;

            FileStream stream = null;

            try
            {
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                XmlSerializer serializer = new XmlSerializer(typeof(HumidityEngineLibrary.Solution));

                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTDs prohibited and no resolver, a file containing a DTD fails to parse and
                // ends up in the catch block, and no external resources are fetched.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver   = null;

                m_solution = (HumidityEngineLibrary.Solution) serializer.Deserialize(XmlReader.Create(stream, settings));
            }
            catch(Exception exception)
            {
                m_errorMessage = exception.Message;
                m_valid = false;
            }
            finally
            {
                // The stream is closed whether deserialization succeeded or threw.
                if(stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork has finished. The status message is cleared before the
        /// result is checked, so it disappears on both success and failure.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted (object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) 
        {
            m_loadingMessage.ClearMessage();

            if(!m_valid)
            {
                MessageBox.Show(m_errorMessage, "Error Reading Solution File", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // The import always applies to the range of the page that is selected now, the same
            // page whose file name Import read.
            int index = (int) m_index[SelectedTab];

            // Make sure all uncertainties copied properly and adjust for pressure unit differences for pressure uncertainties

            m_uncertainties[index].ApplyEnhancementFactorUncertainty  = m_solution.Configuration.ApplyEnhancementFactorUncertainty;
            m_uncertainties[index].ApplySaturationVaporPressureUncertainty = m_solution.Configuration.ApplySaturationVaporPressureUncertainty;
            m_uncertainties[index].SaturatorEfficiency                = m_solution.Configuration.SaturatorEfficiency;

            // Each existing entry in the range is replaced by the solution's entry of the same
            // name. An entry whose unit type is neither "Temperature" nor "Pressure" is left as it
            // was.
            for(int i = 0; i < m_uncertainties[index].Uncertainties.Count; i++ )
            {
                string uncertaintyType = m_uncertainties[index].Uncertainties[i].GetName();

                // The transducer entry is taken from the second "Saturation Pressure" uncertainty
                // in the solution. If the solution has fewer than two, the existing transducer
                // entry is kept.
                if(uncertaintyType == "Pressure Transducer")
                {

                    List<Uncertainty> satPressureUncertainties = m_solution.GetUncertainties("Saturation Pressure");

                    if(satPressureUncertainties.Count > 1)
                    {
                        HumidityEngineLibrary.Pressure.Unit unitSolution = m_solution.GetPressureUnit();
                        HumidityEngineLibrary.Pressure.Unit unitPressure = HumidityEngineLibrary.Pressure.Unit.psia;

                        List<HumidityEngineLibrary.UncertaintyDataItem> list = satPressureUncertainties[1].GetList();

                        // If the solution is already in psia, the values are used as they are.
                        // Otherwise, an item with a NaN FullScale has its U value converted, and
                        // any other item has only its FullScale converted. Each value is wrapped
                        // as a span in the solution's unit and read back in psia.
                        if(unitSolution != unitPressure)
                        {
                            foreach(UncertaintyDataItem item in list)
                            {
                                if(Double.IsNaN(item.FullScale))
                                {
                                    HumidityEngineLibrary.Pressure pressure = new HumidityEngineLibrary.PressureSpan(item.U, unitSolution);

                                    item.U = pressure.Value(unitPressure);
                                }
                                else
                                {
                                    HumidityEngineLibrary.Pressure pressure = new HumidityEngineLibrary.PressureSpan(item.FullScale, unitSolution);

                                    item.FullScale = pressure.Value(unitPressure);
                                }
                            }
                        }

                        m_uncertainties[index].Uncertainties[i] = satPressureUncertainties[1];
                    }
                }
                else
                {
                    // The unit type comes from the solution, looked up by the entry's name, so the
                    // solution decides whether temperature or pressure conversion applies.
                    string unitType = m_solution.GetUnitType(uncertaintyType);

                    if(unitType == "Temperature")
                    {
                        HumidityEngineLibrary.Temperature.Unit temperatureUnit = m_solution.GetTemperatureUnit();
                        HumidityEngineLibrary.Temperature.Unit unit = HumidityEngineLibrary.Temperature.Unit.C;

                        List<Uncertainty> uncertainties = m_solution.GetUncertainties(uncertaintyType);

                        // Only the first solution entry with this name is used; the solution must
                        // contain at least one.
                        List<HumidityEngineLibrary.UncertaintyDataItem> list = uncertainties[0].GetList();

                        // Same rule as for pressure: values are converted to C unless the solution
                        // already uses C, and a NaN FullScale decides whether U or FullScale is
                        // converted.
                        if(temperatureUnit != unit)
                        {
                            foreach(UncertaintyDataItem item in list)
                            {
                                if(Double.IsNaN(item.FullScale))
                                {
                                    HumidityEngineLibrary.Temperature temperature = new HumidityEngineLibrary.TemperatureSpan(item.U, temperatureUnit);

                                    item.U = temperature.Value(unit);
                                }
                                else
                                {
                                    HumidityEngineLibrary.Temperature temperature = new HumidityEngineLibrary.TemperatureSpan(item.FullScale, temperatureUnit);

                                    item.FullScale = temperature.Value(unit);
                                }
                            }
                        }

                        m_uncertainties[index].Uncertainties[i] = uncertainties[0];
                    }

                    if(unitType == "Pressure")
                    {
                        HumidityEngineLibrary.Pressure.Unit unitSolution = m_solution.GetPressureUnit();
                        HumidityEngineLibrary.Pressure.Unit unitPressure = HumidityEngineLibrary.Pressure.Unit.psia;

                        // This pressure path is for entries other than the transducer, and it uses
                        // the first entry with the matching name rather than the second.
                        List<Uncertainty> uncertainties = m_solution.GetUncertainties(uncertaintyType);

                        List<HumidityEngineLibrary.UncertaintyDataItem> list = uncertainties[0].GetList();

                        if(unitSolution != unitPressure)
                        {
                            foreach(UncertaintyDataItem item in list)
                            {
                                if(Double.IsNaN(item.FullScale))
                                {
                                    HumidityEngineLibrary.Pressure pressure = new HumidityEngineLibrary.PressureSpan(item.U, unitSolution);

                                    item.U = pressure.Value(unitPressure);
                                }
                                else
                                {
                                    HumidityEngineLibrary.Pressure pressure = new HumidityEngineLibrary.PressureSpan(item.FullScale, unitSolution);

                                    item.FullScale = pressure.Value(unitPressure);
                                }
                            }
                        }

                        m_uncertainties[index].Uncertainties[i] = uncertainties[0];
                    }
                }
            }

            // On Finish the whole working list replaces the configuration's ranges, including
            // pages imported earlier through Next, and setting DialogResult closes the dialog. On
            // Next the wizard moves one page forward.
            if(m_finishButton)
            {
                m_config.Uncertainties = m_uncertainties;

                DialogResult = DialogResult.OK;
            }
            else
            {
                base.Next();
            }
        }
		#endregion

        #region Private Data

	    private String m_errorMessage       = "";
        /// <summary>
        /// Remembered across browse dialogs so each one opens in the folder of the last chosen
        /// file.
        /// </summary>
        private String m_initialDirectory   = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Written by the worker thread on failure and read by the completion handler; Import
        /// resets it before each run.
        /// </summary>
        private bool m_valid                = true;

	    /// <summary>
	    /// Set by DoWork and read only by the completion handler after a successful run.
	    /// </summary>
	    HumidityEngineLibrary.Solution m_solution;

        GeneratorConfigurationInterface m_config;

        Hashtable m_fileNames;
        Hashtable m_index;

        List<UncertaintyRange> m_uncertainties;
        StatusMessage m_loadingMessage;

        /// <summary>
        /// Set by Next (false) and OkButtonPressed (true) before the import starts; it decides
        /// whether the completion handler advances the wizard or saves and closes.
        /// </summary>
        bool m_finishButton;
        #endregion
    }
}
