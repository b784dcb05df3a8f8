/*
 * Drives the plug-in through its public calls and checks the inserted HTML, the settings it stores
 * and which dialogs open. Each test gets a fresh plugin and MemoryProperties store, and reads or
 * sets the options through a PluginSettings built on that same store. Dialogs are modal, so a test
 * registers an answer with Answer before the call that opens them, and the answer clicks their
 * buttons from the idle loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WikiPediaPlugin;
using WindowsLive.Writer.Api;
using Xunit;

public class PluginTests
{
    private readonly Plugin m_plugin = new Plugin();
    private readonly PluginSettings m_settings;

    public PluginTests()
    {
        IProperties properties = new MemoryProperties();
        m_plugin.Initialize(properties);
        // Built on the store handed to the plugin, so options set here are the ones the plugin
        // reads, and options saved by its dialogs show up here.
        m_settings = new PluginSettings(properties);
    }

    private DialogResult Insert(string selection, out string content)
    {
        content = selection;
        return m_plugin.CreateContent(null, ref content);
    }

    /// <summary>
    /// Answers the next dialog that opens, as a user would, and gives back its form.
    /// </summary>
    private static Func<Form> Answer(Action<Form> answer)
    {
        Form seen = null;
        EventHandler idle = null;
        // Idle fires while ShowDialog pumps messages, so the first visible form found is the
        // dialog that is blocking the test.
        idle = (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
            if (form != null)
            {
                // Unsubscribing before answering makes each registration answer exactly one
                // dialog; a later dialog needs its own call.
                Application.Idle -= idle;
                seen = form;
                answer(form);
            }
        };
        Application.Idle += idle;
        // Returned as a function because the form is only known after the dialog has opened and
        // been answered.
        return () => seen;
    }

    private static T Control<T>(Form form) where T : Control
    {
        // Single throws on zero or several matches; each dialog has one ComboBox, and frmOptions
        // one CheckBox.
        return form.Controls.OfType<T>().Single();
    }

    [Fact]
    public void CreateContent_InsertsTheLinkStraightFromTheSelection()
    {
        string content;
        Assert.Equal(DialogResult.OK, Insert("<p>new york, city</p>", out content));
        Assert.Equal("<a href=\"http://en.wikipedia.org/wiki/New_York,_City\" target=\"_blank\">new york, city</a>", content);

        m_settings.LanguageNumber = 26;
        Insert("new york, city", out content);
        Assert.StartsWith("<a href=\"http://de.wikipedia.org/wiki/New_York,_City\"", content);
    }

    [Fact]
    public void WikiCode_CapitalisesEachWordWhereItStands()
    {
        Assert.Equal("New_York", m_settings.WikiCode("new <b\nclass=\"x\">york</b>"));
        Assert.Equal("New_York", m_settings.WikiCode("new\r\n york"));
        Assert.Equal(string.Empty, m_settings.WikiCode(string.Empty));
        Assert.Equal("Made_In_Berlin", m_settings.WikiCode("made in Berlin"));
        Assert.Equal("A_Banana", m_settings.WikiCode("a banana"));
    }

    [Fact]
    public void CreateContent_InsertsThroughTheLinkDialog()
    {
        m_settings.ShowGUI = true;
        Answer(form =>
        {
            Control<ComboBox>(form).SelectedItem = "Français";
            form.AcceptButton.PerformClick();
        });
        string content;
        Assert.Equal(DialogResult.OK, Insert("new york, city", out content));
        Assert.Equal("<a href=\"http://fr.wikipedia.org/wiki/New_York,_City\" target=\"_blank\">new york, city</a>", content);
        Assert.True(m_settings.ShowGUI);
        // frmMain never writes the settings, so the language picked in the link dialog leaves the
        // stored number as it was.
        Assert.Equal(30, m_settings.LanguageNumber);
    }

    [Fact]
    public void CreateContent_AnEmptySelectionOpensTheDialog_AndCancelClearsTheContent()
    {
        DialogResult afterEmptyOK = DialogResult.OK;
        Func<Form> seen = Answer(form =>
        {
            form.AcceptButton.PerformClick();
            afterEmptyOK = form.DialogResult;
            // OK with blank text returns without closing, so Cancel is needed to end the modal
            // loop, or Insert would never return.
            form.CancelButton.PerformClick();
        });
        string content;
        Assert.Equal(DialogResult.Cancel, Insert("<br/>", out content));
        Assert.IsType<frmMain>(seen());
        Assert.Equal(DialogResult.None, afterEmptyOK);
        Assert.Equal(string.Empty, content);
    }

    [Fact]
    public void EditOptions_SavedOptionsApplyToTheNextInsertion()
    {
        Answer(form =>
        {
            Control<ComboBox>(form).SelectedItem = "Deutsch";
            form.AcceptButton.PerformClick();
        });
        m_plugin.EditOptions(null);
        string content;
        Insert("new york, city", out content);
        Assert.StartsWith("<a href=\"http://de.wikipedia.org/", content);

        Answer(form =>
        {
            Control<CheckBox>(form).Checked = true;
            form.AcceptButton.PerformClick();
        });
        m_plugin.EditOptions(null);
        // Registered only after EditOptions returns, so it answers the link dialog that the
        // now-checked option makes CreateContent open.
        Func<Form> seen = Answer(form => form.CancelButton.PerformClick());
        Insert("new york, city", out content);
        Assert.IsType<frmMain>(seen());
    }

    [Fact]
    public void EditOptions_CancelLeavesTheSettings()
    {
        Answer(form =>
        {
            Control<CheckBox>(form).Checked = true;
            Control<ComboBox>(form).SelectedItem = "Deutsch";
            form.CancelButton.PerformClick();
        });
        m_plugin.EditOptions(null);
        Assert.False(m_settings.ShowGUI);
        Assert.Equal(30, m_settings.LanguageNumber);
    }
}
