// Stand-in for the host blog editor's plug-in API (only what the plug-in calls); the editor can't be had here.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WriterPluginAttribute : Attribute
    {
        public WriterPluginAttribute(string id, string name)
        {
        }

        public string PublisherUrl { get; set; }
        public string Description { get; set; }
        public string ImagePath { get; set; }
        public bool HasEditableOptions { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InsertableContentSourceAttribute : Attribute
    {
        public InsertableContentSourceAttribute(string menuText)
        {
        }
    }

    /// <summary>
    /// The plug-in's settings store, which the host hands to ContentSource.Initialize.
    /// </summary>
    public interface IProperties
    {
        bool GetBoolean(string name, bool defaultValue);
        void SetBoolean(string name, bool value);
        int GetInt(string name, int defaultValue);
        void SetInt(string name, int value);
    }

    /// <summary>
    /// A plug-in that inserts content; the host calls Initialize first.
    /// </summary>
    public abstract class ContentSource
    {
        public virtual void Initialize(IProperties pluginOptions)
        {
        }

        public abstract DialogResult CreateContent(IWin32Window dialogOwner, ref string content);

        public virtual void EditOptions(IWin32Window dialogOwner)
        {
        }
    }

    /// <summary>
    /// The host's in-memory settings store: a key never set answers the given default.
    /// </summary>
    public class MemoryProperties : IProperties
    {
        private Dictionary<string, object> m_values = new Dictionary<string, object>();

        public bool GetBoolean(string name, bool defaultValue)
        {
            return (bool)Get(name, defaultValue);
        }

        public void SetBoolean(string name, bool value)
        {
            m_values[name] = value;
        }

        public int GetInt(string name, int defaultValue)
        {
            return (int)Get(name, defaultValue);
        }

        public void SetInt(string name, int value)
        {
            m_values[name] = value;
        }

        private object Get(string name, object defaultValue)
        {
            object value;
            return m_values.TryGetValue(name, out value) ? value : defaultValue;
        }
    }
}
