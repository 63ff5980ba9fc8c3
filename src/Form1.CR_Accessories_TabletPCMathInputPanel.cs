/*
 * Strips the Tablet PC Math Input Panel out of a Windows image mounted under WR8_MountFolder. It
 * deletes component folders and manifests in winsxs, program files, shortcuts, and registry keys
 * and values under HKLM\WR8_Software. Every step writes a cmd /C command line into
 * Remove_Process.StartInfo.Arguments, starts it, and waits for it to exit before the next line is
 * built. The steps share component_Removed (the text searched for) and folder_Removed (where to
 * search), so each step sets the ones it needs first. Most lines are FOR /F loops that, for each
 * match, make Administrators the owner, grant them full control, then delete.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs its commands one after another on the calling thread and blocks that thread until
        /// the last one exits. It returns nothing and reads neither ExitCode nor any output, so a
        /// component that is absent and a delete that fails look the same to the caller.
        /// WR8_MountFolder and WR8_Architecture must hold their values before the call, because
        /// every command line is built from them.
        /// </summary>
        private void CR_Accessories_TabletPCMathInputPanel() {
            //Tablet PC Math Input Panel
            component_Removed = "windows-tabletpc-math";
            // Relative to the image root, with no leading backslash, because the command line
            // itself puts the single separator between WR8_MountFolder and this path.
            folder_Removed = @"Windows\winsxs";
            // Worked trace with WR8_MountFolder = C:\Mount and WR8_Architecture = x64: cmd runs
            // DIR over "C:\Mount\Windows\winsxs", keeps the directory paths containing
            // windows-tabletpc-math, and for each one runs APPS\x64\SetACL_x64.exe twice and then
            // RD. The ^ escapes the pipe so it belongs to the command inside the parentheses, not
            // to the outer cmd line. tokens=* with delims= hands each whole line to %X, so paths
            // with spaces stay intact, and the quotes around %X keep each path one argument.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"^| findstr /C:""" + component_Removed + @"""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q " + @"""%X"" & RD /S /Q " + @"""%X""";
            // Start launches a new cmd instance and rebinds Remove_Process to it without waiting
            // for the previous one, so WaitForExit follows each Start and no two commands run at
            // the same time.
            Remove_Process.Start();
            // WaitForExit has no timeout, so a command that stopped to ask for input would hold
            // this method forever; the /Q and /F switches on RD, DEL and REG DELETE keep those
            // commands from asking for confirmation.
            Remove_Process.WaitForExit();
            // The second step of each group works on files: manifests are files, which DIR /A:D
            // would not list, so this step finds them with WHERE and removes them with DEL instead
            // of RD.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r lists every file below Manifests matching *name*, one full path per line,
            // so longer names containing the text are caught as well. DEL /A takes matching files
            // whatever their attributes. When nothing matches, WHERE prints no path on
            // standard output and the loop body never
            // runs.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The third step of the group handles registry keys rather than files. The path lies
            // under HKLM\WR8_Software, not the running system's HKLM\SOFTWARE, so only keys found
            // there are touched. When that key is absent, REG QUERY writes nothing to standard
            // output and the loop body never runs.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // /S searches every level below Winners, /K limits the match to key names, and the *
            // on both sides of the text makes it a substring match. REG QUERY prints full key
            // paths beginning with HKEY_LOCAL_MACHINE, which SetACL with -ot reg and REG DELETE
            // accept as they are. /F on REG DELETE removes each key with all its subkeys without
            // asking.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each later component repeats the winsxs, Manifests and Winners steps with only this
            // text changed; the three command lines are identical copies in every group, so a
            // change to the form of one step has to be made in each group.
            component_Removed = "windows-t..ecognizer-licensing";
            // folder_Removed still holds the Winners key from the step above, so it is set again
            // before the next command line is built; without this line DIR would be pointed at a
            // registry path.
            folder_Removed = @"Windows\winsxs";
            // S-1-5-32-544 is the well-known SID of the built-in Administrators group. SetACL
            // first makes it the owner and then adds a full-control entry. The order matters
            // because an owner may always rewrite the DACL, so the grant can succeed where the old
            // DACL refused access, and full control then lets RD remove the tree. -rec cont_obj
            // carries both changes down to every subfolder and file. The & separator runs each
            // command whatever the previous one returned, so a failed SetACL still leads to the RD
            // attempt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"^| findstr /C:""" + component_Removed + @"""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q " + @"""%X"" & RD /S /Q " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            // WaitForExit blocks on the process Start launched last. Earlier cmd instances from
            // the same group were waited for already, so none runs when the next component begins.
            Remove_Process.WaitForExit();
            // The same text is applied to directory paths, manifest file names and Winners key
            // names, so an item is removed in each place only where its own name or path contains
            // the text.
            component_Removed = "windows-t..etpc-mathinputpanel";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"^| findstr /C:""" + component_Removed + @"""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q " + @"""%X"" & RD /S /Q " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each group searches from scratch, so a component that finds nothing in one place
            // leaves the steps for the other places and the later components unaffected.
            component_Removed = "windows-t..etpc-mathrecognizer";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"^| findstr /C:""" + component_Removed + @"""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q " + @"""%X"" & RD /S /Q " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-t..mathinput-licensing";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"^| findstr /C:""" + component_Removed + @"""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q " + @"""%X"" & RD /S /Q " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            // /F lets DEL remove files that are still marked read-only after SetACL has granted
            // access, since a permission grant does not clear that attribute.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-t..pc-mathinput-events";
            folder_Removed = @"Windows\winsxs";
            // RD /S removes each listed directory together with all files and subfolders inside
            // it.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"^| findstr /C:""" + component_Removed + @"""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q " + @"""%X"" & RD /S /Q " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is the last winsxs component; from here on, steps search ordinary install
            // folders and named registry locations, each using only the form that fits what it
            // looks for.
            component_Removed = "windows-t..pc-mathinputcontrol";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"^| findstr /C:""" + component_Removed + @"""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q " + @"""%X"" & RD /S /Q " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here the groups leave the three-step form: each step uses either the WHERE and
            // DEL form or the REG QUERY and REG DELETE form, repeated once per location. The text
            // becomes the pattern *mip.exe*, so any file whose name contains it is removed; a name
            // such as mip.exe.mui would match as well.
            component_Removed = "mip.exe";
            folder_Removed = @"Program Files (x86)\Common Files\Microsoft Shared\Ink";
            // WHERE /r searches every subfolder of the Ink folder as well as the folder itself.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This folder is searched as well as the (x86) one above. When a root folder does not
            // exist in the image, WHERE writes only to standard error, which FOR /F does not read,
            // so that step does nothing.
            folder_Removed = @"Program Files\Common Files\Microsoft Shared\Ink";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is a substring search over System32 and, in the next step, SysWOW64. With /r,
            // matching files in folders below them are deleted along with the top-level ones.
            component_Removed = "MathRecognizer";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same text is searched in the second system folder; on an image without SysWOW64,
            // this step finds nothing, as with the Ink folder above.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The pattern becomes *MathInput*, so every file under the folder whose name contains
            // MathInput is deleted, not one exact name.
            component_Removed = "MathInput";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The text contains spaces. The quotes placed around *text* in the WHERE call keep it
            // a single pattern, so WHERE does not treat Math, Input and Panel.lnk as separate
            // arguments.
            component_Removed = "Math Input Panel.lnk";
            folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same shortcut is searched for under this second Start Menu path of the image.
            folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu\Programs\Accessories";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A " + @"""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here the text is searched among key names under Classes instead of files. /F
            // with the surrounding * matches it anywhere in a name, so a key whose name wraps the
            // text in braces is found too. REG DELETE /F then removes each such key with
            // everything below it.
            component_Removed = "3B68879A-2CE5-419D-BB70-F39E1F66B06F";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This dotted name is searched the same way, so a longer key name that begins with it
            // is matched as well.
            component_Removed = "mraut.MathRecognizer";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "C561816C-14D8-4090-830C-98D994B21C7B";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "micaut.MathInput";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each of these Classes searches is a separate cmd run with /S over the whole Classes
            // tree, so every step costs one full scan of that tree.
            component_Removed = "928CEF0C-5A84-48AC-BF37-C5C21039B83A";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "EBA615AA-FAC6-4738-BA5F-FF09E9FE473E";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "683336B5-A47D-4358-96F9-875A472AE70A";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Here the text is a value name, not a key. No loop is used: the key is named
            // directly, and the long spelling HKEY_LOCAL_MACHINE is the same root as HKLM in the
            // steps above.
            component_Removed = "56230F2FD0CC3EB4_Math_Input_Panel_lnk_amd64.lnk";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
            // Registry permissions belong to keys, not values, so SetACL is pointed at the
            // InboxApp key. With -rec cont_obj, the owner and full-control changes reach that key
            // and every key below it. REG DELETE /V then removes only the named value and leaves
            // the key in place.
            Remove_Process.StartInfo.Arguments = @"/C " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""" + folder_Removed + @"""" + @" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""" + folder_Removed + @"""" + @" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""" + folder_Removed + @"""" + @" /F /V " + @"""" + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same value-removal form is used here, now against App Paths.
            component_Removed = "mip.exe";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths";
            // The SetACL calls change the owner and permissions of the whole App Paths subtree,
            // not only what is deleted; /V removes a value named mip.exe directly under App Paths
            // and leaves any subkey untouched.
            Remove_Process.StartInfo.Arguments = @"/C " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""" + folder_Removed + @"""" + @" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + @"""" + folder_Removed + @"""" + @" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE " + @"""" + folder_Removed + @"""" + @" /F /V " + @"""" + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close releases the handle of the last cmd instance only. It ends nothing: that
            // instance and every earlier one have already exited.
            Remove_Process.Close();
        }
    }
}
