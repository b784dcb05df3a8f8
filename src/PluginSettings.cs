/*
 * Keeps the plugin's options in the host's property store and turns selected text into a Wikipedia
 * article title. ShowGUI and LanguageNumber read and write m_properties on every access, so
 * nothing is cached and each read sees the latest stored value. languagecodes and languagenames
 * are parallel 113-entry tables, where one index gives a subdomain code and its display name, and
 * LanguageNumber is the index into both. WikiCode does not touch the stored values; it only
 * reshapes the string it is given.
 */
using System;
using System.Text.RegularExpressions;
using WindowsLive.Writer.Api;

namespace WikiPediaPlugin
{
    /// <summary>
    /// Holds no state of its own beyond the property store given to the constructor and the two
    /// fixed tables.
    /// </summary>
    public class PluginSettings
    {
        /// <summary>
        /// These are the store keys for ShowGUI and LanguageNumber. Changing either string makes
        /// previously saved values unreachable, since reads then fall back to their defaults.
        /// </summary>
        private const string NOGUI = "NOGUI";
        private const string LANG = "LANG";

        /// <summary>
        /// Gets or sets a value whether the GUI will be shown. (Just uses the original highlighted text)
        /// </summary>
        public bool ShowGUI 
        {
            // Falls back to false when nothing is stored, so until it is set, CreateContent builds
            // links without the dialog whenever the selection is non-empty.
            get { return m_properties.GetBoolean(NOGUI,false); }
            set { m_properties.SetBoolean(NOGUI,value); }
        }

        /// <summary>
        /// Gets or sets the number of the language that is being used. 
        /// </summary>
        public int LanguageNumber 
        {
            // Falls back to 30 when nothing is stored, which is "en" in languagecodes and
            // "English" in languagenames. The setter does not check the range, so any int is kept
            // and only fails later when used as an index.
            get { return m_properties.GetInt(LANG, 30); }
            set { m_properties.SetInt(LANG,value); }
        }

        // Combobox Contents
        #region Contents
        // Language Codes
        public string[] languagecodes = new string[]{ 
            "af", 
            "als", 
            "ar", 
            "an", 
            "frp", 
            "ast", 
            "gn", 
            "ay", 
            "az",         
            "bm", 
	        "zh-min-nan", 
            "map-bms", 
            "ba", 
            "be", 
            "be-x-old", 
            "bar", 
            "bs", 
            "br", 
            "bg", 
            "ca", 
            "cv", 
            "ceb", 
            "cs", 
            "cy", 
            "da", 
            "pdc", 
            "de", 
            "dv", 
            "et", 
            "el", 
            "en", 
            "es", 
            "eo", 
            "eu", 
            "fa", 
            "fr",         
            "fy", 
            "fur", 
            "ga", 
            "gd", 
            "gl", 
            "gu", 
            "ko", 
            "hi", 
            "hr", 
            "io", 
            "ilo", 
            "id", 
            "ia", 
            "xh", 
            "is", 
            "it", 
            "he", 
            "jv", 
            "kw", 
            "ky", 
            "sw", 
            "kg", 
            "ht", 
            "ku", 
            "lv", 
            "lb", 
            "lt", 
            "li", 
            "ln", 
            "jbo", 
            "hu", 
            "mk", 
            "mg", 
            "ml", 
            "mr", 
            "mzn", 
            "ms", 
            "cdo", 
            "nl", 
            "ja", 
            "no", 
            "nn", 
            "nrm", 
            "oc", 
            "ps", 
            "pl", 
            "ro", 
            "rmy", 
            "rm", 
            "qu", 
            "ru", 
            "se", 
            "sc", 
            "sco", 
            "scn", 
            "simple", 
            "sk", 
            "sl", 
            "sr", 
            "fi", 
            "sv", 
            "tl", 
            "ta", 
            "th", 
            "vi", 
            "tg",         
            "tr", 
            "tk", 
            "uk", 
            "vo", 
            "fiu-vro", 
            "wa", 
            "yi", 
            "zh-yue", 
            "diq", 
            "bat-smg", 
            "zh"
        };
   
