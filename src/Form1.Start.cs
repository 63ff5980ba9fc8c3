using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Start: writes or refreshes APPS\Config.xml, takes the architecture and the folders from
        /// it, writes a fresh APPS\Temp.xml, then shows the start notice and, when Config.xml asks
        /// for it, the program update.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Current_Dir = Directory.GetCurrentDirectory();
            Module1.Config_Xml();
            XmlNode config = Read_Config();
            WR8_ExtractFolder = "" + config.ChildNodes[3].InnerText + "";
            Module1.Config_WR8_Temp();
            new Form0().Show();
            if (config.ChildNodes[5].InnerText == "true") { new Form5().Show(); }
        }

        /// <summary>
        /// Reads Config.xml by position, as Form2_Load does: 1 Architecture, 2 Mount.
        /// </summary>
        private XmlNode Read_Config()
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load("APPS\\Config.xml");
            XmlNode node = document.SelectSingleNode("Config");
            WR8_Architecture = "" + node.ChildNodes[1].InnerText + "";
            WR8_MountFolder = "" + node.ChildNodes[2].InnerText + "";
            return node;
        }

        private void Splash_Button_Options_Click(object sender, EventArgs e)
        {
            new Form2().ShowDialog(this);
            // Options may have changed the mount folder.
            Read_Config();
        }

        private void Customization_Integration_Button_Updates_Click(object sender, EventArgs e)
        {
            new Form6_Updates().ShowDialog(this);
        }

        private void Customization_WR8Setup_TextBox_App_TextChanged(object sender, EventArgs e)
        {
            Customization_WR8Setup_Button_Add.Enabled = Customization_WR8Setup_TextBox_App.Text != "";
        }

        private void Customization_WR8Setup_Button_Add_Click(object sender, EventArgs e)
        {
            WR8_WPI_AddFile();
        }
    }
}
