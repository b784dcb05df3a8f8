/*
 * Inserts a Wikipedia link for the text selected in the editor. CreateContent strips tags and line
 * breaks from the selection. It then either builds the anchor at once from the stored settings, or
 * shows frmMain and takes the link from it. EditOptions opens frmOptions on the same settings
 * object, so whatever that dialog stores is what the next insert reads.
 */
using System;
using System.Windows.Forms;
using WindowsLive.Writer.Api;

namespace WikiPediaPlugin
{
    [WriterPlugin("18d43e01-4549-4fde-8ca6-c7b4b7385fac", "WikiPedia Plugin",
        PublisherUrl = "http://publisher.example",
        Description = "Allows you to create a WikiPedia link from the highlighted text.",
        ImagePath = "writer.png", HasEditableOptions = true)]
    [InsertableContentSource("WikiPedia Link")]
    public class Plugin : ContentSource
    {
        private PluginSettings settings;

        /// <summary>
        /// settings stays null until this runs, so CreateContent and EditOptions both need
        /// Initialize to have run first.
        /// </summary>
        public override void Initialize(IProperties pluginOptions)
        {
            base.Initialize(pluginOptions);
            settings = new PluginSettings(pluginOptions);
        }

        public override DialogResult CreateContent(IWin32Window dialogOwner, ref string content)
        {
            // Clean the WikiCode
            string text = System.Text.RegularExpressions.Regex.Replace(content, @"<(.|\n)*?>", string.Empty);
            text = text.Replace("\r", "");
            text = text.Replace("\n", "");
            
            // Output WikiLink
            string wikiLink = "";
            DialogResult result = DialogResult.OK;

            // Check Preferences
            if (!settings.ShowGUI && !string.IsNullOrEmpty(text))
            {
                // Leave Dialog Result.OK
                string wikicode = settings.WikiCode(text);
                // LanguageNumber indexes the code table directly. The default 30 gives "en", and a
                // value outside 0 to 112 throws IndexOutOfRangeException.
                string languagecode = settings.languagecodes[settings.LanguageNumber]; 
                wikiLink = string.Format("<a href=\"http://{0}.wikipedia.org/wiki/{1}\" target=\"_blank\">{2}</a>",languagecode,wikicode,text);
            }

            else
            {
                using (frmMain frm = new frmMain(text, settings))
                {
                    result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        wikiLink = frm.Link;
                        text = frm.LinkText;
                    }
                }
            }

            // On any result but OK, wikiLink is still empty, so the selection is replaced by an
            // empty string.
            content = wikiLink;
            return result;
        }

        public override void EditOptions(IWin32Window dialogOwner)
        {
            using (frmOptions frm = new frmOptions(settings))
            {
                frm.ShowDialog();
            }
        }
    }
}
