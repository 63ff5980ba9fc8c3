/*
 * Strips modem driver material from a mounted Windows image by running a series of cmd-style /C
 * jobs, one after another, through the shared Remove_Process object. Each job sets
 * component_Removed (the text to match) and folder_Removed (where to look). It then lists the
 * matching folders, files or registry keys, makes the Administrators group (S-1-5-32-544) owner of
 * each hit with full control, and deletes it. Three tokens are used in turn: _mdm, mdm and
 * c_modem. Each Start is followed by WaitForExit before the fields are overwritten for the next
 * job.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        // ************************************************  Drivers support: Modem  ************************************************ //
        private void CR_Drivers_ModemSupport()
        {
            // findstr compares this token case-sensitively as a literal substring, while WHERE and
            // REG QUERY use it inside a *_mdm* wildcard.
            component_Removed = "_mdm";
            // File jobs prefix this with WR8_MountFolder, so the target here is
            // WR8_MountFolder\Windows\winsxs and the image must already be mounted there.
            folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every folder below the root, and findstr
            // keeps any line containing the token anywhere, parent folders included. tokens=* with
            // an empty delims puts each whole line in %X, even one with spaces. The tool path
            // comes from WR8_Architecture: x64 gives APPS\x64\SetACL_x64.exe. Ownership is set
            // before the full-control entry, and both happen before RD runs twice on the path.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            // The next job reuses this object and these fields, so waiting keeps the folder
            // deletions finished before the manifest pass starts.
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r walks the tree and lists files matching the wildcard, so this pass deletes
            // loose manifest files rather than folders. /A with no attribute lets DEL take files
            // whatever their attributes.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry jobs skip the mount-folder prefix, so the image's hive must already be
            // loaded under HKLM\WR8_Software or the query finds no keys.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches key names only, recursively, and prints each match's
            // full path. -ot reg points the tool at registry objects, and REG DELETE /F removes
            // each key with its subkeys without prompting.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Any name containing _mdm also contains mdm, so this token catches the underscore
            // form plus every other name with mdm in it.
            component_Removed = "mdm";
            // Because matching runs on the full path, folders beneath a matching package folder
            // are listed too. RD /S on the parent has already removed them by the time their own
            // lines come up.
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE /r lists every file below Windows\Inf whose name contains mdm, at any depth;
            // the folders themselves stay.
            folder_Removed = @"Windows\Inf";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // c_modem contains neither earlier token, so it gets its own passes over the folders,
            // the driver files and the registry.
            component_Removed = "c_modem";
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\Inf";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This pass deletes only files whose names contain c_modem; it removes no folders.
            folder_Removed = @"Windows\System32\Drivers";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This walks all of DriverStore, not just FileRepository, so it also reaches c_modem
            // files outside the package folders removed above.
            folder_Removed = @"Windows\System32\DriverStore";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The registry passes use only _mdm and c_modem; mdm alone gets no registry job, so a
            // key that contains mdm but neither longer token is kept.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Setup lives under WR8_Software while the next two roots sit under WR8_System, so
            // both hives must be loaded for every query to list keys.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A match under ControlSet001\Services removes the whole service key, because REG
            // DELETE /F takes the key's values and subkeys with it.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Close frees the handle held by Remove_Process. Every job has already been waited
            // for, so none is still running.
            Remove_Process.Close();
        }
    }
}
