/*
 * Copies the user's choices from this form's tree views, check boxes, combo boxes, radio buttons
 * and text boxes into the template file APPS\Temp.xml under Current_Dir. The file is loaded once
 * into the shared field xml_Booster. Each section then re-reads every <Element> node into the
 * shared field xml_BoosterList and finds entries by the text of their second attribute. A matched
 * entry gets its third attribute set to "true" (or "enable"/"disable" for two Internet Explorer
 * trees), and valued settings get their later attributes filled from the controls. The document is
 * saved back to the same path after every individual change.
 */
using System.Drawing;
using System.Xml;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Forms;
namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs top to bottom with no return value and no try/catch. An exception from Load, Save
        /// or a missing attribute stops it part-way, and every change saved before that point stays
        /// on disk. Most branches only ever write "true" or copy values. So the result is the
        /// template as loaded, with the current selections laid over it, plus the few places that
        /// write "false", "disable" or an empty string.
        /// </summary>
        private void B_Apply_WR8_All()
        {
            // Never reassigned, so every "Checked == b_Flag" test below means "Checked == true";
            // changing this one value would invert every check in the method at once.
            bool b_Flag = true;

            // A new XmlDocument replaces whatever xml_Booster held from an earlier call, so no
            // in-memory edits carry over; the starting point is always the file as it currently
            // sits on disk, including anything an earlier run already saved there.
            xml_Booster = new XmlDocument();
            // Load throws if the file is missing or is not well-formed XML, and it does so before
            // any control is read. The same path string is built again for every Save below, so
            // reading and writing always target this one file.
            xml_Booster.Load(Current_Dir + "\\APPS\\Temp.xml");

            //Accessories
            int CR_TreeView_Accessories_NodeCount = CR_TreeView_Accessories.GetNodeCount(true);
            // GetNodeCount(true) counts the nodes of every subtree, while Nodes[i] indexes only
            // the top-level collection. The two numbers agree only when the tree has no child
            // nodes, which this walk relies on. An empty tree gives a count of 0, so the body
            // never runs.
            for (int i = 0; i <= CR_TreeView_Accessories_NodeCount - 1; i++)
            {
                // Only checked nodes go on to the element scan. An unchecked node leaves its
                // element exactly as the template had it, so this section can switch an entry on
                // but never off.
                if (CR_TreeView_Accessories.Nodes[i].Checked == b_Flag)
                {
                    // Returns every element named "Element" anywhere in the document, in document
                    // order, with the tag name compared case-sensitively. It is fetched again for
                    // each checked node; only attribute values change in between, so the same set
                    // of elements comes back each time.
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    // The scan has no break, so every element whose name text matches is updated,
                    // not just the first. Two template entries with the same name would both be
                    // switched on.
                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Attributes are addressed by position, not by name: index 1 holds the
                        // entry name and must equal the node caption exactly (ordinal,
                        // case-sensitive, spaces included). The empty strings concatenated around
                        // the caption leave its text unchanged. XmlNamedNodeMap.Item returns null
                        // for an index past the end, so an Element with fewer than two attributes
                        // makes this read throw. Example: caption "Sample Item" matches b="Sample
                        // Item" but not b="sample item".
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Accessories.Nodes[i].Text + "")
                        {
                            // Position 2 holds the on/off flag as text, so a matched element needs
                            // at least three attributes. The literal lowercase string "true" is
                            // written; nothing converts a bool.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            // The save sits inside the match, so the whole document is rewritten
                            // once per matched element, not once per section. With k checked nodes
                            // that each match one entry, this section writes the file k times.
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Drivers
            int CR_TreeView_Drivers_NodeCount = CR_TreeView_Drivers.GetNodeCount(true);
            // Drivers tree: the same walk as the accessories tree, with the same top-level-only
            // indexing and the same rule that checked nodes switch entries on and unchecked nodes
            // leave them alone.
            for (int i = 0; i <= CR_TreeView_Drivers_NodeCount - 1; i++)
            {
                // Unchecked driver nodes skip the scan entirely, so their elements keep whatever
                // flag the template already carried.
                if (CR_TreeView_Drivers.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // The driver node caption must match the element name character for
                        // character. A caption with no matching element is silently ignored;
                        // nothing reports that a selection found no entry.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Drivers.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            // Each matched driver entry triggers its own full save of the
                            // document.
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Fonts
            int CR_TreeView_Fonts_NodeCount = CR_TreeView_Fonts.GetNodeCount(true);
            // Fonts tree: the node count is read at the moment the section runs, so nodes added to
            // or removed from the tree before this call are included in or left out of the walk.
            for (int i = 0; i <= CR_TreeView_Fonts_NodeCount - 1; i++)
            {
                if (CR_TreeView_Fonts.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Cost grows as checked nodes times elements: three checked font nodes
                        // against a 40-element list give 3 × 40 = 120 comparisons of attribute
                        // index 1.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Fonts.Nodes[i].Text + "")
                        {
                            // Writes "true" into the flag position of each matching font entry;
                            // the template's other attributes on that element are not touched.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Languages
            int CR_TreeView_Languages_NodeCount = CR_TreeView_Languages.GetNodeCount(true);
            // Languages tree: same pattern; entries are found by caption text only, so the
            // category attribute at position 0 plays no part in the match here.
            for (int i = 0; i <= CR_TreeView_Languages_NodeCount - 1; i++)
            {
                if (CR_TreeView_Languages.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Because the category is ignored, a language node whose caption equals an
                        // entry name in some other section of the template would switch that entry
                        // on too.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Languages.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Multimedia
            int CR_TreeView_Multimedia_NodeCount = CR_TreeView_Multimedia.GetNodeCount(true);
            // Multimedia tree: same check-then-scan pattern; nothing is written for nodes left
            // unchecked.
            for (int i = 0; i <= CR_TreeView_Multimedia_NodeCount - 1; i++)
            {
                if (CR_TreeView_Multimedia.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Exact caption match against position 1, as in the sections above.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Multimedia.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Network
            int CR_TreeView_Network_NodeCount = CR_TreeView_Network.GetNodeCount(true);
            // Network tree: same pattern; each checked node re-fetches the element list before
            // scanning it.
            for (int i = 0; i <= CR_TreeView_Network_NodeCount - 1; i++)
            {
                if (CR_TreeView_Network.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // A checked network node with no matching element leaves the document
                        // unchanged, and no save happens for it.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Network.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Services
            int CR_TreeView_Services_NodeCount = CR_TreeView_Services.GetNodeCount(true);
            // Services tree: this section switches entries on by caption. The separate
            // "Activation" entry further down is matched by category and name and is driven by its
            // own check box, not by this tree.
            for (int i = 0; i <= CR_TreeView_Services_NodeCount - 1; i++)
            {
                if (CR_TreeView_Services.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Matching by caption alone, as in the other trees.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Services.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Themes
            int CR_TreeView_Themes_NodeCount = CR_TreeView_Themes.GetNodeCount(true);
            // Themes tree: same pattern.
            for (int i = 0; i <= CR_TreeView_Themes_NodeCount - 1; i++)
            {
                if (CR_TreeView_Themes.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // An entry that matches several checked nodes, or appears more than once
                        // in the template, is simply set to "true" again; repeated writes are
                        // harmless because the value does not change.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Themes.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Optimization
            int CR_TreeView_Optimization_NodeCount = CR_TreeView_Optimization.GetNodeCount(true);
            // Optimization tree: same pattern; selections here only ever add "true" flags.
            for (int i = 0; i <= CR_TreeView_Optimization_NodeCount - 1; i++)
            {
                if (CR_TreeView_Optimization.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Exact, case-sensitive comparison between the entry name and the node
                        // caption.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Optimization.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Tweaks
            int CR_TreeView_Tweaks_NodeCount = CR_TreeView_Tweaks.GetNodeCount(true);
            // Tweaks tree: the last of the simple tree sections; the next block works on single
            // controls instead of trees.
            for (int i = 0; i <= CR_TreeView_Tweaks_NodeCount - 1; i++)
            {
                if (CR_TreeView_Tweaks.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Same caption match as the other trees.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + CR_TreeView_Tweaks.Nodes[i].Text + "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Mouse
            xml_BoosterList = xml_Booster.GetElementsByTagName("Element");
            // One pass over all elements handles every single-control setting from the mouse
            // entries through "Control Panel View". The ifs inside are independent, so each
            // element is tested against every name. Only the block whose name equals the element's
            // second attribute does anything for that element.
            for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
            {
                // Sensitivity has three outcomes. Ticked with non-empty combo text: the flag
                // becomes "true" and the text goes to position 3. Ticked but empty: nothing is
                // written, and the template values stay. Unticked: only the text is copied and the
                // flag is left as loaded. Example: unticked with text "10" stores "10" and keeps
                // the flag.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Sensitivity")
                {
                    if (Customization_Integration_CheckBox_MouseSensitivity.Checked == b_Flag)
                    {
                        // The empty-text guard stops a ticked box with no selection from writing
                        // "true" with an empty value. The entry is left as loaded instead.
                        if (Customization_Integration_ComboBox_MouseSensitivity.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            // Position 3 holds the setting's value, so this element needs at least
                            // four attributes. The combo text is stored as-is, with no parsing or
                            // range check.
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_MouseSensitivity.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        // Even when the box is unticked, the combo text, possibly empty, is stored
                        // in position 3, so the file records what the form currently shows. An
                        // empty combo overwrites any template value with an empty string.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_MouseSensitivity.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // The cursor-configuration entry is only ever set to "true". When this box is
                // unticked, this entry and every cursor entry below are left untouched, because
                // each of them tests the same box in its condition.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Configure" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                    xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                }

                // Each cursor entry follows one pattern behind the configure-cursors box. Its _1
                // check box chooses on or off, and its _2 control supplies the value. Ticked with
                // text: "true" plus the text. Ticked with no text: "false" and an empty value.
                // Unticked: the text alone is copied.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Alternate" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Alternate_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Alternate_2.Text != "")
                        {
                            // Both the flag and the value are written before the save, so the file
                            // never holds a "true" flag for this cursor without its value.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Alternate_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // This branch resets both flag and value. A ticked cursor with no file
                            // chosen therefore ends up disabled in the file whatever the template
                            // held. The sensitivity entry works differently: in that case it
                            // leaves the template alone.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        // With the cursor's own box cleared, the flag is left as loaded, so a
                        // "true" already in the template survives while the value is replaced by
                        // the text-box contents, empty or not.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Alternate_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Arrow cursor: "true" is written only when both the configure-cursors box and the
                // arrow's own check box are ticked and a value is present.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Arrow" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Arrow_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Arrow_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Arrow_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // An empty arrow value with the box ticked clears both the flag and
                            // the value, as for the other cursors.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Arrow_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Busy cursor: same three-way rule as the alternate and arrow entries above.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Busy" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Busy_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Busy_2.Text != "")
                        {
                            // The flag and the value are set together, then saved once for this
                            // element.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Busy_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Busy_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Cross cursor: same rule. Its entry name must read exactly "Mouse - Cross", with
                // the spaces around the dash, for any write to happen.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Cross" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Cross_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Cross_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Cross_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Explicit reset to "false" plus an empty value when ticked but blank.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Cross_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Help cursor: same rule, driven by the Help pair of controls.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Help" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Help_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Help_2.Text != "")
                        {
                            // "true" plus the help cursor's value when both boxes are ticked and
                            // text is present.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Help_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Help_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Link cursor: same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Link" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Link_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Link_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Link_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Cleared flag and value when ticked without text.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Link_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Move cursor: same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Move" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Move_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Move_2.Text != "")
                        {
                            // Written only when the configure-cursors box, the move box and a
                            // non-empty value all hold.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Move_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Move_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Pen cursor: same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Pen" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Pen_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Pen_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Pen_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Ticked but blank clears this entry, so re-running with the box
                            // ticked and no value undoes an earlier "true" in the file.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Pen_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // First diagonal-resize cursor: same rule. The entry name ends in "1" and must
                // match exactly, or the second diagonal entry's block handles nothing either.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Resize Diagonal 1" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_RD1_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_RD1_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_RD1_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Blank value with the box ticked resets this diagonal entry.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_RD1_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Second diagonal-resize cursor: same rule, with its own pair of controls.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Resize Diagonal 2" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_RD2_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_RD2_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_RD2_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Same reset for the second diagonal entry.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_RD2_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Horizontal-resize cursor: same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Resize Horizontal" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Horizontal_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Horizontal_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Horizontal_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Reset when ticked but empty.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Horizontal_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Vertical-resize cursor: same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Resize Vertical" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Vertical_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Vertical_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Vertical_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Reset when ticked but empty.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Vertical_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Text-select cursor: same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Text" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Text_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Text_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Text_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Reset when ticked but empty.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Text_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Unavailable cursor: same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Unavailable" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Unavailable_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Unavailable_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Unavailable_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Reset when ticked but empty.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Unavailable_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Working cursor: the last cursor entry, with the same rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Mouse - Working" && Customization_Integration_CheckBox_MouseConfigureCursors.Checked == b_Flag)
                {
                    if (Customization_Mouse_Working_1.Checked == b_Flag)
                    {
                        if (Customization_Mouse_Working_2.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Working_2.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Reset when ticked but empty.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "false";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        // Unticked: the value is copied and the template flag is kept.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Mouse_Working_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                //Presets
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Theme Pack")
                {
                    // Theme pack: unlike most valued entries there is no empty-text test. A ticked
                    // box with an empty path still sets the flag to "true" and stores an empty
                    // value.
                    if (Presets_CheckBox_ThemePack.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Presets_TextBox_ThemePack.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    else 
                    {
                        // Unticked: the path text is stored and the flag is left as loaded.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Presets_TextBox_ThemePack.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                //Apply Boot Splash Background
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Change Boot Background")
                {
                    // Boot background follows the theme-pack rule: ticked writes "true" and the
                    // text, even if empty; unticked writes only the text.
                    if (Unattended_Boot_CheckBox_Background.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Boot_TextBox_Background.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    else
                    {
                        // The text box contents are kept in the file even when the feature is off.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Boot_TextBox_Background.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                //Resources
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Lockscreen")
                {
                    // Lock screen: same no-empty-check rule as the theme pack; the path comes from
                    // the lock-screen text box.
                    if (Customization_Integration_CheckBox_Lockscreen.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Lockscreen.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    else
                    {
                        // Unticked: only the path is stored.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Lockscreen.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Wallpaper")
                {
                    // Wallpaper: same rule; an empty text box with the box ticked still produces
                    // "true" and an empty value.
                    if (Customization_Integration_CheckBox_Wallpaper.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Wallpaper.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    else
                    {
                        // Unticked: only the path is stored.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Wallpaper.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Theme")
                {
                    // Theme: same rule, driven by the theme check box and text box.
                    if (Customization_Integration_CheckBox_Theme.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Theme.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    else
                    {
                        // Unticked: only the path is stored.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Theme.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // The entry named "Windows Logo" is fed by the SysInfoLogo controls; the match is
                // by the entry name in the file, not by control names.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Windows Logo")
                {
                    // Same ticked/unticked rule as the other resource paths above, with no
                    // empty-text test.
                    if (Customization_Integration_CheckBox_SysInfoLogo.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_SysInfoLogo.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    else
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_SysInfoLogo.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                //System
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "SignIn Color")
                {
                    // Sign-in color needs a non-empty combo text before anything is written while
                    // ticked; ticked and blank leaves the entry untouched.
                    if (Customization_Integration_CheckBox_Signin.Checked == b_Flag)
                    {
                        if (Customization_Integration_ComboBox_Signin.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_Signin.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        // Unticked: the combo text is stored and the flag is kept.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_Signin.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Open Files Click")
                {
                    // Open-files click setting follows the sign-in rule: ticked and non-empty
                    // writes "true" and the value; ticked and empty writes nothing.
                    if (Customization_Integration_CheckBox_OpenFilesClick.Checked == b_Flag)
                    {
                        if (Customization_Integration_ComboBox_OpenFilesClick.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_OpenFilesClick.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_OpenFilesClick.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // The taskbar entry carries two values, so it needs at least five attributes:
                // position 3 for the taskbar position and position 4 for its size.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Taskbar")
                {
                    if (Customization_Integration_CheckBox_TaskBarPosition.Checked == b_Flag)
                    {
                        // Both combos must be non-empty. If either is blank while ticked, nothing
                        // at all is written, so the flag and both values stay as the template had
                        // them.
                        if (Customization_Integration_ComboBox_TaskbarPosition.Text != "" && Customization_Integration_ComboBox_TaskbarSize.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_TaskbarPosition.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Customization_Integration_ComboBox_TaskbarSize.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        // Unticked: both texts are stored, even if one or both are empty, and the
                        // flag is left unchanged.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_TaskbarPosition.Text + "";
                        xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Customization_Integration_ComboBox_TaskbarSize.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Windows Screen")
                {
                    if (Customization_Integration_CheckBox_WindowsScreen.Checked == b_Flag)
                    {
                        // All three combos must be non-empty. Border size goes to position 3,
                        // scrollbar size to 4 and title-bar size to 5, so this element needs at
                        // least six attributes.
                        if (Customization_Integration_ComboBox_WindowsScreen_BorderSize.Text != "" && Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize.Text != "" && Customization_Integration_ComboBox_WindowsScreen_TitleBarSize.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_WindowsScreen_BorderSize.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(5).InnerText = "" + Customization_Integration_ComboBox_WindowsScreen_TitleBarSize.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        // Unticked: the three sizes are copied in the same order, blank values
                        // included.
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_ComboBox_WindowsScreen_BorderSize.Text + "";
                        xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize.Text + "";
                        xml_BoosterList.Item(r).Attributes.Item(5).InnerText = "" + Customization_Integration_ComboBox_WindowsScreen_TitleBarSize.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

            //Apparence - Control Panel View
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Control Panel View")
                {
                    // Control panel view: ticked needs a non-empty combo text; unticked copies the
                    // text and keeps the flag.
                    if (Custom_CheckBox_Apparence_ControlPanelView.Checked == b_Flag)
                    {
                        if (Custom_ComboBox_Apparence_ControlPanelView.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_ComboBox_Apparence_ControlPanelView.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_ComboBox_Apparence_ControlPanelView.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }
            }

            //Apparence - Control Panel
            if (Custom_CheckBox_Apparence_ControlPanel.Checked == b_Flag)
            {
                // Walked only when the control-panel group box is ticked. Otherwise no node of
                // this tree is examined and every matching entry keeps its template flag.
                int Custom_Treeview_Apparence_ControlPanel_NodeCount = Custom_Treeview_Apparence_ControlPanel.GetNodeCount(true);

                for (int i = 0; i <= Custom_Treeview_Apparence_ControlPanel_NodeCount - 1; i++)
                {
                    // The element list is fetched once per node here, before the check test, so
                    // unchecked nodes also cost a full fetch and scan.
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // The checked test sits inside the element condition, so unchecked nodes
                        // run the full scan but never match. As in the trees above, unchecked
                        // nodes never write "false".
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + Custom_Treeview_Apparence_ControlPanel.Nodes[i].Text + "" && Custom_Treeview_Apparence_ControlPanel.Nodes[i].Checked == b_Flag)
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            } 

            //Apparence - Internet Explorer
            if (Custom_CheckBox_IE_AutoComplete.Checked == b_Flag)
            {
                // Only consulted when the autocomplete group box is ticked. Here both states are
                // written: checked nodes get "enable" and unchecked nodes get "disable", so the
                // flag attribute holds those words rather than "true".
                int Custom_TreeView_IE_AutoComplete_NodeCount = Custom_TreeView_IE_AutoComplete.GetNodeCount(true);

                for (int i = 0; i <= Custom_TreeView_IE_AutoComplete_NodeCount - 1; i++)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + Custom_TreeView_IE_AutoComplete.Nodes[i].Text + "")
                        {
                            // With the name matched, the node's check state alone chooses between
                            // the two words.
                            if (Custom_TreeView_IE_AutoComplete.Nodes[i].Checked == b_Flag)
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "enable";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                            else if (Custom_TreeView_IE_AutoComplete.Nodes[i].Checked == false)
                            {
                                // The else-if test on false covers every remaining case, because
                                // Checked is a bool, so it acts as a plain else. Every matched
                                // entry therefore receives one of the two words.
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "disable";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                    }
                }
            }

            // Privacy tree: same enable/disable scheme, gated by its own group box. With the box
            // cleared, these entries keep their template values.
            if (Custom_CheckBox_IE_Privacy.Checked == b_Flag)
            {
                int Custom_TreeView_IE_Privacy_NodeCount = Custom_TreeView_IE_Privacy.GetNodeCount(true);

                for (int i = 0; i <= Custom_TreeView_IE_Privacy_NodeCount - 1; i++)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        // Caption-to-name match as before. Both checked and unchecked matches
                        // cause a save.
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + Custom_TreeView_IE_Privacy.Nodes[i].Text + "")
                        {
                            if (Custom_TreeView_IE_Privacy.Nodes[i].Checked == b_Flag)
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "enable";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                            else if (Custom_TreeView_IE_Privacy.Nodes[i].Checked == false)
                            {
                                // Unchecked privacy nodes are written as "disable" rather than
                                // left alone.
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "disable";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                    }
                }
            }

            // One pass handles the four Internet Explorer option entries. Each needs its check box
            // ticked and a non-empty control before "true" is written.
            xml_BoosterList = xml_Booster.GetElementsByTagName("Element");
            for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
            {
                // Favorites folder: ticked with text writes "true" and the path; ticked and blank
                // writes nothing; unticked stores the path only.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Favorites Folder")
                {
                    if (Custom_CheckBox_IE_Options_Favorites.Checked == b_Flag)
                    {
                        // The control is a text box named with "TexBox"; the name is used as it
                        // stands.
                        if (Custom_TexBox_IE_Options_Favorites.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TexBox_IE_Options_Favorites.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TexBox_IE_Options_Favorites.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Temporary folder: same three-way rule as the favorites entry.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Temporary Folder")
                {
                    if (Custom_CheckBox_IE_Options_Temp.Checked == b_Flag)
                    {
                        if (Custom_TexBox_IE_Options_Temp.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TexBox_IE_Options_Temp.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TexBox_IE_Options_Temp.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Start page: same rule. The text is stored verbatim in position 3 with no format
                // check.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Start Page")
                {
                    if (Custom_CheckBox_IE_Options_StartPage.Checked == b_Flag)
                    {
                        if (Custom_TexBox_IE_Options_StartPage.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TexBox_IE_Options_StartPage.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TexBox_IE_Options_StartPage.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Zoom factor comes from a combo box; its displayed text is stored, not an index
                // or a parsed number.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Zoom Factor")
                {
                    if (Custom_CheckBox_IE_Options_Zoom.Checked == b_Flag)
                    {
                        if (Custom_ComboBox_IE_Options_Zoom.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_ComboBox_IE_Options_Zoom.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_ComboBox_IE_Options_Zoom.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }
            }

            // The Internet Explorer tweaks tree is not gated by any group check box, unlike the
            // two trees above. Checked nodes are switched on and unchecked ones are left as
            // loaded.
            int Custom_TreeView_IE_Tweaks_NodeCount = Custom_TreeView_IE_Tweaks.GetNodeCount(true);

            for (int i = 0; i <= Custom_TreeView_IE_Tweaks_NodeCount - 1; i++)
            {
                // Only checked tweak nodes reach the scan.
                if (Custom_TreeView_IE_Tweaks.Nodes[i].Checked == b_Flag)
                {
                    xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

                    for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
                    {
                        if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "" + Custom_TreeView_IE_Tweaks.Nodes[i].Text + "")
                        {
                            // "true" is written here, not "enable", even though these are Internet
                            // Explorer settings as well.
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Services
            xml_BoosterList = xml_Booster.GetElementsByTagName("Element");
            for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
            {
                // Besides the name, the first attribute (position 0) must equal "Services". Only
                // an "Activation" element in that category is affected, and an "Activation" entry
                // under any other category is skipped.
                if (xml_BoosterList.Item(r).Attributes.Item(0).InnerText == "Services")
                {
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Activation")
                    {
                        // This entry is only ever switched on; clearing the box leaves the
                        // template flag untouched.
                        if (Customization_Services_CheckBox_Enable.Checked == b_Flag)
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //System - Global
            xml_BoosterList = xml_Booster.GetElementsByTagName("Element");
            // One pass covers the integration folders, the desktop power and shutdown-style
            // entries, the user folders and the two temp folders.
            for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
            {
                // Drivers folder: ticked with a non-empty path writes "true" and the path; ticked
                // and empty writes nothing; unticked copies the path and keeps the flag.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Drivers Folder")
                {
                    if (Customization_Integration_CheckBox_Drivers.Checked == b_Flag)
                    {
                        if (Customization_Integration_TextBox_Drivers.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Drivers.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Drivers.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // Updates folder: same three-way rule.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Updates Folder")
                {
                    if (Customization_Integration_CheckBox_Updates.Checked == b_Flag)
                    {
                        if (Customization_Integration_TextBox_Updates.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Updates.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Updates.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                // .NET Framework 3.5 source folder: same rule, with the value taken from the
                // Framework35 folder text box.
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Net Framework 3.5")
                {
                    if (Customization_Integration_CheckBox_Framework35.Checked == b_Flag)
                    {
                        if (Customization_Integration_TextBox_Framework35_Folder.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Framework35_Folder.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Integration_TextBox_Framework35_Folder.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Safe Mode")
                { 
                    // Same three-way rule, using the desktop check box and text box for this
                    // entry.
                    if (Customization_System_Desktop_CheckBox_SafeMode.Checked == b_Flag)
                    {
                        if (Customization_System_Desktop_TextBox_SafeMode.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_SafeMode.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_SafeMode.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Hibernate")
                {  
                    // Hibernate: same rule; the text is stored as typed.
                    if (Customization_System_Desktop_CheckBox_Hibernate.Checked == b_Flag)
                    {
                        if (Customization_System_Desktop_TextBox_Hibernate.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Hibernate.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Hibernate.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Logout")
                {
                    // Logout: same rule.
                    if (Customization_System_Desktop_CheckBox_Logout.Checked == b_Flag)
                    {
                        if (Customization_System_Desktop_TextBox_Logout.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Logout.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Logout.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Restart")
                {
                    // Restart: same rule.
                    if (Customization_System_Desktop_CheckBox_Restart.Checked == b_Flag)
                    {
                        if (Customization_System_Desktop_TextBox_Restart.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Restart.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Restart.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Shutdown")
                {
                    // Shutdown: same rule. "Shutdown" and "Hybrid Shutdown" are separate exact
                    // names, so neither block touches the other's element.
                    if (Customization_System_Desktop_CheckBox_Shutdown.Checked == b_Flag)
                    {
                        if (Customization_System_Desktop_TextBox_Shutdown.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Shutdown.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_Shutdown.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Hybrid Shutdown")
                {
                    // Hybrid shutdown: same rule.
                    if (Customization_System_Desktop_CheckBox_HybridShutdown.Checked == b_Flag)
                    {
                        if (Customization_System_Desktop_TextBox_HybridShutdown.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_HybridShutdown.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_System_Desktop_TextBox_HybridShutdown.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                //Users
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Contacts Folder")
                {
                    // Contacts folder: ticked with a non-empty path writes "true" and the path;
                    // ticked and empty writes nothing; unticked copies the path only.
                    if (Customization_Users_CheckBox_Contacts.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Contacts.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Contacts.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Contacts.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Desktop Folder")
                {
                    // Desktop folder: same rule.
                    if (Customization_Users_CheckBox_Desktop.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Desktop.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Desktop.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Desktop.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Documents Folder")
                {
                    // Documents folder: same rule.
                    if (Customization_Users_CheckBox_Documents.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Documents.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Documents.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Documents.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Downloads Folder")
                {
                    // Downloads folder: same rule.
                    if (Customization_Users_CheckBox_Downloads.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Downloads.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Downloads.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Downloads.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Links Folder")
                {
                    // Links folder: same rule.
                    if (Customization_Users_CheckBox_Links.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Links.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Links.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Links.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Music Folder")
                {
                    // Music folder: same rule.
                    if (Customization_Users_CheckBox_Music.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Music.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Music.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Music.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Pictures Folder")
                {
                    // Pictures folder: same rule.
                    if (Customization_Users_CheckBox_Pictures.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Pictures.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Pictures.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Pictures.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Videos Folder")
                {
                    // Videos folder: same rule.
                    if (Customization_Users_CheckBox_Videos.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Videos.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Videos.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Videos.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Saved Games Folder")
                {
                    // Saved games folder: same rule.
                    if (Customization_Users_CheckBox_SavedGames.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_SavedGames.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_SavedGames.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_SavedGames.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Searches Folder")
                {
                    // Searches folder: same rule.
                    if (Customization_Users_CheckBox_Searches.Checked == b_Flag)
                    {
                        if (Customization_Users_TextBox_Searches.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Searches.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Customization_Users_TextBox_Searches.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                //System - Operations
                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Local Temp Folder")
                {
                    // Local temp folder: same rule, using the system-options controls.
                    if (Custom_CheckBox_System_Options_LocTemp.Checked == b_Flag)
                    {
                        if (Custom_TextBox_System_Options_LocTemp.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TextBox_System_Options_LocTemp.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TextBox_System_Options_LocTemp.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }

                if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Windows Temp Folder")
                {
                    // Windows temp folder: same rule. This is the last entry of the combined pass.
                    if (Custom_CheckBox_System_Options_WinTemp.Checked == b_Flag)
                    {
                        if (Custom_TextBox_System_Options_WinTemp.Text != "")
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TextBox_System_Options_WinTemp.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                    else 
                    {
                        xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_TextBox_System_Options_WinTemp.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }
            }

            //Unattended - General
            xml_BoosterList = xml_Booster.GetElementsByTagName("Element");
            // Every unattended-setup entry is handled in this single pass.
            for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
            {
                // The enable box is tested for each element rather than once before the loop, with
                // the same effect. When it is cleared, no unattended entry is touched at all,
                // including the branches below that would only copy values.
                if (Unattended_CheckBox_Enable.Checked == b_Flag)
                {   
                    // Switched on whenever unattended mode is enabled. No other control is
                    // consulted.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Enable Unattended Installation")
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // EULA acceptance needs both the unattended box and its own box ticked, and it
                    // only ever writes "true".
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Accept EULA" && Unattended_Boot_CheckBox_EULA.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // All four conditions must hold: the name, the box and both language combos
                    // non-empty. The values go to positions 4 and 5, and position 3 is not
                    // written, so the element needs at least six attributes.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Skip Language" && Unattended_Boot_CheckBox_Language.Checked == b_Flag && Unattended_Boot_ComboBox_Language_1.Text != "" && Unattended_Boot_ComboBox_Language_2.Text != "")
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Unattended_Boot_ComboBox_Language_1.Text + "";
                        xml_BoosterList.Item(r).Attributes.Item(5).InnerText = "" + Unattended_Boot_ComboBox_Language_2.Text + "";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // Skipping image selection: "true" only, when its box is ticked.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Skip Windows Operating System Image selection" && Unattended_Boot_CheckBox_OS.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Skip Boot Serial Number")
                    {
                        if (Unattended_Boot_CheckBox_SerialNumber.Checked == b_Flag)
                        {
                            // Any text other than this exact pattern, including an empty string,
                            // counts as a value and is written. Only the unchanged pattern is held
                            // back, and then nothing is written for the entry.
                            if (Unattended_Boot_TextBox_SerialNumber.Text != "xxxxx-xxxxx-xxxxx-xxxxx-xxxxx")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Boot_TextBox_SerialNumber.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            // Unticked: the text box contents, pattern or not, are copied to
                            // position 3 and the flag is left as loaded.
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Boot_TextBox_SerialNumber.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    //Unattended - IE
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Block Popups" && Unattended_IE_CheckBox_BlockPopups.Checked == b_Flag)
                    {
                        // Popup blocking: "true" only, when its box is ticked.
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Disable Accelerators" && Unattended_IE_CheckBox_DisableAccelerators.Checked == b_Flag)
                    {
                        // Accelerators: "true" only. The next block's name, "Disable Builtin
                        // Accelerators", is a different exact string, so each block affects only
                        // its own entry.
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Disable Builtin Accelerators" && Unattended_IE_CheckBox_DisableBuiltinAccelerators.Checked == b_Flag)
                    {
                        // Built-in accelerators: "true" only.
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Disable Development Tools" && Unattended_IE_CheckBox_DisableDevelopmentTools.Checked == b_Flag)
                    {
                        // Development tools: "true" only.
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Disable First Run Wizard" && Unattended_IE_CheckBox_DisableFirstRunWizard.Checked == b_Flag)
                    {
                        // First-run wizard: "true" only.
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Disable Sound" && Unattended_IE_CheckBox_DisableSound.Checked == b_Flag)
                    {
                        // Sound: "true" only; clearing the box never writes "false".
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    //Unattended - Windows
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Administrator Account")
                    {
                        // Ticked: "true", the account name at position 3 and the password at
                        // position 4, with no empty-text test. The password text is written into
                        // the file as typed.
                        if (Unattended_Windows_CheckBox_AdminAccount.Checked == b_Flag)
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_AdminAccount.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Unattended_Windows_TextBox_AdminAccountPassword.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else
                        {
                            // Unticked: name and password are still copied, and the flag is left
                            // as loaded.
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_AdminAccount.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Unattended_Windows_TextBox_AdminAccountPassword.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Computer Name")
                    {
                        // Computer name: ticked needs a non-empty name; unticked copies the name
                        // alone.
                        if (Unattended_Windows_CheckBox_ComputerName.Checked == b_Flag)
                        {
                            if (Unattended_Windows_TextBox_ComputerName.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_ComputerName.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_ComputerName.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    // Hide EULA: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Hide EULA" && Unattended_Windows_CheckBox_HideEULA.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // Hide local account: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Hide Local Account" && Unattended_Windows_CheckBox_HideLocalAccount.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // Network location: ticked needs a non-empty combo text before "true" and the
                    // value are written; unticked copies the text.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Hide Network Location")
                    {
                        if (Unattended_Windows_CheckBox_HideNetworkLocation.Checked == b_Flag)
                        {
                            if (Unattended_Windows_ComboBox_HideNetworkLocation.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_HideNetworkLocation.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_HideNetworkLocation.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    // Hide online account: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Hide Online Account" && Unattended_Windows_CheckBox_HideOnlineAccount.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // Hide wireless setup: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Hide Wireless Setup" && Unattended_Windows_CheckBox_HideWirelessSetup.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // The combo's text is turned into a code: "Install all Important and
                    // Recommended Updates" gives "1", "Install only Important Updates" gives "2"
                    // and "Disable Windows Update" gives "3". Texts must match exactly. Any other
                    // non-empty text writes nothing, even when ticked.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Protect your PC")
                    {
                        if (Unattended_Windows_CheckBox_ProtectyourPC.Checked == b_Flag)
                        {
                            if (Unattended_Windows_ComboBox_ProtectyourPC.Text != "")
                            {
                                // The three ifs are separate, not else-if, but at most one can
                                // match because the texts differ, so at most one save happens
                                // here.
                                if (Unattended_Windows_ComboBox_ProtectyourPC.Text == "Install all Important and Recommended Updates")
                                {
                                    xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                    xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "1";
                                    xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                                }

                                if (Unattended_Windows_ComboBox_ProtectyourPC.Text == "Install only Important Updates")
                                {
                                    xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                    xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "2";
                                    xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                                }

                                if (Unattended_Windows_ComboBox_ProtectyourPC.Text == "Disable Windows Update")
                                {
                                    xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                    xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "3";
                                    xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                                }
                            }
                        }
                        else
                        {
                            // Unticked: the same mapping fills position 3 and the flag is kept. An
                            // empty or unmatched text writes nothing.
                            if (Unattended_Windows_ComboBox_ProtectyourPC.Text == "Install all Important and Recommended Updates")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "1";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }

                            if (Unattended_Windows_ComboBox_ProtectyourPC.Text == "Install only Important Updates")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "2";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }

                            if (Unattended_Windows_ComboBox_ProtectyourPC.Text == "Disable Windows Update")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "3";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Screen Resolution")
                    {
                        // Resolution needs all four fields non-empty: horizontal, vertical, color
                        // bits and refresh rate go to positions 3 to 6, so the element needs at
                        // least seven attributes. Values are stored as typed; for example "1024",
                        // "768", "32" and "60" land in that order.
                        if (Unattended_Windows_CheckBox_Resolution.Checked == b_Flag)
                        {
                            if (Unattended_Windows_TextBox_Horizontal.Text != "" && Unattended_Windows_TextBox_Vertical.Text != "" && Unattended_Windows_TextBox_Bits.Text != "" && Unattended_Windows_TextBox_Hz.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_Horizontal.Text + "";
                                xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Unattended_Windows_TextBox_Vertical.Text + "";
                                xml_BoosterList.Item(r).Attributes.Item(5).InnerText = "" + Unattended_Windows_TextBox_Bits.Text + "";
                                xml_BoosterList.Item(r).Attributes.Item(6).InnerText = "" + Unattended_Windows_TextBox_Hz.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else
                        {
                            // Unticked: all four values are copied in the same positions, blanks
                            // included, and the flag is kept.
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_Horizontal.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Unattended_Windows_TextBox_Vertical.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(5).InnerText = "" + Unattended_Windows_TextBox_Bits.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(6).InnerText = "" + Unattended_Windows_TextBox_Hz.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    // This entry sits inside the unattended gate even though its controls are
                    // system-option ones. The DPI choice is saved only while the unattended box is
                    // ticked.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Text Size DPI")
                    {
                        if (Custom_CheckBox_System_Options_Dpi.Checked == b_Flag)
                        {
                            // Ticked needs a non-empty DPI text; the text goes to position 3
                            // unchanged.
                            if (Custom_ComboBox_System_Options_Dpi.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_ComboBox_System_Options_Dpi.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Custom_ComboBox_System_Options_Dpi.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "User Account")
                    {
                        // Ticked: "true", the user name and the password are written with no empty
                        // test. The group type goes to position 5 only when its combo is
                        // non-empty; otherwise position 5 keeps the template value.
                        if (Unattended_Windows_CheckBox_UserAccount.Checked == b_Flag)
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_UserAccount.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Unattended_Windows_TextBox_UserAccountPassword.Text + "";
                            // Skipping an empty group keeps a default group in the template in
                            // place while ticked.
                            if (Unattended_Windows_ComboBox_GroupType.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(5).InnerText = "" + Unattended_Windows_ComboBox_GroupType.Text + "";
                            }
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                        else 
                        {
                            // Unticked: all three values are copied, and an empty group type
                            // overwrites position 5 with an empty string.
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_UserAccount.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(4).InnerText = "" + Unattended_Windows_TextBox_UserAccountPassword.Text + "";
                            xml_BoosterList.Item(r).Attributes.Item(5).InnerText = "" + Unattended_Windows_ComboBox_GroupType.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Work Group")
                    {
                        // Workgroup: ticked needs a non-empty name; unticked copies the name
                        // alone.
                        if (Unattended_Windows_CheckBox_Workgroup.Checked == b_Flag)
                        {
                            if (Unattended_Windows_TextBox_Workgroup.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_Workgroup.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_TextBox_Workgroup.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Power Scheme")
                    {
                        // Power scheme: the combo text is stored as shown; ticked and empty leaves
                        // the entry untouched.
                        if (Unattended_Windows_CheckBox_PowerScheme.Checked == b_Flag)
                        {
                            if (Unattended_Windows_ComboBox_PowerScheme.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_PowerScheme.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_PowerScheme.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Turn off the display")
                    {
                        // Display timeout: same ticked/unticked rule as the power scheme.
                        if (Unattended_Windows_CheckBox_TurnOffDisplay.Checked == b_Flag)
                        {
                            if (Unattended_Windows_ComboBox_TurnOffDisplay.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_TurnOffDisplay.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_TurnOffDisplay.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Put the computer to sleep")
                    {
                        // Sleep timeout: same rule, taken from its own combo.
                        if (Unattended_Windows_CheckBox_TurnOffComputerSleep.Checked == b_Flag)
                        {
                            if (Unattended_Windows_ComboBox_TurnOffComputerSleep.Text != "")
                            {
                                xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                                xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_TurnOffComputerSleep.Text + "";
                                xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                            }
                        }
                        else 
                        {
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_ComboBox_TurnOffComputerSleep.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }

                    // Component cleanup: "true" only, when its box is ticked.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Clean Windows Components" && Unattended_Windows_CheckBox_CleanWindowsComponents.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }

                    // Needs the auto-logon box ticked. The value written to position 3 is the
                    // caption of whichever radio button is checked, so the file records the
                    // button's visible text.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "AutoLogon" && Unattended_Windows_CheckBox_AutoLogon.Checked == b_Flag)
                    {
                        // Radio buttons in one container are mutually exclusive, so at most one of
                        // the two blocks normally runs. If neither is checked, nothing is written
                        // and the flag keeps its template value.
                        if (Unattended_Windows_RadioButton_AutoLogon_Admin.Checked == b_Flag)
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_RadioButton_AutoLogon_Admin.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }

                        // Same write as the admin branch, using the user radio button's caption.
                        if (Unattended_Windows_RadioButton_AutoLogon_User.Checked == b_Flag)
                        {
                            xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                            xml_BoosterList.Item(r).Attributes.Item(3).InnerText = "" + Unattended_Windows_RadioButton_AutoLogon_User.Text + "";
                            xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                        }
                    }
                }
            }

            //Presets
            xml_BoosterList = xml_Booster.GetElementsByTagName("Element");
            // Final pass: the preset protection and virtual-machine entries in the "Presets"
            // category.
            for (int r = 0; r <= xml_BoosterList.Count - 1; r++)
            {
                // Reads InnerXml of the category attribute rather than InnerText. For an
                // attribute, InnerXml gives the value with markup characters escaped, so the two
                // agree for plain text such as "Presets".
                if (xml_BoosterList.Item(r).Attributes.Item(0).InnerXml == "Presets")
                {
                    // Each preset needs the category, the exact name and its check box; it only
                    // ever writes "true".
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Protect Help and Support Engine" && Presets_CheckBox_Presets_Help.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    // Protect MetroUI apps: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Protect MetroUI Apps" && Presets_CheckBox_Presets_ProtectMetroUIApps.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    // Protect activation GUI: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Protect Windows Activation GUI" && Presets_CheckBox_Presets_ProtectWinActivate.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    // Protect Sysprep: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Protect Sysprep" && Presets_CheckBox_Presets_ProtectSysprep.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    // Protect search: "true" only.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "Protect Windows Search" && Presets_CheckBox_Presets_ProtectWinSearch.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    // VirtualBox preset: "true" only, when its box is ticked.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "VirtualBox" && Presets_CheckBox_Presets_VirtualBox.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                    // VMware Player preset: "true" only. Like every other "true"-only entry,
                    // clearing the box leaves whatever an earlier run already saved to the file.
                    if (xml_BoosterList.Item(r).Attributes.Item(1).InnerText == "VMware Player" && Presets_CheckBox_Presets_VMware.Checked == b_Flag)
                    {
                        xml_BoosterList.Item(r).Attributes.Item(2).InnerText = "true";
                        xml_Booster.Save(Current_Dir + "\\APPS\\Temp.xml");
                    }
                }
            }
        }
    }
}
