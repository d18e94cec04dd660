/*
 * Holds the opponent-model options, edited in a property grid and stored as XML. Instance lazily
 * loads a shared copy from the options file named after the class and logs each value. It falls
 * back to defaults when the file is missing or loading throws. Save copies the edited object into
 * that shared instance first and then writes the edited object to the same file. Range fields hold
 * fractions from 0 to 1, while their properties, and so the XML file, use percentages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using BelteLin.Infrastructure;
using BradeBex.Environment;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.OpponentModel;
using BradeBex.Utilities;

namespace BradeBex.Poker.Analysis
{
    [XmlRoot(ElementName = "AnalysisOpponentOptions", IsNullable = false)]
    public class AnalysisOpponentOptions : IOptions
    {
        /// <summary>
        /// The shared instance, created on the first read of Instance and assigned only by that
        /// getter. Save updates its values in place.
        /// </summary>
        private static AnalysisOpponentOptions _instance;
        private bool _empiricalOpponentModel = true;
        private double _opponentLooseness = 1.0;
        private string _defaultOpponentModelName = "Average";
        /// <summary>
        /// Range bounds are stored as fractions, and the matching properties multiply by 100. So
        /// 1.0 here reads as 100, matching the DefaultValue(100.0) on the Max properties.
        /// </summary>
        private double _opponentOpenRangeMin = 0.0;
        private double _opponentOpenRangeMax = 1.0;
        private double _opponentCall1RangeMin = 0.0;
        private double _opponentCall1RangeMax = 1.0;
        private double _opponentCall2RangeMin = 0.0;
        private double _opponentCall2RangeMax = 1.0;

        public static AnalysisOpponentOptions Instance
        {
            get
            {
                if(_instance == null)
                {
                    try
                    {
                        // The file name comes from the type name, the same name Save writes to, so
                        // both use DataFolder\Options\AnalysisOpponentOptions.xml.
                        var sFileName = BradeBex.Environment.Folders.GetOptionsFilePath(typeof(AnalysisOpponentOptions).Name);
                        if(File.Exists(sFileName))
                        {
                            using(var tr = new StreamReader(sFileName))
                            {
                                var s = new XmlSerializer(typeof(AnalysisOpponentOptions));
                                // XmlSerializer sets the public read-write properties, so
                                // percentages in the file pass through the setters and are stored
                                // as fractions. Values left out of the file keep the field
                                // initializers.
                                _instance = (AnalysisOpponentOptions)s.Deserialize(tr);
                                HMLogger.Instance.Log("Load AnalysisOpponentOptions", Feature.Poker);
                                HMLogger.Instance.Log("EmpiricalOpponentModel=" + _instance.EmpiricalOpponentModel, Feature.Poker);
                                HMLogger.Instance.Log("OpponentLooseness=" + _instance.OpponentLooseness, Feature.Poker);
                                HMLogger.Instance.Log("DefaultOpponentModelName=" + _instance.DefaultOpponentModelName, Feature.Poker);
                                HMLogger.Instance.Log("OpponentOpenRangeMin=" + _instance.OpponentOpenRangeMin, Feature.Poker);
                                HMLogger.Instance.Log("OpponentOpenRangeMax=" + _instance.OpponentOpenRangeMax, Feature.Poker);
                                HMLogger.Instance.Log("OpponentCall1RangeMin=" + _instance.OpponentCall1RangeMin, Feature.Poker);
                                HMLogger.Instance.Log("OpponentCall1RangeMax=" + _instance.OpponentCall1RangeMax, Feature.Poker);
                                HMLogger.Instance.Log("OpponentCall2RangeMin=" + _instance.OpponentCall2RangeMin, Feature.Poker);
                                HMLogger.Instance.Log("OpponentCall2RangeMax=" + _instance.OpponentCall2RangeMax, Feature.Poker);

                            }
                        }
                    }
                    catch(Exception e)
                    {
                    }

                    // An unreadable or malformed file is swallowed and leaves _instance null here,
                    // so defaults are used. A failure while logging after deserialization keeps
                    // the loaded instance.
                    if(_instance == null)
                        _instance = new AnalysisOpponentOptions();
                }
                return _instance;
            }
        }

        public AnalysisOpponentOptions()
        {
        }

        /// <summary>
        /// Hidden from the property grid. Being get-only, it is also not written by XmlSerializer.
        /// </summary>
        [Browsable(false)]
        public bool HasBrowsableProperties
        {
            get { return true; }
        }

        public void Save()
        {
            try
            {
                // Reading Instance may first load it from the file. When this object is the shared
                // instance, Copy returns at once.
                AnalysisOpponentOptions.Copy(AnalysisOpponentOptions.Instance, this);
                using(var tw = new StreamWriter(BradeBex.Environment.Folders.GetOptionsFilePath("AnalysisOpponentOptions")))
                {
                    var s = new XmlSerializer(typeof(AnalysisOpponentOptions));
                    // If opening or writing the file throws, the shared instance already holds the
                    // new values while the file keeps the old ones. The exception message is
                    // logged and not rethrown.
                    s.Serialize(tw, this);
                }
                HMLogger.Instance.Log("Save AnalysisOpponentOptions", Feature.Poker);
                HMLogger.Instance.Log("EmpiricalOpponentModel=" + EmpiricalOpponentModel, Feature.Poker);
                HMLogger.Instance.Log("OpponentLooseness=" + OpponentLooseness, Feature.Poker);
                HMLogger.Instance.Log("DefaultOpponentModelName=" + DefaultOpponentModelName, Feature.Poker);
                HMLogger.Instance.Log("OpponentOpenRangeMin=" + OpponentOpenRangeMin, Feature.Poker);
                HMLogger.Instance.Log("OpponentOpenRangeMax=" + OpponentOpenRangeMax, Feature.Poker);
                HMLogger.Instance.Log("OpponentCall1RangeMin=" + OpponentCall1RangeMin, Feature.Poker);
                HMLogger.Instance.Log("OpponentCall1RangeMax=" + OpponentCall1RangeMax, Feature.Poker);
                HMLogger.Instance.Log("OpponentCall2RangeMin=" + OpponentCall2RangeMin, Feature.Poker);
                HMLogger.Instance.Log("OpponentCall2RangeMax=" + OpponentCall2RangeMax, Feature.Poker);
            }
            catch(Exception e)
            {
                HMLogger.Instance.Log(e.Message);
            }
        }

        /// <summary>
        /// Copies through the public properties, so the percent getters and setters cancel out: a
        /// stored 0.25 reads as 25 and is written back as 0.25. Passing the same object as both
        /// arguments does nothing.
        /// </summary>
        public static void Copy(AnalysisOpponentOptions dest, AnalysisOpponentOptions src)
        {
            if(dest == src)
                return;
            dest.EmpiricalOpponentModel = src.EmpiricalOpponentModel;
            dest.OpponentLooseness = src.OpponentLooseness;
            dest.DefaultOpponentModelName = src.DefaultOpponentModelName;
            dest.OpponentOpenRangeMin = src.OpponentOpenRangeMin;
            dest.OpponentOpenRangeMax = src.OpponentOpenRangeMax;
            dest.OpponentCall1RangeMin = src.OpponentCall1RangeMin;
            dest.OpponentCall1RangeMax = src.OpponentCall1RangeMax;
            dest.OpponentCall2RangeMin = src.OpponentCall2RangeMin;
            dest.OpponentCall2RangeMax = src.OpponentCall2RangeMax;
        }

        /// <summary>
        /// Returns a detached copy, so edits to it leave this object unchanged.
        /// </summary>
        public AnalysisOpponentOptions Copy()
        {
            var result = new AnalysisOpponentOptions();
            AnalysisOpponentOptions.Copy(result, this);
            return result;
        }

        /// <summary>
        /// The fields start at the DefaultValue attributes' values, as XmlSerializer leaves a
        /// value equal to its DefaultValue out of the file; the ranges start at 0 to 1.
        /// </summary>
        [Category("Options_Category_Opponents")]
        [PropertyOrder(10)]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool EmpiricalOpponentModel
        {
            get { return _empiricalOpponentModel; }
            set { _empiricalOpponentModel = value; }
        }

        /// <summary>
        /// Determines how loose some emprical opponent models are.
        /// </summary>
        [Category("Options_Category_Opponents")]
        [PropertyOrder(20)]
        [DefaultValue(1.0)]
        [Browsable(true)]
        public double OpponentLooseness
        {
            get { return _opponentLooseness; }
            set { _opponentLooseness = value; }
        }

        [Category("Options_Category_Opponents")]
        [PropertyOrder(30)]
        [DefaultValue("Average")]
        [TypeConverter(typeof(OpponentModelConverter))]
        public string DefaultOpponentModelName
        {
            get { return _defaultOpponentModelName; }
            set { _defaultOpponentModelName = value; }
        }

        /// <summary>
        /// Limits DefaultOpponentModelName in a property grid to the names listed by
        /// OpponentModelManager, which are read again each time the list is requested. Marking the
        /// values exclusive means typed-in names are not offered.
        /// </summary>
        public class OpponentModelConverter : StringConverter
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
                var arrList = new ArrayList();
                foreach(var sOM in OpponentModelManager.Instance.OpponentModelNames)
                {
                    arrList.Add(sOM);
                }
                return new StandardValuesCollection(arrList.ToArray(typeof(String)));
            }
        }

        [Category("Options_Category_Opponents")]
        [PropertyOrder(40)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double OpponentOpenRangeMin
        {
            // Example: setting 25 stores 0.25, and reading returns 25 again. The setter does no
            // clamping, so values outside 0 to 100 are kept as given.
            get { return 100.0 * _opponentOpenRangeMin; }
            set { _opponentOpenRangeMin = 0.01 * value; }
        }

        [Category("Options_Category_Opponents")]
        [PropertyOrder(50)]
        [Browsable(true)]
        [DefaultValue(100.0)]
        public double OpponentOpenRangeMax
        {
            get { return 100.0 * _opponentOpenRangeMax; }
            set { _opponentOpenRangeMax = 0.01 * value; }
        }

        [Category("Options_Category_Opponents")]
        [PropertyOrder(60)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double OpponentCall1RangeMin
        {
            get { return 100.0 * _opponentCall1RangeMin; }
            set { _opponentCall1RangeMin = 0.01 * value; }
        }

        [Category("Options_Category_Opponents")]
        [PropertyOrder(70)]
        [Browsable(true)]
        [DefaultValue(100.0)]
        public double OpponentCall1RangeMax
        {
            get { return 100.0 * _opponentCall1RangeMax; }
            set { _opponentCall1RangeMax = 0.01 * value; }
        }

        [Category("Options_Category_Opponents")]
        [PropertyOrder(80)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double OpponentCall2RangeMin
        {
            get { return 100.0 * _opponentCall2RangeMin; }
            set { _opponentCall2RangeMin = 0.01 * value; }
        }

        [PropertyOrder(90)]
        [Browsable(true)]
        [DefaultValue(100.0)]
        public double OpponentCall2RangeMax
        {
            get { return 100.0 * _opponentCall2RangeMax; }
            set { _opponentCall2RangeMax = 0.01 * value; }
        }
    }
}
