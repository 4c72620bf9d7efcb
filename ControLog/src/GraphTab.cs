using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Command;
using C1.Win.TouchToolKit;

namespace ControLog
{
   /// <summary>
   /// A hideable tab that owns one C1Chart. All public members and chart event handlers take
   /// m_lock. Hiding or closing clears the chart back to the defaults captured when it was built,
   /// rather than disposing it.
   /// </summary>
   public class GraphTab : Tab
   {
      // The kind of interactions defined in the chart;  Scroll, Scale, and Zoom
      // Graph interactions are initially going to the default and move the graph when the left mouse is pressed
      public enum Interactions { Zoom = 0, Scale, Scroll };
      const GraphTab.Interactions m_defaultAction = Interactions.Scroll;
      GraphTab.Interactions m_action = Interactions.Scroll;                     // The current left click action

      // Axis[Y] setting
      // Initial value for the axis is X and Y
      const AxisFlagEnum m_defaultAxis = AxisFlagEnum.AxisX | AxisFlagEnum.AxisY;
      AxisFlagEnum m_axis = AxisFlagEnum.AxisX | AxisFlagEnum.AxisY;            // The current actio axis

      // Counter that sets the name of the next graph configured for the first time
      static int m_index = 1;

      // The chart displayed on the tab
      C1Chart m_chart;

      // Color wheel of line colors
      ColorWheel m_colorWheel;

      // The deafult settings for the chart when first opened
      // This includes all of reset values
      string m_defaultSettings;

      // True when we are in the middle of zooming, scrolling, or scaling
      // This lets use know that the user is making an action to the graph manually
      bool m_actionInProgress;

      // Touch functionality for the graph area
      C1.Win.TouchToolKit.C1TouchEventProvider m_touchEventProvider;

      // The item that is checked in the context menu
      ToolStripMenuItem m_selectedContextMenuItem;

      // The selected menu item
      C1Command m_selectedMainMenuItem;
      
      // True when the user has already changed the bounds of the axis
      bool m_userSetAxis;

      // Thread Lock object to protect shared data
      protected Object m_lock = new Object();

      // List of lines to display
      List<GraphLine> m_lines;

      // The number of times the tab has been used since the last hide
      int m_usageCount;

      public GraphTab( C1DockingTab tabGroup, C1DockingTabPage page, C1Chart chart ) : base( tabGroup, page )
      {
         lock ( m_lock )
         {
            // Record the number of time the tab is used
            m_usageCount = -1;

            // Set the chart and the line color wheel
            m_chart = chart;
            // The color wheel and m_lines must both exist before the closing Hide, whose Clear
            // resets and empties them.
            ColorWheel = new ColorWheel();

            // Create the touch event provider
            m_touchEventProvider = new C1.Win.TouchToolKit.C1TouchEventProvider();

            // Change the Manipulation mode
            m_touchEventProvider.ManipulationMode = ( ManipulationModes.Scale );

            // Set up the chart for touch input
            m_touchEventProvider.SetEnableTouchEvents( m_chart, true );

            // Hook the manipulation methods
            m_touchEventProvider.ManipulationDelta += new EventHandler<C1.Win.TouchToolKit.ManipulationDeltaEventArgs>( TouchEvent_ManipulationDelta );
            m_touchEventProvider.DoubleTapped += new EventHandler<C1.Win.TouchToolKit.DoubleTappedEventArgs>( TouchEvent_DoubleTapped );

            // Hook the tab visibility events
            page.VisibleChanged += new EventHandler( TabVisibleChanged );

            // Hook the draw data event for scrollable graphs
            m_chart.DrawDataSeries += new DrawDataSeriesEventHandler( DrawDataSeries );

            // Create the list of experiment data
            m_lines = new List<GraphLine>();

            // Hook the mouse events attached to the chart
            m_chart.MouseDown += new MouseEventHandler( MouseDown );
            m_chart.MouseUp += new MouseEventHandler( MouseUp );

            // workaround C1 control bug
            tabGroup.TabPageClosing += TabPageClosing;

            // Set the default settings for the graph area
            m_chart.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;
            m_chart.ChartGroups[1].ChartType = Chart2DTypeEnum.HiLoOpenClose;
            m_chart.ChartGroups[1].HiLoData.FullWidth = true;
            m_chart.ChartArea.AxisX.AnnoFormat = FormatEnum.LongMonthDayHourMin;
            m_chart.ChartArea.AxisX.Text = "Time";
            m_chart.ChartArea.AxisY.Text = "";

            // Round the graph area
            m_chart.ChartArea.Style.Border.BorderStyle = BorderStyleEnum.Shaded;
            m_chart.ChartArea.Style.Border.Rounding.All = 5;

            // Enable Chart Interactions
            m_chart.Interaction.Enabled = true;
            m_chart.Interaction.IsDefault = false;

            // Set the tool tip
            m_chart.ToolTip.AutomaticDelay = 500;
            m_chart.ToolTip.AutoPopDelay = 5000;
            m_chart.ToolTip.Enabled = true;
            m_chart.ToolTip.InitialDelay = 500;
            m_chart.ToolTip.PlotElement = PlotElementEnum.Point;
            m_chart.ToolTip.ReshowDelay = 100;
            m_chart.ToolTip.SelectAction = SelectActionEnum.MouseOver;

            // Format the graph
            m_chart.Header.Text = "";

            // Format the legend
            m_chart.Legend.Style.Border.BorderStyle = BorderStyleEnum.Dashed;
            m_chart.Legend.Style.Autowrap = true;
            m_chart.Legend.Visible = false;

            // Set the default interaction
            ResetLeftClickAction();

            // Save the default chart settings
            m_defaultSettings = m_chart.SaveChartToString();

            // Lets hide the tab instead of closing it -- by default show the tab
            Hide();
         }
      }

