/*
 * Keeps the PokerStars site settings (visibility, default tournament structure and application
 * folder) and stores them as XML. The shared Instance is read from the options file on first
 * access. It falls back to a default object when the file is missing or cannot be read. Save
 * pushes an object's values into that shared instance and then serializes the object to the same
 * file, so later readers of Instance see the edits. The converter at the end makes the tournament
 * structure a fixed-choice property in property editors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

using BradeBex.Environment;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.Poker.PokerSites;
using BradeBex.Utilities;

using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.Poker;

using IO = System.IO;

namespace BradeBex.Poker.PokerSites.Options
{
	[XmlRoot(ElementName = "PokerStarsOptions", IsNullable = false)]
	public class PokerStarsOptions : IOptions, IPokerSiteOptions
	{
        /// <summary>
        /// Stays null until Instance is first read; after that, every caller gets this one object,
        /// and Save overwrites its three values.
        /// </summary>
        private static PokerStarsOptions _instance = null;

		public static PokerStarsOptions Instance
		{
			get
			{
				if (_instance == null)
				{
                    try
                    {
                        // The file is named after the class, which gives the same name
                        // "PokerStarsOptions" that Save writes to.
                        string optPath = BradeBex.Environment.Folders.GetOptionsFilePath(typeof(PokerStarsOptions).Name);
                        if (IO.File.Exists(optPath))
                        {
                            using (IO.StreamReader optStream = new IO.StreamReader(optPath))
                            {
                                XmlSerializer optSerializer =
                                  new XmlSerializer(typeof(PokerStarsOptions));
                                // XmlSerializer builds the object with the parameterless
                                // constructor, so any setting absent from the file keeps its field
                                // initializer.
                                _instance =
                                  (PokerStarsOptions)optSerializer.Deserialize(optStream);
                                HMLogger.Instance.Log("Load PokerStarsOptions", 
                                    BelteLin.Infrastructure.Feature.PokerSites);
                                HMLogger.Instance.Log("Visible=" + _instance.Visible.ToString(),
                                    BelteLin.Infrastructure.Feature.PokerSites);
                                HMLogger.Instance.Log("DefaultTournamentStructure=" + 
                                    _instance.DefaultTournamentStructure,
                                    BelteLin.Infrastructure.Feature.PokerSites);
                                HMLogger.Instance.Log("ApplicationFolder=" + _instance.ApplicationFolder,
                                    BelteLin.Infrastructure.Feature.PokerSites);
                            }
                        }
                    }
                    catch (Exception) { }
                    // Reached after a missing file or any exception during reading, which the
                    // empty catch discards; the new object carries the defaults true, "Full Table"
                    // and an empty folder.
                    if (_instance == null)
                    {
                        _instance = new PokerStarsOptions();
                    }
				}
				return _instance;
			}
		}

        /// <summary>
        /// These initializers match the DefaultValue attributes below; XmlSerializer omits a
        /// property whose value equals its DefaultValue, and on load the initializer supplies it
        /// again.
        /// </summary>
        private bool _visible = true;
        private string _defaultTournamentStructure = "Full Table";
        private string _applicationFolder = String.Empty;

        public PokerStarsOptions()
        {
        }

        /// <summary>
        /// Browsable(false) keeps the display name and this flag out of property grids.
        /// </summary>
        [Browsable(false)]
        public string DisplayName
        {
            get { return "PokerStars"; }
        }

        [Browsable(false)]
        public bool HasBrowsableProperties
        {
            get { return true; }
        }

        /// <summary>
        /// Updates the shared instance first, then writes this object to the options file,
        /// replacing its contents. When this is the shared instance, Copy returns at once and only
        /// the write happens. Any failure is only logged by message, so the shared values may
        /// already have changed even though the file was not written.
        /// </summary>
        public void Save()
		{
			try
			{
                Copy(PokerStarsOptions.Instance, this);
				using (IO.StreamWriter optStream = 
					new IO.StreamWriter(BradeBex.Environment.Folders.GetOptionsFilePath("PokerStarsOptions")))
				{
					XmlSerializer optSerializer = new XmlSerializer(typeof(PokerStarsOptions));
					optSerializer.Serialize(optStream, this);
				}
                HMLogger.Instance.Log("Save PokerStarsOptions",
                    BelteLin.Infrastructure.Feature.PokerSites);
                HMLogger.Instance.Log("Visible=" + this.Visible,
                    BelteLin.Infrastructure.Feature.PokerSites);
                HMLogger.Instance.Log("DefaultTournamentStructure=" + 
                    this.DefaultTournamentStructure,
                    BelteLin.Infrastructure.Feature.PokerSites);
                HMLogger.Instance.Log("ApplicationFolder=" + this.ApplicationFolder,
                    BelteLin.Infrastructure.Feature.PokerSites);
			}
			catch (Exception ex)
			{
                HMLogger.Instance.Log(ex.Message);
			}
		}

		#region Copy methods

        /// <summary>
        /// The destination comes first and the source second, and all three settings are copied.
        /// Passing the same object twice does nothing.
        /// </summary>
        public static void Copy(PokerStarsOptions dest, PokerStarsOptions src)
		{
			if (dest == src)
			{
				return;
			}
			dest.Visible = src.Visible;
            dest.DefaultTournamentStructure = src.DefaultTournamentStructure;
            dest.ApplicationFolder = src.ApplicationFolder;
		}

        /// <summary>
        /// Returns a separate object with the same values, so edits to it leave this one untouched.
        /// </summary>
        public PokerStarsOptions Copy()
		{
            PokerStarsOptions copy = new PokerStarsOptions();
			Copy(copy, this);
			return copy;
		}

		#endregion

		[DefaultValue(true)]
		[PropertyOrder(10)]
		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

        [TypeConverter(typeof(PokerStarsTournamentStructureConverter))]
        [DefaultValue("Full Table")]
        [Browsable(true)]
        [PropertyOrder(20)]
        public string DefaultTournamentStructure
        {
            get { return _defaultTournamentStructure; }
            set { _defaultTournamentStructure = value; }
        }

        [DefaultValue("")]
        [PropertyOrder(30)]
        public string ApplicationFolder
        {
            get { return _applicationFolder; }
            set { _applicationFolder = value; }
        }
    }

    /// <summary>
    /// Reporting standard values as both supported and exclusive makes an editor show a drop-down
    /// list and accept only its entries instead of free text.
    /// </summary>
    public class PokerStarsTournamentStructureConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection
          GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList structs = new ArrayList();
            PokerSiteManager.Instance
                .GetPokerSite(PokerSiteType.PokerStars.ToString());
            return new TypeConverter.StandardValuesCollection(
              structs.ToArray(typeof(string))
              );
        }
    }
}
