/*
 * Strips WinSAT and performance-rating pieces out of an offline Windows image mounted at
 * WR8_MountFolder, then edits one UI resource in systemcpl.dll so that its rating entries are
 * emptied. Each step writes a cmd command line into the shared Remove_Process StartInfo.Arguments,
 * starts it and waits for it, and reuses the fields component_Removed and folder_Removed as
 * scratch space for building the next command. File and folder steps search with DIR piped to
 * findstr or with WHERE /r. Registry steps search with REG QUERY on hives expected under
 * HKEY_LOCAL_MACHINE as WR8_Software and WR8_System. Each hit gets Administrators ownership and
 * full control through the SetACL executable for WR8_Architecture before it is deleted. The patch
 * step renames the DLL, extracts the resource as XML, empties matching elements, writes a rebuilt
 * DLL and then keeps or restores the original, and it calls Systemcpl_PutBack on failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace Win8Reducer
{
    partial class Form1
    {
        /// <summary>
        /// Runs a fixed sequence of cmd command lines through Remove_Process against the image
        /// mounted at WR8_MountFolder. The SetACL and resource tool paths are relative (APPS\...),
        /// and the resource tool's file paths are built from Directory.GetCurrentDirectory(). Both
        /// assume the working directory is the folder that contains APPS.
        /// </summary>
        private void CR_Multimedia_WinSAT()
        {
            // Stays null until the patch block, where it is set to the live element list of
            // whichever XML file was loaded last.
            XmlNodeList elementNodes;
            // Created inside the patch block and kept for both the System32 and SysWOW64 passes,
            // so one document object is loaded twice.
            XmlDocument uiFileXml = null;
            elementNodes = null;

            // Loop index for the SysWOW64 pass only. It is assigned only when WR8_Architecture is
            // x64.
            int sysWow64Index;
            // Loop index over the System32 element list. It moves forward by one per pass and is
            // compared with the current list count each time.
            int system32Index;
            // Receives the message of any exception caught in the patch block and stays null when
            // that block completes.
            string ErrorMSG = null;

            //##################################################
            //Removes related things from WinSAT
            component_Removed = @"windows-w..ystemassessmenttool";
            // This path is relative to the image root, so with WR8_MountFolder at C:\Mount the DIR
            // below searches C:\Mount\Windows\winsxs. Because of /A:D only directories are listed,
            // and /B with /S prints each one as a full path that can be handed straight to SetACL
            // and RD. Without /I, findstr compares with case, so component_Removed must match the
            // folder names' letter case exactly. The WHERE and REG searches later in each group
            // ignore case.
            folder_Removed = @"Windows\winsxs";
            // Each matching WinSxS directory gets the Administrators group (S-1-5-32-544) as
            // owner, then that group gets full control, then the directory is removed. Ownership
            // comes first because an owner may always change the access list, which the
            // full-control grant needs. The ^| escapes the pipe so it belongs to the inner DIR
            // command and does not split the outer cmd line. A single %X is right for a command
            // line; inside a batch file it would need %%X.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Each Start launches a new process, and WaitForExit follows each one, so every
            // command ends before the next one is issued and none run at the same time.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The folder step lists directories only, so manifest files, which are plain files
            // named after the component, need this separate file search in the Manifests
            // subfolder.
            folder_Removed = @"Windows\winsxs\Manifests";
            // With "tokens=* delims= ", each output line becomes one whole %X, so paths containing
            // spaces stay intact. If the search prints nothing, the DO part never runs. WHERE /r
            // matches file names against the wildcard at any depth and prints full paths. DEL /A
            // deletes matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // WHERE /r prints full file paths, one per line, and FOR /F feeds them to the DO part
            // one at a time. Each file gets its own ownership change, grant and delete.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This key exists only while a hive is loaded under HKLM as WR8_Software. Without it,
            // REG QUERY finds nothing and no key is touched.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /K /F searches key names only; /S makes the search recursive, and it is
            // case-insensitive unless /C is given. Every Winners subkey whose name contains the
            // component string is taken over and deleted together with its subkeys.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            // Registry paths are not joined with WR8_MountFolder. They name keys in the running
            // system's HKEY_LOCAL_MACHINE, where the image's software hive is expected as
            // WR8_Software. The -ot reg option makes SetACL treat the target as a key rather than
            // a file.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same three steps (component folders, manifests, Winners keys) repeat for each
            // component string below; only component_Removed changes between groups.
            component_Removed = @"windows-w..smenttool.resources";
            // This is reset to the winsxs root because the previous group left folder_Removed
            // pointing at the Winners key. Every step sets folder_Removed right before building
            // its command.
            folder_Removed = @"Windows\winsxs";
            // In the DO part, & runs each command whatever the outcome of the one before, so RD is
            // attempted even when a SetACL call reports an error.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            // The loop's commands run one after another inside the single cmd process, so this
            // wait returns only after the last one in the loop has ended.
            Remove_Process.WaitForExit();
            // The pattern becomes *windows-w..smenttool.resources*. The dots in it are ordinary
            // characters and only the asterisks act as wildcards.
            folder_Removed = @"Windows\winsxs\Manifests";
            // The folder and the pattern are each wrapped in doubled quotes inside the verbatim
            // string, so cmd hands each one to WHERE as a single argument.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // HKEY_LOCAL_MACHINE is written out in full here, while the NameSpace searches further
            // down use the short HKLM form. REG accepts both.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG DELETE /F removes the key and everything below it without asking for
            // confirmation, so one matching parent key takes all its subkeys with it.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // This covers the last REG command; the folder and manifest commands started
            // above have already ended.
            Remove_Process.WaitForExit();

            // Because findstr /C: matches a literal substring, any folder whose name contains this
            // string anywhere is removed, whatever text comes before or after it.
            component_Removed = @"windows-w..emassessmenttoolapi";
            folder_Removed = @"Windows\winsxs";
            // Each loop line is a full path from DIR /B /S, for example
            // C:\Mount\Windows\winsxs\<folder>, and %X carries it quoted into both SetACL calls
            // and the RD.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // folder_Removed changes only the search root. component_Removed keeps its value
            // across all three steps of the group.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // With /S the search walks every level below Winners, so a matching key is found
            // however deeply it is nested.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // findstr needs the exact sequence of characters, so this string finds only folders
            // whose names contain it character for character, with the same letter case.
            component_Removed = @"windows-w..nttoolapi.resources";
            folder_Removed = @"Windows\winsxs";
            // If DIR finds no matching folder, findstr prints nothing and FOR /F gets no lines, so
            // the command ends without touching anything.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            // DEL /F also removes read-only files, and /Q keeps DEL quiet. %X here is always a
            // single full path, never a wildcard.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // %X sits inside quotes in both SetACL calls and in REG DELETE, so a key name with
            // spaces stays a single argument.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The folder search uses findstr /C:, so the string is matched literally anywhere in
            // the full path, not only in the last folder name.
            component_Removed = @"windows-sysprep-spwinsat";
            // The search root stays at winsxs, and DIR uses /S, so folders for this string are
            // found at any depth below it, not just at the top level.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The manifest search runs for this string too, even though its folder search came
            // first. The two searches look at different kinds of entries, so neither one finds
            // what the other deletes.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The Winners search is rebuilt from the same fixed path every time, and only the
            // component string inside the /F pattern differs between groups.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The folder step, the manifest step and the Winners step each run in their own cmd
            // process, so there are three processes for every component string.
            component_Removed = @"windows-winsatmediafiles";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            // Process.Start reads StartInfo when it is called, so setting Arguments right before
            // each Start is enough to give every process its own command line.
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each group searches afresh. A component already gone from the image only gives empty
            // searches and no deletions.
            component_Removed = @"windows-w..essmenttool-shaders";
            folder_Removed = @"Windows\winsxs";
            // Every hit has ownership taken and full control granted recursively before RD, so
            // files deep inside the folder are covered by the grant as well.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The pattern becomes *windows-w..essmenttool-shaders*, and the hyphens in it are
            // matched as plain characters.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // If the hive is not loaded, REG QUERY writes an error to stderr. FOR /F reads only
            // stdout, so the DO part never runs.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // As with the other strings, a folder is taken only when this text appears in its path
            // exactly as written, because findstr compares with case.
            component_Removed = @"windows-perfcentercpl";
            folder_Removed = @"Windows\winsxs";
            // DIR walks the whole winsxs tree for every group, so each of these folder steps is a
            // full scan of that tree.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Manifest files containing this string are deleted by file name alone, and nothing
            // checks whether a matching folder was found in the step before.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This key search stays under SideBySide\Winners only. Other places that mention the
            // component are handled, if at all, by the later searches further down.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The two dots are copied unchanged into the findstr, WHERE and REG patterns, and they
            // match only literal dots in each of them.
            component_Removed = @"windows-p..centercpl.resources";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each WHERE here searches the Manifests subtree only, not the whole of winsxs,
            // because folder_Removed points at that subfolder.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // A key is matched when its own name contains the string. Keys below it are then
            // deleted along with it, whatever their names.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last of the WinSxS component strings. After this group the method turns
            // to files and keys found outside winsxs.
            component_Removed = @"windows-p..ercpl-adm.resources";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The pattern *windows-p..ercpl-adm.resources* is matched against file names only, not
            // against the folders above them.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // REG QUERY reads the Winners subtree fresh for this search, after all the earlier
            // Winners deletions have already finished.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //##################################################
            //Removes related things from WinSAT
            component_Removed = @"WinSAT";
            // The path is built directly, with no search. If Windows\Performance\WinSAT is absent,
            // SetACL and RD only print errors and nothing else changes.
            folder_Removed = @"Windows\Performance";
            // Unlike the searches, this command targets one fixed path,
            // C:\Mount\Windows\Performance\WinSAT when WR8_MountFolder is C:\Mount, and removes
            // that folder with its whole tree.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is assigned again with the value it already holds, so the task search below
            // uses WinSAT as its pattern.
            component_Removed = @"WinSAT";
            // Under the tasks folder, WHERE /r also descends into subfolders, and the pattern
            // *WinSAT* matches any file name that contains WinSAT in any letter case.
            folder_Removed = @"Windows\System32\Tasks\Microsoft\Windows\Maintenance";
            // Task files are picked by file name containing WinSAT, not by what the task runs.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // component_Removed still holds WinSAT from the task search, so this folder is
            // searched with the same pattern.
            folder_Removed = @"Windows\diagnostics\system\Performance";
            // Only files are deleted here. Folders under this path stay even if their names
            // contain WinSAT, because WHERE lists files.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // *WinSAT.exe* is a substring wildcard, so with /r it also catches names such as
            // WinSAT.exe.mui in language subfolders.
            component_Removed = @"WinSAT.exe";
            // System32 is searched first, then SysWOW64 with the same pattern. Neither folder lies
            // inside the other, so the two searches never return the same file.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            // Only after this wait does folder_Removed switch to SysWOW64, so the System32
            // deletions are complete before the next search starts.
            Remove_Process.WaitForExit();
            // If the image has no SysWOW64 folder, WHERE prints only an error on stderr, FOR /F
            // reads nothing, and no file is touched.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The earlier *WinSAT.exe* pattern needs .exe straight after WinSAT, so it does not
            // match WinSATAPI.dll, and this file needs its own search.
            component_Removed = @"WinSATAPI.dll";
            // folder_Removed is set back to System32 because the previous step left it at
            // SysWOW64.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // The DLL is searched in both system folders, as the executable was.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE matching is case-insensitive, so the differing capitals in these file names do
            // not change what is found.
            component_Removed = @"Winsat.mof";
            // The search starts at wbem rather than at System32, so only copies at or below the
            // wbem folder are found.
            folder_Removed = @"Windows\System32\wbem";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The SysWOW64 wbem folder gets the same pattern, and the two wbem trees are searched
            // separately.
            folder_Removed = @"Windows\SysWOW64\wbem";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // *Winsat.mof* does not match WinsatUninstall.mof, because in that name Winsat is
            // followed by Uninstall rather than .mof. This file therefore needs its own pair of
            // searches.
            component_Removed = @"WinsatUninstall.mof";
            folder_Removed = @"Windows\System32\wbem";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // If the SysWOW64 wbem folder is absent, WHERE prints only an error and this step
            // changes nothing.
            folder_Removed = @"Windows\SysWOW64\wbem";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The pattern *spwinsat.dll* also catches longer names that contain it, whatever comes
            // before or after.
            component_Removed = @"spwinsat.dll";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same pattern is used in the 32-bit system folder, with the same delete steps.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WinSat.ps1 is searched in two places: the diagnostics AERO folder, and then the
            // whole WinSxS tree.
            component_Removed = @"WinSat.ps1";
            // Only files whose names contain WinSat.ps1 go. The AERO folder and any other scripts
            // in it stay.
            folder_Removed = @"Windows\diagnostics\system\AERO";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This walks the whole WinSxS tree. It picks up any WinSat.ps1 copy under a component
            // folder whose name did not match the strings removed above.
            folder_Removed = @"Windows\WinSxS";
            // WinSxS here and the lower-case winsxs used above name the same folder, because
            // Windows file paths ignore case.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // With /r, copies of PerfCenterCPL files in language subfolders under
            // PolicyDefinitions are deleted as well.
            component_Removed = @"PerfCenterCPL";
            folder_Removed = @"Windows\PolicyDefinitions";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Every file below System32 whose name contains PerfCenterCPL is deleted, whatever its
            // extension.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is the third search with the same pattern. component_Removed stays unchanged
            // across PolicyDefinitions, System32 and SysWOW64.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Any subkey whose name contains Winsat, at any depth under Windows NT\CurrentVersion,
            // is deleted.
            component_Removed = @"Winsat";
            // The string is written as Winsat, but the REG search ignores case, so keys spelled
            // WinSAT or WINSAT are matched too.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = @"Microsoft-Windows-WindowsSystemAssessmentTool";
            // Only ControlSet001 of the loaded WR8_System hive is searched; other control sets in
            // that hive are left as they are.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\Application";
            // A key whose name merely contains this long string also matches, so an event source
            // key with extra text after the string would be deleted as well.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The GUID is matched as a substring of key names. Under Classes it hits the braced
            // key ({...}) wherever it appears, not only under CLSID.
            component_Removed = @"A9A33436-678B-4c9c-A211-7CC38785E79D";
            // Each GUID in this run gets its own full recursive walk of the Classes key. Each walk
            // reads the key list fresh, after the deletions of the walk before it.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The GUIDs mix upper and lower case. That does not matter, because the REG search
            // ignores case.
            component_Removed = @"C47A41B7-B729-424f-9AF9-5CB3934F2DFA";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This GUID is written fully in lower case, and as with the others, case does not
            // change which keys match.
            component_Removed = @"6e18f9c6-a3eb-495a-89b7-956482e19f7a";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // This waits for the last of the three Classes searches; the others have ended.
            Remove_Process.WaitForExit();

            // The pattern is the bare GUID, so keys named with braces and keys named without them
            // match alike.
            component_Removed = @"A3C97737-76D9-4f5f-B917-4DE47FE023C8";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only component_Removed changes here. folder_Removed is assigned the same Classes
            // path again.
            component_Removed = @"489331DC-F5E0-4528-9FDA-45331BF4A571";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"9F377D7E-E551-44f8-9F94-9DB392B03B7B";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each search runs in its own cmd process, so a failing REG DELETE for one GUID does
            // not stop the search for the next.
            component_Removed = @"F3BDFAD3-F276-49e9-9B17-C474F48F0764";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // These are name patterns rather than GUIDs, but the same substring rule applies. Any
            // Classes key containing QueryWinSAT goes, at any depth.
            component_Removed = @"QueryWinSAT";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"05DF8D13-C355-47f4-A11E-851B338CEFB8";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // *QueryAllWinSAT* needs its own search. The earlier *QueryWinSAT* pattern does not
            // match it, because All sits between Query and WinSAT.
            component_Removed = @"QueryAllWinSAT";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is another bare GUID searched under Classes with the same recursive key-name
            // match.
            component_Removed = @"15AE3A36-E53B-454d-A816-A7C61CBAB8A4";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = @"78F3955E-3B90-4184-BD14-5397C15F1EFC";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // component_Removed is not reassigned here, so both NameSpace searches use the GUID
            // set just above.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
            // HKLM is REG's short form of HKEY_LOCAL_MACHINE. The key paths that REG QUERY prints
            // and passes on as %X use the long form.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is the same NameSpace key in the 32-bit registry view. On images without
            // Wow6432Node the query finds nothing.
            folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the final Classes search. folder_Removed and component_Removed are class
            // fields, so after this method they still hold the Classes path and this GUID.
            component_Removed = @"9CB535DD-4354-42a1-8281-BBB58DEFA741";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            //##################################################
            //Remove the rating entry from the system control panel UI resource
            try
            {
                // The DLL is renamed rather than copied. This lets -modify below read the original
                // from systemcpl_.dll and write the patched result under the original name. Here
                // both -actn options run in a single SetACL call.
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\Windows\System32\systemcpl.dll"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REN """ + WR8_MountFolder + @"\Windows\System32\systemcpl.dll"" systemcpl_.dll";
                // REN is joined with &, so the rename is tried even if SetACL reports an error.
                Remove_Process.Start();
                // The rename must finish before extraction, which reads systemcpl_.dll.
                Remove_Process.WaitForExit();
                // Extracts the UIFILE resource named 1001 in language 1033 (en-US) as XML. Only
                // that one language variant is patched.
                Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -extract """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml"",UIFILE,1001,1033";
                // The five comma-separated fields are the source DLL, the output XML, the resource
                // type, the name and the language. The output path is absolute, built from the
                // current directory.
                Remove_Process.Start();
                // Load below reads the file this step writes, so the wait has to come first.
                Remove_Process.WaitForExit();
                // One document object serves both passes, and the SysWOW64 pass loads into it
                // again.
                uiFileXml = new XmlDocument();
                // If extraction produced no file, Load throws and the catch skips every later
                // step. In that case no new systemcpl.dll is written, and the catch renames
                // systemcpl_.dll back to systemcpl.dll.
                uiFileXml.Load(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml");
                // The list is live. RemoveAll empties a matched element but keeps it at system32Index.
                // Any elements nested in it drop out of the list, so system32Index + 1 points at the next
                // element after it and none is skipped.
                elementNodes = uiFileXml.GetElementsByTagName("element");
                // Worked example: take elements A, then B nested in A, then C. Index 0 is A. If A
                // matches, RemoveAll drops B, the list becomes A, C, and index 1 is C.
                for (system32Index = 0; system32Index < elementNodes.Count; ++system32Index)
                {
                    // Only the first attribute of each element is checked. For an element with no
                    // attributes, Item(0) is null and the access throws into the catch.
                    if (elementNodes.Item(system32Index).Attributes.Item(0).InnerText.Contains(@"(RatingInfo)"))
                    {
                        // RemoveAll strips the element's attributes as well as its children, so
                        // what remains is an empty element left in place in the tree.
                        elementNodes.Item(system32Index).RemoveAll();
                        // The file is rewritten on every match. With no match it stays as
                        // extracted, and -modify writes the resource back unchanged.
                        uiFileXml.Save(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml");
                    }
                }
                // Takes systemcpl_.dll as the source, replaces the resource with the same type,
                // name and language using the edited XML, and writes the result as systemcpl.dll.
                Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -modify """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll"",""" + WR8_MountFolder + @"\Windows\System32\systemcpl.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml"",UIFILE,1001,1033";
                Remove_Process.Start();
                // The check that follows looks for the new systemcpl.dll, which exists only once
                // -modify has finished.
                Remove_Process.WaitForExit();
                // The renamed original is deleted only after the wait above, because -modify reads
                // from it.
                Remove_Process.StartInfo.Arguments = File.Exists(WR8_MountFolder + @"\Windows\System32\systemcpl.dll") ? @"/C DEL /F """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll""" : @"/C REN """ + WR8_MountFolder + @"\Windows\System32\systemcpl_.dll"" systemcpl.dll";
                // If the check found a new systemcpl.dll, this deletes systemcpl_.dll. Otherwise
                // it renames systemcpl_.dll back, so the image keeps a DLL under the original name
                // either way.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The temp XML shares a fixed name, so it is deleted here before the SysWOW64 pass
                // creates its own file.
                Remove_Process.StartInfo.Arguments = @"/C DEL /F """ + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x32.xml""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //##################################################
                //Same for the 32-bit copy on x64 images
                if (WR8_Architecture == @"x64")
                {
                    // This runs only when WR8_Architecture equals x64. For any other value,
                    // SysWOW64\systemcpl.dll is left as it is.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REN """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll"" systemcpl_.dll";
                    Remove_Process.Start();
                    // The rename must finish before extraction, which reads
                    // SysWOW64\systemcpl_.dll.
                    Remove_Process.WaitForExit();
                    // This writes Temp_x64.xml, a separate file from the one the System32 pass
                    // used, which has already been deleted by now.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -extract """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml"",UIFILE,1001,1033";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The same XmlDocument is reused; Load replaces the System32 content that was
                    // held before.
                    uiFileXml.Load(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml");
                    // A fresh live list over the newly loaded content. The System32 list is not
                    // used again.
                    elementNodes = uiFileXml.GetElementsByTagName("element");
                    // The same rules as the System32 pass apply: only the first attribute is
                    // checked, and matched elements are emptied in place.
                    for (sysWow64Index = 0; sysWow64Index < elementNodes.Count; ++sysWow64Index)
                    {
                        if (elementNodes.Item(sysWow64Index).Attributes.Item(0).InnerText.Contains(@"(RatingInfo)"))
                        {
                            // As in the System32 pass, the element stays at its index with no
                            // attributes or children, and anything nested in it leaves the live
                            // list.
                            elementNodes.Item(sysWow64Index).RemoveAll();
                            // Each Save writes the whole document, so after two matches the file
                            // holds both removals.
                            uiFileXml.Save(@"" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml");
                        }
                    }
                    // Produces SysWOW64\systemcpl.dll from the renamed SysWOW64 original and the
                    // Temp_x64.xml edits.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\Resource_Hacker\reshacker.exe -modify """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll"",""" + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll"",""" + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml"",UIFILE,1001,1033";
                    Remove_Process.Start();
                    // The DEL and the DLL check below both follow this wait, since -modify reads
                    // Temp_x64.xml and writes the new DLL.
                    Remove_Process.WaitForExit();
                    // Here the temp XML is deleted before the DLL check, the other way round from
                    // the System32 pass. The two steps do not depend on each other.
                    Remove_Process.StartInfo.Arguments = @"/C DEL /F """ + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\Temp_x64.xml""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The same choice as in System32: delete systemcpl_.dll when a new
                    // systemcpl.dll exists, and otherwise rename it back.
                    Remove_Process.StartInfo.Arguments = File.Exists(WR8_MountFolder + @"\Windows\SysWOW64\systemcpl.dll") ? @"/C DEL /F """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll""" : @"/C REN """ + WR8_MountFolder + @"\Windows\SysWOW64\systemcpl_.dll"" systemcpl.dll";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                // Removes the log that the resource tool leaves beside its executable after the
                // runs above.
                Remove_Process.StartInfo.Arguments = @"/C DEL /F """ + Directory.GetCurrentDirectory() + @"\APPS\Resource_Hacker\reshacker.log""";
                // This runs once, after the x64 branch, for either architecture.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            catch (Exception ex)
            {
                // A failure anywhere in the patch block skips the rest of that block, including
                // removal of the temp XML. A renamed DLL is put back under its original name,
                // and the message is kept in ErrorMSG.
                ErrorMSG = @"" + ex.Message + @"";
                // Only the patch block is covered by this catch. An exception from an earlier
                // removal step, such as a failed Start, leaves the method before
                // Remove_Process.Close runs.
                Systemcpl_PutBack();
            }
            //##################################################
            Remove_Process.Close();
        }
    }
}
