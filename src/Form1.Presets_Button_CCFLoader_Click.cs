/*
 * Restores the form's settings from an XML configuration file the user picks, by switching on tree
 * nodes and check boxes and writing values into text and combo boxes. The handler first scans
 * every Element node for one marker item name that identifies an older file layout, and refuses
 * such files. Otherwise it walks the elements once, skips those whose third attribute is not an
 * accepted state word, and dispatches on the first attribute (a category) and the second (an item
 * name), reading any values by position from the fourth attribute onward. It only ever checks
 * controls or overwrites their values and never unchecks anything, so settings the file does not
 * name keep their current state. Any exception stops the walk, and whatever was applied before it
 * stays applied.
 */
using System;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using System.Xml;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on the UI thread when the restore button is clicked, and does all parsing and
        /// applying in one pass before returning. The button caption is set to a loading text at
        /// the start and set back to its idle text on the normal path, the older-layout path and
        /// the error path alike.
        /// </summary>
        private void Presets_Button_CCFLoader_Click(object sender, EventArgs e)
        {
            // Never changes from true, so each later comparison against it is the same as testing
            // for true. For example, the .NET 3.5 entry is applied only while its check box is
            // Enabled.
            bool flagOn = true;
            // Declared outside the try so both passes can share it. If the dialog is cancelled it
            // stays null, and nothing reads it on that path.
            XmlNodeList elemList = null;
            // Loop index for the second, applying pass only. The first pass uses its own counter
            // q, so the two loops do not interfere.
            int i;
            // A new dialog is built on each click, so it does not remember the last folder itself.
            // It opens in the process's current working directory rather than a fixed folder.
            OpenFileDialog oDialog = new OpenFileDialog();
            oDialog.InitialDirectory = (Directory.GetCurrentDirectory());
            oDialog.Title = "WinReducer Custom Configuration File Restore";
            // The filter is a display label and a pattern separated by a bar, so by default only
            // files ending in .wccf are listed.
            oDialog.Filter = "WCCF|*.wccf";
            // Any result other than OK, such as Cancel or closing the dialog, skips the whole
            // body, and every control keeps its current state.
            if (oDialog.ShowDialog() == DialogResult.OK)
            {
                // The try wraps both parsing and applying, so a malformed file, an unreadable path
                // or an element without an attribute position read below all end in the catch
                // block instead of escaping the click handler.
                try
                {
                    // The caption is changed before any work starts. The handler does not return
                    // to the message loop until it finishes, so it may not be repainted before the
                    // load completes.
                    Presets_Button_CCFLoader.Text = ("Loading");
                    // If the box was unchecked, setting it raises CheckedChanged here, so any
                    // handler attached to it runs before a single loaded value is written. Every
                    // value from the file therefore lands on top of whatever that handler leaves
                    // behind.
                    Presets_CheckBox_ClearSettings.Checked = true;
                    // The chosen path is shown to the user and then read back from this text box
                    // by Load two lines later, so this assignment must stay before the Load call.
                    Presets_TextBox_CCFLoader.Text = ("" + oDialog.FileName + "");
                    // Plain string flag. "0" means the current layout; the first pass changes it
                    // to "1" as soon as any element carries the older layout's marker item name,
                    // and it never goes back.
                    string formatMarker = "0";
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, Load does not fetch external resources such as an external
                    // DTD or entity referenced by the file. The document is built from the file's
                    // own content only.
                    xmlDoc.XmlResolver = null;
                    // Malformed XML throws an XmlException and a missing or locked file throws an
                    // I/O exception. Both go to the catch block, with only the caption, the
                    // clear-settings box and the path text already changed.
                    xmlDoc.Load("" + Presets_TextBox_CCFLoader.Text + "");

                    // The root element's own name is never checked, so any root is accepted as
                    // long as Element nodes sit somewhere beneath it.
                    XmlElement root = xmlDoc.DocumentElement;
                    // GetElementsByTagName searches all descendants in document order, not just
                    // direct children, so nested Element nodes are also processed. The order of
                    // elements in the file is the order their settings are applied, which matters
                    // for AutoLogon further down.
                    elemList = root.GetElementsByTagName("Element");
                    // First pass: it only detects the older layout and applies nothing. It reads
                    // the second attribute of every element. XmlAttributeCollection.Item returns
                    // null for a position past the end, so an element with fewer than two
                    // attributes throws here before any setting is loaded.
                    for (int q = 0; q < elemList.Count; q++)
                    {
                        // Save or Load WinReducer 8 (old) Files
                        if (elemList.Item(q).Attributes.Item(1).InnerText == "Apps (Metro UI) - Bing Food And Drink")
                        {
                            // Old File
                            formatMarker = "1";
                        }
                    }
                    // Only a file without the marker enters the loading branch. A file with no
                    // Element nodes at all also passes, walks zero elements, and still shows the
                    // success message and green highlight.
                    if (formatMarker == "0")
                    {
                        // New File
                        for (i = 0; i < elemList.Count; i++)
                        {
                            // An element is applied only when its third attribute is exactly true,
                            // ok, enable or keep. The comparison is ordinal and case-sensitive, so
                            // True, false or an empty value skips the element entirely. For
                            // example, attributes Fonts, X, keep are applied, while Fonts, X,
                            // remove are ignored. The category tests below are separate ifs, not
                            // an else chain, so one element can match more than one block.
                            if (elemList.Item(i).Attributes.Item(2).InnerXml == "true" || elemList.Item(i).Attributes.Item(2).InnerXml == "ok" || elemList.Item(i).Attributes.Item(2).InnerXml == "enable" || elemList.Item(i).Attributes.Item(2).InnerXml == "keep")
                            {
                                // CLEANER

                                // Accessories
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Accessories")
                                {
                                    // The node count bounds the scan of the accessories tree. A
                                    // category with zero nodes makes the loop body never run, and
                                    // the element is silently dropped.
                                    int nodeCount = CR_TreeView_Accessories.GetNodeCount(true);
                                    // The loop runs from 0 to count minus 1 inclusive, which is
                                    // the same as w less than count.
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        // Matching is exact and case-sensitive against the
                                        // element's second attribute. For example, an Accessories
                                        // element whose second attribute is X checks a top-level
                                        // node whose Text is X, but not one whose Text is x. A
                                        // name with no matching node is ignored without any
                                        // message.
                                        if (CR_TreeView_Accessories.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            // Setting Checked on a tree node raises the tree's
                                            // BeforeCheck and AfterCheck events, so any handler on
                                            // them runs once for each node checked during the
                                            // load. Nodes the file does not name keep their
                                            // current check state.
                                            CR_TreeView_Accessories.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Accessories

                                // Drivers
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Drivers")
                                {
                                    // The same lookup as Accessories, but against the drivers
                                    // tree. Each category searches only its own tree, so an item
                                    // name has no effect in a different category's tree.
                                    int nodeCount = CR_TreeView_Drivers.GetNodeCount(true);
                                    // The count is taken once per element, before the scan, so it
                                    // is recomputed for every Drivers element in the file.
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        // The scan does not stop at the first match. If two
                                        // top-level nodes carry the same text, both are checked.
                                        if (CR_TreeView_Drivers.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            CR_TreeView_Drivers.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Drivers

                                // Fonts
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Fonts")
                                {
                                    // A Fonts element listed twice in the file just checks the
                                    // same node again, which leaves the state unchanged.
                                    int nodeCount = CR_TreeView_Fonts.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        // Only an element with both the Fonts category and an
                                        // accepted state reaches this comparison, so a font saved
                                        // as not kept never touches the tree.
                                        if (CR_TreeView_Fonts.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            CR_TreeView_Fonts.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Fonts

                                // Languages
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Languages")
                                {
                                    // An empty second attribute can only match a node whose text
                                    // is also empty; otherwise the element has no effect.
                                    int nodeCount = CR_TreeView_Languages.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (CR_TreeView_Languages.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            // Only the tree node is changed. The languages section
                                            // has no companion check box that this method sets.
                                            CR_TreeView_Languages.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Languages

                                // Multimedia
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Multimedia")
                                {
                                    // Multimedia uses the same exact-text match. Each element
                                    // costs one full scan of the tree, so the work grows with
                                    // elements times nodes.
                                    int nodeCount = CR_TreeView_Multimedia.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (CR_TreeView_Multimedia.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            CR_TreeView_Multimedia.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Multimedia

                                // Network
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Network")
                                {
                                    // Network entries follow the same pattern: the category
                                    // selects the tree and the second attribute selects nodes by
                                    // text.
                                    int nodeCount = CR_TreeView_Network.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (CR_TreeView_Network.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            CR_TreeView_Network.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Network

                                // Services
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Services" && elemList.Item(i).Attributes.Item(1).InnerXml != "Activation")
                                {
                                    // Services elements are split on their item name. The name
                                    // Activation is kept out of this tree lookup and handled
                                    // further down, where it sets a separate check box instead of
                                    // a node.
                                    int nodeCount = CR_TreeView_Services.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (CR_TreeView_Services.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            // Any other service name that is not in the tree is
                                            // ignored, just as in the other cleaner categories.
                                            CR_TreeView_Services.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Services

                                // Themes
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Themes")
                                {
                                    // This tree is selected only by the exact category Themes. The
                                    // Theme and Theme Pack items handled later belong to the
                                    // Appearance category and never reach it.
                                    int nodeCount = CR_TreeView_Themes.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (CR_TreeView_Themes.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            CR_TreeView_Themes.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Themes

                                // Tweaks
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Tweaks")
                                {
                                    // Tweaks entries check top-level nodes of the tweaks tree by
                                    // exact text, and nothing else on the form changes.
                                    int nodeCount = CR_TreeView_Tweaks.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (CR_TreeView_Tweaks.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            CR_TreeView_Tweaks.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Tweaks

                                // Optimization
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Optimization")
                                {
                                    // Optimization is the last of the trees keyed only by
                                    // category. After it, the customizer categories follow, and
                                    // some of them also set a section check box.
                                    int nodeCount = CR_TreeView_Optimization.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (CR_TreeView_Optimization.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            CR_TreeView_Optimization.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // Optimization
                                // CLEANER

                                // CUSTOMIZER

                                // IE_Tweaks
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "IE_Tweaks")
                                {
                                    // The IE tweaks tree has no section check box here, unlike
                                    // ControlPanel, AutoComplete and Privacy below, so loading an
                                    // entry only checks nodes.
                                    int nodeCount = Custom_TreeView_IE_Tweaks.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (Custom_TreeView_IE_Tweaks.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            Custom_TreeView_IE_Tweaks.Nodes[w].Checked = true;
                                        }
                                    }
                                }
                                // IE_Tweaks

                                // Appearance
                                // ControlPanel
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "ControlPanel")
                                {
                                    // The same node lookup, but against the control panel tree of
                                    // the customizer page.
                                    int nodeCount = Custom_Treeview_Apparence_ControlPanel.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (Custom_Treeview_Apparence_ControlPanel.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            // Exact text match, so a control panel item renamed on
                                            // the form since the file was saved stays unchecked.
                                            Custom_Treeview_Apparence_ControlPanel.Nodes[w].Checked = true;
                                        }
                                    }
                                    // The section's enabling box is set for every ControlPanel
                                    // element, even when no node matched the name, so the section
                                    // can end up enabled with no item checked.
                                    Custom_CheckBox_Apparence_ControlPanel.Checked = true;
                                }
                                // ControlPanel

                                // ControlPanelView
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "ControlPanel_View" && elemList.Item(i).Attributes.Item(1).InnerXml == "Control Panel View")
                                {
                                    // Reached only when the category is ControlPanel_View and the
                                    // item name is exactly Control Panel View. The view comes from
                                    // the fourth attribute, and an element without one makes
                                    // Item(3) return null and throws into the catch.
                                    Custom_ComboBox_Apparence_ControlPanelView.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                    // The enabling box is set after the value, so any handler
                                    // reacting to it sees the loaded view text.
                                    Custom_CheckBox_Apparence_ControlPanelView.Checked = true;
                                }
                                // ControlPanelView
                                // Appearance

                                // AutoComplete
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "IE_AutoComplete")
                                {
                                    // AutoComplete combines the tree lookup with its section check
                                    // box, in the same way as ControlPanel.
                                    int nodeCount = Custom_TreeView_IE_AutoComplete.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (Custom_TreeView_IE_AutoComplete.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            Custom_TreeView_IE_AutoComplete.Nodes[w].Checked = true;
                                        }
                                    }
                                    // Set once per AutoComplete element, regardless of whether a
                                    // node matched.
                                    Custom_CheckBox_IE_AutoComplete.Checked = true;
                                }
                                // AutoComplete

                                // Privacy
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "IE_Privacy")
                                {
                                    // Privacy entries check nodes in the privacy tree by exact
                                    // text.
                                    int nodeCount = Custom_TreeView_IE_Privacy.GetNodeCount(true);
                                    for (int w = 0; w <= nodeCount - 1; w++)
                                    {
                                        if (Custom_TreeView_IE_Privacy.Nodes[w].Text == ("" + elemList.Item(i).Attributes.Item(1).InnerText + ""))
                                        {
                                            Custom_TreeView_IE_Privacy.Nodes[w].Checked = true;
                                        }
                                    }
                                    // As with AutoComplete, the enabling box is turned on even if
                                    // the item name matched no node.
                                    Custom_CheckBox_IE_Privacy.Checked = true;
                                }
                                // Privacy

                                // Appearance
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Appearance")
                                {
                                    // MouseSensitivity
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Sensitivity")
                                    {
                                        // Inside the Appearance category, the item name picks
                                        // which control receives the fourth attribute. Here it
                                        // becomes the sensitivity combo box text verbatim, without
                                        // checking it against the list items.
                                        Customization_Integration_ComboBox_MouseSensitivity.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Integration_CheckBox_MouseSensitivity.Checked = true;
                                    }
                                    // MouseSensitivity

                                    // MouseConfigure
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Configure")
                                    {
                                        // This entry carries no value. Its presence with an
                                        // accepted state is enough to turn the option on.
                                        Customization_Integration_CheckBox_MouseConfigureCursors.Checked = true;
                                    }
                                    // MouseConfigure

                                    // MouseInterface
                                    // Alternate
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Alternate")
                                    {
                                        // Each cursor entry holds a file path in its fourth
                                        // attribute. File.Exists returns false, rather than
                                        // throwing, for a missing file, an empty string or a
                                        // malformed path, and a relative path is resolved against
                                        // the current working directory.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            // The check box is set before the path text, so a
                                            // handler on the check box may run while the path box
                                            // still holds its earlier text.
                                            Customization_Mouse_Alternate_1.Checked = true;
                                            // The stored path is copied as is, with no
                                            // normalisation or check of the file's content.
                                            Customization_Mouse_Alternate_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            // A missing cursor leaves the check state and the path
                                            // box unchanged. Only the check box's background turns
                                            // orange as a visible flag.
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Nothing in this method resets this colour, so the
                                            // orange flag stays through later successful loads of
                                            // the same item.
                                            Customization_Mouse_Alternate_1.BackColor = missingColor;
                                        }
                                    }
                                    // Alternate

                                    // Arrow
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Arrow")
                                    {
                                        // Same existence test for the arrow cursor. For example, a
                                        // path that exists turns the box on and shows the path,
                                        // while one that does not exist only colours the box.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            // Only reached when the file exists at load time. The
                                            // file is not opened or validated here.
                                            Customization_Mouse_Arrow_1.Checked = true;
                                            Customization_Mouse_Arrow_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // The background of the first control is what marks
                                            // the failure. The second control, which holds the
                                            // path, is not touched.
                                            Customization_Mouse_Arrow_1.BackColor = missingColor;
                                        }
                                    }
                                    // Arrow

                                    // Busy
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Busy")
                                    {
                                        // Busy cursor: the same file test and the same two
                                        // outcomes.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Busy_1.Checked = true;
                                            Customization_Mouse_Busy_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // The colour is a fresh Color value each time, with no
                                            // shared state between entries.
                                            Customization_Mouse_Busy_1.BackColor = missingColor;
                                        }
                                    }
                                    // Busy

                                    // Cross
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Cross")
                                    {
                                        // Cross cursor entries follow the identical pattern. Only
                                        // the item name and the pair of controls differ.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Cross_1.Checked = true;
                                            Customization_Mouse_Cross_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // The flag is per cursor, so one missing file does not
                                            // affect the others loaded from the same file.
                                            Customization_Mouse_Cross_1.BackColor = missingColor;
                                        }
                                    }
                                    // Cross

                                    // Help
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Help")
                                    {
                                        // Help cursor: applied only if the path from the fourth
                                        // attribute exists on this machine.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Help_1.Checked = true;
                                            Customization_Mouse_Help_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing help cursor.
                                            Customization_Mouse_Help_1.BackColor = missingColor;
                                        }
                                    }
                                    // Help

                                    // Link
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Link")
                                    {
                                        // Link cursor: same file test. A duplicated element
                                        // overwrites the path text with the later value.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Link_1.Checked = true;
                                            Customization_Mouse_Link_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // A later duplicate pointing at a missing file adds
                                            // the orange flag but keeps the check and path from
                                            // the earlier element.
                                            Customization_Mouse_Link_1.BackColor = missingColor;
                                        }
                                    }
                                    // Link

                                    // Move
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Move")
                                    {
                                        // Move cursor follows the same pattern.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Move_1.Checked = true;
                                            Customization_Mouse_Move_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing move cursor.
                                            Customization_Mouse_Move_1.BackColor = missingColor;
                                        }
                                    }
                                    // Move

                                    // Pen
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Pen")
                                    {
                                        // Pen cursor, same handling.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Pen_1.Checked = true;
                                            Customization_Mouse_Pen_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing pen cursor.
                                            Customization_Mouse_Pen_1.BackColor = missingColor;
                                        }
                                    }
                                    // Pen

                                    // Resize Diagonal 1
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Diagonal 1")
                                    {
                                        // The item names for the two diagonal resize cursors
                                        // differ only in the final digit, and the exact comparison
                                        // keeps them apart.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_RD1_1.Checked = true;
                                            Customization_Mouse_RD1_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing diagonal cursor.
                                            Customization_Mouse_RD1_1.BackColor = missingColor;
                                        }
                                    }
                                    // Resize Diagonal 1

                                    // Resize Diagonal 2
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Diagonal 2")
                                    {
                                        // The second diagonal resize cursor maps to its own pair
                                        // of controls.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_RD2_1.Checked = true;
                                            Customization_Mouse_RD2_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing second diagonal cursor.
                                            Customization_Mouse_RD2_1.BackColor = missingColor;
                                        }
                                    }
                                    // Resize Diagonal 2

                                    // Resize Horizontal
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Horizontal")
                                    {
                                        // Horizontal resize cursor, same existence test.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Horizontal_1.Checked = true;
                                            Customization_Mouse_Horizontal_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing horizontal cursor.
                                            Customization_Mouse_Horizontal_1.BackColor = missingColor;
                                        }
                                    }
                                    // Resize Horizontal

                                    // Resize Vertical
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Resize Vertical")
                                    {
                                        // Vertical resize cursor, same existence test.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Vertical_1.Checked = true;
                                            Customization_Mouse_Vertical_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing vertical cursor.
                                            Customization_Mouse_Vertical_1.BackColor = missingColor;
                                        }
                                    }
                                    // Resize Vertical

                                    // Text
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Text")
                                    {
                                        // Text-select cursor, same existence test.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Text_1.Checked = true;
                                            Customization_Mouse_Text_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing text cursor.
                                            Customization_Mouse_Text_1.BackColor = missingColor;
                                        }
                                    }
                                    // Text

                                    // Unavailable
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Unavailable")
                                    {
                                        // Unavailable cursor, same existence test.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Unavailable_1.Checked = true;
                                            Customization_Mouse_Unavailable_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing unavailable cursor.
                                            Customization_Mouse_Unavailable_1.BackColor = missingColor;
                                        }
                                    }
                                    // Unavailable

                                    // Working
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Mouse - Working")
                                    {
                                        // Working cursor is the last of the cursor entries. All of
                                        // them share the same shape: the check box is set with the
                                        // path on success, and only its colour changes on failure.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Mouse_Working_1.Checked = true;
                                            Customization_Mouse_Working_2.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing working cursor.
                                            Customization_Mouse_Working_1.BackColor = missingColor;
                                        }
                                    }
                                    // Working
                                    // MouseInterface

                                    // SPLASH_SCREEN_PATH

                                    // Background
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Change Boot Background")
                                    {
                                        // Although the category is Appearance, this entry fills
                                        // controls on the unattended boot page. The path must
                                        // point to an existing file.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            // Path text first, then the check box, which is the
                                            // reverse of the cursor entries. Any handler on the
                                            // box therefore sees the new path.
                                            Unattended_Boot_TextBox_Background.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            Unattended_Boot_CheckBox_Background.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // For text box entries the text box itself turns
                                            // orange and keeps whatever text it had before the
                                            // load.
                                            Unattended_Boot_TextBox_Background.BackColor = missingColor;
                                        }
                                    }
                                    // Background

                                    // Lockscreen
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Lockscreen")
                                    {
                                        // Lockscreen image: the file must exist before the path is
                                        // accepted.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Integration_TextBox_Lockscreen.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            Customization_Integration_CheckBox_Lockscreen.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // A missing lockscreen file leaves the option
                                            // unchecked and flags the text box.
                                            Customization_Integration_TextBox_Lockscreen.BackColor = missingColor;
                                        }
                                    }
                                    // Lockscreen

                                    // Wallpaper
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Wallpaper")
                                    {
                                        // Wallpaper path, same existence rule.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Integration_TextBox_Wallpaper.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            Customization_Integration_CheckBox_Wallpaper.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing wallpaper file.
                                            Customization_Integration_TextBox_Wallpaper.BackColor = missingColor;
                                        }
                                    }
                                    // Wallpaper

                                    // Theme
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Theme")
                                    {
                                        // Theme file path, same existence rule. This is separate
                                        // from the Theme Pack entry handled after the Presets
                                        // block.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Integration_TextBox_Theme.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            Customization_Integration_CheckBox_Theme.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing theme file.
                                            Customization_Integration_TextBox_Theme.BackColor = missingColor;
                                        }
                                    }
                                    // Theme

                                    // SysInfoLogo
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Windows Logo")
                                    {
                                        // The Windows Logo entry fills the system-information logo
                                        // controls, again only when the file exists.
                                        if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Integration_TextBox_SysInfoLogo.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            Customization_Integration_CheckBox_SysInfoLogo.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing logo file.
                                            Customization_Integration_TextBox_SysInfoLogo.BackColor = missingColor;
                                        }
                                    }
                                    // SysInfoLogo
                                    // SPLASH_SCREEN_PATH

                                    // GENERAL

                                    // SignIn
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "SignIn Color")
                                    {
                                        // From here on the Appearance values are plain settings,
                                        // not file paths, so there is no existence check. The
                                        // fourth attribute is written to the combo box as is.
                                        Customization_Integration_ComboBox_Signin.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Integration_CheckBox_Signin.Checked = true;
                                    }
                                    // SignIn

                                    // OpenFilesClick
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Open Files Click")
                                    {
                                        // The click-mode setting is taken from the fourth
                                        // attribute, with no check.
                                        Customization_Integration_ComboBox_OpenFilesClick.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Integration_CheckBox_OpenFilesClick.Checked = true;
                                    }
                                    // OpenFilesClick

                                    // TaskBar
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Taskbar")
                                    {
                                        // Taskbar uses two value positions: the fourth attribute
                                        // for position and the fifth for size. An element with
                                        // only four attributes throws on Item(4) after the
                                        // position is already set.
                                        Customization_Integration_ComboBox_TaskbarPosition.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Integration_ComboBox_TaskbarSize.Text = ("" + elemList.Item(i).Attributes.Item(4).InnerXml + "");
                                        // The enabling box is set only after both combo boxes are
                                        // filled.
                                        Customization_Integration_CheckBox_TaskBarPosition.Checked = true;
                                    }
                                    // TaskBar

                                    // WindowsScreen
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Windows Screen")
                                    {
                                        // Window metrics take the fourth, fifth and sixth
                                        // attributes in order: border, scrollbar and title bar
                                        // size. For example, values 1, 2, 3 land in those three
                                        // combo boxes respectively.
                                        Customization_Integration_ComboBox_WindowsScreen_BorderSize.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize.Text = ("" + elemList.Item(i).Attributes.Item(4).InnerXml + "");
                                        Customization_Integration_ComboBox_WindowsScreen_TitleBarSize.Text = ("" + elemList.Item(i).Attributes.Item(5).InnerXml + "");
                                        // Enabled last, after all three sizes are written.
                                        Customization_Integration_CheckBox_WindowsScreen.Checked = true;
                                    }
                                    // WindowsScreen
                                    // GENERAL
                                }
                                // Appearance
                                // CUSTOMIZER

                                // SYS_Desktop

                                // SafeMode
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "SYS_Desktop")
                                {
                                    // Desktop shortcut entries have no file or folder check. The
                                    // fourth attribute is copied straight into the text box.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Safe Mode")
                                    {
                                        Customization_System_Desktop_TextBox_SafeMode.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        // The check box follows the text for every entry in this
                                        // group.
                                        Customization_System_Desktop_CheckBox_SafeMode.Checked = true;
                                    }
                                    // SafeMode

                                    // Hibernate
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Hibernate")
                                    {
                                        // Hibernate text comes from the fourth attribute.
                                        Customization_System_Desktop_TextBox_Hibernate.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_System_Desktop_CheckBox_Hibernate.Checked = true;
                                    }
                                    // Hibernate

                                    // Logout
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Logout")
                                    {
                                        // Logout text comes from the fourth attribute.
                                        Customization_System_Desktop_TextBox_Logout.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_System_Desktop_CheckBox_Logout.Checked = true;
                                    }
                                    // Logout

                                    // Restart
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Restart")
                                    {
                                        // Restart text comes from the fourth attribute.
                                        Customization_System_Desktop_TextBox_Restart.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_System_Desktop_CheckBox_Restart.Checked = true;
                                    }
                                    // Restart

                                    // Shutdown
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Shutdown")
                                    {
                                        // Shutdown text comes from the fourth attribute.
                                        Customization_System_Desktop_TextBox_Shutdown.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_System_Desktop_CheckBox_Shutdown.Checked = true;
                                    }
                                    // Shutdown

                                    // HybridShutdown
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Hybrid Shutdown")
                                    {
                                        // Hybrid Shutdown is a distinct item name, so the plain
                                        // Shutdown test above does not catch it.
                                        Customization_System_Desktop_TextBox_HybridShutdown.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_System_Desktop_CheckBox_HybridShutdown.Checked = true;
                                    }
                                    // HybridShutdown
                                }
                                // SYS_Desktop

                                // IE_Options

                                // Favorites
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "IE_Options")
                                {
                                    // Browser option paths are copied verbatim with no
                                    // Directory.Exists check, unlike the integration folders
                                    // below.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Favorites Folder")
                                    {
                                        // The field name's spelling must be kept, since it is the
                                        // name of the form's control.
                                        Custom_TexBox_IE_Options_Favorites.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Custom_CheckBox_IE_Options_Favorites.Checked = true;
                                    }
                                    // Favorites

                                    // Temporary
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Temporary Folder")
                                    {
                                        // Temporary folder text is taken as is from the fourth
                                        // attribute.
                                        Custom_TexBox_IE_Options_Temp.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Custom_CheckBox_IE_Options_Temp.Checked = true;
                                    }
                                    // Temporary

                                    // StartPage
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Start Page")
                                    {
                                        // The start page value goes in unchanged. Any string is
                                        // accepted.
                                        Custom_TexBox_IE_Options_StartPage.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Custom_CheckBox_IE_Options_StartPage.Checked = true;
                                    }
                                    // StartPage

                                    // Zoom
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Zoom Factor")
                                    {
                                        // The zoom factor is written to the combo box text without
                                        // checking it against its items.
                                        Custom_ComboBox_IE_Options_Zoom.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Custom_CheckBox_IE_Options_Zoom.Checked = true;
                                    }
                                    // Zoom
                                }
                                // IE_Options

                                // SYS_ServicesActivation
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Services" && elemList.Item(i).Attributes.Item(1).InnerXml == "Activation")
                                {
                                    // This is the counterpart to the exclusion in the Services
                                    // tree lookup. The Activation name sets this check box and
                                    // checks no tree node.
                                    Customization_Services_CheckBox_Enable.Checked = true;
                                }
                                // SYS_ServicesActivation

                                // SYS_Integrate

                                // Drivers
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "SYS_Integrate")
                                {
                                    // Integration entries point to folders, so they are tested
                                    // with Directory.Exists. A path naming a file rather than a
                                    // folder counts as missing.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Drivers Folder")
                                    {
                                        // Directory.Exists returns false for empty or malformed
                                        // paths instead of throwing, so those cases take the
                                        // orange branch.
                                        if (Directory.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Integration_TextBox_Drivers.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            // Checked only when the drivers folder exists at load
                                            // time.
                                            Customization_Integration_CheckBox_Drivers.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // A missing folder leaves the option off and flags the
                                            // text box.
                                            Customization_Integration_TextBox_Drivers.BackColor = missingColor;
                                        }
                                    }
                                    // Drivers

                                    // Updates
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Updates Folder")
                                    {
                                        // Updates folder, same folder test.
                                        if (Directory.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Integration_TextBox_Updates.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            Customization_Integration_CheckBox_Updates.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing updates folder.
                                            Customization_Integration_TextBox_Updates.BackColor = missingColor;
                                        }
                                    }
                                    // Updates

                                    // NetFramework35
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Net Framework 3.5" && Customization_Integration_CheckBox_Framework35.Enabled == flagOn)
                                    {
                                        // Reached only while the .NET 3.5 check box is Enabled.
                                        // When it is disabled the entry is skipped silently,
                                        // without the orange flag a missing folder would get.
                                        if (Directory.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                        {
                                            Customization_Integration_TextBox_Framework35_Folder.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                            Customization_Integration_CheckBox_Framework35.Checked = true;
                                        }
                                        else
                                        {
                                            Color missingColor = System.Drawing.Color.Orange;
                                            // Orange flag for a missing .NET 3.5 folder, only when
                                            // the option was enabled.
                                            Customization_Integration_TextBox_Framework35_Folder.BackColor = missingColor;
                                        }
                                    }
                                    // NetFramework35
                                }
                                // SYS_Integrate

                                // SYS_Options
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "SYS_Options")
                                {
                                    // User folder redirections have no existence check, so a path
                                    // for a folder not yet present is still accepted.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Contacts Folder")
                                    {
                                        Customization_Users_TextBox_Contacts.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Contacts.Checked = true;
                                    }

                                    // Desktop
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Desktop Folder")
                                    {
                                        // Desktop folder text from the fourth attribute.
                                        Customization_Users_TextBox_Desktop.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Desktop.Checked = true;
                                    }
                                    // Desktop

                                    // Documents
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Documents Folder")
                                    {
                                        // Documents folder text from the fourth attribute.
                                        Customization_Users_TextBox_Documents.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Documents.Checked = true;
                                    }
                                    // Documents

                                    // Downloads
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Downloads Folder")
                                    {
                                        // Downloads folder text from the fourth attribute.
                                        Customization_Users_TextBox_Downloads.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Downloads.Checked = true;
                                    }
                                    // Downloads

                                    // Links
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Links Folder")
                                    {
                                        // Links folder text from the fourth attribute.
                                        Customization_Users_TextBox_Links.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Links.Checked = true;
                                    }
                                    // Links

                                    // Music
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Music Folder")
                                    {
                                        // Music folder text from the fourth attribute.
                                        Customization_Users_TextBox_Music.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Music.Checked = true;
                                    }
                                    // Music

                                    // Pictures
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Pictures Folder")
                                    {
                                        // Pictures folder text from the fourth attribute.
                                        Customization_Users_TextBox_Pictures.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Pictures.Checked = true;
                                    }
                                    // Pictures

                                    // Videos
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Videos Folder")
                                    {
                                        // Videos folder text from the fourth attribute.
                                        Customization_Users_TextBox_Videos.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Videos.Checked = true;
                                    }
                                    // Videos

                                    // SavedGames
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Saved Games Folder")
                                    {
                                        // Saved Games folder text from the fourth attribute.
                                        Customization_Users_TextBox_SavedGames.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_SavedGames.Checked = true;
                                    }
                                    // SavedGames

                                    // Searches
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Searches Folder")
                                    {
                                        // Searches folder text from the fourth attribute.
                                        Customization_Users_TextBox_Searches.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Customization_Users_CheckBox_Searches.Checked = true;
                                    }
                                    // Searches

                                    // System Options Temporary

                                    // System Options Local Temp
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Local Temp Folder")
                                    {
                                        // Both temp folder entries live under SYS_Options but fill
                                        // controls on the customizer's system options page.
                                        Custom_TextBox_System_Options_LocTemp.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Custom_CheckBox_System_Options_LocTemp.Checked = true;
                                    }
                                    // System Options Local Temp

                                    // System Options Windows Temp
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Windows Temp Folder")
                                    {
                                        // Windows temp folder text, also copied unchecked.
                                        Custom_TextBox_System_Options_WinTemp.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Custom_CheckBox_System_Options_WinTemp.Checked = true;
                                    }
                                    // System Options Windows Temp

                                    // System Options Temporary
                                }
                                // SYS_Options

                                // Unattended General

                                // Enable_Unatened
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Unattend" && elemList.Item(i).Attributes.Item(1).InnerXml == "Enable Unattended Installation")
                                {
                                    // Requires both the Unattend category and this exact item
                                    // name. No value attribute is read.
                                    Unattended_CheckBox_Enable.Checked = true;
                                }
                                // Enable_Unatened

                                // Unattended General

                                // Unattended Boot

                                // AcceptEULA
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Unattend_Boot")
                                {
                                    // Boot page flags: the presence of an element is the whole
                                    // setting.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Accept EULA")
                                    {
                                        Unattended_Boot_CheckBox_EULA.Checked = true;
                                    }
                                    // AcceptEULA

                                    // SkipLanguage
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Skip Language")
                                    {
                                        // The language entry skips the fourth attribute and reads
                                        // the fifth and sixth into the two language combo boxes.
                                        // An element with fewer than six attributes throws after
                                        // the first combo box is already set.
                                        Unattended_Boot_ComboBox_Language_1.Text = ("" + elemList.Item(i).Attributes.Item(4).InnerXml + "");
                                        Unattended_Boot_ComboBox_Language_2.Text = ("" + elemList.Item(i).Attributes.Item(5).InnerXml + "");
                                        // Enabled only after both language values are in place.
                                        Unattended_Boot_CheckBox_Language.Checked = true;
                                    }
                                    // SkipLanguage

                                    // SkipOperatingSystem
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Skip Windows Operating System Image selection")
                                    {
                                        // This entry carries no value; it just turns the option
                                        // on.
                                        Unattended_Boot_CheckBox_OS.Checked = true;
                                    }
                                    // SkipOperatingSystem

                                    // SkipSerialNumber
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Skip Boot Serial Number")
                                    {
                                        // The serial number text is taken verbatim from the fourth
                                        // attribute.
                                        Unattended_Boot_TextBox_SerialNumber.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Unattended_Boot_CheckBox_SerialNumber.Checked = true;
                                    }
                                    // SkipSerialNumber
                                }
                                // Unattended Boot

                                // Unattended IE

                                // BlockPopups
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Unattend_IE")
                                {
                                    // Each browser flag below is a pure on switch with no values
                                    // read.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Block Popups")
                                    {
                                        Unattended_IE_CheckBox_BlockPopups.Checked = true;
                                    }
                                    // BlockPopups

                                    // DisableAccelerators
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Disable Accelerators")
                                    {
                                        // Disable Accelerators and Disable Builtin Accelerators
                                        // are separate exact names, so neither test matches the
                                        // other.
                                        Unattended_IE_CheckBox_DisableAccelerators.Checked = true;
                                    }
                                    // DisableAccelerators

                                    // DisableBuiltinAccelerators
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Disable Builtin Accelerators")
                                    {
                                        // Switch only, no value read.
                                        Unattended_IE_CheckBox_DisableBuiltinAccelerators.Checked = true;
                                    }
                                    // DisableBuiltinAccelerators

                                    // DisableDevelopmentTools
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Disable Development Tools")
                                    {
                                        // Switch only, no value read.
                                        Unattended_IE_CheckBox_DisableDevelopmentTools.Checked = true;
                                    }
                                    // DisableDevelopmentTools

                                    // DisableFirstRunWizard
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Disable First Run Wizard")
                                    {
                                        // Switch only, no value read.
                                        Unattended_IE_CheckBox_DisableFirstRunWizard.Checked = true;
                                    }
                                    // DisableFirstRunWizard

                                    // DisableSound
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Disable Sound")
                                    {
                                        // Switch only, no value read.
                                        Unattended_IE_CheckBox_DisableSound.Checked = true;
                                    }
                                    // DisableSound
                                }
                                // Unattended IE

                                // Unattended Windows

                                // AdminAccount
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Unattend_Windows")
                                {
                                    // The account entry reads two values: the fourth attribute is
                                    // the account name and the fifth is the password.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Administrator Account")
                                    {
                                        Unattended_Windows_TextBox_AdminAccount.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        // The password value is read from the fifth attribute and
                                        // placed in the password text box as stored.
                                        Unattended_Windows_TextBox_AdminAccountPassword.Text = ("" + elemList.Item(i).Attributes.Item(4).InnerXml + "");
                                        Unattended_Windows_CheckBox_AdminAccount.Checked = true;
                                        // The password box is only checked when a non-empty
                                        // password was loaded. An empty fifth attribute leaves
                                        // that option in its current state.
                                        if (Unattended_Windows_TextBox_AdminAccountPassword.Text != "")
                                        {
                                            Unattended_Windows_CheckBox_AdminAccountPassword.Checked = true;
                                        }
                                    }
                                    // AdminAccount

                                    // ComputerName
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Computer Name")
                                    {
                                        // Computer name text from the fourth attribute.
                                        Unattended_Windows_TextBox_ComputerName.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Unattended_Windows_CheckBox_ComputerName.Checked = true;
                                    }
                                    // ComputerName

                                    // HideEULA
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Hide EULA")
                                    {
                                        // Switch only, no value read.
                                        Unattended_Windows_CheckBox_HideEULA.Checked = true;
                                    }
                                    // HideEULA

                                    // HideLocalAccount
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Hide Local Account")
                                    {
                                        // Switch only, no value read.
                                        Unattended_Windows_CheckBox_HideLocalAccount.Checked = true;
                                    }
                                    // HideLocalAccount

                                    // HideNetworkLocation
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Hide Network Location")
                                    {
                                        // The check box is set before the value here, so any
                                        // handler on it runs before the location text arrives.
                                        Unattended_Windows_CheckBox_HideNetworkLocation.Checked = true;
                                        Unattended_Windows_ComboBox_HideNetworkLocation.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                    }
                                    // HideNetworkLocation

                                    // HideOnlineAccount
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Hide Online Account")
                                    {
                                        // Switch only, no value read.
                                        Unattended_Windows_CheckBox_HideOnlineAccount.Checked = true;
                                    }
                                    // HideOnlineAccount

                                    // HideWirelessSetup
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Hide Wireless Setup")
                                    {
                                        // Switch only, no value read.
                                        Unattended_Windows_CheckBox_HideWirelessSetup.Checked = true;
                                    }
                                    // HideWirelessSetup

                                    // WindowsUpdate
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Protect your PC")
                                    {
                                        // The stored code is mapped to one of three combo box
                                        // texts. For example, 2 selects the important-only choice.
                                        // Any other value, including empty, leaves both the check
                                        // box and the combo box untouched.
                                        if (elemList.Item(i).Attributes.Item(3).InnerText == "1")
                                        {
                                            Unattended_Windows_CheckBox_ProtectyourPC.Checked = true;
                                            Unattended_Windows_ComboBox_ProtectyourPC.Text = ("Install all Important and Recommended Updates");
                                        }
                                        // These tests are independent ifs. At most one can match,
                                        // because the attribute has a single value.
                                        if (elemList.Item(i).Attributes.Item(3).InnerText == "2")
                                        {
                                            Unattended_Windows_CheckBox_ProtectyourPC.Checked = true;
                                            Unattended_Windows_ComboBox_ProtectyourPC.Text = ("Install only Important Updates");
                                        }
                                        // Code 3 maps to the option that switches updates off.
                                        if (elemList.Item(i).Attributes.Item(3).InnerText == "3")
                                        {
                                            Unattended_Windows_CheckBox_ProtectyourPC.Checked = true;
                                            Unattended_Windows_ComboBox_ProtectyourPC.Text = ("Disable Windows Update");
                                        }
                                    }
                                    // WindowsUpdate

                                    // ScreenResolution
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Screen Resolution")
                                    {
                                        // Resolution takes four positional values, the fourth
                                        // through seventh attributes, for width, height, colour
                                        // depth and refresh rate. For example, 1024, 768, 32, 60
                                        // fill the four boxes in that order.
                                        Unattended_Windows_TextBox_Horizontal.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Unattended_Windows_TextBox_Vertical.Text = ("" + elemList.Item(i).Attributes.Item(4).InnerXml + "");
                                        Unattended_Windows_TextBox_Bits.Text = ("" + elemList.Item(i).Attributes.Item(5).InnerXml + "");
                                        Unattended_Windows_TextBox_Hz.Text = ("" + elemList.Item(i).Attributes.Item(6).InnerXml + "");
                                        // Enabled only after all four values are written. A
                                        // missing seventh attribute throws with the first three
                                        // already set.
                                        Unattended_Windows_CheckBox_Resolution.Checked = true;
                                    }
                                    // ScreenResolution

                                    // TextSizeDpi
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Text Size DPI")
                                    {
                                        // Listed under Unattend_Windows, but it fills the DPI
                                        // combo box on the customizer's system options page.
                                        Custom_ComboBox_System_Options_Dpi.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Custom_CheckBox_System_Options_Dpi.Checked = true;
                                    }
                                    // TextSizeDpi

                                    // UserAccount
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "User Account")
                                    {
                                        // User account reads three values: name from the fourth
                                        // attribute, password from the fifth and group from the
                                        // sixth.
                                        Unattended_Windows_TextBox_UserAccount.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Unattended_Windows_TextBox_UserAccountPassword.Text = ("" + elemList.Item(i).Attributes.Item(4).InnerXml + "");
                                        // The group type is written as combo box text without
                                        // checking it against the list.
                                        Unattended_Windows_ComboBox_GroupType.Text = ("" + elemList.Item(i).Attributes.Item(5).InnerXml + "");
                                        Unattended_Windows_CheckBox_UserAccount.Checked = true;
                                        // As with the administrator, the password option is only
                                        // enabled when a non-empty password was loaded.
                                        if (Unattended_Windows_TextBox_UserAccountPassword.Text != "")
                                        {
                                            Unattended_Windows_CheckBox_UserAccountPassword.Checked = true;
                                        }
                                    }
                                    // UserAccount  

                                    // WorkGroup
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Work Group")
                                    {
                                        // Workgroup text from the fourth attribute.
                                        Unattended_Windows_TextBox_Workgroup.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Unattended_Windows_CheckBox_Workgroup.Checked = true;
                                    }
                                    // WorkGroup

                                    // PowerSchemeEnable
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Power Scheme")
                                    {
                                        // The power scheme name comes from the fourth attribute.
                                        Unattended_Windows_CheckBox_PowerScheme.Checked = true;
                                        Unattended_Windows_ComboBox_PowerScheme.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                    }
                                    // PowerSchemeEnable

                                    // PowerSchemeDisplay
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Turn off the display")
                                    {
                                        // The display timeout value is written to its combo box as
                                        // stored.
                                        Unattended_Windows_CheckBox_TurnOffDisplay.Checked = true;
                                        Unattended_Windows_ComboBox_TurnOffDisplay.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                    }
                                    // PowerSchemeDisplay

                                    // PowerSchemeSleep
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Put the computer to sleep")
                                    {
                                        // The sleep timeout value is written to its combo box as
                                        // stored.
                                        Unattended_Windows_CheckBox_TurnOffComputerSleep.Checked = true;
                                        Unattended_Windows_ComboBox_TurnOffComputerSleep.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                    }
                                    // PowerSchemeSleep

                                    // CleanWindowsComponents
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Clean Windows Components")
                                    {
                                        // Switch only, no value read.
                                        Unattended_Windows_CheckBox_CleanWindowsComponents.Checked = true;
                                    }
                                    // CleanWindowsComponents

                                    // AutoLogon
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "AutoLogon")
                                    {
                                        // The fourth attribute picks the account. The exact text
                                        // Administrator selects the admin radio button, and any
                                        // other value falls through to the user radio button.
                                        if (elemList.Item(i).Attributes.Item(3).InnerXml == "Administrator")
                                        {
                                            // This tests the admin box as it stands at this
                                            // moment, so the Administrator Account element must
                                            // appear earlier in the file (or the box must already
                                            // be on). Otherwise no radio button is set.
                                            if (Unattended_Windows_CheckBox_AdminAccount.Checked == flagOn)
                                            {
                                                Unattended_Windows_RadioButton_AutoLogon_Admin.Checked = true;
                                            }
                                        }
                                        else
                                        {
                                            // Likewise the User Account element must come before
                                            // AutoLogon in the file for the user radio button to
                                            // be set.
                                            if (Unattended_Windows_CheckBox_UserAccount.Checked == flagOn)
                                            {
                                                Unattended_Windows_RadioButton_AutoLogon_User.Checked = true;
                                            }
                                        }
                                        // AutoLogon itself is enabled even when neither radio
                                        // button could be set because the account box was off.
                                        Unattended_Windows_CheckBox_AutoLogon.Checked = true;
                                    }
                                    // AutoLogon
                                }
                                // Unattended Windows

                                // Unattended General

                                // Presets

                                // Help
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Presets")
                                {
                                    // Preset switches: each exact item name turns on one check
                                    // box, and no value is read.
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Protect Help and Support Engine")
                                    {
                                        Presets_CheckBox_Presets_Help.Checked = true;
                                    }
                                    // Help

                                    // MetroUI
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Protect MetroUI Apps")
                                    {
                                        // Switch only, no value read.
                                        Presets_CheckBox_Presets_ProtectMetroUIApps.Checked = true;
                                    }
                                    // MetroUI

                                    // WindowsActivation
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Protect Windows Activation GUI")
                                    {
                                        // Switch only, no value read.
                                        Presets_CheckBox_Presets_ProtectWinActivate.Checked = true;
                                    }
                                    // WindowsActivation

                                    // Sysprep
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Protect Sysprep")
                                    {
                                        // Switch only, no value read.
                                        Presets_CheckBox_Presets_ProtectSysprep.Checked = true;
                                    }
                                    // Sysprep

                                    // WindowsSearch
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "Protect Windows Search")
                                    {
                                        // Switch only, no value read.
                                        Presets_CheckBox_Presets_ProtectWinSearch.Checked = true;
                                    }
                                    // WindowsSearch

                                    // VirtualBox
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "VirtualBox")
                                    {
                                        // Switch only, no value read.
                                        Presets_CheckBox_Presets_VirtualBox.Checked = true;
                                    }
                                    // VirtualBox

                                    // VMware
                                    if (elemList.Item(i).Attributes.Item(1).InnerXml == "VMware Player")
                                    {
                                        // Switch only, no value read.
                                        Presets_CheckBox_Presets_VMware.Checked = true;
                                    }
                                    // VMware
                                }
                                // Presets

                                // Themes
                                if (elemList.Item(i).Attributes.Item(0).InnerXml == "Appearance" && elemList.Item(i).Attributes.Item(1).InnerXml == "Theme Pack")
                                {
                                    // Theme Pack is an Appearance element. The Appearance block
                                    // above finds no item of this name, so only this later test
                                    // acts on it, and the file must exist for the path to be
                                    // accepted.
                                    if (File.Exists("" + elemList.Item(i).Attributes.Item(3).InnerXml + ""))
                                    {
                                        Presets_TextBox_ThemePack.Text = ("" + elemList.Item(i).Attributes.Item(3).InnerXml + "");
                                        Presets_CheckBox_ThemePack.Checked = true;
                                    }
                                    else
                                    {
                                        Color missingColor = System.Drawing.Color.Orange;
                                        // A missing theme pack flags its text box orange and
                                        // leaves the option unchecked.
                                        Presets_TextBox_ThemePack.BackColor = missingColor;
                                    }
                                }
                                // Themes
                            }
                        }
                        // Shown once after the whole walk, whether or not any element matched a
                        // control. The call blocks until the user presses OK.
                        MessageBox.Show("WinReducer 8 (WCCF) loaded sucessfully !!!", "", MessageBoxButtons.OK);
                        Color successColor = System.Drawing.Color.LightGreen;
                        // Green marks the loader path box on success. The orange flags on
                        // individual items, if any, stay as they were set during the walk.
                        Presets_TextBox_CCFLoader.BackColor = successColor;
                    }
                    else
                    {
                        // Old File
                        MessageBox.Show("Your file couldn't be loaded by WinReducer 8 !\n\nHit \"OK\" to exit ...", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Reached after either the success or the older-layout branch, returning the
                    // button to its idle caption.
                    Presets_Button_CCFLoader.Text = ("Restore ...");
                }
                catch (Exception ex)
                {
                    // Any exception from the dialog result onward lands here. Controls already
                    // changed before the failure keep their new values, because nothing is rolled
                    // back.
                    Color errorColor = System.Drawing.Color.Orange;
                    Presets_TextBox_CCFLoader.BackColor = errorColor;
                    // The error text replaces the file path in the loader box, so the path of the
                    // failed file is no longer shown there.
                    Presets_TextBox_CCFLoader.Text = ("An error has been detected during Restore and prevent loading your settings !");
                    // The exception message is appended so the user sees the cause, such as an XML
                    // parse error or a null dereference from a missing attribute position.
                    MessageBox.Show("An error has been detected during Restore : \n\n" + ex.Message + "", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The caption is restored here as well, since the normal reset at the end of
                    // the try is skipped when an exception is thrown.
                    Presets_Button_CCFLoader.Text = ("Restore ...");
                }
            }
        }
    }
}
