/*
 * Builds two product-catalog log entries, each with its own extended-property dictionary, and
 * writes both through one LogWriter created from the logging configuration.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;

namespace ExtendedDatabaseLoggingUnitTest
{
    [TestClass]
    public class UnitTest1
    {
        [TestMethod]
        public void WriteLog()
        {
            //Create extended properties to log
            Dictionary<string, object> extendedProperties = new Dictionary<string, object>();
            // Extended properties are key/value pairs attached to the entry, beside its message,
            // category, priority, event id and severity.
            extendedProperties["ProductId"] = "66858";
            extendedProperties["ProductionName"] = "LED Tv";

            //Create the log entry
            LogEntry logEntry = new LogEntry(
                "Added product to catalog", "Product", 1, 1,
                TraceEventType.Information, "new product flow", extendedProperties);

            //Create a log writer and send the entry to it to be logged.
            LogWriterFactory factory = new LogWriterFactory();
            // The writer is created once here and reused for the second entry instead of building
            // a new one.
            LogWriter writer = factory.Create();
            writer.Write(logEntry);



            // A new dictionary keeps the second product's values apart from the object already
            // handed to the first entry.
            extendedProperties = new Dictionary<string, object>();
            extendedProperties["ProductId"] = "66859";
            extendedProperties["ProductionName"] = "Koffie machine";

            //Create the log entry
            logEntry = new LogEntry(
                "Added product to catalog", "Product", 1, 1,
                TraceEventType.Information, "new product flow", extendedProperties);

            writer.Write(logEntry);
        }
    }
}
