/*
 * Keeps the analysis settings (edge scale and bounds, equity model, stack warning, qualified stack
 * limit and future game simulation) in one lazily created shared object. The Instance getter
 * builds it once. It reads the XML options file through XmlSerializer when that file exists and
 * reads cleanly, and otherwise uses the field defaults. Save pushes an edited object's values into
 * the shared object with Copy, then writes the edited object back to the same file. The property
 * attributes drive a property grid: row order, hidden members, defaults, and a drop-down for the
 * equity model string.
 */
#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;

using BelteLin.Infrastructure;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;
using System.ComponentModel;
using System.ComponentModel.Design;
using BradeBex.Environment;

#endregion

namespace BradeBex.Poker.Analysis
{
  /// <summary>
  /// AnalysisOptions for Signleton class. Warning: this class must be Singleton.
  /// </summary>
  [XmlRoot(ElementName = "AnalysisOptions", IsNullable = false)]
  public class AnalysisOptions : IOptions
  {
    #region Private fields

    /// <summary>
    /// _instance
    /// </summary>
    private static AnalysisOptions _instance;

    /// <summary>
    /// _edgeOverride
    /// </summary>
    /// <remarks>no use in UI</remarks>
    private double _edgeOverride = double.MinValue;

    /// <summary>
    /// _edgeOverrideChip
    /// </summary>
    /// <remarks>no use in UI</remarks>
    private double _edgeOverrideChip = double.MinValue;

    /// <summary>
    /// _edgeScale
    /// </summary>
    private double _edgeScale = 1.0;

    /// <summary>
    /// _minimumEdge
    /// </summary>
    private double _minimumEdge = 0.0;

    /// <summary>
    /// _maximumEdge
    /// </summary>
    private double _maximumEdge = 1.0;

    /// <summary>
    /// _equityModel
    /// </summary>
    private EquityModelEnum _equityModel = EquityModelEnum.Auto;

    /// <summary>
    /// _stackSizeWarning
    /// </summary>
    private bool _stackSizeWarning = true;

    /// <summary>
    /// _maximumQualifiedStack
    /// </summary>
    private int _maximumQualifiedStack = 10;

    /// <summary>
    /// _simulateFutureGames
    /// </summary>
    private bool _simulateFutureGames = false;

    /// <summary>
    /// _dynamicPayouts
    /// </summary>
    private bool _dynamicPayouts = false;
    #endregion

    #region Singleton

    /// <summary>
    /// AnalysisOptions Singleton(Instance)
    /// </summary>
    public static AnalysisOptions Instance
    {
      // The file is read only on the first access that finds _instance null. Later calls return
      // the same object, so settings edited through it or copied in by Save reach every caller
      // without rereading the file.
      get
      {
        //
        // If you need thread safety, use a lock around these   
        // typically private fields 
        //
        if (_instance == null)
        {
          // Any exception while building the path, opening or deserializing is swallowed, which
          // leaves _instance null so the default object is used below. If a log call throws after
          // deserialization, the loaded object is kept.
          try
          {
            // ---------------------
            // Reading config file
            // ---------------------
            string pathName = BradeBex.Environment.Folders.GetOptionsFilePath(typeof(AnalysisOptions).Name);

            // A missing file is not an error: nothing is read and the defaults apply.
            if (File.Exists(pathName))
            {
              using (StreamReader sr = new StreamReader(pathName))
              {
                // Deserialize starts from a newly constructed object, so elements absent from the
                // XML keep the field initializer values; for example, a file without
                // MaximumQualifiedStack loads it as 10.
                XmlSerializer s = new XmlSerializer(typeof(AnalysisOptions));
                _instance = (AnalysisOptions)s.Deserialize(sr);

                HMLogger.Instance.Log("Load AnalysisOptions", Feature.Optimization);
                HMLogger.Instance.Log("EdgeScale=" + _instance.EdgeScale, Feature.Optimization);
                HMLogger.Instance.Log("MinimumEdge=" + _instance.MinimumEdge, Feature.Optimization);
                HMLogger.Instance.Log("MaximumEdge=" + _instance.MaximumEdge, Feature.Optimization);
                HMLogger.Instance.Log("EquityModel=" + _instance.EquityModelAsString, Feature.Optimization);
                HMLogger.Instance.Log("StackSizeWarning=" + _instance.StackSizeWarning, Feature.Optimization);
                HMLogger.Instance.Log("MaximumQualifiedStack=" + _instance.MaximumQualifiedStack, Feature.Optimization);
                HMLogger.Instance.Log("SimulateFutureGames=" + _instance.SimulateFutureGames, Feature.Optimization);
              }
            }
          }
          catch (Exception) { }

          // Reached when the file is absent or loading failed. No file is written here; one
          // appears only after Save.
          if (_instance == null)
          {
            // ---------------------
            // Generating config file
            // ---------------------
            _instance = new AnalysisOptions();
          }
        }

        return _instance;
      }
    }

