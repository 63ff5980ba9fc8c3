/*
 * Runs the two first-run steps, Config_Xml and then Config_WR8_Temp, in a fresh RunFolder and
 * reads back what they left in its APPS folder. Config.xml must name x32 or x64, a Mount path
 * ending in TEMP, an empty Extract and Update true. Temp.xml must list Action Center under
 * Accessories as not removed.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;

namespace Reducer.Tests
{
    public class FirstRunTests
    {
        [Fact]
        public void ConfigXmlThenTempXmlAreWrittenInTheRunFolder()
        {
            using (var run = new RunFolder())
            {
                Ui.Module1("Config_Xml");
                Ui.Module1("Config_WR8_Temp");

                var config = new XmlDocument();
                config.Load(run.File("APPS", "Config.xml"));
                var root = config.SelectSingleNode("Config");
                Assert.Contains(root["Architecture"].InnerText, new[] { "x32", "x64" });
                Assert.EndsWith("TEMP", root["Mount"].InnerText);
                Assert.Equal("", root["Extract"].InnerText);
                Assert.Equal("true", root["Update"].InnerText);

                var temp = new XmlDocument();
                temp.Load(run.File("APPS", "Temp.xml"));
                // Temp.xml repeats the Version held in Config.xml, which ties the Temp step to the
                // Config.xml written just before it.
                Assert.Equal(root["Version"].InnerText, temp.SelectSingleNode("Packages/Version").InnerText);
                var accessories = temp.GetElementsByTagName("Element").Cast<XmlElement>()
                    .Where(e => e.GetAttribute("Category") == "Accessories").ToList();
                Assert.Contains(accessories, e => e.GetAttribute("Name") == "Action Center" && e.GetAttribute("Removed") == "false");
            }
        }
    }
}
