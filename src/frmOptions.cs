using System;
using System.Windows.Forms;

namespace WikiPediaPlugin
{
    /// <summary>
    /// The options dialog: whether the link dialog shows, and the language of the links.
    /// </summary>
    public partial class frmOptions : Form
    {
        private PluginSettings m_settings;

        public frmOptions(PluginSettings settings)
        {
            InitializeComponent();
            m_settings = settings;
            chkShowGUI.Checked = settings.ShowGUI;
            cboLanguage.Items.AddRange(settings.languagenames);
            cboLanguage.SelectedIndex = settings.LanguageNumber;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_settings.ShowGUI = chkShowGUI.Checked;
            m_settings.LanguageNumber = cboLanguage.SelectedIndex;
        }
    }
}
