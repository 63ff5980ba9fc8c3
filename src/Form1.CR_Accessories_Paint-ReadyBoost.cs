/*
 * Strips components out of a Windows image mounted at WR8_MountFolder by running a long series of
 * command lines through the shared Remove_Process object, one after another. Each step sets
 * component_Removed (a search text) and folder_Removed (a folder or registry key), then builds an
 * argument string. That string finds matching files, folders or keys, takes ownership of each
 * match with the architecture-specific SetACL tool, grants full access, and then deletes it. The
 * shared fields are overwritten at every step, so only their last values survive each method.
 * Every Start is followed by WaitForExit, so steps run strictly in order, and Close comes only at
 * the end of a method.
 */
using System.Diagnostics;
using System.Windows.Forms;
namespace Win8Reducer
{
    public partial class Form1 : Form
    {
//*******************************************************************************************************************************
        private void CR_Accessories_Paint()
        {
            // The search text starts as the side-by-side component name; the next three steps
            // reuse it before it is narrowed to the plain program name.
            component_Removed = "windows-mspaint";
            folder_Removed = "Windows" + @"\" + "winsxs";
            // The FOR /F loop feeds each output line of the quoted command into %X, and tokens=*
            // keeps the whole line, spaces included, as one token. DIR /A:D /B /S prints the full
            // path of every folder under winsxs, and findstr /C: keeps those containing the text
            // literally. The caret escapes the pipe so it runs inside the loop's command rather
            // than splitting the outer line. For each match, SetACL first sets the owner, then
            // adds a full-control entry for the same SID, recursing with -rec cont_obj, and only
            // then does RD /S /Q remove the folder tree.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"RD /S /Q ""%X"" & RD /S /Q ""%X""");
            // Start runs the argument string built just above, and WaitForExit blocks until it
            // finishes, so no two steps run at once and deletions happen in the listed order.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifest files are matched by file name rather than by folder, so this step switches
            // to WHERE and to file deletion.
            folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "Manifests";
            // WHERE /r walks the folder recursively and prints the full path of every file whose
            // name fits the *text* wildcard. The & separators chain the three commands for each
            // match without checking results, so DEL runs even if SetACL fails. On DEL, /F forces
            // read-only files, /A includes files with any attribute, and /Q suppresses the prompt.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry steps address keys through REG rather than through the mounted folder, so
            // WR8_MountFolder is not part of this path; the search runs under HKLM\WR8_Software
            // instead.
            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "SideBySide" + @"\" + "Winners";
            // REG QUERY /S /K /F with the *text* pattern searches key names only, recursively, and
            // prints each matching key's full path. SetACL is then called with -ot reg to take
            // over that key, and REG DELETE /F removes it with its subkeys without prompting.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here the search text is the bare program name, so any file under the searched
            // folder whose name merely contains it is deleted.
            component_Removed = "mspaint";
            folder_Removed = "Windows" + @"\" + "System32";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // The same file search is repeated in SysWOW64 with the same text; if that folder is
            // absent from the image, WHERE prints no paths and the loop body does not run.
            folder_Removed = "Windows" + @"\" + "SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // For the start-menu shortcut, the wildcard *Paint.lnk* also matches any longer
            // shortcut name that contains this text.
            component_Removed = "Paint.lnk";
            folder_Removed = "ProgramData" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "Start Menu" + @"\" + "Programs" + @"\" + "Accessories";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same shortcut search is repeated under the Users\All Users start-menu path.
            folder_Removed = "Users" + @"\" + "All Users" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "Start Menu" + @"\" + "Programs" + @"\" + "Accessories";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();

            Remove_Process.WaitForExit();


            // Class registrations are matched by an identifier in the key name. Because the
            // pattern is wrapped in wildcards, keys that contain it anywhere in their name, at any
            // depth under Classes, are removed.
            component_Removed = "D3E34B21-9D75-101A-8C3D-00AA001A1652";
            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Classes";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A second identifier is searched the same way; each search is a separate full walk of
            // the Classes branch.
            component_Removed = "0003000a-0000-0000-C000-000000000046";
            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Classes";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This matches any key under Classes whose name contains the executable name,
            // including longer names that only start or end with it.
            component_Removed = "mspaint.exe";
            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Classes";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Under Applets, *Paint* matches every key whose name contains Paint, not only one
            // named exactly Paint.
            component_Removed = "Paint";
            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "Applets";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Paint";
            folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "RegisteredApplications";
            // No search is run here. SetACL changes owner and access on the whole key recursively,
            // and REG DELETE with /V removes only the named value, leaving the key and its other
            // values in place. The path uses the long HKEY_LOCAL_MACHINE spelling, which REG
            // accepts the same as HKLM.
            Remove_Process.StartInfo.Arguments = ("/C " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "COMMONSTART/Programs/Accessories/Paint.lnk";
            folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "App Management" + @"\" + "WindowsFeatureCategories";
            // The value name contains forward slashes; REG DELETE /V takes it as a literal value
            // name, so the whole text, slashes included, must match exactly.
            Remove_Process.StartInfo.Arguments = ("/C " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "56230F2FD0CC3EB4_Paint_lnk_amd64.lnk";
            folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "ShellCompatibility" + @"\" + "InboxApp";
            // Another single value is removed from its key by exact name, after the same recursive
            // ownership and access change on the key.
            Remove_Process.StartInfo.Arguments = ("/C " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // The forward slash is an ordinary character inside a registry key name, not a
            // separator; only the backslashes split this path.
            folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "WINEVT" + @"\" + "Channels" + @"\" + "Microsoft-Windows-MSPaint/Admin";
            // Without /V, REG DELETE /F removes the whole channel key and its subkeys.
            Remove_Process.StartInfo.Arguments = ("/C " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"" + folder_Removed + "\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The Diagnostic and Debug channel keys are removed the same way, with one process run
            // each.
            folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "WINEVT" + @"\" + "Channels" + @"\" + "Microsoft-Windows-MSPaint/Diagnostic";
            Remove_Process.StartInfo.Arguments = ("/C " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"" + folder_Removed + "\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "WINEVT" + @"\" + "Channels" + @"\" + "Microsoft-Windows-MSPaint/Debug";
            Remove_Process.StartInfo.Arguments = ("/C " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"" + folder_Removed + "\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Close releases the resources of the last process run; the field itself stays
            // assigned.
            Remove_Process.Close();
        }
//*******************************************************************************************************************************
        private void CR_Accessories_PrivateCharacterEditor()
        {
            // Private Character Editor removal follows the same order as the Paint removal: winsxs
            // folders, manifests, SideBySide keys, then program files. It touches no class keys,
            // shortcuts or registered values.
            component_Removed = "windows-eudcedit";
            folder_Removed = "Windows" + @"\" + "winsxs";
            // findstr compares against the whole printed path, so subfolders of a matching folder
            // match too, and RD /S on the parent removes them as well. Each RD is issued twice in
            // a row for every match.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"RD /S /Q ""%X"" & RD /S /Q ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "Manifests";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "SideBySide" + @"\" + "Winners";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The bare name eudcedit then drives three file searches: System32, SysWOW64 and
            // finally all of winsxs.
            component_Removed = "eudcedit";
            folder_Removed = "Windows" + @"\" + "System32";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows" + @"\" + "SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows" + @"\" + "winsxs";
            // This WHERE pass over the whole winsxs tree catches files named like eudcedit that
            // sit outside the folders removed in the first step, since that step matched folder
            // paths on the longer text.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS" + @"\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""");
            Remove_Process.Start();

            Remove_Process.WaitForExit();



            // This releases the last process before the method returns, as at the end of the Paint
            // removal.
            Remove_Process.Close();
        }
//*******************************************************************************************************************************
        private void CR_Accessories_ReadyBoost()
        {

        }
    }
}