      /// <summary>
      /// The two bands are the space between the chart area and the plot area. The left band runs
      /// from the chart area's left edge to the plot area and is as tall as the plot. The bottom
      /// band lies under the plot, down to the chart area's bottom, and is as wide as the left band
      /// plus the plot. Both are converted to screen coordinates to match Cursor.Position, and the
      /// edges themselves do not count.
      /// </summary>
      public static bool CursorIsWithinChartAxis( C1Chart chart )
      {
         // Get the current cursor position
         Point mouse = Cursor.Position;

         // Lets get the absolute position of the Y Axis
         Rectangle r = new Rectangle();
         r.X = chart.ChartArea.Location.X;
         r.Y = chart.ChartArea.PlotArea.Location.Y;
         r.Width  = chart.ChartArea.PlotArea.Location.X - chart.ChartArea.Location.X;
         r.Height = chart.ChartArea.PlotArea.Size.Height;
         Rectangle leftAxis = chart.RectangleToScreen( r );

         // Lets get the absolute position of the X Axis
         Rectangle b = new Rectangle();
         b.X = r.X;
         b.Y = r.Y + chart.ChartArea.PlotArea.Size.Height;
         b.Width  = r.Width + chart.ChartArea.PlotArea.Size.Width;
         b.Height = chart.ChartArea.Location.Y + chart.ChartArea.Size.Height - ( chart.ChartArea.PlotArea.Location.Y + chart.ChartArea.PlotArea.Size.Height );
         Rectangle bottomAxis = chart.RectangleToScreen( b );

         // Check to see if we mouse move is within the axisies
         return ( mouse.X > leftAxis.Left && mouse.X < leftAxis.Right  && mouse.Y < leftAxis.Bottom   && mouse.Y > leftAxis.Top ) ||
                ( mouse.X > bottomAxis.Left && mouse.X < bottomAxis.Right && mouse.Y < bottomAxis.Bottom && mouse.Y > bottomAxis.Top );
      }

      /// <summary>
      /// Cursor.Position is in screen coordinates, so the plot rectangle is converted before the
      /// test. A cursor exactly on an edge counts as outside.
      /// </summary>
      public static bool CursorIsWithinPlotArea( C1Chart chart )
      {
         // Get the current cursor position
         Point mouse = Cursor.Position;

         // Lets get the absolute position of the plot area
         Rectangle r = new Rectangle();
         r.X = chart.ChartArea.PlotArea.Location.X;
         r.Y = chart.ChartArea.PlotArea.Location.Y;
         r.Width = chart.ChartArea.PlotArea.Size.Width;
         r.Height = chart.ChartArea.PlotArea.Size.Height;
         Rectangle rect = chart.RectangleToScreen(r);

         // Check to see if we mouse move is within the axisies
         return  ( mouse.X > rect.Left && mouse.X < rect.Right && mouse.Y < rect.Bottom && mouse.Y > rect.Top );
      }

      public static bool CursorIsWithinChart(C1Chart chart)
      {
         // Get the current cursor position
         Point mouse = Cursor.Position;

         // Lets get the absolute size of the chart area
         Rectangle r = new Rectangle();
         r.X = chart.Location.X;
         r.Y = chart.Location.Y;
         r.Width  = chart.Size.Width;
         r.Height = chart.Size.Height;
         Rectangle rect = chart.RectangleToScreen( r );

         // Check to see if we mouse move is within the axisies
         return (mouse.X > rect.Left && mouse.X < rect.Right && mouse.Y < rect.Bottom && mouse.Y > rect.Top);
      }

