using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using System.Drawing;
using System.IO.Ports;
using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using C1.Win.C1Sizer;
using C1.Win.C1Chart;
using C1.Win.C1SuperTooltip;
using C1Command = C1.Win.C1Command;
using C1Input = C1.Win.C1Input;
using Microsoft.Win32;
using AnalogNormal = AnalogDeviceLibrary;
using Generator = Generator3900Library;
using GpibNormal = DeviceInterfaceLibrary;
using GpibVisaFuture = GPIB_DeviceLibrary;
using Humidity = HumidityEngineLibrary;
using Manual = ManualDeviceLibrary;
using Serial = SerialDeviceLibrary;

namespace ControLog
{
	/// <summary>
	/// This is the main execution for ControLog.  It all starts here.
	/// As an exe that start the execution is a Windows program.  As
	/// this is being built with C1 tools, then so it a
	/// C1.Win.C1Ribbon.C1RibbonForm.
	/// </summary>
	public partial class ControLogForm : C1RibbonForm
	{
		/// <summary>
		/// Device tabs 2 to 10 share one layout and start hidden, each with a fixed 30-pixel
		/// header, so a layout change must be repeated in all of them. The update timer ticks every
		/// 500 ms and storage every 1000 ms.
		/// </summary>
		private void InitializeComponentPart4()
		{
			this.labelDevice1ParameterActualTitle.Location = new System.Drawing.Point(63, 4);
			this.labelDevice1ParameterActualTitle.Name = "labelDevice1ParameterActualTitle";
			this.labelDevice1ParameterActualTitle.Size = new System.Drawing.Size(55, 21);
			this.labelDevice1ParameterActualTitle.TabIndex = 80;
			this.labelDevice1ParameterActualTitle.Text = "Actual";
			this.labelDevice1ParameterActualTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dockingTabPageDevice2Parameters.CaptionVisible = true;
			this.dockingTabPageDevice2Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice2Parameters.Controls.Add(this.splitContainerDevice2Parameters);
			this.dockingTabPageDevice2Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice2Parameters.Name = "dockingTabPageDevice2Parameters";
			this.dockingTabPageDevice2Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice2Parameters.TabIndex = 2;
			this.dockingTabPageDevice2Parameters.TabVisible = false;
			this.dockingTabPageDevice2Parameters.Text = "Device 2 Parameters";
			// 
			// splitContainerDevice2Parameters
			// 
			this.splitContainerDevice2Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice2Parameters.CausesValidation = false;
			this.splitContainerDevice2Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice2Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice2Parameters.IsSplitterFixed = true;
			this.splitContainerDevice2Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice2Parameters.Name = "splitContainerDevice2Parameters";
			this.splitContainerDevice2Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice2Parameters.Panel1
			// 
			this.splitContainerDevice2Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice2Parameters.Panel1.Controls.Add(this.sizerDevice2Panel1);
			// 
			// splitContainerDevice2Parameters.Panel2
			// 
			this.splitContainerDevice2Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice2Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice2Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice2Parameters.SplitterDistance = 30;
			this.splitContainerDevice2Parameters.SplitterWidth = 1;
			this.splitContainerDevice2Parameters.TabIndex = 2;
			// 
			// sizerDevice2Panel1
			// 
			this.sizerDevice2Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice2Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice2Panel1.Controls.Add(this.labelDevice2ParameterActualTitle);
			this.sizerDevice2Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice2Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice2Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice2Panel1.Name = "sizerDevice2Panel1";
			this.sizerDevice2Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice2Panel1.TabIndex = 3;
			this.sizerDevice2Panel1.TabStop = false;
			// 
			// labelDevice2ParameterActualTitle
			// 
			this.labelDevice2ParameterActualTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelDevice2ParameterActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDevice2ParameterActualTitle.Location = new System.Drawing.Point(63, 4);
			this.labelDevice2ParameterActualTitle.Name = "labelDevice2ParameterActualTitle";
			this.labelDevice2ParameterActualTitle.Size = new System.Drawing.Size(55, 21);
			this.labelDevice2ParameterActualTitle.TabIndex = 80;
			this.labelDevice2ParameterActualTitle.Text = "Actual";
			this.labelDevice2ParameterActualTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice3Parameters
			// 
			this.dockingTabPageDevice3Parameters.CaptionVisible = true;
			this.dockingTabPageDevice3Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice3Parameters.Controls.Add(this.splitContainerDevice3Parameters);
			this.dockingTabPageDevice3Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice3Parameters.Name = "dockingTabPageDevice3Parameters";
			this.dockingTabPageDevice3Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice3Parameters.TabIndex = 3;
			this.dockingTabPageDevice3Parameters.TabVisible = false;
			this.dockingTabPageDevice3Parameters.Text = "Device 3 Parameters";
			// 
			// splitContainerDevice3Parameters
			// 
			this.splitContainerDevice3Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice3Parameters.CausesValidation = false;
			this.splitContainerDevice3Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice3Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice3Parameters.IsSplitterFixed = true;
			this.splitContainerDevice3Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice3Parameters.Name = "splitContainerDevice3Parameters";
			this.splitContainerDevice3Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice3Parameters.Panel1
			// 
			this.splitContainerDevice3Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice3Parameters.Panel1.Controls.Add(this.sizerDevice3Panel1);
			// 
			// splitContainerDevice3Parameters.Panel2
			// 
			this.splitContainerDevice3Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice3Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice3Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice3Parameters.SplitterDistance = 30;
			this.splitContainerDevice3Parameters.SplitterWidth = 1;
			this.splitContainerDevice3Parameters.TabIndex = 2;
			// 
			// sizerDevice3Panel1
			// 
			this.sizerDevice3Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice3Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice3Panel1.Controls.Add(this.labelDevice3ParameterActualTitle);
			this.sizerDevice3Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice3Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice3Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice3Panel1.Name = "sizerDevice3Panel1";
			this.sizerDevice3Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice3Panel1.TabIndex = 3;
			this.sizerDevice3Panel1.TabStop = false;
			// 
			// labelDevice3ParameterActualTitle
			// 
			this.labelDevice3ParameterActualTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelDevice3ParameterActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDevice3ParameterActualTitle.Location = new System.Drawing.Point(63, 4);
			this.labelDevice3ParameterActualTitle.Name = "labelDevice3ParameterActualTitle";
			this.labelDevice3ParameterActualTitle.Size = new System.Drawing.Size(55, 21);
			this.labelDevice3ParameterActualTitle.TabIndex = 80;
			this.labelDevice3ParameterActualTitle.Text = "Actual";
			this.labelDevice3ParameterActualTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice4Parameters
			// 
			this.dockingTabPageDevice4Parameters.CaptionVisible = true;
			this.dockingTabPageDevice4Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice4Parameters.Controls.Add(this.splitContainerDevice4Parameters);
			this.dockingTabPageDevice4Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice4Parameters.Name = "dockingTabPageDevice4Parameters";
			this.dockingTabPageDevice4Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice4Parameters.TabIndex = 4;
			this.dockingTabPageDevice4Parameters.TabVisible = false;
			this.dockingTabPageDevice4Parameters.Text = "Device 4 Parameters";
			// 
			// splitContainerDevice4Parameters
			// 
			this.splitContainerDevice4Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice4Parameters.CausesValidation = false;
			this.splitContainerDevice4Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice4Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice4Parameters.IsSplitterFixed = true;
			this.splitContainerDevice4Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice4Parameters.Name = "splitContainerDevice4Parameters";
			this.splitContainerDevice4Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice4Parameters.Panel1
			// 
			this.splitContainerDevice4Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice4Parameters.Panel1.Controls.Add(this.sizerDevice4Panel1);
			// 
			// splitContainerDevice4Parameters.Panel2
			// 
			this.splitContainerDevice4Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice4Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice4Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice4Parameters.SplitterDistance = 30;
			this.splitContainerDevice4Parameters.SplitterWidth = 1;
			this.splitContainerDevice4Parameters.TabIndex = 2;
			// 
			// sizerDevice4Panel1
			// 
			this.sizerDevice4Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice4Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice4Panel1.Controls.Add(this.labelDevice4ParameterActualTitle);
			this.sizerDevice4Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice4Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice4Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice4Panel1.Name = "sizerDevice4Panel1";
			this.sizerDevice4Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice4Panel1.TabIndex = 3;
			this.sizerDevice4Panel1.TabStop = false;
			// 
			// labelDevice4ParameterActualTitle
			// 
			this.labelDevice4ParameterActualTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelDevice4ParameterActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDevice4ParameterActualTitle.Location = new System.Drawing.Point(63, 4);
			this.labelDevice4ParameterActualTitle.Name = "labelDevice4ParameterActualTitle";
			this.labelDevice4ParameterActualTitle.Size = new System.Drawing.Size(55, 21);
			this.labelDevice4ParameterActualTitle.TabIndex = 80;
			this.labelDevice4ParameterActualTitle.Text = "Actual";
			this.labelDevice4ParameterActualTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice5Parameters
			// 
			this.dockingTabPageDevice5Parameters.CaptionVisible = true;
			this.dockingTabPageDevice5Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice5Parameters.Controls.Add(this.splitContainerDevice5Parameters);
			this.dockingTabPageDevice5Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice5Parameters.Name = "dockingTabPageDevice5Parameters";
			this.dockingTabPageDevice5Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice5Parameters.TabIndex = 5;
			this.dockingTabPageDevice5Parameters.TabVisible = false;
			this.dockingTabPageDevice5Parameters.Text = "Device 5 Parameters";
			// 
			// splitContainerDevice5Parameters
			// 
			this.splitContainerDevice5Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice5Parameters.CausesValidation = false;
			this.splitContainerDevice5Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice5Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice5Parameters.IsSplitterFixed = true;
			this.splitContainerDevice5Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice5Parameters.Name = "splitContainerDevice5Parameters";
			this.splitContainerDevice5Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice5Parameters.Panel1
			// 
			this.splitContainerDevice5Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice5Parameters.Panel1.Controls.Add(this.sizerDevice5Panel1);
			// 
			// splitContainerDevice5Parameters.Panel2
			// 
			this.splitContainerDevice5Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice5Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice5Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice5Parameters.SplitterDistance = 30;
			this.splitContainerDevice5Parameters.SplitterWidth = 1;
			this.splitContainerDevice5Parameters.TabIndex = 3;
			// 
			// sizerDevice5Panel1
			// 
			this.sizerDevice5Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice5Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice5Panel1.Controls.Add(this.labelDevice5ParameterActualTitle);
			this.sizerDevice5Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice5Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice5Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice5Panel1.Name = "sizerDevice5Panel1";
			this.sizerDevice5Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice5Panel1.TabIndex = 3;
			this.sizerDevice5Panel1.TabStop = false;
			// 
			// labelDevice5ParameterActualTitle
			// 
			this.labelDevice5ParameterActualTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelDevice5ParameterActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDevice5ParameterActualTitle.Location = new System.Drawing.Point(63, 4);
			this.labelDevice5ParameterActualTitle.Name = "labelDevice5ParameterActualTitle";
			this.labelDevice5ParameterActualTitle.Size = new System.Drawing.Size(55, 21);
			this.labelDevice5ParameterActualTitle.TabIndex = 80;
			this.labelDevice5ParameterActualTitle.Text = "Actual";
			this.labelDevice5ParameterActualTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice6Parameters
			// 
			this.dockingTabPageDevice6Parameters.CaptionVisible = true;
			this.dockingTabPageDevice6Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice6Parameters.Controls.Add(this.splitContainerDevice6Parameters);
			this.dockingTabPageDevice6Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice6Parameters.Name = "dockingTabPageDevice6Parameters";
			this.dockingTabPageDevice6Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice6Parameters.TabIndex = 6;
			this.dockingTabPageDevice6Parameters.TabVisible = false;
			this.dockingTabPageDevice6Parameters.Text = "Device 6 Parameters";
			// 
			// splitContainerDevice6Parameters
			// 
			this.splitContainerDevice6Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice6Parameters.CausesValidation = false;
			this.splitContainerDevice6Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice6Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice6Parameters.IsSplitterFixed = true;
			this.splitContainerDevice6Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice6Parameters.Name = "splitContainerDevice6Parameters";
			this.splitContainerDevice6Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice6Parameters.Panel1
			// 
			this.splitContainerDevice6Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice6Parameters.Panel1.Controls.Add(this.sizerDevice6Panel1);
			// 
			// splitContainerDevice6Parameters.Panel2
			// 
			this.splitContainerDevice6Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice6Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice6Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice6Parameters.SplitterDistance = 30;
			this.splitContainerDevice6Parameters.SplitterWidth = 1;
			this.splitContainerDevice6Parameters.TabIndex = 4;
			// 
			// sizerDevice6Panel1
			// 
			this.sizerDevice6Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice6Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice6Panel1.Controls.Add(this.labelDevice6ParameterActualTitle);
			this.sizerDevice6Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice6Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice6Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice6Panel1.Name = "sizerDevice6Panel1";
			this.sizerDevice6Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice6Panel1.TabIndex = 3;
			this.sizerDevice6Panel1.TabStop = false;
			// 
			// labelDevice6ParameterActualTitle
			// 
			this.labelDevice6ParameterActualTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelDevice6ParameterActualTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDevice6ParameterActualTitle.Location = new System.Drawing.Point(63, 4);
			this.labelDevice6ParameterActualTitle.Name = "labelDevice6ParameterActualTitle";
			this.labelDevice6ParameterActualTitle.Size = new System.Drawing.Size(55, 21);
			this.labelDevice6ParameterActualTitle.TabIndex = 80;
			this.labelDevice6ParameterActualTitle.Text = "Actual";
			this.labelDevice6ParameterActualTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice7Parameters
			// 
			this.dockingTabPageDevice7Parameters.CaptionVisible = true;
			this.dockingTabPageDevice7Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice7Parameters.Controls.Add(this.splitContainerDevice7Parameters);
			this.dockingTabPageDevice7Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice7Parameters.Name = "dockingTabPageDevice7Parameters";
			this.dockingTabPageDevice7Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice7Parameters.TabIndex = 7;
			this.dockingTabPageDevice7Parameters.TabVisible = false;
			this.dockingTabPageDevice7Parameters.Text = "Device 7 Parameters";
			// 
			// splitContainerDevice7Parameters
			// 
			this.splitContainerDevice7Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice7Parameters.CausesValidation = false;
			this.splitContainerDevice7Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice7Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice7Parameters.IsSplitterFixed = true;
			this.splitContainerDevice7Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice7Parameters.Name = "splitContainerDevice7Parameters";
			this.splitContainerDevice7Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice7Parameters.Panel1
			// 
			this.splitContainerDevice7Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice7Parameters.Panel1.Controls.Add(this.sizerDevice7Panel1);
			// 
			// splitContainerDevice7Parameters.Panel2
			// 
			this.splitContainerDevice7Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice7Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice7Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice7Parameters.SplitterDistance = 30;
			this.splitContainerDevice7Parameters.SplitterWidth = 1;
			this.splitContainerDevice7Parameters.TabIndex = 2;
			// 
			// sizerDevice7Panel1
			// 
			this.sizerDevice7Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice7Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice7Panel1.Controls.Add(this.label1);
			this.sizerDevice7Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice7Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice7Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice7Panel1.Name = "sizerDevice7Panel1";
			this.sizerDevice7Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice7Panel1.TabIndex = 3;
			this.sizerDevice7Panel1.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(63, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 21);
			this.label1.TabIndex = 80;
			this.label1.Text = "Actual";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice8Parameters
			// 
			this.dockingTabPageDevice8Parameters.CaptionVisible = true;
			this.dockingTabPageDevice8Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice8Parameters.Controls.Add(this.splitContainerDevice8Parameters);
			this.dockingTabPageDevice8Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice8Parameters.Name = "dockingTabPageDevice8Parameters";
			this.dockingTabPageDevice8Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice8Parameters.TabIndex = 8;
			this.dockingTabPageDevice8Parameters.TabVisible = false;
			this.dockingTabPageDevice8Parameters.Text = "Device 8 Parameters";
			// 
			// splitContainerDevice8Parameters
			// 
			this.splitContainerDevice8Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice8Parameters.CausesValidation = false;
			this.splitContainerDevice8Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice8Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice8Parameters.IsSplitterFixed = true;
			this.splitContainerDevice8Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice8Parameters.Name = "splitContainerDevice8Parameters";
			this.splitContainerDevice8Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice8Parameters.Panel1
			// 
			this.splitContainerDevice8Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice8Parameters.Panel1.Controls.Add(this.sizerDevice8Panel1);
			// 
			// splitContainerDevice8Parameters.Panel2
			// 
			this.splitContainerDevice8Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice8Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice8Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice8Parameters.SplitterDistance = 30;
			this.splitContainerDevice8Parameters.SplitterWidth = 1;
			this.splitContainerDevice8Parameters.TabIndex = 2;
			// 
			// sizerDevice8Panel1
			// 
			this.sizerDevice8Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice8Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice8Panel1.Controls.Add(this.label2);
			this.sizerDevice8Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice8Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice8Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice8Panel1.Name = "sizerDevice8Panel1";
			this.sizerDevice8Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice8Panel1.TabIndex = 3;
			this.sizerDevice8Panel1.TabStop = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(63, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 21);
			this.label2.TabIndex = 80;
			this.label2.Text = "Actual";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice9Parameters
			// 
			this.dockingTabPageDevice9Parameters.CaptionVisible = true;
			this.dockingTabPageDevice9Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice9Parameters.Controls.Add(this.splitContainerDevice9Parameters);
			this.dockingTabPageDevice9Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice9Parameters.Name = "dockingTabPageDevice9Parameters";
			this.dockingTabPageDevice9Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice9Parameters.TabIndex = 9;
			this.dockingTabPageDevice9Parameters.TabVisible = false;
			this.dockingTabPageDevice9Parameters.Text = "Device 9 Parameters";
			// 
			// splitContainerDevice9Parameters
			// 
			this.splitContainerDevice9Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice9Parameters.CausesValidation = false;
			this.splitContainerDevice9Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice9Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice9Parameters.IsSplitterFixed = true;
			this.splitContainerDevice9Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice9Parameters.Name = "splitContainerDevice9Parameters";
			this.splitContainerDevice9Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice9Parameters.Panel1
			// 
			this.splitContainerDevice9Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice9Parameters.Panel1.Controls.Add(this.sizerDevice9Panel1);
			// 
			// splitContainerDevice9Parameters.Panel2
			// 
			this.splitContainerDevice9Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice9Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice9Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice9Parameters.SplitterDistance = 30;
			this.splitContainerDevice9Parameters.SplitterWidth = 1;
			this.splitContainerDevice9Parameters.TabIndex = 2;
			// 
			// sizerDevice9Panel1
			// 
			this.sizerDevice9Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice9Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice9Panel1.Controls.Add(this.label3);
			this.sizerDevice9Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice9Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice9Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice9Panel1.Name = "sizerDevice9Panel1";
			this.sizerDevice9Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice9Panel1.TabIndex = 3;
			this.sizerDevice9Panel1.TabStop = false;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(63, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(55, 21);
			this.label3.TabIndex = 80;
			this.label3.Text = "Actual";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockingTabPageDevice10Parameters
			// 
			this.dockingTabPageDevice10Parameters.CaptionVisible = true;
			this.dockingTabPageDevice10Parameters.ContextMenuStrip = this.deviceContextMenuStrip;
			this.dockingTabPageDevice10Parameters.Controls.Add(this.splitContainerDevice10Parameters);
			this.dockingTabPageDevice10Parameters.Location = new System.Drawing.Point(1, 1);
			this.dockingTabPageDevice10Parameters.Name = "dockingTabPageDevice10Parameters";
			this.dockingTabPageDevice10Parameters.Size = new System.Drawing.Size(285, 496);
			this.dockingTabPageDevice10Parameters.TabIndex = 10;
			this.dockingTabPageDevice10Parameters.TabVisible = false;
			this.dockingTabPageDevice10Parameters.Text = "Device 10 Parameters";
			// 
			// splitContainerDevice10Parameters
			// 
			this.splitContainerDevice10Parameters.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerDevice10Parameters.CausesValidation = false;
			this.splitContainerDevice10Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDevice10Parameters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDevice10Parameters.IsSplitterFixed = true;
			this.splitContainerDevice10Parameters.Location = new System.Drawing.Point(0, 20);
			this.splitContainerDevice10Parameters.Name = "splitContainerDevice10Parameters";
			this.splitContainerDevice10Parameters.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerDevice10Parameters.Panel1
			// 
			this.splitContainerDevice10Parameters.Panel1.CausesValidation = false;
			this.splitContainerDevice10Parameters.Panel1.Controls.Add(this.sizerDevice10Panel1);
			// 
			// splitContainerDevice10Parameters.Panel2
			// 
			this.splitContainerDevice10Parameters.Panel2.AutoScroll = true;
			this.splitContainerDevice10Parameters.Panel2.CausesValidation = false;
			this.splitContainerDevice10Parameters.Size = new System.Drawing.Size(285, 476);
			this.splitContainerDevice10Parameters.SplitterDistance = 30;
			this.splitContainerDevice10Parameters.SplitterWidth = 1;
			this.splitContainerDevice10Parameters.TabIndex = 2;
			// 
			// sizerDevice10Panel1
			// 
			this.sizerDevice10Panel1.Anchor = (((((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sizerDevice10Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
			this.sizerDevice10Panel1.Controls.Add(this.label4);
			this.sizerDevice10Panel1.GridDefinition = "72.4137931034483:False:False;	26.8292682926829:False:False;26.8292682926829:False:Fal" +
    "se;19.5121951219512:False:False;17.0731707317073:False:True;";
			this.sizerDevice10Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sizerDevice10Panel1.Location = new System.Drawing.Point(77, 0);
			this.sizerDevice10Panel1.Name = "sizerDevice10Panel1";
			this.sizerDevice10Panel1.Size = new System.Drawing.Size(205, 29);
			this.sizerDevice10Panel1.TabIndex = 3;
			this.sizerDevice10Panel1.TabStop = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(63, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 21);
			this.label4.TabIndex = 80;
			this.label4.Text = "Actual";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dockTray
			// 
			this.dockTray.AllowFloat = false;
			this.dockTray.AutoDockBottom = false;
			this.dockTray.AutoDockLeft = false;
			this.dockTray.AutoDockRight = false;
			this.dockTray.AutoDockTop = false;
			this.dockTray.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dockTray.Controls.Add(this.dockingTabTray);
			this.dockTray.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockTray.Id = 5;
			this.dockTray.Location = new System.Drawing.Point(290, 385);
			this.dockTray.Name = "dockTray";
			this.dockTray.Size = new System.Drawing.Size(502, 163);
			// 
			// dockingTabTray
			// 
			this.dockingTabTray.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.dockingTabTray.CanAutoHide = true;
			this.dockingTabTray.CanMoveTabs = true;
			this.dockingTabTray.Controls.Add(this.dockingTabPageStatusLog);
			this.dockingTabTray.Controls.Add(this.dockingTabPageGeneratorErrorLog);
			this.dockingTabTray.Controls.Add(this.dockingTabPageInterfaceConsole);
			this.dockingTabTray.Controls.Add(this.dockingTabPageDeviceInterfaceConsole);
			this.dockingTabTray.Controls.Add(this.dockingTabPageSystemTiming);
			this.dockingTabTray.HotTrack = true;
			this.dockingTabTray.Location = new System.Drawing.Point(0, 0);
			this.dockingTabTray.Name = "dockingTabTray";
			this.dockingTabTray.SelectedIndex = 3;
			this.dockingTabTray.SelectedTabBold = true;
			this.dockingTabTray.ShowCaption = true;
			this.dockingTabTray.ShowTabList = true;
			this.dockingTabTray.ShowToolTips = true;
			this.dockingTabTray.Size = new System.Drawing.Size(502, 163);
			this.dockingTabTray.TabIndex = 0;
			this.dockingTabTray.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.SizeToFit;
			this.dockingTabTray.TabsSpacing = 5;
			this.dockingTabTray.TabStyle = C1.Win.C1Command.TabStyleEnum.OneNote;
			this.dockingTabTray.VisualStyle = C1.Win.C1Command.VisualStyle.VS2010;
			this.dockingTabTray.VisualStyleBase = C1.Win.C1Command.VisualStyle.VS2010;
			// 
			// dockingTabPageStatusLog
			// 
			this.dockingTabPageStatusLog.CaptionVisible = true;
			this.dockingTabPageStatusLog.ContextMenuStrip = this.logContextMenuStrip;
			this.dockingTabPageStatusLog.Controls.Add(this.panelStatusLog);
			this.dockingTabPageStatusLog.Location = new System.Drawing.Point(1, 4);
			this.dockingTabPageStatusLog.Name = "dockingTabPageStatusLog";
			this.dockingTabPageStatusLog.Size = new System.Drawing.Size(500, 134);
			this.dockingTabPageStatusLog.TabIndex = 3;
			this.dockingTabPageStatusLog.Text = "Status Log";
			// 
			// logContextMenuStrip
			// 
			this.logContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logCloseToolStripMenuItem,
            this.logClearToolStripMenuItem,
            this.logSaveToolStripMenuItem,
            this.logPrintToolStripMenuItem});
			this.logContextMenuStrip.Name = "contextMenuStrip1";
			this.logContextMenuStrip.Size = new System.Drawing.Size(104, 92);
			this.logContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.logContextMenuStrip_Opening);
			this.logContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.logContextMenuStrip_ItemClicked);
			// 
			// logCloseToolStripMenuItem
			// 
			this.logCloseToolStripMenuItem.Image = ControLog.Properties.Resources.Close16;
			this.logCloseToolStripMenuItem.Name = "logCloseToolStripMenuItem";
			this.logCloseToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.logCloseToolStripMenuItem.Text = "Close";
			// 
			// logClearToolStripMenuItem
			// 
			this.logClearToolStripMenuItem.Image = ControLog.Properties.Resources.Trash16;
			this.logClearToolStripMenuItem.Name = "logClearToolStripMenuItem";
			this.logClearToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.logClearToolStripMenuItem.Text = "Clear";
			// 
			// logSaveToolStripMenuItem
			// 
			this.logSaveToolStripMenuItem.Image = ControLog.Properties.Resources.Save16;
			this.logSaveToolStripMenuItem.Name = "logSaveToolStripMenuItem";
			this.logSaveToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.logSaveToolStripMenuItem.Text = "Save";
			// 
			// logPrintToolStripMenuItem
			// 
			this.logPrintToolStripMenuItem.Image = ControLog.Properties.Resources.Print16;
			this.logPrintToolStripMenuItem.Name = "logPrintToolStripMenuItem";
			this.logPrintToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.logPrintToolStripMenuItem.Text = "Print";
			// 
			// panelStatusLog
			// 
			this.panelStatusLog.AutoScroll = true;
			this.panelStatusLog.BackColor = System.Drawing.Color.White;
			this.panelStatusLog.Controls.Add(this.superLabelStatusLog);
			this.panelStatusLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStatusLog.Location = new System.Drawing.Point(0, 20);
			this.panelStatusLog.Name = "panelStatusLog";
			this.panelStatusLog.Size = new System.Drawing.Size(500, 114);
			this.panelStatusLog.TabIndex = 1;
			// 
			// superLabelStatusLog
			// 
			this.superLabelStatusLog.AutoSize = true;
			this.superLabelStatusLog.Location = new System.Drawing.Point(1, 1);
			this.superLabelStatusLog.Name = "superLabelStatusLog";
			this.superLabelStatusLog.Size = new System.Drawing.Size(57, 19);
			this.superLabelStatusLog.TabIndex = 2;
			this.superLabelStatusLog.Text = "Status Log";
			this.superLabelStatusLog.UseMnemonic = true;
			// 
			// dockingTabPageGeneratorErrorLog
			// 
			this.dockingTabPageGeneratorErrorLog.CaptionVisible = true;
			this.dockingTabPageGeneratorErrorLog.ContextMenuStrip = this.logContextMenuStrip;
			this.dockingTabPageGeneratorErrorLog.Controls.Add(this.panelGeneratorErrorLog);
			this.dockingTabPageGeneratorErrorLog.Image = ControLog.Properties.Resources.Warning16;
			this.dockingTabPageGeneratorErrorLog.Location = new System.Drawing.Point(1, 4);
			this.dockingTabPageGeneratorErrorLog.Name = "dockingTabPageGeneratorErrorLog";
			this.dockingTabPageGeneratorErrorLog.Size = new System.Drawing.Size(500, 134);
			this.dockingTabPageGeneratorErrorLog.TabIndex = 1;
			this.dockingTabPageGeneratorErrorLog.TabVisible = false;
			this.dockingTabPageGeneratorErrorLog.Text = "Generator Reported Errors";
			// 
			// panelGeneratorErrorLog
			// 
			this.panelGeneratorErrorLog.AutoScroll = true;
			this.panelGeneratorErrorLog.BackColor = System.Drawing.Color.White;
			this.panelGeneratorErrorLog.Controls.Add(this.superLabelGeneratorErrorLog);
			this.panelGeneratorErrorLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGeneratorErrorLog.Location = new System.Drawing.Point(0, 20);
			this.panelGeneratorErrorLog.Name = "panelGeneratorErrorLog";
			this.panelGeneratorErrorLog.Size = new System.Drawing.Size(500, 114);
			this.panelGeneratorErrorLog.TabIndex = 1;
			// 
			// superLabelGeneratorErrorLog
			// 
			this.superLabelGeneratorErrorLog.AutoSize = true;
			this.superLabelGeneratorErrorLog.Location = new System.Drawing.Point(1, 1);
			this.superLabelGeneratorErrorLog.Name = "superLabelGeneratorErrorLog";
			this.superLabelGeneratorErrorLog.Size = new System.Drawing.Size(99, 19);
			this.superLabelGeneratorErrorLog.TabIndex = 1;
			this.superLabelGeneratorErrorLog.Text = "Generator Error Log";
			this.superLabelGeneratorErrorLog.UseMnemonic = true;
			// 
			// dockingTabPageInterfaceConsole
			// 
			this.dockingTabPageInterfaceConsole.CaptionVisible = true;
			this.dockingTabPageInterfaceConsole.ContextMenuStrip = this.logContextMenuStrip;
			this.dockingTabPageInterfaceConsole.Controls.Add(this.panelConsole);
			this.dockingTabPageInterfaceConsole.Controls.Add(this.textBoxConsoleCommand);
			this.dockingTabPageInterfaceConsole.Location = new System.Drawing.Point(1, 4);
			this.dockingTabPageInterfaceConsole.Name = "dockingTabPageInterfaceConsole";
			this.dockingTabPageInterfaceConsole.Size = new System.Drawing.Size(500, 134);
			this.dockingTabPageInterfaceConsole.TabIndex = 2;
			this.dockingTabPageInterfaceConsole.TabVisible = false;
			this.dockingTabPageInterfaceConsole.Text = "Interface Console";
			// 
			// panelConsole
			// 
			this.panelConsole.AutoScroll = true;
			this.panelConsole.BackColor = System.Drawing.Color.White;
			this.panelConsole.Controls.Add(this.superLabelConsole);
			this.panelConsole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelConsole.Location = new System.Drawing.Point(0, 20);
			this.panelConsole.Name = "panelConsole";
			this.panelConsole.Size = new System.Drawing.Size(500, 96);
			this.panelConsole.TabIndex = 4;
			// 
			// superLabelConsole
			// 
			this.superLabelConsole.AutoSize = true;
			this.superLabelConsole.Location = new System.Drawing.Point(1, 1);
			this.superLabelConsole.Name = "superLabelConsole";
			this.superLabelConsole.Size = new System.Drawing.Size(89, 19);
			this.superLabelConsole.TabIndex = 2;
			this.superLabelConsole.Text = "Interface Console";
			this.superLabelConsole.UseMnemonic = true;
			// 
			// textBoxConsoleCommand
			// 
			this.textBoxConsoleCommand.AllowDrop = true;
			this.textBoxConsoleCommand.BackColor = System.Drawing.Color.White;
			this.textBoxConsoleCommand.BorderColor = System.Drawing.SystemColors.WindowFrame;
			this.textBoxConsoleCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxConsoleCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBoxConsoleCommand.Location = new System.Drawing.Point(0, 116);
			this.textBoxConsoleCommand.Multiline = true;
			this.textBoxConsoleCommand.Name = "textBoxConsoleCommand";
			this.textBoxConsoleCommand.Size = new System.Drawing.Size(500, 18);
			this.textBoxConsoleCommand.TabIndex = 3;
			this.textBoxConsoleCommand.Tag = null;
			this.textBoxConsoleCommand.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
			// 
			// dockingTabPageDeviceInterfaceConsole
			// 
			this.dockingTabPageDeviceInterfaceConsole.CaptionVisible = true;
			this.dockingTabPageDeviceInterfaceConsole.ContextMenuStrip = this.logContextMenuStrip;
			this.dockingTabPageDeviceInterfaceConsole.Controls.Add(this.sizerDeviceInterfaceConsole);
			this.dockingTabPageDeviceInterfaceConsole.Location = new System.Drawing.Point(1, 4);
			this.dockingTabPageDeviceInterfaceConsole.Name = "dockingTabPageDeviceInterfaceConsole";
			this.dockingTabPageDeviceInterfaceConsole.Size = new System.Drawing.Size(500, 134);
			this.dockingTabPageDeviceInterfaceConsole.TabIndex = 5;
			this.dockingTabPageDeviceInterfaceConsole.TabVisible = false;
			this.dockingTabPageDeviceInterfaceConsole.Text = "Device Interface Console";
			// 
			// sizerDeviceInterfaceConsole
			// 
			this.sizerDeviceInterfaceConsole.Controls.Add(this.comboBoxDeviceInterfaceConsole);
			this.sizerDeviceInterfaceConsole.Controls.Add(this.panelDeviceInterfaceConsole);
			this.sizerDeviceInterfaceConsole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sizerDeviceInterfaceConsole.GridDefinition = "18.4210526315789:False:True;80.7017543859649:False:False;	100:False:False;";
			this.sizerDeviceInterfaceConsole.Location = new System.Drawing.Point(0, 20);
			this.sizerDeviceInterfaceConsole.Name = "sizerDeviceInterfaceConsole";
			this.sizerDeviceInterfaceConsole.Padding = new System.Windows.Forms.Padding(0);
			this.sizerDeviceInterfaceConsole.Size = new System.Drawing.Size(500, 114);
			this.sizerDeviceInterfaceConsole.SplitterWidth = 1;
			this.sizerDeviceInterfaceConsole.TabIndex = 7;
			this.sizerDeviceInterfaceConsole.Text = "sizerDeviceOutputConsole";
			// 
			// comboBoxDeviceInterfaceConsole
			// 
			this.comboBoxDeviceInterfaceConsole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDeviceInterfaceConsole.FormattingEnabled = true;
			this.comboBoxDeviceInterfaceConsole.Location = new System.Drawing.Point(0, 0);
			this.comboBoxDeviceInterfaceConsole.Name = "comboBoxDeviceInterfaceConsole";
			this.comboBoxDeviceInterfaceConsole.Size = new System.Drawing.Size(500, 21);
			this.comboBoxDeviceInterfaceConsole.TabIndex = 7;
			// 
			// panelDeviceInterfaceConsole
			// 
			this.panelDeviceInterfaceConsole.AutoScroll = true;
			this.panelDeviceInterfaceConsole.BackColor = System.Drawing.Color.White;
			this.panelDeviceInterfaceConsole.Controls.Add(this.superLabelDeviceInterfaceConsole);
			this.panelDeviceInterfaceConsole.Location = new System.Drawing.Point(0, 22);
			this.panelDeviceInterfaceConsole.Name = "panelDeviceInterfaceConsole";
			this.panelDeviceInterfaceConsole.Size = new System.Drawing.Size(500, 92);
			this.panelDeviceInterfaceConsole.TabIndex = 6;
			// 
			// superLabelDeviceInterfaceConsole
			// 
			this.superLabelDeviceInterfaceConsole.AutoSize = true;
			this.superLabelDeviceInterfaceConsole.Location = new System.Drawing.Point(1, 1);
			this.superLabelDeviceInterfaceConsole.Name = "superLabelDeviceInterfaceConsole";
			this.superLabelDeviceInterfaceConsole.Size = new System.Drawing.Size(126, 19);
			this.superLabelDeviceInterfaceConsole.TabIndex = 2;
			this.superLabelDeviceInterfaceConsole.Text = "Device Interface Console";
			this.superLabelDeviceInterfaceConsole.UseMnemonic = true;
			// 
			// dockingTabPageSystemTiming
			// 
			this.dockingTabPageSystemTiming.CaptionVisible = true;
			this.dockingTabPageSystemTiming.ContextMenuStrip = this.logContextMenuStrip;
			this.dockingTabPageSystemTiming.Controls.Add(this.panelSystemTiming);
			this.dockingTabPageSystemTiming.Location = new System.Drawing.Point(1, 4);
			this.dockingTabPageSystemTiming.Name = "dockingTabPageSystemTiming";
			this.dockingTabPageSystemTiming.Size = new System.Drawing.Size(500, 134);
			this.dockingTabPageSystemTiming.TabIndex = 4;
			this.dockingTabPageSystemTiming.TabVisible = false;
			this.dockingTabPageSystemTiming.Text = "System Timing";
			// 
			// panelSystemTiming
			// 
			this.panelSystemTiming.AutoScroll = true;
			this.panelSystemTiming.BackColor = System.Drawing.Color.White;
			this.panelSystemTiming.Controls.Add(this.superLabelSystemTiming);
			this.panelSystemTiming.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSystemTiming.Location = new System.Drawing.Point(0, 20);
			this.panelSystemTiming.Name = "panelSystemTiming";
			this.panelSystemTiming.Size = new System.Drawing.Size(500, 114);
			this.panelSystemTiming.TabIndex = 0;
			// 
			// superLabelSystemTiming
			// 
			this.superLabelSystemTiming.AutoSize = true;
			this.superLabelSystemTiming.Location = new System.Drawing.Point(1, 1);
			this.superLabelSystemTiming.Name = "superLabelSystemTiming";
			this.superLabelSystemTiming.Size = new System.Drawing.Size(74, 19);
			this.superLabelSystemTiming.TabIndex = 1;
			this.superLabelSystemTiming.Text = "System Timing";
			this.superLabelSystemTiming.UseMnemonic = true;
			// 
			// applicationUpdateTimer
			// 
			this.applicationUpdateTimer.Interval = 500;
			this.applicationUpdateTimer.Tick += new System.EventHandler(this.ApplicationUpdateTimer_Tick);
			// 
			// dataStorageTimer
			// 
			this.dataStorageTimer.Interval = 1000;
			this.dataStorageTimer.Tick += new System.EventHandler(this.DataStorageTimer_Tick);
			// 
			// menuBar
			// 
			this.menuBar.AccessibleName = "Menu Bar";
			this.menuBar.CommandHolder = this.menuCommand;
			this.menuBar.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.fileCommandLink,
            this.modeCommandLink,
            this.runCommandLink,
            this.profileCommandLink,
            this.graphCommandLink,
            this.dataCommandLink,
            this.unitsCommandLink,
            this.utilitiesCommandLink,
            this.connectionsCommandLink,
            this.helpCommandLink});
			this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuBar.Location = new System.Drawing.Point(0, 0);
			this.menuBar.Name = "menuBar";
			this.menuBar.Size = new System.Drawing.Size(792, 27);
			this.menuBar.VisualStyle = C1.Win.C1Command.VisualStyle.VS2010;
			this.menuBar.VisualStyleBase = C1.Win.C1Command.VisualStyle.VS2010;
			// 
			// menuCommand
			// 
			this.menuCommand.Commands.Add(this.runPurgeCommand);
			this.menuCommand.Commands.Add(this.runPurgeBypassCommand);
			this.menuCommand.Commands.Add(this.runGenerateCommand);
			this.menuCommand.Commands.Add(this.runShutdownCommand);
			this.menuCommand.Commands.Add(this.profileAutoProfileCommand);
			this.menuCommand.Commands.Add(this.profileHoldPointCommand);
			this.menuCommand.Commands.Add(this.profileNextPointCommand);
			this.menuCommand.Commands.Add(this.profileNextPhaseCommand);
			this.menuCommand.Commands.Add(this.runCommandMenu);
			this.menuCommand.Commands.Add(this.dataOpenCommand);
			this.menuCommand.Commands.Add(this.dataSaveCommand);
			this.menuCommand.Commands.Add(this.dataCloseCommand);
			this.menuCommand.Commands.Add(this.dataPrintCommand);
			this.menuCommand.Commands.Add(this.dataCopyAllCommand);
			this.menuCommand.Commands.Add(this.dataStorageIntervalCommand);
			this.menuCommand.Commands.Add(this.dataClearCommand);
			this.menuCommand.Commands.Add(this.dataCreateSummaryCommand);
			this.menuCommand.Commands.Add(this.dataTakePointCommand);
			this.menuCommand.Commands.Add(this.dataCommandMenu);
			this.menuCommand.Commands.Add(this.modeCommandMenu);
			this.menuCommand.Commands.Add(this.profileNewCommand);
			this.menuCommand.Commands.Add(this.profileOpenCommand);
			this.menuCommand.Commands.Add(this.profileCloseCommand);
			this.menuCommand.Commands.Add(this.profileSaveCommand);
			this.menuCommand.Commands.Add(this.profilePrintCommand);
			this.menuCommand.Commands.Add(this.profileCommandMenu);
			this.menuCommand.Commands.Add(this.newGraphCommand);
			this.menuCommand.Commands.Add(this.closeGraphCommand);
			this.menuCommand.Commands.Add(this.saveGraphCommand);
			this.menuCommand.Commands.Add(this.printGraphCommand);
			this.menuCommand.Commands.Add(this.propertiesGraphCommand);
			this.menuCommand.Commands.Add(this.closeAllGraphCommand);
			this.menuCommand.Commands.Add(this.graphCommandMenu);
			this.menuCommand.Commands.Add(this.unitsCommandMenu);
			this.menuCommand.Commands.Add(this.helpOnTheWebCommand);
			this.menuCommand.Commands.Add(this.helpTopicsCommand);
			this.menuCommand.Commands.Add(this.helpAboutCommand);
			this.menuCommand.Commands.Add(this.helpCommandMenu);
			this.menuCommand.Commands.Add(this.connectionsOpenConsoleCommand);
			this.menuCommand.Commands.Add(this.connectionsNewConnectionCommand);
			this.menuCommand.Commands.Add(this.connectionsGeneratorSettingsCommand);
			this.menuCommand.Commands.Add(this.connectionsOpenCommand);
			this.menuCommand.Commands.Add(this.connectionsCloseCommand);
			this.menuCommand.Commands.Add(this.connectionsCloseCommandMenu);
			this.menuCommand.Commands.Add(this.connectionsSettingsCommandMenu);
			this.menuCommand.Commands.Add(this.connectionsDebugConsoleCommand);
			this.menuCommand.Commands.Add(this.connectionsConnectGeneratorCommand);
			this.menuCommand.Commands.Add(this.connectionsCommandMenu);
			this.menuCommand.Commands.Add(this.zoomGraphCommand);
			this.menuCommand.Commands.Add(this.zoomXGraphCommand);
			this.menuCommand.Commands.Add(this.zoomYGraphCommand);
		}
	}
}
