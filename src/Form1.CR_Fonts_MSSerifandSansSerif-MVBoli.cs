/*
 * Strips the MS Serif, MS Sans Serif and MV Boli fonts from a mounted Windows image by running a
 * chain of command lines through the shared Remove_Process. Each step writes the shared fields
 * component_Removed and folder_Removed, builds a /C command line from them plus WR8_MountFolder
 * and WR8_Architecture, then starts the process and waits for it, so every step runs alone. File
 * steps list targets with DIR or WHERE, and the SideBySide step lists them with REG QUERY. Each
 * target is handed to the architecture-specific SetACL tool under APPS, which gives ownership and
 * full control to the built-in Administrators SID, and is then deleted. Font registry values skip
 * the search: the ACL calls run on the whole key and one named value is deleted.
 */
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the MS Serif and MS Sans Serif bitmap fonts from the mounted image. Each group
        /// follows the same order: component folders, then manifests, then SideBySide registry
        /// keys, then the font files, then the font registry values. Every Start launches a
        /// separate cmd.exe through the shared Remove_Process. Each Start is followed by
        /// WaitForExit, so every command ends before the next one is started.
        /// </summary>
        private void CR_Fonts_MSSerifandSansSerif()
        {
            //MS Serif 8,10,12,14,18,24 + MS Serif 8,10,12,14,18,24 (120) + MS SERIF

            component_Removed = "windows-font-bitmap-ms_serif";
            // The Arguments string joins the values component_Removed and folder_Removed hold when
            // it is assigned, so both must be set before that line; changing them afterwards does
            // not alter a command already built. Folder paths here are relative and are joined to
            // WR8_MountFolder with a backslash, so a mount folder of C:\Mount gives
            // C:\Mount\Windows\winsxs. With WR8_Architecture set to x86 the tool path becomes
            // APPS\x86\SetACL_x86.exe, resolved against the working directory.
            folder_Removed = "Windows\\winsxs";
            // FOR /F runs the quoted command and takes each output line whole as %X, because
            // tokens=* keeps the full line after leading delimiters; a single percent sign is used
            // since the line runs through /C and not from a batch file. DIR /A:D /B /S prints the
            // full path of every directory under winsxs, and findstr /C: keeps the lines
            // containing the component name. The caret escapes the pipe so it belongs to the inner
            // command, not the FOR line. A folder nested in a matching folder is listed too, since
            // its path contains the name.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // This is awaited at once. The manifest and registry passes below start only after the
            // folder deletion has ended.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE /r searches the Manifests folder recursively for any file whose name contains
            // the component name. DEL /A takes matching files whatever their attributes.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // Unlike the folder pass, where one ACL call sets both, each manifest gets two calls:
            // the first sets the owner to the built-in Administrators SID S-1-5-32-544, the second
            // grants that SID full control. The parts are joined by &, which runs the next command
            // whatever the previous one returned, so DEL is attempted even if an ACL call fails.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + 
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + 
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This pass works on the registry, not the image folder, so WR8_MountFolder is not
            // used and the path needs a hive present under HKEY_LOCAL_MACHINE\WR8_Software.
            // component_Removed still holds the name set for the folder pass, which is why it is
            // not assigned again.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F with the *name* pattern searches key names only, recursively
            // under Winners, and prints the full path of each match. Each printed line becomes %X
            // for the two ACL calls with -ot reg and for REG DELETE /F, which removes that key and
            // its subkeys without a prompt.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
            " REG DELETE \"%X\" /F";
            Remove_Process.Start();

            // This waits for the registry pass started just above. The earlier folder and
            // manifest processes were each waited for right after their Start.
            Remove_Process.WaitForExit();

            //MS Sans Serif 8,10,12,14,18,24 + MS Sans Serif 8,10,12,14,18,24 (120) + MS SANS SERIF

            component_Removed = "windows-f..itmap-ms_sans_serif";
            // folder_Removed must be set again here because the registry pass before it left the
            // SideBySide key path in that field; the Sans Serif group then repeats the three
            // winsxs passes with its own component name.
            folder_Removed = "Windows\\winsxs";     
            // RD /S /Q removes each matched folder with everything inside it and does not prompt.
            // The ACL call before it uses -rec cont_obj, so the owner and the full-control entry
            // also reach the files inside before the removal.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            // WaitForExit blocks the calling thread until the interpreter has run the whole FOR
            // loop, including every ACL call and RD it launched for the matches.
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + 
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + 
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            //sserife + ssee + ssef

            component_Removed = "sserife";
            // The font-file passes search Windows\Fonts with a substring pattern, *name*, so any
            // file whose name contains the text is deleted, not only one exact file. WHERE prints
            // full paths, which the loop passes to the ACL tool and to DEL.
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + 
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + 
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // folder_Removed already holds Windows\Fonts here; assigning it again means this step
            // does not depend on what the previous pass left in the shared field.
            component_Removed = "ssee";
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "ssef";
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // This batch ends after the "ssef" pass. That process, like each one before it, is
            // awaited before the serif file patterns start.
            Remove_Process.WaitForExit();

            //serife + sere + seriff + serf

            component_Removed = "serife";
            // The patterns overlap: sserife contains serife, so a file caught by the sserife pass
            // is already gone when this pass runs and WHERE no longer lists it. Only names that
            // contain serife without sserife are left for this step.
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + 
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + 
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "sere";
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "seriff";
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + 
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + 
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "serf";
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + 
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + 
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            //Registry entries - Fonts

            component_Removed = "MS Sans Serif 8,10,12,14,18,24";
            // Font registry values use no search loop. The ACL tool acts on the whole Fonts key
            // and, with -rec cont_obj, on what lies under it, and then REG DELETE /V removes only
            // the value named by component_Removed.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            // The value name must match exactly, including the size list and any (120) suffix, so
            // the two MS Sans Serif entries need two separate commands. If no value has that name,
            // REG DELETE fails and nothing changes; the next step still runs because no exit code
            // is checked.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // folder_Removed is assigned the same Fonts key it already held; only the value name
            // differs from the step above.
            component_Removed = "MS Sans Serif 8,10,12,14,18,24 (120)";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Helv is deleted from FontSubstitutes rather than Fonts, so the key path changes and
            // the ACL calls are repeated on that key before the value is removed.
            component_Removed = "Helv";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "MS SANS SERIF";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // The MS Serif values follow the same order as the Sans Serif ones: two Fonts values,
            // then Tms Rmn in FontSubstitutes, then MS SERIF in FontMapper. Each deletion starts
            // only after the previous command has exited.
            component_Removed = "MS Serif 8,10,12,14,18,24";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "MS Serif 8,10,12,14,18,24 (120)";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Tms Rmn";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "MS SERIF";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();

            // Waits for the last registry command before Close frees the process handle. Processes
            // started earlier in the batch were each waited for already.
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes the MV Boli font with the same sequence as the bitmap groups above: winsxs
        /// component folders, winsxs manifests, SideBySide Winners keys, matching files under
        /// Windows\Fonts, then one value in the Fonts key. component_Removed changes from the
        /// component name to the short file text mvboli before the file step, and to the registry
        /// value name before the last step. Every command runs through Remove_Process and is
        /// awaited before the next, and the process object is closed at the end.
        /// </summary>
        private void CR_Fonts_MVBoli()
        {
            //mvboli

            component_Removed = "windows-font-truetype-mvboli";
            // folder_Removed is set before use, so this method does not rely on whatever path the
            // shared field held on entry. The findstr filter then keeps winsxs folder paths
            // containing the TrueType component name.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + 
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + 
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same recursive key-name search under Winners as in the bitmap groups, with
            // component_Removed still holding the name from the folder pass.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            // The registry pass just above is awaited before the font file step begins.
            Remove_Process.WaitForExit();

            // component_Removed switches to the shorter text mvboli, so WHERE /r lists every file
            // under Windows\Fonts whose name contains it, and each one is taken over and deleted.
            component_Removed = "mvboli";
            folder_Removed = "Windows\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
            " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The value name MV Boli (TrueType) must match the entry in the Fonts key exactly; the
            // ACL calls again cover the whole key before REG DELETE /V removes only that one
            // value.
            component_Removed = "MV Boli (TrueType)";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture +
            "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
            " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
            "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();


            // Waits for the registry value deletion. The file deletion started just before was
            // already waited for.
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
    }
}
