// The example host: stands in for the blog editor, doing only its part in loading and running the plug-in.
using System;
using System.Windows.Forms;
using WindowsLive.Writer.Api;

namespace WriterHost
{
    public static class Program
    {
        /// <summary>
        /// WriterHost.exe [--options] "SELECTION": prints the DialogResult and the content to insert.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            WikiPediaPlugin.Plugin plugin = new WikiPediaPlugin.Plugin();
            plugin.Initialize(new MemoryProperties());
            int next = 0;
            if (args.Length > 0 && args[0] == "--options")
            {
                plugin.EditOptions(null);
                next = 1;
            }

            string content = args.Length > next ? args[next] : string.Empty;
            DialogResult result = plugin.CreateContent(null, ref content);
            Console.WriteLine(result);
            Console.WriteLine(content);
        }
    }
}
