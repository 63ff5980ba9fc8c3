/*
 * Patches the Control Panel system library of a mounted Windows image to drop one navigation
 * button, then deletes that component's files and registry keys from the image.
 * CR_Accessories_AnytimeUpgrade runs a fixed series of command lines on the shared Remove_Process
 * object, and each one starts only after the previous one has exited. Systemcpl_PutBack is its
 * fallback when the library patch throws. The patch renames systemcpl.dll, extracts a UI resource
 * to XML, edits it with XmlDocument, writes it back under the original name and deletes the
 * renamed copy. The removal stage sets the shared fields component_Removed and folder_Removed,
 * takes ownership with SetACL, and then deletes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        // Gives a systemcpl.dll that a failed patch left renamed as systemcpl_.dll its own name back,
        // in System32 and SysWOW64. Used by the catch of both systemcpl.dll patches.
        private void Systemcpl_PutBack()
        {
            // Both folders are checked on every call; on an image with no SysWOW64 folder both
            // File.Exists tests fail there and nothing is moved.
            foreach (string folder in new[] { @"\Windows\System32\", @"\Windows\SysWOW64\" })
            {
                // The rename back happens only when the original name is free and the renamed copy
                // exists. A library the patch already rewrote is kept, and File.Move, which throws
                // when its target exists, is never called on a taken name.
                if (!File.Exists(WR8_MountFolder + folder + "systemcpl.dll") && File.Exists(WR8_MountFolder + folder + "systemcpl_.dll"))
                    File.Move(WR8_MountFolder + folder + "systemcpl_.dll", WR8_MountFolder + folder + "systemcpl.dll");
            }
        }

        // REMOVE_WINDOWS_ANYTIME_UPGRADE
        private void CR_Accessories_AnytimeUpgrade()
        {
            // REMOVE THE ANYTIME UPGRADE BUTTON
            XmlDocument Temp_XML = null;
            XmlNodeList Temp_Nodes = null;
            int i;
            // Only the library patch is inside this try. An exception here, such as Load failing
            // because the extract step wrote no XML file, skips the rest of the patch, including
            // the x64 pass and the log deletion, and control goes to the catch.
            try
            {
                // SET THE OWNERSHIP TO THE X32 SYSTEMCPL LIBRARY
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\Windows\System32\systemcpl.dll"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\Windows\System32\systemcpl.dll"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REN """ + WR8_MountFolder + @"\Windows\System32\systemcpl.dll"" systemcpl_.dll";
                // The three commands above are joined with &, so cmd runs each one whether or not
                // the previous one succeeded. SetACL makes the well-known Administrators group
                // (S-1-5-32-544) the owner and then grants it full control, which lets the rename
                // to systemcpl_.dll go through.
                Remove_Process.Start();
                // WaitForExit blocks until cmd has finished, so the renamed file is in place
                // before the extract below reads it.
                Remove_Process.WaitForExit();
                // MODIFY AND SAVE THE X32 VERSION
                Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -extract """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml"",UIFILE,1001,1033";
                // Resource Hacker copies the UIFILE resource 1001, language 1033, out of the
                // renamed library into Temp_x32.xml under the current directory; the later steps
                // read and write that same path.
                Remove_Process.Start();
                // The XML file has to be complete before Load reads it, and this wait makes sure
                // of that.
                Remove_Process.WaitForExit();
                // REMOVE THE ELEMENT WINDOWSANYTIMEUPGRADEUI
                Temp_XML = new XmlDocument();
                // With no resolver, Load fetches no external DTD or entity that the extracted
                // markup may name. The setting stays on this object for the x64 load below.
                Temp_XML.XmlResolver = null;
                Temp_XML.Load(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml");
                // GetElementsByTagName matches the element name exactly and case-sensitively, so
                // only NavigateButton elements are checked.
                Temp_Nodes = Temp_XML.GetElementsByTagName("NavigateButton");
                for (i = 0; (i < Temp_Nodes.Count); i = (i + 1))
                {
                    // A button is chosen only when it has exactly four attributes and the fourth
                    // one, in document order, contains windowsanytimeupgradeui in a case-sensitive
                    // match. For example, a NavigateButton whose fourth attribute value ends in
                    // windowsanytimeupgradeui matches. One with three attributes, or with the text
                    // in its second attribute, is left as it is.
                    if ((Temp_Nodes.Item(i).Attributes.Count == 4) && (Temp_Nodes.Item(i).Attributes.Item(3).InnerText.Contains("windowsanytimeupgradeui")))
                    {
                        // RemoveAll strips the element's attributes and children but keeps the
                        // empty element in the tree, so the button is emptied rather than taken
                        // out.
                        Temp_Nodes.Item(i).RemoveAll();
                        // The file is saved after each match, so with two matches it is written
                        // twice. With no match it is never saved, and -modify below gets the
                        // extracted markup as it was.
                        Temp_XML.Save(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml");
                    }
                }
                // -modify reads the renamed original, swaps in the edited UIFILE, and writes the
                // result under the original name. If the edited file is invalid, no systemcpl.dll
                // may be written, and the renamed original then gets its name back below.
                Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -modify """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll"",""" + WR8_MountFolder + @"\Windows\System32\systemcpl.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml"",UIFILE,1001,1033";
                Remove_Process.Start();
                // The File.Exists test below depends on this wait, because it judges by whether
                // -modify has already written systemcpl.dll.
                Remove_Process.WaitForExit();
                // The renamed original is deleted only if the patched library has been written.
                Remove_Process.StartInfo.Arguments = File.Exists(WR8_MountFolder + @"\Windows\System32\systemcpl.dll") ? @"/C DEL /F """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll""" : @"/C REN """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll"" systemcpl.dll";
                // When REN runs here, the patch for this folder is undone and the original library
                // stays in use under its own name.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The XML copy is needed only between extract and -modify, so it is deleted once
                // the library has been settled.
                Remove_Process.StartInfo.Arguments = @"/C DEL /F """ + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The SysWOW64 copy is patched only for an x64 image; any other value skips
                // straight to the log deletion. The comparison is exact and case-sensitive.
                if (WR8_Architecture == "x64")
                {
                    // SET THE OWNERSHIP TO THE X64 ON X32 SYSTEMCPL LIBRARY
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REN """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll"" systemcpl_.dll";
                    // This is the same ownership, full-control and rename chain as for the
                    // System32 copy, applied to the SysWOW64 library.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // MODIFY AND SAVE THE X64 ON X32 VERSION
                    Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -extract """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml"",UIFILE,1001,1033";
                    // The extract goes to Temp_x64.xml, a separate file, so nothing from the
                    // System32 pass is mixed in.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // REMOVE THE ELEMENT WINDOWSANYTIMEUPGRADEUI
                    Temp_XML.Load(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml");
                    // Load has replaced the whole document, so this query sees only the SysWOW64
                    // markup; the node list from the first pass is not used again.
                    Temp_Nodes = Temp_XML.GetElementsByTagName("NavigateButton");
                    for (i = 0; (i < Temp_Nodes.Count); i = (i + 1))
                    {
                        // The same four-attribute rule as the first pass picks the button.
                        if ((Temp_Nodes.Item(i).Attributes.Count == 4) && (Temp_Nodes.Item(i).Attributes.Item(3).InnerText.Contains("windowsanytimeupgradeui")))
                        {
                            Temp_Nodes.Item(i).RemoveAll();
                            Temp_XML.Save(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml");
                        }
                    }
                    // This is the same -modify step as for System32: it reads systemcpl_.dll and
                    // writes systemcpl.dll with the edited Temp_x64.xml.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -modify """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll"",""" + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml"",UIFILE,1001,1033";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // If systemcpl.dll has been written, the renamed copy is deleted; otherwise
                    // the copy is renamed back, as in the System32 pass.
                    Remove_Process.StartInfo.Arguments = File.Exists(WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll") ? @"/C DEL /F """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll""" : @"/C REN """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll"" systemcpl.dll";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = @"/C DEL /F """ + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                // The Resource Hacker log is deleted once, after all patch steps, whether one or
                // two libraries were patched.
                Remove_Process.StartInfo.Arguments = @"/C DEL /F """ + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\reshacker.log""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            catch (Exception)
            {
                // An error in the patch stage is caught here, so removal of the component files
                // still goes ahead. A library left renamed gets its original name back.
                Systemcpl_PutBack();
            }
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS PACKAGE PROPERTIES
            component_Removed = "windows-anytime";
            // component_Removed and folder_Removed are fields that each command below reads. A
            // value not set again before a command carries over from the one before, and the last
            // values remain after the method returns.
            folder_Removed = @"Windows\winsxs";
            // FOR /F runs the quoted command and takes each output line whole as %X (tokens=* with
            // an empty delimiter). DIR /A:D /B /S lists the full path of every folder under
            // winsxs, and findstr keeps the lines holding the name. Each matching folder gets an
            // owner and full control, then is removed with its contents. The caret makes the pipe
            // part of the inner command, and %X has one percent sign because this runs from a
            // command line, not a batch file.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // WaitForExit follows this Start. The next command is issued on the same Process
            // object only after this one has ended.
            Remove_Process.Start();
            // If no folder matches, findstr outputs nothing, the DO part never runs and the step
            // simply ends.
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS MANIFEST
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches the Manifests folder and its subfolders for file names matching
            // the name with wildcards on both sides, printing one full path per line. Each file
            // gets an owner and full control, then DEL /F /Q /A deletes it, including read-only
            // and hidden files.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS SIDEBYSIDE
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches key names below Winners for the pattern and prints each
            // matching key's full path. SetACL handles that path with -ot reg, and REG DELETE /F
            // removes the key and its subkeys without asking.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS PACKAGE PROPERTIES
            component_Removed = "windows-a..e-upgrade.resources";
            folder_Removed = @"Windows\winsxs";
            // Each further name gets the same three steps as the first: folders in winsxs,
            // manifest files, then SideBySide Winners keys. The two dots are kept in the text that
            // is searched for.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS MANIFEST
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS SIDEBYSIDE
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Each name group of three removal commands ends with a wait, as does every command in
            // it, so a group never overlaps with the start of the next one.
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS PACKAGE PROPERTIES
            component_Removed = "windows-a..ime-upgrade-results";
            folder_Removed = @"Windows\winsxs";
            // Only component_Removed differs from the earlier groups; the three command strings
            // are otherwise the same.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS MANIFEST
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS SIDEBYSIDE
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS PACKAGE PROPERTIES
            component_Removed = "windows-a..e-results.resources";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS MANIFEST
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS SIDEBYSIDE
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS PACKAGE PROPERTIES
            component_Removed = "windows-a..upgradeui.resources";
            folder_Removed = @"Windows\winsxs";
            // This is the last name run through the winsxs folder, manifest and Winners steps
            // before the search switches to binaries by prefix.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS MANIFEST
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS SIDEBYSIDE
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE X32 SYSTEM FOLDER BINARIES
            component_Removed = "WindowsAnytime";
            folder_Removed = @"Windows\System32";
            // The pattern here is WindowsAnytime* with no leading wildcard, so WHERE matches only
            // file names that begin with that text, in System32 and every folder below it. For
            // example, WindowsAnytimeUpgradeUI.exe matches.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE X64 ON X32 SYSTEM FOLDER BINARIES
            folder_Removed = @"Windows\SysWOW64";
            // component_Removed keeps WindowsAnytime from the step above, and only the folder
            // changes. On an image without SysWOW64, WHERE returns no path and no file is touched.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE ASSEMBLY FOLDERS
            folder_Removed = @"Windows\winsxs";
            // The same prefix search runs through all of winsxs. WHERE returns files only, so the
            // folders are left to the DIR searches above.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            // TAKE THE OWNERSHIP OF AND REMOVE THE CONTROL PANEL APPLET
            Remove_Process.WaitForExit();
            // This value is the search text for both the Classes query and the ControlPanel
            // NameSpace query below, since it is not set again in between.
            component_Removed = "BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            // Every key under Classes whose name contains this text, at any depth, is given to
            // Administrators and deleted.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE WINDOWSANYTIMEUPGRADEUI LEFT ENTRY POINT
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
            // The same text is searched for here, so a NameSpace entry named by it is deleted the
            // same way.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // TAKE THE OWNERSHIP OF AND REMOVE THE FEATURE CONTROL ENTRY POINT
            component_Removed = "WindowsAnytimeUpgradeUI.exe";
            // Unlike the steps above, this step uses a fixed key path with no search, and
            // component_Removed names a registry value, not a key.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_96DPI_PIXEL";
            // REG DELETE with /V removes only the value WindowsAnytimeUpgradeUI.exe from
            // FEATURE_96DPI_PIXEL, leaving the key and its other values. SetACL still works on the
            // whole key first, because registry values take their rights from their key.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            // After this last wait no command is still running when Close frees the Process
            // object's resources.
            Remove_Process.WaitForExit();
            // CLOSE THE PROCESS
            Remove_Process.Close();
        }
    }
}
