/*
 * Removes Romanian-language folders, files, registry keys and values, and keyboard-layout entries
 * from a Windows image under WR8_MountFolder. When boot_Wim is "1" it also clears a TEMP_Boot
 * folder in the current directory and keys under WR8_Boot_Software. Each step puts one /C command
 * line into Remove_Process.StartInfo.Arguments, calls Start and then WaitForExit, so the steps run
 * strictly in the order written. Most commands list their targets with DIR piped to findstr, WHERE
 * /r or REG QUERY inside FOR /F. For each hit they call SetACL to make S-1-5-32-544, the
 * well-known SID of the built-in Administrators group, the owner with full control, and then
 * delete with RD, DEL or REG DELETE. The fields component_Removed and folder_Removed carry the
 * search pattern and root from one step to the next and are overwritten as the method goes.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs every step on the calling thread and returns only when the last command has ended.
        /// No exit code is read, so a command that finds nothing or fails just lets the next step
        /// start. Remove_Process is reused for all steps and closed at the end, so a second call
        /// would need it set up again.
        /// </summary>
        private void CR_Languages_Romanian()
        {
            //Remove Romanian in \Program Files\Common Files\microsoft shared\ink, \Windows\Boot, \Windows\System32, \Windows\SysWOW64
            component_Removed = "ro-RO";
            // Each Start call launches a new cmd.exe with the Arguments current at that moment.
            // The four passes run one after another, because each Start is followed by a
            // WaitForExit that holds the method up.
            folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
            // Blocking here keeps two cmd instances from deleting in the same image at once, and
            // keeps the next line from rewriting Arguments while this pass still needs them.
            Remove_Process.WaitForExit();
            // DIR /A:D /B /S prints the full path of every folder below the root, one per line.
            // findstr /C: keeps only lines that contain the literal text. FOR /F with tokens=*
            // hands each whole kept line to %X, including spaces. The ^ before the pipe makes the
            // pipe part of the listing command inside the parentheses rather than applying it to
            // FOR itself. %X has one percent sign because this is a cmd /C line, not a batch file.
            folder_Removed = "Windows\\Boot"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
            // In the folder passes, one SetACL call both sets the owner and adds the full-control
            // entry, and -rec cont_obj carries both down through the subfolders and files. The &
            // separator runs each RD whether or not the command before it succeeded, and RD /S /Q
            // removes the folder tree without asking.
            Remove_Process.WaitForExit();
            // Example: if WR8_MountFolder were D:\Mount, the root here is
            // "D:\Mount\Windows\System32". findstr keeps a line such as
            // D:\Mount\Windows\System32\ro-RO, and also every folder beneath it, because the match
            // is tested against the whole path and not only the last name.
            folder_Removed = "Windows\\System32"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
            // FOR /F runs DIR to the end and collects its output before any DO command starts, so
            // deletions do not disturb the list. DIR /S lists a folder before its children, so
            // when a child line is reached RD has already removed it along with its parent and has
            // nothing left to do.
            Remove_Process.WaitForExit();
            // SysWOW64 gets the same pass as the other three roots. When DIR lists no matching
            // folder, the DO part never runs and the cmd instance simply exits.
            folder_Removed = "Windows\\SysWOW64"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
            // WaitForExit waits for the process started last, here the SysWOW64 pass. The
            // three earlier cmd instances have already ended when the next Arguments are set and
            // the next Start call is made.
            Remove_Process.WaitForExit();
            //Remove in \Windows\winsxs and \Windows\BitLockerDiscoveryVolumeContents and \Windows\WinSxS\Backup and \Windows\winsxs\FileMaps and \Windows\winsxs\Manifests
            component_Removed = "ro-ro";
            // findstr without /I matches case-sensitively, so the lowercase pattern set just above
            // is needed to catch lowercase names under winsxs that the ro-RO passes would miss.
            // component_Removed keeps this value for every file and registry pass that follows, up
            // to the switch to 0418.
            folder_Removed = "Windows\\winsxs"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
            // This wait ensures that the winsxs folder deletions are done before WHERE starts to
            // walk the next tree.
            Remove_Process.WaitForExit();
            // WHERE /r matches file names against the pattern *ro-ro* recursively and prints full
            // paths. Unlike findstr, WHERE ignores case. DEL /A takes the matching files
            // whatever their attributes.
            folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();           
            // In the file passes, SetACL runs twice: once to set the owner and once to add the
            // full-control entry, both with -ot file. DEL then removes the file. Only files are
            // listed by WHERE, so the folders in this tree stay in place even when they end up
            // empty.
            Remove_Process.WaitForExit();
            // Same file pass on the Backup folder. The pattern "*ro-ro*" matches any file whose
            // name contains ro-ro anywhere, not only at the start.
            folder_Removed = "Windows\\WinSxS\\Backup"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
            // Each of these waits ends one file pass before folder_Removed is changed and the next
            // one begins.
            Remove_Process.WaitForExit();
            // Same file pass on FileMaps. Only folder_Removed differs from the pass before it.
            folder_Removed = "Windows\\winsxs\\FileMaps"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Same file pass on Manifests, still using the ro-ro pattern.
            folder_Removed = "Windows\\winsxs\\Manifests"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Remove in Registry
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
            // REG QUERY /S /K /F "*ro-ro*" walks the whole subtree but matches only key names, not
            // value names or data, and prints each matching key as a full path. That path becomes
            // %X. The SetACL calls use -ot reg here, and REG DELETE without /V removes the key
            // with all its subkeys, while /F suppresses the confirmation prompt.
            Remove_Process.WaitForExit();
            // Same registry search under SideBySide\Winners. It works on keys below
            // HKEY_LOCAL_MACHINE\WR8_Software, not on the running system's own SOFTWARE key.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
            // Waits for the SideBySide\Winners pass. The PackageDetect pass and the winsxs
            // file passes above have already ended.
            Remove_Process.WaitForExit();
            // From here component_Removed is used as a value name, not as a search pattern.
            component_Removed = "0418";
            // This step has no FOR loop, so it acts on one fixed key. SetACL opens up the key
            // itself, and REG DELETE /V deletes only the value named by component_Removed, so the
            // Rfc1766 key and its other values remain.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
            // This wait ends the value deletion before the next fixed key is handled.
            Remove_Process.WaitForExit();
            // Without /V, REG DELETE removes the Romanian_Default key together with all its
            // subkeys and values. This key lives under ControlSet001 of WR8_System.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Romanian_Default"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F"; Remove_Process.Start();
            // This wait finishes the ContentIndex removal before the searches through Classes
            // begin.
            Remove_Process.WaitForExit();
            // The pattern is wrapped in * on both sides, so a key whose name holds this text
            // inside braces, such as a final path part "{610133F4-…}", still matches.
            component_Removed = "610133F4-ED38-42E7-9C18-EB2A8F76B99A";
            // The search walks the whole Classes subtree and can take much longer than the
            // narrower searches above. Every key whose name contains the text is deleted with its
            // subkeys.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
            // This wait ensures that the first GUID has been cleared before component_Removed is
            // overwritten with the second one.
            Remove_Process.WaitForExit();
            // Second GUID, searched and deleted across Classes in the same way.
            component_Removed = "D0458F37-2228-4FC7-9E66-34133DF4C929";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
            // The second GUID pass is awaited here; the first one had already finished
            // querying Classes.
            Remove_Process.WaitForExit();
            // boot_Wim is compared as a string. Any value other than "1", including null, skips
            // the block without an exception, because string == returns false for null.
            if (boot_Wim == "1")
            {
                //Remove Romanian folders in \TEMP_Boot
                component_Removed = "ro-RO";
                // The TEMP_Boot root comes from Directory.GetCurrentDirectory() at the moment the
                // string is built, so it follows the process's current directory. This step does
                // not read folder_Removed.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
                // This wait ensures the ro-RO folder pass is done before the lowercase pass lists
                // TEMP_Boot again.
                Remove_Process.WaitForExit();
                // The tree is searched a second time in lowercase because findstr is
                // case-sensitive. A folder named ro-RO is caught by the pass above and one named
                // ro-ro by the pass below.
                component_Removed = "ro-ro";
                // This is the same folder pass with the lowercase pattern. Folders already deleted
                // by the first pass no longer appear in DIR's list.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
                // component_Removed stays ro-ro for the file pass and the WR8_Boot_Software
                // registry pass that follow inside this block.
                Remove_Process.WaitForExit();
                //Remove Romanian files in \TEMP_Boot
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                // This wait ends the TEMP_Boot file deletions before the registry search starts.
                // The registry search reads folder_Removed, which is set on the next line.
                Remove_Process.WaitForExit();
                //Remove Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                // The registry pass on WR8_Boot_Software is awaited; the TEMP_Boot folder and
                // file passes have already ended.
                Remove_Process.WaitForExit();
            }
            //Remove Keyboard Layouts and Dll Files
            if (Unattended_Boot_ComboBox_Language_2.Text != "Romanian (Romania)")
            {
                // The block runs only when the combo box text is not exactly "Romanian (Romania)".
                // C# string != compares ordinally and with case, so a text of "romanian (romania)"
                // would still enter it. The trailing underscore makes findstr match "abc_0418_x"
                // but not "00010418", which has no underscore after 0418.
                component_Removed = "0418_";
                // This folder pass on winsxs uses the 0418_ pattern and the combined SetACL call.
                folder_Removed = "Windows\\winsxs"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
                // This wait ensures the folder removal is done before WHERE walks Manifests.
                Remove_Process.WaitForExit();
                // Here WHERE takes the pattern "*0418_*" and deletes matching files in Manifests.
                folder_Removed = "Windows\\winsxs\\Manifests"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This registry pass under PackageDetect deletes every key whose name contains
                // 0418_.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same key search under SideBySide\Winners in WR8_Software.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // From here component_Removed is a whole file name. The pattern carries no *
                // around it, so WHERE lists only files named exactly KBDRO.DLL, at any depth below
                // the root.
                component_Removed = "KBDRO.DLL";
                folder_Removed = "Windows\\System32";
                // The search root was set on the line above, separately from the pattern, and is
                // reused by the SysWOW64 line only after it is reassigned.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same exact-name search and delete in SysWOW64.
                folder_Removed = "Windows\\SysWOW64"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The next file name gets the same pair of passes, System32 first and then
                // SysWOW64.
                component_Removed = "KBDROST.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This SysWOW64 pass still uses KBDROST.DLL, since component_Removed is not
                // touched between the two calls.
                folder_Removed = "Windows\\SysWOW64"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the third file name, with the same two passes.
                component_Removed = "KBDROPR.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This wait ends the last DLL deletion before the registry work on Keyboard
                // Layouts begins.
                folder_Removed = "Windows\\SysWOW64"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Each layout key is removed whole, without /V, and separately in ControlSet001
                // and ControlSet002, because each REG DELETE acts on just one path.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000418"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the ControlSet002 copy of the same key, deleted the same way.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000418"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // component_Removed is set before the value deletions that read it. The two
                // Keyboard Layouts lines above use only folder_Removed, so they do not depend on
                // it.
                component_Removed = "00000418";
                // With /V, only the value named 00000418 under DosKeybCodes is deleted. The
                // DosKeybCodes key and its other values stay.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This deletes the same value in ControlSet002.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This deletes the same value name under Nls\Locale, first in ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the ControlSet002 copy of the Locale value.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A second layout follows the same order: the two Keyboard Layouts keys, then the
                // DosKeybCodes values, then the Locale values. Each of these operates on one
                // control set.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00010418"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00010418"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This assignment must come after the two key deletions above and before the value
                // deletions below. Otherwise those deletions would target the value named 00000418
                // again.
                component_Removed = "00010418";
                // This deletes the value 00010418 under DosKeybCodes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This deletes the Locale value for 00010418.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The third layout follows the same sequence with 00020418.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00020418"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00020418"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The value name switches to 00020418 for the four value deletions below.
                component_Removed = "00020418";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                // These are the Locale entries for the third layout, in ControlSet001 and then
                // ControlSet002.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale"; Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";Remove_Process.Start();
                // This wait ends the last main-image registry step before the TEMP_Boot cleanup
                // starts.
                Remove_Process.WaitForExit();
                // This block runs only when both conditions hold: boot_Wim is "1" and the combo
                // box is not "Romanian (Romania)".
                if (boot_Wim == "1")
                {
                    // The pattern must be reset here because component_Removed still holds
                    // "00020418" from the value deletions above.
                    component_Removed = "0418_";
                    // This folder pass in TEMP_Boot deletes every folder whose path contains
                    // 0418_, along with everything under it.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This file pass starts only after the directory pass above has been waited
                    // for, so the two never work on TEMP_Boot at the same time.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This deletes keys under WR8_Boot_Software whose names contain 0418_.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                    // This wait ends the registry pass before the DLL file passes reuse
                    // component_Removed.
                    Remove_Process.WaitForExit();
                    component_Removed = "KBDRO.DLL";
                    // Unlike the main-image DLL passes, this pattern is wrapped in *.
                    // "*KBDRO.DLL*" also matches a name such as KBDRO.DLL.mui, but not
                    // KBDROST.DLL, which does not contain the text KBDRO.DLL.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                    // Each wait keeps one DLL name's pass from overlapping the next.
                    Remove_Process.WaitForExit();
                    component_Removed = "KBDROST.DLL";
                    // This is the same wildcard file pass for KBDROST.DLL in TEMP_Boot.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This is the last file name, KBDROPR.DLL, with the same wildcard pass.
                    component_Removed = "KBDROPR.DLL";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""; Remove_Process.Start();
                    // The KBDROPR.DLL pass is awaited. The KBDRO and KBDROST passes have already
                    // ended when this returns.
                    Remove_Process.WaitForExit();
                }
            }
            // Close frees the Process resources. No cmd instance is still running, since
            // each one was awaited.
            Remove_Process.Close();
        }
    }
}