      /// <summary>
      /// Is -1 only during construction; each Hide or accepted close adds one.
      /// </summary>
      public int UsageCount
      {
         get
         {
            lock ( m_lock )
            {
               return m_usageCount;
            }
         }
      }

      /// <summary>
      /// Replaces all content. Clear reloads the default chart, so lines, axes, header and name are
      /// applied after it. The work runs between BeginUpdate and EndUpdate so the chart redraws
      /// once.
      /// </summary>
      public void SetProperties( GraphProperties settings )
      {
         lock ( m_lock )
         {
            // Prepare the chart to recieve updates
            m_chart.BeginUpdate();

            // Clear out any readings 
            Clear();

            // Add all the data to the list
            foreach( GraphLine line in settings.Lines ) Add( line ); 

            // Turn user axis off if we are automatically scalling
            m_userSetAxis = ( settings.AutoMaxX ? false : true );

            // Adjust the axis boundaries
            m_chart.ChartArea.AxisX.AutoMax = settings.AutoMaxX;
            m_chart.ChartArea.AxisX.AutoMin = settings.AutoMinX;
            m_chart.ChartArea.AxisY.AutoMin = settings.AutoY;
            m_chart.ChartArea.AxisY.AutoMax = settings.AutoY;
            // The X axis works in OLE automation dates, so DateTime values are converted to days.
            if ( !settings.AutoMaxX ) m_chart.ChartArea.AxisX.Max = settings.MaxX.ToOADate();
            if ( !settings.AutoMinX ) m_chart.ChartArea.AxisX.Min = settings.MinX.ToOADate();
            if ( !settings.AutoY )
            {
               m_chart.ChartArea.AxisY.Max = settings.MaxY;
               m_chart.ChartArea.AxisY.Min = settings.MinY;
            }

            // Keep the y axis1 and axis2 bounds the same
            m_chart.ChartArea.AxisY2.Max = m_chart.ChartArea.AxisY.Max;
            m_chart.ChartArea.AxisY2.Min = m_chart.ChartArea.AxisY.Min;
            m_chart.ChartArea.AxisY2.Visible = false;

            // Set the chart header and make sure we have the correct font and size
            m_chart.Header.Text = settings.Header;
            m_chart.Header.Style.Font = new Font( "Tahoma", 8, FontStyle.Bold );
            m_chart.Header.Visible = ( m_chart.Header.Text.Length == 0 ? false : true );

            // Set the tab name 
            TabName = settings.TabName;
            // Clear blanked TabName, so an empty name here means the settings gave none. A single
            // line lends its own name; otherwise a numbered name is taken from m_index, which is
            // static and shared by every graph tab.
            if( TabName.Length == 0 )
            {
               // The name is blank so set a a name based on the first line
               if( settings.Lines.Count == 1 )
               {
                  TabName = settings.Lines[0].Name;
               }
               else
               {
                  // Lets make a generic page name and increment the counter
                  TabName = "Graph " + m_index;
                  m_index++;
               }
            }

            // Show the legend if applicable
            m_chart.Legend.Visible = settings.ShowLegend;

            // Refresh the chart once all the update are done
            m_chart.EndUpdate();
         }
      }

      public GraphProperties Properties
      {
         get
         {
            lock ( m_lock )
            {
               // Save the properties used by the graphical user interface
               GraphProperties settings = new GraphProperties();
               // This is a new list, so callers can add or remove lines without touching m_lines.
               // The GraphLine objects themselves are shared.
               settings.Lines = new List<GraphLine>( m_lines );
               settings.AutoMaxX = m_chart.ChartArea.AxisX.AutoMax;
               settings.AutoMinX = m_chart.ChartArea.AxisX.AutoMin;
               // SetProperties applies AutoY to both Y limits, so either limit being automatic
               // reads back as automatic.
               settings.AutoY    = m_chart.ChartArea.AxisY.AutoMax || m_chart.ChartArea.AxisY.AutoMin;
               settings.MaxX     = DateTime.FromOADate( m_chart.ChartArea.AxisX.Max );
               settings.MinX     = DateTime.FromOADate( m_chart.ChartArea.AxisX.Min );
               settings.MaxY     = m_chart.ChartArea.AxisY.Max;
               settings.MinY     = m_chart.ChartArea.AxisY.Min;
               settings.TabName  = TabName;
               settings.Header   = m_chart.Header.Text;
               settings.ShowLegend = m_chart.Legend.Visible;
               return settings;
            }
         }
      }