    #endregion

    [Browsable(false)]
    public bool HasBrowsableProperties { get { return true; } }

    /// <summary>
    /// Saving to configuration file
    /// </summary>
    public void Save()
    {
      // Copy(Instance, this) first pushes this object's seven settings into the shared object, so
      // Instance holds them even if the write below fails. Called on the shared object itself,
      // Copy returns at once. Any exception from here on is only logged by its message.
      try
      {
        // ---------------------
        // Assigning current parameters to singleton instance, but I don't know this operation is appropriate.
        // ---------------------
        Copy(Instance, this);

        // This is the same file that Instance reads, because typeof(AnalysisOptions).Name is
        // "AnalysisOptions". This StreamWriter constructor overwrites an existing file.
        using (StreamWriter sw = new StreamWriter(BradeBex.Environment.Folders.GetOptionsFilePath("AnalysisOptions")))
        {
          XmlSerializer ss = new XmlSerializer(typeof(AnalysisOptions));
          // Writes this object, not Instance. XmlSerializer leaves out properties whose value
          // equals their DefaultValue attribute, and loading restores them from the field
          // initializers.
          ss.Serialize(sw, this);
        }

        HMLogger.Instance.Log("Save AnalysisOptions", Feature.Optimization);
        HMLogger.Instance.Log("EdgeScale=" + EdgeScale, Feature.Optimization);
        HMLogger.Instance.Log("MinimumEdge=" + MinimumEdge, Feature.Optimization);
        HMLogger.Instance.Log("MaximumEdge=" + MaximumEdge, Feature.Optimization);
        HMLogger.Instance.Log("EquityModel=" + EquityModelAsString, Feature.Optimization);
        HMLogger.Instance.Log("StackSizeWarning=" + StackSizeWarning, Feature.Optimization);
        HMLogger.Instance.Log("MaximumQualifiedStack=" + MaximumQualifiedStack, Feature.Optimization);
        HMLogger.Instance.Log("SimulateFutureGames=" + SimulateFutureGames, Feature.Optimization);
      }
      catch (Exception ex)
      {
        HMLogger.Instance.Log(ex.Message);
      }
    }

    /// <summary>
    /// Copy values to other object.
    /// </summary>
    /// <param name="dest">copied object</param>
    /// <param name="src">copying object</param>
    public static void Copy(AnalysisOptions dest, AnalysisOptions src)
    {
      // Reference comparison: copying an object onto itself does nothing.
      if (dest == src)
      {
        return;
      }

      // Only these seven settings move; EdgeOverride, EdgeOverrideChip and DynamicPayouts on dest
      // keep their own values. A null dest or src throws NullReferenceException.
      dest.EdgeScale = src.EdgeScale;
      dest.MinimumEdge = src.MinimumEdge;
      dest.MaximumEdge = src.MaximumEdge;
      dest.EquityModel = src.EquityModel;
      dest.StackSizeWarning = src.StackSizeWarning;
      dest.MaximumQualifiedStack = src.MaximumQualifiedStack;
      dest.SimulateFutureGames = src.SimulateFutureGames;
    }

    /// <summary>
    /// Copy method: Because of Solidity pattern
    /// </summary>
    /// <returns>cloned object</returns>
    public AnalysisOptions Copy()
    {
      // The clone starts from the field defaults, so its override values and DynamicPayouts are
      // defaults, not this object's.
      AnalysisOptions dest = new AnalysisOptions();
      Copy(dest, this);
      return dest;
    }


