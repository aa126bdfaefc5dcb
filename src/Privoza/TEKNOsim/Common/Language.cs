using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Privoza.TEKNOsim.Common
{
    /// <summary>
    /// A singleton to control translations to different languages
    /// </summary>
    public class Language : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All culture codes mapped to their culture names, use this to check how language param is given to Set
        /// </summary>
        public static Dictionary<string, string> Cultures = new Dictionary<string, string>()
        {
            { "en-US", "Global" },
            { "sv-SE", "Swedish" },
            { "da-DK", "Danish" },
            { "de-DE", "German" },
            { "nn-NO", "Norwegian" },
            { "pl-PL", "Polish" }
        };

        private string _Culture;

        /// <summary>
        /// Instance controlling the language, use Language.Instance[""] to translate a string, or bind to the dictionary through the Current member
        /// </summary>
        public static Language Instance { get; set; }

        static Language()
        {
            // Running SetCulture here creates the first instance, so Instance exists and en-US is
            // applied to the thread that first touches this type.
            SetCulture("en-US");
        }

        /// <summary>
        /// Just here to have a default constructor
        /// </summary>
        public Language()
        {
            // Each construction replaces the static Instance, so the newest object becomes the one
            // Current and SetCulture use.
            Instance = this;
        }

        /// <summary>
        /// Returns the readable language name
        /// </summary>
        public string Name
        {
            get
            {
                // Cultures outside the Cultures list fall back to Global; a null Culture makes
                // TryGetValue throw.
                if (!Cultures.TryGetValue(Culture, out string name))
                {
                    return "Global";
                }

                return name;
            }
        }

        /// <summary>
        /// The current language culture, use exports from Language.Cultures when setting this, will cause a PropertyChanged event, but there is no way to set a binding directly towards this, since it sets a static variable for all the instances
        /// </summary>
        public string Culture
        {
            get
            {
                return _Culture;
            }
            set
            {
                _Culture = value;

                var culture = new CultureInfo(value);

                // Only the calling thread changes culture; other threads keep theirs.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Culture"));
                    // Raising Current makes bindings through Current re-read the indexer
                    // translations.
                    PropertyChanged(this, new PropertyChangedEventArgs("Current"));
                }
            }
        }

        /// <summary>
        /// Translates the given parameter
        /// </summary>
        /// <param name="name">Name of the resource to get a translation from</param>
        /// <returns>Translated string, or an error string is returned</returns>
        public string this[string name]
        {
            get
            {
                // Without a culture argument GetString uses CurrentUICulture, which is why the
                // Culture setter sets both thread cultures.
                string translation = Properties.Resources.ResourceManager.GetString(name);

                if (translation.IsEmpty())
                {
                    return "<Language>";
                }

                // Resources hold line breaks as a backslash followed by n or r, which are turned
                // into real control characters here.
                return translation.Replace("\\n", "\n").Replace("\\r", "\r");
            }
        }

        /// <summary>
        /// Returns itself to allow for binding towards the property change
        /// </summary>
        public Language Current
        {
            get
            {
                return Instance;
            }
        }

        /// <summary>
        /// Gets list of abbreviated day names
        /// </summary>
        public List<string> DayNames
        {
            get
            {
                // DayNames start with Sunday, and each name is cut to three characters, e.g.
                // "Monday" becomes "Mon"; a name shorter than three characters makes Substring
                // throw.
                return new CultureInfo(_Culture).DateTimeFormat
                    .DayNames.Select(a => a.Substring(0, 3)).ToList();
            }
        }

        /// <summary>
        /// Gets list of abbreviated month names
        /// </summary>
        public List<string> MonthNames
        {
            get
            {
                // MonthNames holds 13 entries, and the last is empty for 12-month calendars, so
                // empty names are dropped before cutting, e.g. "January" becomes "Jan".
                return new CultureInfo(_Culture).DateTimeFormat
                    .MonthNames.Where(a => !a.IsEmpty()).Select(a => a.Substring(0, 3)).ToList();
            }
        }

        /// <summary>
        /// Simple method to initialize the singleton and set a given culture
        /// </summary>
        /// <param name="culture">Culture to set the language to</param>
        public static void SetCulture(string culture)
        {
            if (Instance == null)
            {
                Instance = new Language();
            }

            Instance.Culture = culture;
        }

        /// <summary>
        /// A stupid little function to be able to reference this from the converter, to see if Langauge has a given culture
        /// </summary>
        /// <param name="culture">Culture to check, prefered values are found in Language.Cultures.Keys</param>
        /// <returns>True iff Language has that culture</returns>
        public static bool Contains(string culture)
        {
            return Cultures.ContainsKey(culture);
        }
    }

    /// <summary>
    /// Class representing an alternative language, only used for intermediate language config object
    /// </summary>
    public class LanguageItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Bare minimum constructor, just makes the parent reference
        /// </summary>
        /// <param name="parent">Parent object holding this LanguageItem</param>
        public LanguageItem(LanguageItemCollection parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Event handler for any changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Parent to the collection this item is in
        /// </summary>
        [JsonIgnore]
        public LanguageItemCollection Parent { get; set; }

        /// <summary>
        /// For use by bindings, name of the language this item represents
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// For use by bindings, culture this represents
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// Is true iff Name is the same as current culture in Language
        /// </summary>
        [JsonIgnore]
        public bool IsCurrent
        {
            get
            {
                // Compares culture codes, not Name.
                return Culture == Language.Instance.Culture;
            }
        }

        /// <summary>
        /// For use with binding towards a radio button or something else that will set this to true
        /// </summary>
        [JsonIgnore]
        public bool IsChecked
        {
            get
            {
                return Culture == Language.Instance.Culture;
            }
            set
            {
                // Only true selects this item's culture; false, written to the item that was
                // checked before, leaves the user's choice alone.
                if (value)
                {
                    Language.SetCulture(Culture);
                }

                if (PropertyChanged != null)
                {
                    // Every notification goes through this item's own handler with the sibling as
                    // sender, so only listeners on this item hear them; Parent must be set once
                    // anyone subscribes.
                    foreach (LanguageItem item in Parent)
                    {
                        PropertyChanged(item, new PropertyChangedEventArgs("IsChecked"));
                    }

                    PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
                }
            }
        }
    }
}
