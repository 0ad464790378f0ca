/*
 * Deletes any old product log, runs UnitTest1's WriteLog, then checks that the file holds exactly
 * two formatted lines for the two products, in that order.
 */
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace ExtendedDatabaseLoggingUnitTest
{
    [TestClass]
    public class WriteLogTest
    {
        [TestMethod]
        public void WritesBothProductsInOrder()
        {
            // The writer appends to the log, so lines left over from an earlier run would make the
            // comparison fail.
            File.Delete("product.log");
            new UnitTest1().WriteLog();
            CollectionAssert.AreEqual(new[]
            {
                "Information Product new product flow: Added product to catalog ProductId=66858 ProductionName=LED Tv",
                "Information Product new product flow: Added product to catalog ProductId=66859 ProductionName=Koffie machine",
            }, File.ReadAllLines("product.log"));
        }
    }
}
