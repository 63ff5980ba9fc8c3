/*
 * Completes the mount step of a form that edits a mounted Windows image. After a background mount
 * finishes, it checks the mounted image for its WinSxS manifests folder and quits the application
 * if that folder is absent. Otherwise it merges a saved settings file, winreducer8.wccf from the
 * extract folder, into the working element list APPS\Temp.xml by matching element names,
 * normalizes the state strings and writes the list back. Later passes over the same list fill the
 * component tree views, language combo boxes and customization controls, then disable preset
 * options that clash with components marked in the list. Last it calls A_Mount_Services, marks
 * empty tree views and swaps the splash panel for the fixed-size module tabs.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when the mount worker completes; the RunWorkerCompletedEventArgs are not read, so
        /// the mount is judged only by the folder check below. Everything after that reads the
        /// element list by attribute position, not by name: index 0 is the category, 1 the display
        /// name, 2 the state string, and 3 to 6 hold per-setting values. Reordering the attributes
        /// in Temp.xml or in a .wccf file therefore changes what every branch reads.
        /// </summary>
        private void bGW_Mount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Boolean flagOn = true;
            // The manifests folder under Windows\WinSxS is what proves the image was mounted into
            // WR8_MountFolder; when it is missing, nothing else in the method runs.
            if (!Directory.Exists(WR8_MountFolder + "\\Windows\\WinSxS\\Manifests"))
            {
                MessageBox.Show("Your file is not mounted correctly...\n\nHit OK to exit and clean your system !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit asks the message loops to close and then returns, so control
                // leaves the handler at the end of this branch; only the else block populates the
                // form.
                Application.Exit();
            }
            else
            {

                // This default is set before the list is read so that a "User Account" element,
                // which writes its own group type from attribute 5, can replace it; with no such
                // element the combo box stays at Administrators.
                Unattended_Windows_ComboBox_GroupType.Text = "Administrators";

                try
                {
                    // APPS\Temp.xml is a path relative to the process's current directory; the
                    // first pass changes the document in memory and saves it back once that pass
                    // is done.
                    XmlDocument tempDocument = new XmlDocument(); tempDocument.Load("APPS\\Temp.xml");
                    // GetElementsByTagName collects every Element node under the root, at any
                    // depth and in document order. All three passes below index this same list, so
                    // each pass sees the changes made by the one before it.
                    XmlElement xRoot = tempDocument.DocumentElement; XmlNodeList xList = xRoot.GetElementsByTagName("Element");
                    for (Int32 i = 0; i < xList.Count; i++)
                    {


                        // The .wccf merge is optional: with no winreducer8.wccf in the extract
                        // folder, each element keeps the state and values already in Temp.xml.
                        if (File.Exists(WR8_ExtractFolder + "\\winreducer8.wccf"))
                        {
                            // The file is loaded again for each Temp.xml element, so each element
                            // is compared against every .wccf element; the work grows with the
                            // product of the two element counts.
                            XmlDocument WCCF = new XmlDocument(); WCCF.Load(WR8_ExtractFolder + "\\winreducer8.wccf");
                            XmlElement xRoot_WCCF = WCCF.DocumentElement; XmlNodeList xList_WCCF = xRoot_WCCF.GetElementsByTagName("Element");
                            for (Int32 ii = 0; ii < xList_WCCF.Count; ii++)
                            {
                                // Elements are matched on display name alone, not on category. If
                                // two .wccf entries share a name, both apply and the later one in
                                // the file wins. Every matched .wccf element needs at least four
                                // attributes, because Item(3) is read below without a guard; a
                                // missing attribute makes Item return null, the access throws, and
                                // the whole try block ends.
                                if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == xList.Item(i).Attributes.Item(1).InnerXml)
                                {
                                    // A saved state of "false" leaves the Temp.xml state
                                    // untouched. Any other saved value is copied across, together
                                    // with the extra values of the few settings handled below.
                                    if (xList_WCCF.Item(ii).Attributes.Item(2).InnerXml != "false")
                                    {
                                        // Example: Temp.xml holds Wallpaper with state "false",
                                        // and the .wccf holds Wallpaper with state "true" and a
                                        // file path in attribute 3. The state becomes "true" here
                                        // and the attribute-3 step after this block copies the
                                        // path. The first pass later rewrites "true" to "ok", and
                                        // the second pass puts the path in the wallpaper text box
                                        // and highlights its check box.
                                        xList.Item(i).Attributes.Item(2).InnerXml = xList_WCCF.Item(ii).Attributes.Item(2).InnerXml + "";
                                        // These two names are forced to "keep" whatever non-false
                                        // state the .wccf gave them. The later passes accept
                                        // "keep" as they accept "ok", but the normalization step
                                        // does not rewrite it.
                                        if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == "Clean Boot Wim") { xList.Item(i).Attributes.Item(2).InnerXml = "keep"; }
                                        if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == "Protect Windows Features") { xList.Item(i).Attributes.Item(2).InnerXml = "keep"; }
                                        // Multi-value settings copy their extra attributes by
                                        // position. Taskbar uses 3 and 4, which the second pass
                                        // shows as taskbar position and size.
                                        if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == "Taskbar")
                                        {
                                            xList.Item(i).Attributes.Item(3).InnerXml = xList_WCCF.Item(ii).Attributes.Item(3).InnerXml + "";
                                            xList.Item(i).Attributes.Item(4).InnerXml = xList_WCCF.Item(ii).Attributes.Item(4).InnerXml + "";
                                        }
                                        if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == "Updates Folder")
                                        {
                                            xList.Item(i).Attributes.Item(3).InnerXml = xList_WCCF.Item(ii).Attributes.Item(3).InnerXml + "";
                                            // Only this copy is guarded. An Updates Folder entry
                                            // missing a fifth attribute on either side makes
                                            // Item(4) return null; the exception is caught and
                                            // dropped, so the merge goes on with attribute 4 of
                                            // Temp.xml unchanged. A missing attribute in the other
                                            // branches is not caught here and ends the outer try.
                                            try { xList.Item(i).Attributes.Item(4).InnerXml = xList_WCCF.Item(ii).Attributes.Item(4).InnerXml + ""; }
                                            catch (Exception ot) { String dfg = ot.Message + ""; }
                                        }
                                        // Windows Screen copies attributes 3 to 5, which the
                                        // second pass shows as border, scrollbar and title bar
                                        // sizes.
                                        if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == "Windows Screen")
                                        {
                                            xList.Item(i).Attributes.Item(3).InnerXml = xList_WCCF.Item(ii).Attributes.Item(3).InnerXml + "";
                                            xList.Item(i).Attributes.Item(4).InnerXml = xList_WCCF.Item(ii).Attributes.Item(4).InnerXml + "";
                                            xList.Item(i).Attributes.Item(5).InnerXml = xList_WCCF.Item(ii).Attributes.Item(5).InnerXml + "";
                                        }
                                        // Skip Language copies only attributes 4 and 5, the two
                                        // language names that the second pass places in the two
                                        // boot language combo boxes; attribute 3 still goes
                                        // through the general step below.
                                        if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == "Skip Language")
                                        {
                                            xList.Item(i).Attributes.Item(4).InnerXml = xList_WCCF.Item(ii).Attributes.Item(4).InnerXml + "";
                                            xList.Item(i).Attributes.Item(5).InnerXml = xList_WCCF.Item(ii).Attributes.Item(5).InnerXml + "";
                                        }
                                        // Screen Resolution copies attributes 3 to 6, which the
                                        // second pass shows as horizontal size, vertical size,
                                        // colour bits and refresh rate.
                                        if (xList_WCCF.Item(ii).Attributes.Item(1).InnerXml == "Screen Resolution")
                                        {
                                            xList.Item(i).Attributes.Item(3).InnerXml = xList_WCCF.Item(ii).Attributes.Item(3).InnerXml + "";
                                            xList.Item(i).Attributes.Item(4).InnerXml = xList_WCCF.Item(ii).Attributes.Item(4).InnerXml + "";
                                            xList.Item(i).Attributes.Item(5).InnerXml = xList_WCCF.Item(ii).Attributes.Item(5).InnerXml + "";
                                            xList.Item(i).Attributes.Item(6).InnerXml = xList_WCCF.Item(ii).Attributes.Item(6).InnerXml + "";
                                        }
                                    }
                                    // This runs for every name match, including one whose saved
                                    // state is "false". A non-empty attribute 3 therefore replaces
                                    // the Temp.xml value even when the state was not taken over;
                                    // an empty saved value leaves the Temp.xml value in place.
                                    if (xList_WCCF.Item(ii).Attributes.Item(3).InnerXml != "") { xList.Item(i).Attributes.Item(3).InnerXml = xList_WCCF.Item(ii).Attributes.Item(3).InnerXml + ""; }
                                }
                            }
                        }


                        // Language elements feed the two boot language combo boxes. This check and
                        // the ones below it see the state as merged above, before the
                        // normalization step further down.
                        if (xList.Item(i).Attributes.Item(0).InnerXml == "Languages")
                        {
                            // A non-empty attribute 4 ties a language to an edition. It is
                            // compared with the edition label of the checked edition radio button,
                            // and a match turns the state into "default".
                            if (xList.Item(i).Attributes.Item(4).InnerXml != "")
                            {
                                // flagOn is always true, so each Checked == flagOn test just means "this
                                // radio button is checked".
                                if (Splash_RadioButton_Windows8.Checked == flagOn && xList.Item(i).Attributes.Item(4).InnerXml == Splash_Label_W8_Edition.Text + "") { xList.Item(i).Attributes.Item(2).InnerXml = "default"; }
                                if (Splash_RadioButton_Windows8Pro.Checked == flagOn && xList.Item(i).Attributes.Item(4).InnerXml == Splash_Label_W8Pro_Edition.Text + "") { xList.Item(i).Attributes.Item(2).InnerXml = "default"; }
                                if (Splash_RadioButton_Windows8Enterprise.Checked == flagOn && xList.Item(i).Attributes.Item(4).InnerXml == Splash_Label_W8Ent_Edition.Text + "") { xList.Item(i).Attributes.Item(2).InnerXml = "default"; }
                                if (Splash_RadioButton_Windows8other.Checked == flagOn && xList.Item(i).Attributes.Item(4).InnerXml == Splash_Label_W8other_Edition.Text + "") { xList.Item(i).Attributes.Item(2).InnerXml = "default"; }
                            }
                            // Both "false" and "default" languages are offered as choices.
                            // Example: with the Pro radio button checked, a language in state
                            // "false" whose attribute 4 equals the Pro edition label becomes
                            // "default" and goes into both combo boxes. Because "default" is not
                            // "false", the second pass then leaves it out of the Languages tree
                            // view.
                            if (xList.Item(i).Attributes.Item(2).InnerXml == "false" || xList.Item(i).Attributes.Item(2).InnerXml == "default")
                            {
                                // Only languages tied to an edition, meaning those with a
                                // non-empty attribute 4, go into the first combo box; the second
                                // takes every language in state false or default.
                                if (xList.Item(i).Attributes.Item(4).InnerXml != "") { Unattended_Boot_ComboBox_Language_1.Items.Add(xList.Item(i).Attributes.Item(1).InnerText + ""); }
                                Unattended_Boot_ComboBox_Language_2.Items.Add(xList.Item(i).Attributes.Item(1).InnerText + "");
                            }
                        }

                        // "true", "enable" and "disable" all collapse to "ok" before the save, so
                        // neither Temp.xml on disk nor the later passes can tell these three
                        // apart. "false", "keep", "default" and any other value pass through
                        // unchanged.
                        if (xList.Item(i).Attributes.Item(2).InnerXml == "true" || xList.Item(i).Attributes.Item(2).InnerXml == "enable" || xList.Item(i).Attributes.Item(2).InnerXml == "disable") { xList.Item(i).Attributes.Item(2).InnerXml = "ok"; }

                        // After the line above, "ok" is the only one of these four values that can
                        // still match.
                        if (xList.Item(i).Attributes.Item(2).InnerXml == "true" || xList.Item(i).Attributes.Item(2).InnerXml == "enable" || xList.Item(i).Attributes.Item(2).InnerXml == "disable" || xList.Item(i).Attributes.Item(2).InnerXml == "ok")
                        {
                            // Only the two Internet Explorer names in the Network category trigger
                            // the tab removal; other Network elements are ignored here.
                            if (xList.Item(i).Attributes.Item(0).InnerText == "Network")
                            {
                                if (xList.Item(i).Attributes.Item(1).InnerText == "Internet Explorer (GUI)" || xList.Item(i).Attributes.Item(1).InnerText == "Internet Explorer (Engine)")
                                {
                                    // When either Internet Explorer element holds "ok", both
                                    // IE-related tab pages are removed from their tab controls. If
                                    // both elements match, the second one calls Remove again on
                                    // pages already taken out.
                                    Unattended_Windows_TabControl.TabPages.Remove(Unattend_TabPage_IE);
                                    tabControl_Customization_Panel.TabPages.Remove(Unattended_InternetExplorer_TabPage);
                                }
                            }
                        }

                    }

                    // The merged and normalized states overwrite APPS\Temp.xml, so any later
                    // reader of that file sees the .wccf values and the "ok" form, not the
                    // original states.
                    tempDocument.Save("APPS\\Temp.xml");


                    // A WinReducer8.cmd at the root of the mounted image is copied out, replacing
                    // any earlier copy in APPS, and its text is loaded into the setup editor. The
                    // editor's edit check box is enabled only in this case.
                    if (File.Exists(WR8_MountFolder + "\\WinReducer8.cmd"))
                    {
                        Customization_WR8Setup_CheckBox_Edit.Enabled = true;
                        File.Copy(WR8_MountFolder + "\\WinReducer8.cmd", "APPS\\WinReducer8.cmd", true);
                        StreamReader reader = new StreamReader("APPS\\WinReducer8.cmd");
                        // The text comes from the APPS copy made just above, not from the file
                        // inside the mounted image.
                        Customization_WR8Setup_RichTextBox.Text = reader.ReadToEnd() + "";
                        reader.Close();
                    }


                    // The second pass walks the same, now normalized, list. Entries in state
                    // "false" are listed in the tree views, and entries in "ok" or "keep" fill and
                    // highlight the customization controls.
                    for (Int32 i = 0; i < xList.Count; i++)
                    {


                        // Only "false" elements reach the component tree views, each as one node
                        // in its category's tree with attribute 3 as the tool tip. Categories with
                        // no tree here are skipped by this block.
                        if (xList.Item(i).Attributes.Item(2).InnerXml == "false")
                        {
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Accessories") { CR_TreeView_Accessories.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Drivers") { CR_TreeView_Drivers.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Fonts") { CR_TreeView_Fonts.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Languages") { CR_TreeView_Languages.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Multimedia") { CR_TreeView_Multimedia.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Network") { CR_TreeView_Network.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            // The Services element named Activation is kept out of the services
                            // tree because the services enable check box further down reflects it
                            // instead.
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Services" && xList.Item(i).Attributes.Item(1).InnerXml != "Activation") { CR_TreeView_Services.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Themes") { CR_TreeView_Themes.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Tweaks") { CR_TreeView_Tweaks.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Optimization") { CR_TreeView_Optimization.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "IE_Tweaks") { Custom_TreeView_IE_Tweaks.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "ControlPanel") { Custom_Treeview_Apparence_ControlPanel.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                        }
                        // IE_AutoComplete and IE_Privacy items are listed whatever their state, so
                        // these two trees hold every element of their category. Entries in "ok" or
                        // "keep" also highlight the category check box further down.
                        if (xList.Item(i).Attributes.Item(0).InnerXml == "IE_AutoComplete") { Custom_TreeView_IE_AutoComplete.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }
                        if (xList.Item(i).Attributes.Item(0).InnerXml == "IE_Privacy") { Custom_TreeView_IE_Privacy.Nodes.Add(xList.Item(i).Attributes.Item(1).InnerText + "").ToolTipText = xList.Item(i).Attributes.Item(3).InnerText + ""; }

                        //+++++++++++++++++++++++++++++++++++++++++++++++++++ CUSTOMIZATION ++++++++++++++++++++++++++++++++++++++++++++++++++++

                        if (xList.Item(i).Attributes.Item(2).InnerXml == "true" || xList.Item(i).Attributes.Item(2).InnerXml == "ok" || xList.Item(i).Attributes.Item(2).InnerXml == "keep")
                        {

                            //+++++++++++++++++++++++++++++++++++++++++++++++++++ Apparence ++++++++++++++++++++++++++++++++++++++++++++++++++++


                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Appearance")
                            {
                                // The enclosing state test admits "ok" and "keep", since no "true"
                                // survives the first pass. Each matched setting paints its check
                                // box LightGreen and, where it has a value, copies attribute 3
                                // into the paired control; Mouse Sensitivity puts its value in the
                                // sensitivity combo box.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Sensitivity")
                                {
                                    Customization_Integration_CheckBox_MouseSensitivity.BackColor = Color.LightGreen;
                                    Customization_Integration_ComboBox_MouseSensitivity.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                // Configure Cursors carries no value of its own, so only its check
                                // box is highlighted.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Configure")
                                {
                                    Customization_Integration_CheckBox_MouseConfigureCursors.BackColor = Color.LightGreen;
                                }
                                // Each cursor setting pairs a control ending in _1, which is
                                // highlighted, with a control ending in _2, which receives the
                                // value from attribute 3. Every cursor name below follows the same
                                // pattern.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Alternate")
                                {
                                    Customization_Mouse_Alternate_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Alternate_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Arrow")
                                {
                                    Customization_Mouse_Arrow_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Arrow_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Busy")
                                {
                                    Customization_Mouse_Busy_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Busy_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Cross")
                                {
                                    Customization_Mouse_Cross_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Cross_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Help")
                                {
                                    Customization_Mouse_Help_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Help_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Link")
                                {
                                    Customization_Mouse_Link_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Link_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Move")
                                {
                                    Customization_Mouse_Move_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Move_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Pen")
                                {
                                    Customization_Mouse_Pen_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Pen_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Diagonal 1")
                                {
                                    Customization_Mouse_RD1_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_RD1_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Diagonal 2")
                                {
                                    Customization_Mouse_RD2_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_RD2_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Horizontal")
                                {
                                    Customization_Mouse_Horizontal_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Horizontal_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Vertical")
                                {
                                    Customization_Mouse_Vertical_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Vertical_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Text")
                                {
                                    Customization_Mouse_Text_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Text_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Unavailable")
                                {
                                    Customization_Mouse_Unavailable_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Unavailable_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Working")
                                {
                                    Customization_Mouse_Working_1.BackColor = Color.LightGreen;
                                    Customization_Mouse_Working_2.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                }


                                // The boot background, theme pack, lock screen, wallpaper, theme
                                // and logo settings each put attribute 3 into a text box and
                                // highlight the matching check box.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Change Boot Background")
                                {
                                    Unattended_Boot_TextBox_Background.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Unattended_Boot_CheckBox_Background.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Theme Pack")
                                {
                                    Presets_TextBox_ThemePack.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Presets_CheckBox_ThemePack.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Lockscreen")
                                {
                                    Customization_Integration_TextBox_Lockscreen.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_CheckBox_Lockscreen.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Wallpaper")
                                {
                                    Customization_Integration_TextBox_Wallpaper.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_CheckBox_Wallpaper.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Theme")
                                {
                                    Customization_Integration_TextBox_Theme.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_CheckBox_Theme.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Windows Logo")
                                {
                                    Customization_Integration_TextBox_SysInfoLogo.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_CheckBox_SysInfoLogo.BackColor = Color.LightGreen;
                                }
                                // SignIn Color and Open Files Click put attribute 3 into combo
                                // boxes rather than text boxes; the check box highlight is the
                                // same.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "SignIn Color")
                                {
                                    Customization_Integration_ComboBox_Signin.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_CheckBox_Signin.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Open Files Click")
                                {
                                    Customization_Integration_ComboBox_OpenFilesClick.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_CheckBox_OpenFilesClick.BackColor = Color.LightGreen;
                                }
                                // Taskbar and Windows Screen also disable their check boxes, so
                                // the user cannot toggle a setting loaded from the list. Their
                                // sizes come from attributes 3 and 4, or 3 to 5, as merged from
                                // the .wccf.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Taskbar")
                                {
                                    Customization_Integration_CheckBox_TaskBarPosition.Enabled = false;

                                    Customization_Integration_ComboBox_TaskbarPosition.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_ComboBox_TaskbarSize.Text = xList.Item(i).Attributes.Item(4).InnerXml + "";

                                    Customization_Integration_CheckBox_TaskBarPosition.BackColor = Color.LightGreen;
                                }
                                // The attribute order here, border then scrollbar then title bar,
                                // matches the three values copied during the merge.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Windows Screen")
                                {
                                    Customization_Integration_CheckBox_WindowsScreen.Enabled = false;

                                    Customization_Integration_ComboBox_WindowsScreen_BorderSize.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize.Text = xList.Item(i).Attributes.Item(4).InnerXml + "";
                                    Customization_Integration_ComboBox_WindowsScreen_TitleBarSize.Text = xList.Item(i).Attributes.Item(5).InnerXml + "";

                                    Customization_Integration_CheckBox_WindowsScreen.BackColor = Color.LightGreen;
                                }
                            }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "ControlPanel_View")
                            {
                                // The Control Panel view is a category of its own with a single
                                // setting, read from attribute 3.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Control Panel View")
                                {
                                    Custom_ComboBox_Apparence_ControlPanelView.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Custom_CheckBox_Apparence_ControlPanelView.BackColor = Color.LightGreen;
                                }
                            }

                            if (xList.Item(i).Attributes.Item(0).InnerXml == "ControlPanel")
                            {
                                // Any "ok" or "keep" element in the ControlPanel category
                                // highlights the one check box, so several such elements have the
                                // same effect as one.
                                Custom_CheckBox_Apparence_ControlPanel.BackColor = Color.LightGreen;
                            }


                            //+++++++++++++++++++++++++++++++++++++++++++++++++++ Internet Explorer ++++++++++++++++++++++++++++++++++++++++++++++++++++



                            if (xList.Item(i).Attributes.Item(0).InnerXml == "IE_Options")
                            {
                                // Each IE option copies attribute 3 into its text or zoom box and
                                // highlights its check box; IE_Options names not listed here are
                                // ignored.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Favorites Folder") { Custom_TexBox_IE_Options_Favorites.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Custom_CheckBox_IE_Options_Favorites.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Temporary Folder") { Custom_TexBox_IE_Options_Temp.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Custom_CheckBox_IE_Options_Temp.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Start Page") { Custom_TexBox_IE_Options_StartPage.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Custom_CheckBox_IE_Options_StartPage.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Zoom Factor") { Custom_ComboBox_IE_Options_Zoom.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Custom_CheckBox_IE_Options_Zoom.BackColor = Color.LightGreen; }
                            }
                            // These two categories have no per-item control in this pass. One
                            // active element is enough to highlight the category check box, and
                            // the items themselves were already listed in their trees.
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "IE_AutoComplete") { Custom_CheckBox_IE_AutoComplete.BackColor = Color.LightGreen; }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "IE_Privacy") { Custom_CheckBox_IE_Privacy.BackColor = Color.LightGreen; }


                            //+++++++++++++++++++++++++++++++++++++++++++++++++++ Services ++++++++++++++++++++++++++++++++++++++++++++++++++++



                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Services" && xList.Item(i).Attributes.Item(1).InnerXml == "Activation")
                            {
                                // The Activation service, kept out of the services tree, shows up
                                // only through this check box.
                                Customization_Services_CheckBox_Enable.BackColor = Color.LightGreen;
                            }




                            if (xList.Item(i).Attributes.Item(0).InnerXml == "SYS_Integrate")
                            {
                                // The driver and update folders take their paths from attribute 3.
                                // For Updates Folder this is the value merged from the .wccf; the
                                // attribute 4 copied during the merge is not read in this pass.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Drivers Folder") { Customization_Integration_TextBox_Drivers.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Integration_CheckBox_Drivers.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Updates Folder") { Customization_Integration_TextBox_Updates.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Integration_CheckBox_Updates.BackColor = Color.LightGreen; }
                                // Net Framework 3.5 only disables its check box; it neither
                                // highlights nor checks it.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Net Framework 3.5") { Customization_Integration_CheckBox_Framework35.Enabled = false; }
                            }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "SYS_Desktop")
                            {
                                // Each desktop power or session entry copies attribute 3 into its
                                // text box and highlights its check box.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Safe Mode") { Customization_System_Desktop_TextBox_SafeMode.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_System_Desktop_CheckBox_SafeMode.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Hibernate") { Customization_System_Desktop_TextBox_Hibernate.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_System_Desktop_CheckBox_Hibernate.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Logout") { Customization_System_Desktop_TextBox_Logout.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_System_Desktop_CheckBox_Logout.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Restart") { Customization_System_Desktop_TextBox_Restart.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_System_Desktop_CheckBox_Restart.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Shutdown") { Customization_System_Desktop_TextBox_Shutdown.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_System_Desktop_CheckBox_Shutdown.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Hybrid Shutdown") { Customization_System_Desktop_TextBox_HybridShutdown.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_System_Desktop_CheckBox_HybridShutdown.BackColor = Color.LightGreen; }
                            }


                            //+++++++++++++++++++++++++++++++++++++++++++++++++++ System ++++++++++++++++++++++++++++++++++++++++++++++++++++




                            if (xList.Item(i).Attributes.Item(0).InnerXml == "SYS_Options")
                            {
                                // The user folder relocations and the two temp folders follow the
                                // same pattern: attribute 3 goes into the text box and the check
                                // box is highlighted.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Contacts Folder") { Customization_Users_TextBox_Contacts.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Contacts.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Desktop Folder") { Customization_Users_TextBox_Desktop.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Desktop.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Documents Folder") { Customization_Users_TextBox_Documents.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Documents.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Downloads Folder") { Customization_Users_TextBox_Downloads.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Downloads.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Links Folder") { Customization_Users_TextBox_Links.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Links.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Music Folder") { Customization_Users_TextBox_Music.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Music.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Pictures Folder") { Customization_Users_TextBox_Pictures.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Pictures.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Videos Folder") { Customization_Users_TextBox_Videos.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Videos.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Saved Games Folder") { Customization_Users_TextBox_SavedGames.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_SavedGames.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Searches Folder") { Customization_Users_TextBox_Searches.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Customization_Users_CheckBox_Searches.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Local Temp Folder") { Custom_TextBox_System_Options_LocTemp.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Custom_CheckBox_System_Options_LocTemp.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Windows Temp Folder") { Custom_TextBox_System_Options_WinTemp.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Custom_CheckBox_System_Options_WinTemp.BackColor = Color.LightGreen; }
                            }


                            //+++++++++++++++++++++++++++++++++++++++++++++++++++++++ Unattend ++++++++++++++++++++++++++++++++++++++++++++++++++++++

                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Unattend" && xList.Item(i).Attributes.Item(1).InnerXml == "Enable Unattended Installation")
                            {
                                // Only the element named Enable Unattended Installation counts in
                                // the Unattend category; other names in that category are ignored.
                                Unattended_CheckBox_Enable.BackColor = Color.LightGreen;
                            }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Unattend_Boot")
                            {
                                // Among the boot-stage settings, the EULA and image-selection
                                // entries only highlight their check boxes.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Accept EULA") { Unattended_Boot_CheckBox_EULA.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Skip Language")
                                {
                                    // The two language names come from attributes 4 and 5 as
                                    // merged from the .wccf. They are set as combo text after the
                                    // first pass has filled the combo items.
                                    Unattended_Boot_ComboBox_Language_1.Text = xList.Item(i).Attributes.Item(4).InnerXml + "";
                                    Unattended_Boot_ComboBox_Language_2.Text = xList.Item(i).Attributes.Item(5).InnerXml + "";
                                    Unattended_Boot_CheckBox_Language.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Skip Windows Operating System Image selection") { Unattended_Boot_CheckBox_OS.BackColor = Color.LightGreen; }
                                // The boot serial number is taken from attribute 3 into its text
                                // box.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Skip Boot Serial Number") { Unattended_Boot_TextBox_SerialNumber.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Unattended_Boot_CheckBox_SerialNumber.BackColor = Color.LightGreen; }
                            }
                            // Unattended IE settings carry no values; each recognised name only
                            // highlights its check box.
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Unattend_IE")
                            {
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Block Popups") { Unattended_IE_CheckBox_BlockPopups.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Disable Accelerators") { Unattended_IE_CheckBox_DisableAccelerators.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Disable Builtin Accelerators") { Unattended_IE_CheckBox_DisableBuiltinAccelerators.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Disable Development Tools") { Unattended_IE_CheckBox_DisableDevelopmentTools.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Disable First Run Wizard") { Unattended_IE_CheckBox_DisableFirstRunWizard.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Disable Sound") { Unattended_IE_CheckBox_DisableSound.BackColor = Color.LightGreen; }
                            }


                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Unattend_Windows")
                            {
 
                                // Account entries carry the name in attribute 3 and the password
                                // in attribute 4. The password check box is highlighted only when
                                // the password text is non-empty, so an account with an empty
                                // password shows only the account check box as set.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Administrator Account")
                                {
                                    Unattended_Windows_TextBox_AdminAccount.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Unattended_Windows_TextBox_AdminAccountPassword.Text = xList.Item(i).Attributes.Item(4).InnerXml + "";
                                    Unattended_Windows_CheckBox_AdminAccount.BackColor = Color.LightGreen;
                                    if (Unattended_Windows_TextBox_AdminAccountPassword.Text != "")
                                    {
                                        Unattended_Windows_CheckBox_AdminAccountPassword.BackColor = Color.LightGreen;
                                    }
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Computer Name") { Unattended_Windows_TextBox_ComputerName.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Unattended_Windows_CheckBox_ComputerName.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Hide EULA") { Unattended_Windows_CheckBox_HideEULA.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Hide Local Account") { Unattended_Windows_CheckBox_HideLocalAccount.BackColor = Color.LightGreen; }
                                // Hide Network Location is the only Hide entry with a value, put
                                // from attribute 3 into its combo box; the other Hide entries only
                                // highlight.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Hide Network Location")
                                {
                                    Unattended_Windows_ComboBox_HideNetworkLocation.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Unattended_Windows_CheckBox_HideNetworkLocation.BackColor = Color.LightGreen;
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Hide Online Account") { Unattended_Windows_CheckBox_HideOnlineAccount.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Hide Wireless Setup") { Unattended_Windows_CheckBox_HideWirelessSetup.BackColor = Color.LightGreen; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Protect your PC") {
                                    Unattended_Windows_CheckBox_ProtectyourPC.BackColor = Color.LightGreen;
                                    // The stored value is a code: "1", "2" or "3" picks one of
                                    // three fixed combo texts. Any other value leaves the combo
                                    // text unchanged, though the check box is still highlighted.
                                    if (xList.Item(i).Attributes.Item(3).InnerText == "1") {Unattended_Windows_ComboBox_ProtectyourPC.Text = "Install all Important and Recommended Updates";}
                                    if (xList.Item(i).Attributes.Item(3).InnerText == "2") {Unattended_Windows_ComboBox_ProtectyourPC.Text = "Install only Important Updates";}
                                    if (xList.Item(i).Attributes.Item(3).InnerText == "3") {Unattended_Windows_ComboBox_ProtectyourPC.Text = "Disable Windows Update";}
                                }
                                // The resolution values follow the merge order: attribute 3 is
                                // horizontal, 4 vertical, 5 bits and 6 Hz.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Screen Resolution")
                                {
                                    Unattended_Windows_TextBox_Horizontal.Text = xList.Item(i).Attributes.Item(3).InnerXml + "";
                                    Unattended_Windows_TextBox_Vertical.Text = xList.Item(i).Attributes.Item(4).InnerXml + "";
                                    Unattended_Windows_TextBox_Bits.Text = xList.Item(i).Attributes.Item(5).InnerXml + "";
                                    Unattended_Windows_TextBox_Hz.Text = xList.Item(i).Attributes.Item(6).InnerXml + "";
                                    Unattended_Windows_CheckBox_Resolution.BackColor = Color.LightGreen;
                                }
                                // Text Size DPI belongs to this category but fills a control on
                                // the system options tab.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Text Size DPI") { Custom_ComboBox_System_Options_Dpi.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; Custom_CheckBox_System_Options_Dpi.BackColor = Color.LightGreen; }

                                if (xList.Item(i).Attributes.Item(1).InnerXml == "User Account") {
                                    Unattended_Windows_TextBox_UserAccount.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; 
                                    Unattended_Windows_TextBox_UserAccountPassword.Text = xList.Item(i).Attributes.Item(4).InnerXml + ""; 
                                    // Attribute 5 replaces the "Administrators" default set at the
                                    // start of the method with whatever the element holds.
                                    Unattended_Windows_ComboBox_GroupType.Text = xList.Item(i).Attributes.Item(5).InnerXml + ""; 
                                    Unattended_Windows_CheckBox_UserAccount.BackColor = Color.LightGreen;
                                    if (Unattended_Windows_TextBox_UserAccountPassword.Text != "") {
                                        Unattended_Windows_CheckBox_UserAccountPassword.BackColor = Color.LightGreen;
                                    }
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Work Group") {
                                    Unattended_Windows_TextBox_Workgroup.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; 
                                    Unattended_Windows_CheckBox_Workgroup.BackColor = Color.LightGreen; 
                                }
                                // The power scheme and the display and sleep timeouts put
                                // attribute 3 into their combo boxes.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Power Scheme") {
                                    Unattended_Windows_ComboBox_PowerScheme.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; 
                                    Unattended_Windows_CheckBox_PowerScheme.BackColor = Color.LightGreen; 
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Turn off the display") {
                                    Unattended_Windows_ComboBox_TurnOffDisplay.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; 
                                    Unattended_Windows_CheckBox_TurnOffDisplay.BackColor = Color.LightGreen; 
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Put the computer to sleep") {
                                    Unattended_Windows_ComboBox_TurnOffComputerSleep.Text = xList.Item(i).Attributes.Item(3).InnerXml + ""; 
                                    Unattended_Windows_CheckBox_TurnOffComputerSleep.BackColor = Color.LightGreen; 
                                }
                                // Clean Windows Components has no value and only highlights its
                                // check box.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Clean Windows Components") {  
                                    Unattended_Windows_CheckBox_CleanWindowsComponents.BackColor = Color.LightGreen; 
                                }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "AutoLogon")
                                {
                                    // Only the exact value "Administrator" selects the admin radio
                                    // button; any other value, including an empty one, selects the
                                    // user radio button.
                                    if (xList.Item(i).Attributes.Item(3).InnerXml == "Administrator") { Unattended_Windows_RadioButton_AutoLogon_Admin.Checked = true; } else { Unattended_Windows_RadioButton_AutoLogon_User.Checked = true; }
                                    Unattended_Windows_CheckBox_AutoLogon.BackColor = Color.LightGreen;
                                }

                            }


                            //+++++++++++++++++++++++++++++++++++++++++++++++++++++++ Presets ++++++++++++++++++++++++++++++++++++++++++++++++++++++
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Presets")
                            {
                                // A preset found in the list is highlighted, checked and disabled,
                                // so the user cannot uncheck it. The third pass below may still
                                // uncheck it when a conflicting component is active.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Protect Help and Support Engine") { Presets_CheckBox_Presets_Help.BackColor = Color.LightGreen; Presets_CheckBox_Presets_Help.Enabled = false; Presets_CheckBox_Presets_Help.Checked = true; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Protect MetroUI Apps") {  Presets_CheckBox_Presets_ProtectMetroUIApps.BackColor = Color.LightGreen; Presets_CheckBox_Presets_ProtectMetroUIApps.Enabled = false; Presets_CheckBox_Presets_ProtectMetroUIApps.Checked = true; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Protect Windows Activation GUI") {  Presets_CheckBox_Presets_ProtectWinActivate.BackColor = Color.LightGreen; Presets_CheckBox_Presets_ProtectWinActivate.Enabled = false; Presets_CheckBox_Presets_ProtectWinActivate.Checked = true; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Protect Sysprep") {  Presets_CheckBox_Presets_ProtectSysprep.BackColor = Color.LightGreen; Presets_CheckBox_Presets_ProtectSysprep.Enabled = false; Presets_CheckBox_Presets_ProtectSysprep.Checked = true; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Protect Windows Search") { Presets_CheckBox_Presets_ProtectWinSearch.BackColor = Color.LightGreen; Presets_CheckBox_Presets_ProtectWinSearch.Enabled = false; Presets_CheckBox_Presets_ProtectWinSearch.Checked = true; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "VirtualBox") { Presets_CheckBox_Presets_VirtualBox.BackColor = Color.LightGreen; Presets_CheckBox_Presets_VirtualBox.Enabled = false; Presets_CheckBox_Presets_VirtualBox.Checked = true; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "VMware Player") { Presets_CheckBox_Presets_VMware.BackColor = Color.LightGreen; Presets_CheckBox_Presets_VMware.Enabled = false; Presets_CheckBox_Presets_VMware.Checked = true; }
                            }
                        }
                    }

                    //+++++++++++++++++++++++++++++++++++++++++++++++++++++++ IF STUFFS ++++++++++++++++++++++++++++++++++++++++++++++++++++++
                    Int32 vmwareBlocked = 0;

                    // The third pass runs after every preset has been set. A preset whose
                    // protected component is itself marked "ok" or "keep" is disabled and
                    // unchecked, overriding any check the second pass gave it. Example: with the
                    // Accessories element "Help and Support" at "ok" and the Help preset in the
                    // list, the second pass checks and greens the preset, then this pass unchecks
                    // and disables it while the green colour stays.
                    for (Int32 i = 0; i < xList.Count; i++)
                    {
                        if (xList.Item(i).Attributes.Item(2).InnerXml == "true" || xList.Item(i).Attributes.Item(2).InnerXml == "ok" || xList.Item(i).Attributes.Item(2).InnerXml == "keep")
                        {
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Accessories")
                            {
                                // Action Center under Accessories blocks the Windows Activation
                                // GUI preset.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Action Center") { Presets_CheckBox_Presets_ProtectWinActivate.Enabled = false; Presets_CheckBox_Presets_ProtectWinActivate.Checked = false; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Help and Support") { Presets_CheckBox_Presets_Help.Enabled = false; Presets_CheckBox_Presets_Help.Checked = false; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Natural Language") { Presets_CheckBox_Presets_ProtectWinSearch.Enabled = false; Presets_CheckBox_Presets_ProtectWinSearch.Checked = false; }
                                // Tablet PC (Engine) and Windows Recovery Environment both block
                                // the Sysprep preset; either one alone is enough.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Tablet PC (Engine)") { Presets_CheckBox_Presets_ProtectSysprep.Enabled = false; Presets_CheckBox_Presets_ProtectSysprep.Checked = false; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Windows Recovery Environment") { Presets_CheckBox_Presets_ProtectSysprep.Enabled = false; Presets_CheckBox_Presets_ProtectSysprep.Checked = false; }
                            }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Drivers")
                            {
                                // The Intel Ethernet driver blocks the VirtualBox preset at once
                                // and also sets vmwareBlocked; the LSI SAS storage driver sets
                                // only vmwareBlocked.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Network - Ethernet - Intel") { Presets_CheckBox_Presets_VirtualBox.Enabled = false; Presets_CheckBox_Presets_VirtualBox.Checked = false; vmwareBlocked = 1; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Storage - LSI SAS Controller") { vmwareBlocked = 1; }
                            }
                            if (xList.Item(i).Attributes.Item(0).InnerXml == "Services")
                            {
                                // The Search service blocks the Windows Search preset, as Natural
                                // Language does under Accessories; Windows Store blocks the
                                // MetroUI Apps preset.
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Search") { Presets_CheckBox_Presets_ProtectWinSearch.Enabled = false; Presets_CheckBox_Presets_ProtectWinSearch.Checked = false; }
                                if (xList.Item(i).Attributes.Item(1).InnerXml == "Windows Store") { Presets_CheckBox_Presets_ProtectMetroUIApps.Enabled = false; Presets_CheckBox_Presets_ProtectMetroUIApps.Checked = false; }
                            }
                        }
                    }

                    // The VMware preset is handled after the loop through the flag, so one driver
                    // or both give the same result: VMware is disabled and unchecked.
                    if (vmwareBlocked == 1) { Presets_CheckBox_Presets_VMware.Enabled = false; Presets_CheckBox_Presets_VMware.Checked = false; }
                }
                catch (Exception ex)
                {
                    // Any exception thrown in the try block ends up here, whether it comes from
                    // Temp.xml, the .wccf, the .cmd copy or a missing attribute. The rest of the
                    // block is skipped and controls filled so far keep their values. Temp.xml has
                    // been saved only if the failure came after the save, and the method carries
                    // on below.
                    MessageBox.Show(" There is an error reading your WinReducer8.wccf :\n\n\n " + ex.Message + " ...", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // This call runs on both the success path and the error path of the block above,
                // after the controls have been filled.
                A_Mount_Services();

                // The form stays hidden from here until Show at the end, while the splash panel is
                // replaced and the window is resized.
                Hide();
                // GetNodeCount(true) counts nodes at every level, and a tree left empty by the
                // second pass shows its picture box instead. The IE_AutoComplete and IE_Privacy
                // trees are empty only when their categories have no elements at all, since they
                // are filled whatever the state.
                if (CR_TreeView_Accessories.GetNodeCount(true) == 0) { CR_PictureBox_Accessories.Visible = true; }
                if (CR_TreeView_Drivers.GetNodeCount(true) == 0) { CR_PictureBox_Drivers.Visible = true; }
                if (CR_TreeView_Fonts.GetNodeCount(true) == 0) { CR_PictureBox_Fonts.Visible = true; }
                if (CR_TreeView_Languages.GetNodeCount(true) == 0) { CR_PictureBox_Languages.Visible = true; }
                if (CR_TreeView_Multimedia.GetNodeCount(true) == 0) { CR_PictureBox_Multimedia.Visible = true; }
                if (CR_TreeView_Network.GetNodeCount(true) == 0) { CR_PictureBox_Network.Visible = true; }
                if (CR_TreeView_Services.GetNodeCount(true) == 0) { CR_PictureBox_Services.Visible = true; }
                if (CR_TreeView_Themes.GetNodeCount(true) == 0) { CR_PictureBox_Themes.Visible = true; }
                if (CR_TreeView_Tweaks.GetNodeCount(true) == 0) { Custom_PictureBox_Tweaks.Visible = true; }
                if (CR_TreeView_Optimization.GetNodeCount(true) == 0) { Custom_PictureBox_Optimization.Visible = true; }
                if (Custom_Treeview_Apparence_ControlPanel.GetNodeCount(true) == 0) { Custom_PictureBox_Apparence_ControlPanel.Visible = true; }
                if (Custom_TreeView_IE_Tweaks.GetNodeCount(true) == 0) { Custom_PictureBox_IE_Tweaks.Visible = true; }
                if (Custom_TreeView_IE_AutoComplete.GetNodeCount(true) == 0) { Custom_PictureBox_IE_AutoComplete.Visible = true; }
                if (Custom_TreeView_IE_Privacy.GetNodeCount(true) == 0) { Custom_PictureBox_IE_Privacy.Visible = true; }

                Splash_GroupBox.Visible = false;
                // ClientSize sets the inner area. Equal minimum and maximum sizes then fix the
                // outer window at 1014 by 775, so the user cannot resize it.
                ClientSize = new Size(992, 724);
                MaximumSize = new Size(1014, 775);
                MinimumSize = new Size(1014, 775);
                tabControl_Modules.Visible = true;
                // The edition label takes the text of whichever edition radio button is checked;
                // if none is checked, it keeps its earlier text. These are the same radio buttons
                // whose edition labels chose the default languages in the first pass.
                if (Splash_RadioButton_Windows8.Checked == flagOn) { Presets_Label_ISOEdition.Text = Splash_RadioButton_Windows8.Text + ""; }
                if (Splash_RadioButton_Windows8Pro.Checked == flagOn) { Presets_Label_ISOEdition.Text = Splash_RadioButton_Windows8Pro.Text + ""; }
                if (Splash_RadioButton_Windows8Enterprise.Checked == flagOn) { Presets_Label_ISOEdition.Text = Splash_RadioButton_Windows8Enterprise.Text + ""; }
                if (Splash_RadioButton_Windows8other.Checked == flagOn) { Presets_Label_ISOEdition.Text = Splash_RadioButton_Windows8other.Text + ""; }
                // The path shown is WR8_ExtractFolder, the folder searched for the .wccf file, not
                // WR8_MountFolder.
                Presets_Label_Path.Text = "mounted from \"" + WR8_ExtractFolder + "\"";
                // The form reappears with the module tabs visible and the splash group hidden.
                Show();
            }
        }
    }
}