      // Color wheel of line colors
      public ColorWheel ColorWheel
      {
         get
         {
            lock( m_lock )
            {
               return m_colorWheel;
            }
         }

         private set
         {
            m_colorWheel = value;
         }
      }

      /// <summary>
      /// Matches on both the data tab and the name. The name comparison is ordinal and
      /// case-sensitive.
      /// </summary>
      public bool ContainsLine( DataTab data, string name )
      {
         lock ( m_lock )
         {
            bool containsLine = false;
            foreach( GraphLine line in m_lines )
            {
               if( line.Data == data && line.Name == name )
               {
                  containsLine = true;
                  break;
               }
            }
            return containsLine;
         }
      }

      /// <summary>
      /// Both menu items must be non-null, because they are checked after the interaction is set.
      /// The previously checked items are unchecked first, so at most one of each stays checked.
      /// </summary>
      public void SetLeftClickAction( Interactions action, AxisFlagEnum axis, ToolStripMenuItem contextMenuItem, C1Command mainMenuItem )
      {
         lock ( m_lock )
         {
            // Uncheck the last contex menu item that was checked
            if( m_selectedContextMenuItem != null ) m_selectedContextMenuItem.Checked = false;

            // Remember the current context menu item
            m_selectedContextMenuItem = contextMenuItem;

            // Uncheck the last main menu item that was checked
            if( m_selectedMainMenuItem != null ) m_selectedMainMenuItem.Checked = false;

            // Remember the current main menu item
            m_selectedMainMenuItem = mainMenuItem;

            // Perform the action
            SetInteraction( action, axis );

            // Check the context menu item
            m_selectedContextMenuItem.Checked = true;

            // Check the main menu item
            m_selectedMainMenuItem.Checked = true;
         }
      }

      /// <summary>
      /// The remembered items lose their check marks but stay referenced, so a later
      /// SetLeftClickAction unchecks them again.
      /// </summary>
      public void ResetLeftClickAction()
      {
         // m_lock is a re-entrant Monitor lock, so nested calls from locked methods on the same
         // thread, such as AutoScale or MouseUp, do not block.
         lock ( m_lock )
         {
            // Uncheck the last contex menu they was checked
            if( m_selectedContextMenuItem != null ) m_selectedContextMenuItem.Checked = false;

            // Uncheck the last main menu item that was checked
            if( m_selectedMainMenuItem != null ) m_selectedMainMenuItem.Checked = false;

            // Perform the action
            SetInteraction( GraphTab.Interactions.Scroll, AxisFlagEnum.AxisX | AxisFlagEnum.AxisY );
         }
      }

      /// <summary>
      /// Also restores the chart area's default location and size before switching all four limits
      /// to automatic and clearing the user-set flag.
      /// </summary>
      public void AutoScale()
      {
         lock ( m_lock )
         {
            // Reset the Axis ranges to defaults
            m_chart.ChartArea.ResetLocationDefault();
            m_chart.ChartArea.ResetSizeDefault();

            // Autoscale the axiesx
            m_chart.ChartArea.AxisX.AutoMax = true;
            m_chart.ChartArea.AxisX.AutoMin = true;
            m_chart.ChartArea.AxisY.AutoMax = true;
            m_chart.ChartArea.AxisY.AutoMin = true;
            m_userSetAxis = false;

            // Reset the left click action
            ResetLeftClickAction();
         }
      }

