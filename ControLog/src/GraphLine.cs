/*
 * Describes one plotted series as a DataTab paired with a series name, plus display settings for
 * color, symbol shape, smoothing and data labels. Data queries such as timestamps, values,
 * high/low values, unit and start time are passed on to the DataTab with Name as the key. Every
 * getter and public setter works under the private m_lock. Getters copy the field into a local
 * inside the lock and return it after the lock is released.
 */
using System;

using C1.Win.C1Chart;

namespace ControLog
{
  public class GraphLine
  {
    #region Attributes

    // Private Attributes
    private string m_name;
    /// <summary>
    /// Data and Name have private setters and are assigned only in the constructor, so the pairing
    /// stays fixed for the life of the object.
    /// </summary>
    private DataTab m_data;

    private System.Drawing.Color m_color;
    private SymbolShapeEnum m_symbolShape;
    private bool m_smoothed;

    private bool m_showDataLabel;
    /// <summary>
    /// The DataLabelFilter setter keeps this at 1 or more; the constructor writes 10 to the field
    /// directly.
    /// </summary>
    private int m_dataLabelFilter;

    /// <summary>
    /// Private to this instance, so only this object's own accessors wait on it.
    /// </summary>
    private object m_lock = new object();

    #endregion

    #region Construction, Initialization

    /// <summary>
    /// Binds the series to its DataTab and name and sets the defaults: white, no symbol, not
    /// smoothed, data labels hidden, label filter 10.
    /// </summary>
    public GraphLine(DataTab data, string name)
    {
      Data = data;
      Name = name;
      
      Color = System.Drawing.Color.White;
      SymbolShape = SymbolShapeEnum.None;
      Smoothed = false;

      ShowDataLabel = false;
      m_dataLabelFilter = 10;
    }    

    #endregion

    #region Attribute Access

    public string Name
    {
      get
      {
        string name;

        lock (m_lock)
        {
          name = m_name;
        }

        return name;
      }
      private set
      {
        m_name = value;
      }
    }

    public DataTab Data
    {
      get
      {
        DataTab data;

        lock (m_lock)
        {
          data = m_data;
        }

        return data;
      }
      private set
      {
        m_data = value;
      }
    }

    public System.Drawing.Color Color
    {
      get
      {
        System.Drawing.Color color;

        lock (m_lock)
        {
          color = m_color;
        }

        return color;
      }
      set
      {
        lock (m_lock)
        {
          m_color = value;
        }
      }
    }

    public SymbolShapeEnum SymbolShape
    {
      get
      {
        SymbolShapeEnum symbolShape;

        lock (m_lock)
        {
          symbolShape = m_symbolShape;
        }

        return symbolShape;
      }
      set
      {
        lock (m_lock)
        {
          m_symbolShape = value;
        }
      }
    }

    public bool Smoothed
    {
      get
      {
        bool smoothed;

        lock (m_lock)
        {
          smoothed = m_smoothed;
        }

        return smoothed;
      }
      set
      {
        lock (m_lock)
        {
          m_smoothed = value;
        }
      }
    }

    public bool ShowDataLabel
    {
      get
      {
        bool showDataLabel;

        lock (m_lock)
        {
          showDataLabel = m_showDataLabel;
        }

        return showDataLabel;
      }
      set
      {
        lock (m_lock)
        {
          m_showDataLabel = value;
        }
      }
    }

    #endregion

    #region Public Data Access

    /// <summary>
    /// A case-sensitive substring test of Name against the fixed text, going through the locked
    /// Name getter.
    /// </summary>
    public bool IsHiLowPlot()
    {
      return Name.Contains("U (k=2)");
    }

    /// <summary>
    /// Builds "device: name [unit]", for example DeviceName "Probe", Name "Temp" and unit "C" give
    /// "Probe: Temp [C]"; when the unit is empty the bracket part is left out.
    /// </summary>
    public string LegendName
    {
      get
      {
        string name;

        string unit;

        lock (m_lock)
        {
          // The Data and Name getters take m_lock again while it is already held; Monitor locks
          // are reentrant on the same thread, so this nesting does not block.
          name = Data.DeviceName + ": " + Name;

          unit = Data.SystemUnit(Name);
          if (unit.Length > 0)
            name += " [" + unit + "]";
        }

        return name;
      }
    }

    public string Unit
    {
      get
      {
        string unit;

        lock (m_lock)
        {
          unit = Data.SystemUnit(Name);
        }

        return unit;
      }
    }

    /// <summary>
    /// Unlike Y, HiLo and StartTime, the timestamps are requested without Name, so every series on
    /// the same DataTab asks for the same time axis.
    /// </summary>
    public DateTime[] X
    {
      get
      {
        DateTime[] x;

        lock (m_lock)
        {
          x = Data.TimeStamps();
        }

        return x;
      }
    }

    public double[] Y
    {
      get
      {
        double[] y;

        lock (m_lock)
        {
          y = Data.Values(Name);
        }

        return y;
      }
    }

    public double[][] HiLo
    {
      get
      {
        double[][] hiLo;

        lock (m_lock)
        {
          hiLo = Data.HiLoValues(Name);
        }

        return hiLo;
      }
    }

    public DateTime StartTime
    {
      get
      {
        DateTime time;

        lock (m_lock)
        {
          time = Data.StartTime(Name);
        }

        return time;
      }
    }

    public int DataLabelFilter
    {
      get
      {
        int filter;

        lock (m_lock)
        {
          filter = m_dataLabelFilter;
        }

        return filter;
      }
      set
      {
        lock (m_lock)
        {
          // Values of zero or below are raised to 1, for example 0 or -5 become 1, while 3 is
          // stored as given.
          m_dataLabelFilter = value <= 0 ? 1 : value;
        }
      }
    }

    public bool Valid
    {
      get
      {
        bool isValid;

        lock (m_lock)
        {
          // With no points the && stops early and ContainsName is not called, so a DataTab without
          // data is invalid whatever its names are.
          isValid = (Data.NumberOfPoints > 0) && Data.ContainsName(Name);
        }

        return isValid;
      }
    }

    #endregion
  }
}