         // Language Names
        public string[] languagenames = new string[]{ 
            "Afrikaans",
            "Alemannisch",
            "العربية",
            "Aragonés",
            "Arpetan",
            "Asturianu",
            "Avañe'ẽ",
            "Aymar",
            "Azərbaycan",
            "Bamanankan",
            "Bân-lâm-gú",
            "Basa Banyumasan",
            "Башҡорт",
            "Беларуская",
            "Беларуская (тарашкевіца)",
            "Boarisch",
            "Bosanski",
            "Brezhoneg",
            "Български",
            "Català",
            "Чăвашла",
            "Cebuano",
            "Česky",
            "Cymraeg",
            "Dansk",
            "Deitsch",
            "Deutsch",
            "ދިވެހިބަސް",
            "Eesti",
            "Ελληνικά",
            "English",
            "Español",
            "Esperanto",
            "Euskara",
            "فارسی",
            "Français",
            "Frysk",
            "Furlan",
            "Gaeilge",
            "Gàidhlig",
            "Galego",
            "ગુજરાતી",
            "한국어",
            "हिन्दी",
            "Hrvatski",
            "Ido",
            "Ilokano",
            "Bahasa Indonesia",
            "Interlingua",
            "isiXhosa",
            "Íslenska",
            "Italiano",
            "עברית",
            "Basa Jawa",
            "Kernewek",
            "Кыргызча",
            "Kiswahili",
            "Kongo",
            "Kreyòl ayisyen",
            "Kurdî / كوردی",
            "Latviešu",
            "Lëtzebuergesch",
            "Lietuvių",
            "Limburgs",
            "Lingála",
            "Lojban",
            "Magyar",
            "Македонски",
            "Malagasy",
            "മലയാളം",
            "मराठी",
            "مَزِروني",
            "Bahasa Melayu",
            "Mìng-dĕ̤ng-ngṳ̄",
            "Nederlands",
            "日本語",
            "\u202ANorsk (bokmål)\u202C",
            "Norsk (nynorsk)\u202C",
            "Nouormand",
            "Occitan",
            "پښتو",
            "Polski",
            "Română",
            "Romani",
            "Rumantsch",
            "Runa Simi",
            "Русский",
            "Sámegiella",
            "Sardu",
            "Scots",
            "Sicilianu",
            "Simple English",
            "Slovenčina",
            "Slovenščina",
            "Српски / Srpski",
            "Suomi",
            "Svenska",
            "Tagalog",
            "தமிழ்",
            "ไทย",
            "Tiếng Việt",
            "Тоҷикӣ",
            "Türkçe",
            "Türkmen",
            "Українська",
            "Volapük",
            "Võro",
            "Walon",
            "ייִדיש",
            "粵語",
            "Zazaki",
            "Žemaitėška",
            "中文"
        };
        #endregion
    
        /// <summary>
        /// properties is only stored here. A null store is not rejected and only surfaces as a
        /// NullReferenceException when ShowGUI or LanguageNumber is first read or written.
        /// </summary>
        public PluginSettings(IProperties properties)
        {
            m_properties = properties;
        }

        /// <summary>
        /// Backing store for both settings; it is set once in the constructor and never replaced.
        /// </summary>
        private IProperties m_properties;

        /// <summary>
        /// Builds the article title for the link from a selection: it strips tags, drops line
        /// breaks, capitalises each word, turns spaces into underscores and percent-encodes
        /// % " # and ?. For example, "new york, city"
        /// becomes "New_York,_City". orig must not be null, because Regex.Replace rejects null
        /// input.
        /// </summary>
        public string WikiCode(string orig)
        {
            // Clean the WikiCode
            string cleanText = Regex.Replace(orig, @"<(.|\n)*?>", string.Empty);
            // Line breaks are removed rather than replaced, so "foo\r\nbar" joins into "foobar"
            // with no space between.
            cleanText = cleanText.Replace("\r", "");
            cleanText = cleanText.Replace("\n", "");
            
            // Capitalize each word
            string wikicode = cleanText;
            // Empty input, including input that was nothing but tags or line breaks, is returned
            // as an empty string without further work.
            if (!string.IsNullOrEmpty(cleanText))
            {
                // Commas and spaces both split words, so ", " yields an empty entry between them.
                // Those entries keep the offset arithmetic below in step.
                string[] words = cleanText.Split(new char[] { ' ', ',' });
                string capitalized = string.Empty;
                // Each word starts one separator past the end of the one before it, so it is
                // replaced where it stands and nowhere else in the text.
                int start = 0;
                foreach(string word in words)
                {
                    if (!string.IsNullOrEmpty(word))
                    {
                        // The first character is upper-cased and the rest lower-cased with the
                        // current culture. So "McDONALD" becomes "Mcdonald", and a one-letter word
                        // such as "a" becomes "A" with an empty remainder.
                        capitalized = string.Format("{0}{1}",word[0].ToString().ToUpper(),word.Substring(1).ToLower());
                        // For "new york", "new" at 0 becomes "New" and start moves to 4, where
                        // "york" becomes "York".
                        wikicode = wikicode.Remove(start, word.Length).Insert(start, capitalized);
                    }
                    // start advances even for empty entries, because each one stands for one extra
                    // separator in the text. In "a,,b" the empty entry moves start from 2 to 3, so
                    // "b" is found at 3.
                    start += word.Length + 1;
                }
                // Spaces become underscores; the characters that would end the href or start a
                // query or fragment are percent-encoded, % first so no code is encoded twice.
                // Commas and other punctuation pass through unchanged.
                wikicode = wikicode.Replace(" ", "_").Replace("%", "%25").Replace("\"", "%22").Replace("#", "%23").Replace("?", "%3F");
            }

            // For "50% off?" the result is "50%25_Off%3F": spaces become underscores first, then %
            // and ? are encoded.
            return wikicode;

        }
    }
}