    /// <summary>
    /// Hidden from the grid and starting at double.MinValue; within this class it is neither logged
    /// nor copied.
    /// </summary>
    [Browsable(false)] 
    public double EdgeOverride
    {
      get { return _edgeOverride; }
      set { _edgeOverride = value; }
    }

    [Browsable(false)]
    public double EdgeOverrideChip
    {
      get { return _edgeOverrideChip; }
      set { _edgeOverrideChip = value; }
    }

    /// <summary>
    /// PropertyOrder places grid rows in steps of ten. DefaultValue lets the grid mark changes from
    /// 1.0 and lets XmlSerializer skip writing 1.0.
    /// </summary>
    [PropertyOrder(10)]
    [DefaultValue(1.0)]
    public double EdgeScale
    {
      get { return _edgeScale; }
      set { _edgeScale = value; }
    }

    [PropertyOrder(20)]
    [DefaultValue(0.0)]
    public double MinimumEdge
    {
      get { return _minimumEdge; }
      set { _minimumEdge = value; }
    }

    [PropertyOrder(30)]
    [DefaultValue(1.0)]
    public double MaximumEdge
    {
      get { return _maximumEdge; }
      set { _maximumEdge = value; }
    }

    /// <summary>
    /// String form of _equityModel for the grid: the getter returns the enum's Description text,
    /// and the converter limits the choices to the three descriptions.
    /// </summary>
    [TypeConverterAttribute(typeof(EquityModelConverter))]
    [PropertyOrder(40)]
    [DefaultValue("Auto")]
    public string EquityModelAsString
    {
      get { return MiscUtil.GetEnumDescription(_equityModel); }
      set
      {
        // Exact, case-sensitive comparison with the Description strings; anything else, including
        // null or "icm", becomes Auto.
        if (value == MiscUtil.GetEnumDescription(EquityModelEnum.ICM))
        {
          _equityModel = EquityModelEnum.ICM;
        }
        else if (value == MiscUtil.GetEnumDescription(EquityModelEnum.Chip))
        {
          _equityModel = EquityModelEnum.Chip;
        }
        else
        {
          _equityModel = EquityModelEnum.Auto;
        }
      }
    }

    /// <summary>
    /// Uses the same backing field as EquityModelAsString. This enum form is the one Copy
    /// transfers; it is hidden from the grid, though XmlSerializer still writes it.
    /// </summary>
    [Browsable(false)]
    public EquityModelEnum EquityModel
    {
      get { return _equityModel; }
      set { _equityModel = value; }
    }

    [PropertyOrder(50)]
    [DefaultValue(true)]
    public bool StackSizeWarning
    {
      get { return _stackSizeWarning; }
      set { _stackSizeWarning = value; }
    }

    [PropertyOrder(60)]
    [DefaultValue(10)]
    public int MaximumQualifiedStack
    {
      get { return _maximumQualifiedStack; }
      set { _maximumQualifiedStack = value; }
    }

    [PropertyOrder(70)]
    [DefaultValue(false)]
    public bool SimulateFutureGames
    {
      get { return _simulateFutureGames; }
      set { _simulateFutureGames = value; }
    }

    [Browsable(false)]
    [PropertyOrder(80)]
    [DefaultValue(false)]
    [Category("Options_Category_General")]
    public bool DynamicPayouts
    {
      get
      {
        return false;
      }
      set
      {
        _dynamicPayouts = value;
      }
    }

    #region Nested Types

    /// <summary>
    /// The Description texts are the strings EquityModelAsString reads, writes and saves, so
    /// changing one changes which saved values load as that model.
    /// </summary>
    public enum EquityModelEnum
    {
      [Description("Auto")]
      Auto,
      [Description("ICM")]
      ICM,
      [Description("Chip")]
      Chip,
    }

    /// <summary>
    /// Turns the string property into a grid drop-down. Exclusive standard values mean only listed
    /// entries can be chosen, not free text.
    /// </summary>
    public class EquityModelConverter : StringConverter
    {
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        return true;
      }
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
        return true;
      }
      public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        return new StandardValuesCollection(new string[]
            {MiscUtil.GetEnumDescription(EquityModelEnum.Auto),
            MiscUtil.GetEnumDescription(EquityModelEnum.ICM),
            MiscUtil.GetEnumDescription(EquityModelEnum.Chip)});
      }
    }

    #endregion
  }
}
