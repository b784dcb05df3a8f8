using System;
using System.Windows.Forms;

namespace WikiPediaPlugin
{
    /// <summary>
    /// The link dialog: the link text and, for this link only, its language.
    /// </summary>
    public partial class frmMain : Form
    {
        private PluginSettings m_settings;

        public frmMain(string text, PluginSettings settings)
        {
            InitializeComponent();
            m_settings = settings;
            txtLinkText.Text = text;
            cboLanguage.Items.AddRange(settings.languagenames);
            cboLanguage.SelectedIndex = settings.LanguageNumber;
        }

        /// <summary>
        /// Gets the HTML of the link that is inserted.
        /// </summary>
        public string Link { get; private set; }

        /// <summary>
        /// Gets the visible text of the link.
        /// </summary>
        public string LinkText { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty text leaves the dialog open instead of inserting a blank link.
            if (string.IsNullOrEmpty(txtLinkText.Text))
            {
                return;
            }

            LinkText = txtLinkText.Text;
            string languagecode = m_settings.languagecodes[cboLanguage.SelectedIndex];
            Link = string.Format("<a href=\"http://{0}.wikipedia.org/wiki/{1}\" target=\"_blank\">{2}</a>", languagecode, m_settings.WikiCode(LinkText), LinkText);
            DialogResult = DialogResult.OK;
        }
    }
}