      public void Print()
      {
         lock ( m_lock )
         {
            // Check the dialog result
            try
            {
               // Create a print event object
               PrintDocument pe = new PrintDocument();
               pe.PrintPage += new PrintPageEventHandler( PrintPageEvent );

               // Set the margins of print document
               pe.DefaultPageSettings.Margins = new Margins( 25, 75, 25, 75 );               

               // Set Landscape Orientation
               pe.DefaultPageSettings.Landscape = true;

               // Create the print dialog
               PrintDialog dialog = new PrintDialog();
               dialog.AllowSomePages = true;
               dialog.ShowHelp = true;
               dialog.Document = pe;

               // Print the document if the dialog result is okay
               if( dialog.ShowDialog( m_chart ) == DialogResult.OK ) 
               {
                  pe.Print();
                  ControLogForm.StatusLog.Add( "'" + TabName + "' graph printed" );
               }
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.Add( "Unable to Print Graph: " + exception.Message );
               MessageBox.Show( exception.Message, "Unable to Print Graph", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
         }
      }

      public void Save()
      {
         lock ( m_lock )
         {
            try
            {
               SaveFileDialog dialog;

               // Configure save file dialog
               dialog = new SaveFileDialog();
               dialog.Title = "Save " + TabName;
               dialog.Filter = "Bitmap (*.bmp)|*.bmp|" +
                               "Graphics Interchange Format (*.gif)|*.gif|" +
                               "Joint Photographic Experts Group (*.jpg)|*.jpg|" +
                               "W3C Portable Network Graphics (*.png)|*.png|" +
                               "EMF Enhanced Metafile Format (*.emf)|*.emf";

               // Select the last file format used
               if( ControLogForm.GraphFileFormat == ImageFormat.Bmp  ) dialog.FilterIndex = 1;
               if( ControLogForm.GraphFileFormat == ImageFormat.Gif  ) dialog.FilterIndex = 2;
               if( ControLogForm.GraphFileFormat == ImageFormat.Jpeg ) dialog.FilterIndex = 3;
               if( ControLogForm.GraphFileFormat == ImageFormat.Png  ) dialog.FilterIndex = 4;
               if( ControLogForm.GraphFileFormat == ImageFormat.Emf  ) dialog.FilterIndex = 5;

               dialog.FileName = TabName;
               dialog.OverwritePrompt = true;
               dialog.CheckPathExists = true;
               dialog.InitialDirectory = ControLogForm.DataPath;
               dialog.RestoreDirectory = true;
               dialog.ValidateNames = true;

               // Save graph configuration if application 
               if ( dialog.ShowDialog() == DialogResult.OK )
               {
                  // The file type is based on the filter index value, but remember that index begins at 1
                  ImageFormat format = ImageFormat.Bmp;
                  Cursor.Current = Cursors.WaitCursor;
                  // Any index outside 1 to 5 saves as bitmap.
                  switch ( dialog.FilterIndex )
                  {
                     case 5: format = ImageFormat.Emf; break;
                     case 4: format = ImageFormat.Png; break;
                     case 3: format = ImageFormat.Jpeg; break;
                     case 2: format = ImageFormat.Gif; break;
                     case 1: default: format = ImageFormat.Bmp; break;
                  }

                  // Save the fiel to disk an issue a status update
                  m_chart.SaveImage( dialog.FileName, format );

                  // Update the data path and graph file format based on the last save
                  ControLogForm.DataPath = System.IO.Path.GetDirectoryName( dialog.FileName );
                  ControLogForm.GraphFileFormat = format;

                  // Notify the user of the changes
                  ControLogForm.StatusLog.Add( "'" + TabName + "' graph saved to file \"" + System.IO.Path.GetFileName( dialog.FileName ) + "\"" );
               }
            }
            catch ( Exception exception )
            {
               ControLogForm.StatusLog.Add( "Unable to Save Graph: " + exception.Message );
               MessageBox.Show( exception.Message, "Unable to Save Graph", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            finally
            {
               // Also restores the cursor when the dialog is cancelled or saving fails.
               Cursor.Current = Cursors.Default;
            }

         }
      }

      public override void CloseTab()
      {
         lock ( m_lock )
         {
            if ( AskToClose() == DialogResult.Yes )
            {
               Hide();
            }
         }
      }

      /// <summary>
      /// Clear runs before the base hide, and every hide counts as one more use.
      /// </summary>
      public override void Hide()
      {
         lock ( m_lock )
         {
            Clear();
            base.Hide();
            m_usageCount++;
         }
      }

      public void UpdateGraph()
      {
         lock ( m_lock )
         {
            try
            {
               //
               // NOTE: We have some data.  Lets plot the result
               //
               m_chart.BeginUpdate();

               // We are replotting the data so clear out the y axis label
               m_chart.ChartArea.AxisY.Text = "";

               // We have four hilo data stack and three xy plot data stacks
               // Label each of those data stacks uniquely.  The string array
               // below will hold an index pointer to identify a label to the correct
               // data stack.  So, we can have up to four hilo data stacks and three
               // xyplot data staked that will be uniquely referenced.
               int[] plotIndex = { 0, 0 };

               // Iterate the display list and draw all the lines in the list
               foreach( GraphLine line in m_lines )
               {
                  // Get a reference to the data stack identified by the hilo flag
                  ChartGroup group = line.IsHiLowPlot() ? m_chart.ChartGroups[1] : m_chart.ChartGroups[0];
                  // plotIndex[0] counts every line, because Add gives every line a group-0 series.
                  // plotIndex[1] counts only high/low lines, which also get a group-1 series. Both
                  // counters therefore walk the series in the order Add created them, so m_lines
                  // must stay in that same order.
                  int i = line.IsHiLowPlot() ? plotIndex[1] : plotIndex[0];

                  // Set the label to the correct node
                  group.ChartData[i].Label = line.LegendName;

                  // Update the plot the data value if we have data
                  if ( line.Valid == true )
                  {
                     // Give the label a pointer to the correct data stack
                     group.ChartData[i].X.CopyDataIn( line.X );

                     // Hi Low plots have more data --> Hi, Low , and Open values
                     if( line.IsHiLowPlot() == true )
                     {
                        // Y and Y2 take HiLo[1], and Y1 and Y3 take HiLo[0]. HiLo[2] is drawn
                        // separately below as this line's group-0 series, overlaid on the bars.
                        group.ChartData[i].Y.CopyDataIn(  line.HiLo[1] );
                        group.ChartData[i].Y1.CopyDataIn( line.HiLo[0] );
                        group.ChartData[i].Y2.CopyDataIn( line.HiLo[1] );
                        group.ChartData[i].Y3.CopyDataIn( line.HiLo[0] );

                        // Copy down the open values into chartgroup 0
                        m_chart.ChartGroups[0].ChartData[plotIndex[0]].X.CopyDataIn( line.X );
                        m_chart.ChartGroups[0].ChartData[plotIndex[0]].Y.CopyDataIn( line.HiLo[2] );
                     }
                     else
                     {
                        group.ChartData[i].Y.CopyDataIn( line.Y );
                     }
                  }

                  // Keep the y axis1 and axis2 bounds the same
                  m_chart.ChartArea.AxisY2.Max = m_chart.ChartArea.AxisY.Max;
                  m_chart.ChartArea.AxisY2.Min = m_chart.ChartArea.AxisY.Min;
                  m_chart.ChartArea.AxisY2.Visible = false;

                  // Do not list the units twice on the y axis
                  var units = line.Unit.Contains( "psi" ) ? "psi" : line.Unit;
                  if( m_chart.ChartArea.AxisY.Text.Contains( units ) == false )
                  {
                     if( m_chart.ChartArea.AxisY.Text.Length > 0 ) m_chart.ChartArea.AxisY.Text += ", ";
                     m_chart.ChartArea.AxisY.Text += units;
                  }

                  // Incerment the plot counters
                  if( line.IsHiLowPlot() == true ) plotIndex[1] += 1;
                  // Group 0 advances for every line, including high/low ones, whose open values
                  // occupy a group-0 series.
                  plotIndex[0] += 1;
               }

               // Scroll the x axis if we have not manually changed it
               // Second guess the user if they have not zoomed in to a second run pass the end time boundary
               if ( m_actionInProgress == false && m_userSetAxis == false && m_chart.ChartArea.AxisX.AutoMax == false )
               {
                  // X values are OLE automation dates in days, so UnitMajor is a fraction of a
                  // day. With Max at 12:00 and UnitMajor of one hour (about 0.0417), auto-max is
                  // turned back on only while the clock is before 13:00, so the axis follows new
                  // readings again. After that point the fixed window stays.
                  DateTime unitMajor = DateTime.FromOADate( m_chart.ChartArea.AxisX.Max + m_chart.ChartArea.AxisX.UnitMajor );
                  if( DateTime.Now < unitMajor ) m_chart.ChartArea.AxisX.AutoMax = true;
               }

               // Update the graph
               m_chart.EndUpdate();
            }
            catch( Exception exception )
            {
               // Any failure hides the tab, which also clears all lines and settings.
               ControLogForm.StatusLog.ApplicationError( exception ); // Should not get here
               Hide();
            }
         }
      }

      private void Add( GraphLine line )
      {
         // Add a Chart Data series to the chart
         int count = line.IsHiLowPlot() ? 2 : 1;
         for( int i = 0; i < count; i++ )
         {
            ChartDataSeries list = m_chart.ChartGroups[i].ChartData.SeriesList.AddNewSeries();
            list.Label = line.LegendName;
            list.LegendEntry = line.IsHiLowPlot() && i>0 ? false : true;
            if ( line.IsHiLowPlot() == false ) 
            {
               // Only XY lines get the value-at-time tooltip text.
               list.TooltipText = "{#TEXT}\r\n{#YVAL} @ {#XVAL}";
            }

            // Set the data color to the color used in the data table and record the last color used
            if( this.ColorWheel.ColorIsValid( line.Color ) == true )
            {
               list.LineStyle.Color = line.Color;
               this.ColorWheel.CurrentColor = line.Color;
            }
            else
            {
               list.LineStyle.Color = line.Color = this.ColorWheel.NextColor;
            }
            
            // Ignore group 1 aspects since we are overlaying hilo plots on the last data series of group zero
            if( i < 1 )
            {
               list.SymbolStyle.Shape = line.SymbolShape;
               list.SymbolStyle.Color = line.Color;

               if( line.Smoothed == true )
               {
                  // Smooth the transition between line segments
                  list.FitType = FitTypeEnum.Spline;
                  list.PlotFilter = 1;
                  list.PlotFilterMethod = PlotFilterMethodEnum.ClosestToPrevious;
               }
               else
               {
                  // Do not smooth the transition from valid to null values
                  list.FitType = FitTypeEnum.Line;
                  list.PlotFilter = 1;
                  list.PlotFilterMethod = PlotFilterMethodEnum.AllNulls;
               }

               // Apply data label property only when group == 0
               if( line.ShowDataLabel == true ) 
               {
                  // Show the data label
                  list.DataLabel.Compass = LabelCompassEnum.East;
                  list.DataLabel.Offset = 5;
                  list.DataLabel.Filter = line.DataLabelFilter;
                  list.DataLabel.Connected = true;
                  list.DataLabel.Text = "{#YVAL}";
                  list.DataLabel.Visible = true   ;
               }
            }
            else
            {
               // Overlaying the open value of the hilo over data series zero means we have to follow any lead text setting
               list.PlotFilter = 1;
               list.PlotFilterMethod = PlotFilterMethodEnum.AllNulls;
            }
         }
         
         // Add the line to the list
         m_lines.Add( line );
      }

      private void Clear()
      {
         // Callers already hold m_lock. Resetting and reloading the snapshot drops every series,
         // so m_lines and the color wheel are cleared with it to stay in step.
         m_chart.Reset();
         m_chart.LoadChartFromString( m_defaultSettings );
         m_lines.Clear();
         TabName = "";
         this.ColorWheel.Reset();
      }

      void SetInteraction( GraphTab.Interactions action, AxisFlagEnum axis )
      {
         // Save which interaction is being used
         m_action = action;

         // Save the axis the action is being applied to
         m_axis = axis;

         // Lets save the interaction name we which to assign
         string n = "";
         // The chart's own action names differ from the enum: Scroll maps to "Translate". The
         // chosen action gets the left button on the given axes, and every other action loses its
         // button, so only one runs on a left drag. Modifier keys are cleared on all of them.
         switch( action )
         {
            case Interactions.Zoom:     n = "Zoom"; break;
            case Interactions.Scale:    n = "Scale"; break;
            case Interactions.Scroll:   n = "Translate"; break;
         }

         // Lets assign the button to the action
         foreach( C1.Win.C1Chart.Action a in m_chart.Interaction.Actions )
         {
            a.Modifier = Keys.None;
            if( a.Name == n )
            {
               a.Axis = axis;
               a.MouseButton = MouseButtons.Left;
            }
            else
            {
               a.MouseButton = MouseButtons.None;
            }
         }
      }

      private void MouseDown( object sender, MouseEventArgs e )
      {
         lock ( m_lock )
         {
            try
            {
               // Check to see if we have have an button down event inside the chart area while panning
               if ( e.Button.Equals( MouseButtons.Left ) && CursorIsWithinPlotArea( m_chart ) )
               {
                  // Show the pan cursor
                  if( m_action == GraphTab.Interactions.Scroll ) Cursor.Current = Cursors.NoMove2D;

                  // Note, we are in the middle of an action
                  m_actionInProgress = true;
               }
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
            }
         }
      }

      private void MouseUp( object sender, MouseEventArgs e )
      {
         lock ( m_lock )
         {
            try
            {
               // Check to see if we have a mouse up event ouside the chart area while panning
               if ( e.Button.Equals( MouseButtons.Left ) && CursorIsWithinChart( m_chart ) )
               {
                  // Restore the mouse cursor and reset the action to the default
                  if( m_action == GraphTab.Interactions.Scroll ) Cursor.Current = Cursors.Default;
                  // Every left release inside the chart restores Scroll on both axes, so a Zoom or
                  // Scale chosen from a menu applies to a single drag.
                  ResetLeftClickAction();

                  // Lets note that we just finished an action and that we might need to do something
                  m_actionInProgress = false;
               }
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
            }
         }
      }

      private void DrawDataSeries( object sender, DrawDataSeriesEventArgs e )
      {
         lock ( m_lock )
         {
            try
            {
               // Check to see if the user has moved the graph axis
               if( m_actionInProgress == true && m_action == GraphTab.Interactions.Scroll )
               {
                  m_userSetAxis = false;
               }
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
            }
         }
      }

      private void TabVisibleChanged( object sender, EventArgs e )
      {
         lock ( m_lock )
         {
            try
            {
               // Reset the left click action in case we have to hide the tab instead of close it
               if( IsSelected == false ) ResetLeftClickAction();
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
               Hide();
            }
         }
      }

      // The print document event that draws the contents of the window
      private void PrintPageEvent( System.Object sender, PrintPageEventArgs ev )
      {
         // PrintDocument.Print raises this on the thread that already holds m_lock in Print, so
         // the re-entrant lock does not block.
         lock ( m_lock )
         {
            try
            {
               // Draw the document 
               m_chart.Draw( ev.Graphics, ev.MarginBounds );
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
            }
         }
      }

      // Thie is a bug workaround
      // The suggested fix is to hide all tabs before close is call
      private void TabPageClosing( object sender, TabPageCancelEventArgs e )
      {
         lock ( m_lock )
         {
            try
            {
               // Reacts only when this tab's own page closes. It clears the graph and counts a use
               // as Hide does, while the page itself goes on to close.
               if ( IsThisPage( e.TabPage ) )
               {
                  if ( AskToClose() == DialogResult.Yes )
                  {
                     Clear();
                     m_usageCount++;
                  }
                  else
                  {
                     e.Cancel = true;
                  }
               }
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
            }
         }
      }

      // Handles the touch event for the user double-tapping on the screen
      private void TouchEvent_DoubleTapped( object sender, DoubleTappedEventArgs e )
      {
         lock ( m_lock )
         {
            try
            {
               // The user double-tapped on the screen --> So autoscale the axis range
               if( e.TargetControl == m_chart && e.PointerDeviceType == PointerDeviceType.Touch && GraphTab.CursorIsWithinChartAxis( m_chart ) == false )
               {
                  m_chart.ChartArea.AxisX.AutoMax = true;
                  m_chart.ChartArea.AxisX.AutoMin = true;
                  m_chart.ChartArea.AxisY.AutoMax = true;
                  m_chart.ChartArea.AxisY.AutoMin = true;

                  // Lets mark this event as being handled
                  e.Handled = true;
               }

               // Force the screen to refresh
               m_chart.Refresh();
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
            }
         }
      }

      // Handles the touch event for the user pinching on the screen
      private void TouchEvent_ManipulationDelta( object sender, ManipulationDeltaEventArgs e )
      {
         lock ( m_lock )
         {
            try
            {
               // The user pinched the screen to zoom to scale event
               if( e.TargetControl == m_chart && e.PointerDeviceType == PointerDeviceType.Touch )
               {
                  // Zoom on the x axis
                  var xAxisMin   = m_chart.ChartArea.AxisX.Min;
                  var xAxisMax   = m_chart.ChartArea.AxisX.Max;
                  var xAxisRange = xAxisMax - xAxisMin;
                  // The new range is the old range times (2 − Delta.Scale), kept centred on the
                  // old midpoint. With Min 0, Max 10 and a scale of 1.25, t is 12.5, each end
                  // moves in by 1.25 and the axis becomes 1.25 to 8.75. A scale of 1 leaves the
                  // axis unchanged, and a scale below 1 widens it.
                  var t          = xAxisRange * e.Delta.Scale;
                  m_chart.ChartArea.AxisX.Min = xAxisMin + ( t - xAxisRange ) / 2;
                  m_chart.ChartArea.AxisX.Max = xAxisMax - ( t - xAxisRange ) / 2;

                  // Zoom on the y axix
                  var yAxisMin   = m_chart.ChartArea.AxisY.Min;
                  var yAxisMax   = m_chart.ChartArea.AxisY.Max;
                  var yAxisRange = yAxisMax - yAxisMin;
                  // This is the same centred rescaling as on the x axis. With Min 0, Max 100 and a
                  // scale of 0.8, s is 80, each end moves out by 10 and the axis becomes −10 to
                  // 110.
                  var s          = yAxisRange * e.Delta.Scale;
                  m_chart.ChartArea.AxisY.Min = yAxisMin + ( s - yAxisRange ) / 2;
                  m_chart.ChartArea.AxisY.Max = yAxisMax - ( s - yAxisRange ) / 2;

                  // Lets mark this event as being handled
                  e.Handled = true;
               }
            }
            catch( Exception exception )
            {
               ControLogForm.StatusLog.ApplicationError( exception );
            }
         }
      }

      /// <summary>
      /// Always Yes, so CloseTab and TabPageClosing never ask.
      /// </summary>
      private DialogResult AskToClose()
      {
         return DialogResult.Yes;
      }
   }
}
