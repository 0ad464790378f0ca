// Stand-in for the Enterprise Library Logging block: only what UnitTest1 calls.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public record LogEntry(string Message, string Category, int Priority, int EventId,
        TraceEventType Severity, string Title, IDictionary<string, object> ExtendedProperties);

    public class LogWriterFactory
    {
        public LogWriter Create()
        {
            var config = XDocument.Load(Assembly.GetEntryAssembly().Location + ".config")
                .Descendants("loggingConfiguration").Single();
            var templates = config.Element("formatters").Elements("add")
                .ToDictionary(f => (string)f.Attribute("name"), f => (string)f.Attribute("template"));
            return new LogWriter(config.Element("listeners").Elements("add")
                .Select(l => ((string)l.Attribute("fileName"), templates[(string)l.Attribute("formatter")])).ToList());
        }
    }

    public class LogWriter
    {
        private readonly List<(string File, string Template)> listeners;

        internal LogWriter(List<(string, string)> listeners)
        {
            this.listeners = listeners;
        }

        public void Write(LogEntry entry)
        {
            // This stub sends each entry to every configured listener and ignores the category and
            // filters, while the real block routes entries to listeners by category and applies
            // its filters.
            foreach (var listener in listeners)
            {
                File.AppendAllText(listener.File, Regex.Replace(listener.Template, @"\{(\w+)\}", m =>
                    (typeof(LogEntry).GetProperty(m.Groups[1].Value)?.GetValue(entry)
                    ?? (entry.ExtendedProperties.TryGetValue(m.Groups[1].Value, out var value) ? value : ""))
                    .ToString()) + "\n");
            }
        }
    }
}
