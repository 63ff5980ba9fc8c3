/*
 * Strips Simplified Chinese language content from a mounted Windows image by running a long, fixed
 * series of cmd passes through the shared Remove_Process object. Each pass first sets the shared
 * fields component_Removed and folder_Removed. It then builds the cmd arguments from those fields
 * plus WR8_MountFolder and WR8_Architecture. The cmd either searches a folder tree or registry key
 * for names holding the text, or acts on one fixed key. Each item it finds is handed to the
 * architecture's SetACL tool, which gives the built-in Administrators group ownership and full
 * access, and is then removed with RD, DEL or REG DELETE. Passes run strictly one after another.
 * Further passes cover the TEMP_Boot folder when boot_Wim is "1", and keyboard and locale entries
 * unless the second boot language box reads "Chinese (S)".
 */
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region CR_Languages

        /// <summary>
        /// Takes no input and returns nothing; everything comes from fields. WR8_MountFolder is the
        /// image root that the file passes search, and WR8_Architecture picks
        /// APPS\&lt;arch&gt;\SetACL_&lt;arch&gt;.exe. boot_Wim and the combo box switch the
        /// optional groups on or off. Only StartInfo.Arguments is set here, so the program to start
        /// and the other start options must already be set on Remove_Process. No exit code is read,
        /// so a pass that fails or matches nothing leaves no trace and the next pass still runs.
        /// </summary>
        private void CR_Languages_ChineseS()
        {

            // Directory pass. Inside the FOR, DIR /A:D /B /S prints the full path of every folder
            // below the root, one per line. findstr /C: keeps only the lines that hold the literal
            // text and compares with case, so "zh-CN" here does not catch "zh-cn". The match is on
            // the whole path, so a folder such as <root>\X\zh-CN\Y is listed along with zh-CN
            // itself; once the parent is gone, RD on the child just fails and the loop goes on.
            // The mount path itself must not contain the text, or every folder under the root
            // would match.
            component_Removed = "zh-CN"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
            // /C makes cmd run the string and then end, which is the exit WaitForExit waits for.
            // tokens=* with a space as the only delimiter puts the whole line, inner spaces
            // included, into %X, and each use of %X is wrapped in quotes so a path under Program
            // Files stays one argument. A single % is right because the text goes to cmd directly,
            // not through a batch file. ^ escapes the pipe so that it belongs to the quoted inner
            // command and does not split the FOR itself.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            // WaitForExit right after Start lets this cmd end before the next one is launched.
            // So no two passes run side by side.
            Remove_Process.Start();
            // WaitForExit with no argument has no timeout, so the calling thread stays blocked for
            // as long as DIR, findstr and every SetACL and RD call in this pass take.
            Remove_Process.WaitForExit();

            // Same directory pass rooted at Windows\Boot. The root is WR8_MountFolder, a backslash
            // and folder_Removed, so with a mount folder of D:\Mount the searched root would be
            // D:\Mount\Windows\Boot.
            component_Removed = "zh-CN"; folder_Removed = @"Windows\Boot";
            // Here both SetACL actions run in one call. setowner makes S-1-5-32-544 the owner, ace
            // then adds a full-control entry for it, and -rec cont_obj carries both down to every
            // subfolder and file. Ownership comes first because an owner may always rewrite the
            // access list, so the grant works even where the old list denied access. RD /S /Q then
            // removes the whole tree without a prompt. & runs each step whatever the one before
            // returned, so a failed SetACL still lets RD try.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // System32 and SysWOW64 are sibling folders under Windows, neither inside the other,
            // so each needs its own pass to reach its zh-CN folders.
            component_Removed = "zh-CN"; folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "zh-CN"; folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            // WaitForExit waits for the process this object started most recently, which is the
            // only pass launched since the last wait.
            Remove_Process.Start(); Remove_Process.WaitForExit();

            // Lower-case "zh-cn" because findstr compares with case. Folders under winsxs spelled
            // "zh-CN" do not match this pass, and folders spelled "zh-cn" did not match the passes
            // above. Because the whole path is compared, every folder at any depth below a
            // matching winsxs folder is listed as well.
            component_Removed = "zh-cn"; folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // File pass. WHERE /r lists the full path of every file under the root whose name fits
            // the pattern, and it ignores case. When nothing matches, WHERE prints only to stderr,
            // so the loop body never runs. Owner and ACE are set in two separate SetACL calls
            // here. DEL /F also removes read-only files. /A with no attribute lets DEL take files
            // whatever their attributes.
            component_Removed = "zh-cn"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
            // The pattern is the text with * on each side, here *zh-cn*, so any file name that
            // contains it matches. In WHERE patterns only * and ? are wildcards. The first SetACL
            // call sets the owner and the second adds the full-control entry. -rec cont_obj on a
            // single file finds no children to walk.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            // When WHERE finds nothing, this cmd ends almost at once. The wait still matters,
            // because the next lines change the shared fields that the next pass is built from.
            Remove_Process.WaitForExit();

            // Backup lies inside WinSxS, which the directory pass above already walked, but that
            // pass removes folders only. Files whose own names hold the text, inside folders whose
            // paths do not, are left for this file pass. WinSxS and winsxs name the same folder,
            // since Windows paths ignore case.
            component_Removed = "zh-cn"; folder_Removed = @"Windows\WinSxS\Backup";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DIR /A:D lists folders only, so matching files held in FileMaps or Manifests can be
            // reached only by WHERE passes like this one.
            component_Removed = "zh-cn"; folder_Removed = @"Windows\winsxs\FileMaps";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "zh-cn"; folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry key pass. REG QUERY with /S walks every subkey below the key, /K limits the
            // search to key names, and /F with *zh-cn* matches any key name holding the text,
            // ignoring case. Each match is printed as a full key path that FOR feeds into %X.
            // WR8_Software must already exist under HKEY_LOCAL_MACHINE when this runs; if it does
            // not, REG QUERY reports to stderr and the loop body never runs.
            component_Removed = "zh-cn"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
            // SetACL runs with -ot reg here. It first sets the owner, then adds the full-control
            // entry over the key and all its subkeys. REG DELETE /F then removes the key and
            // everything below it without asking for confirmation.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each key root needs its own pass, because REG QUERY /S only searches below the key
            // it is given; matches under PackageDetect say nothing about SideBySide\Winners.
            component_Removed = "zh-cn"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE ignores case, so *Simplified-Chinese* matches these file names in any mix of
            // upper and lower case anywhere below System32.
            component_Removed = "Simplified-Chinese"; folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Simplified-Chinese"; folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A match found under System32 does not cover SysWOW64, so imscmig, like the names
            // before it, gets one file pass for each root.
            component_Removed = "imscmig"; folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "imscmig"; folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // findstr compares with case, so lower-case "chinese" matches only paths that hold
            // exactly that text. Since the whole path is compared, any folder under winsxs whose
            // path contains it, at any depth, is removed together with its contents.
            component_Removed = "chinese"; folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Unlike the findstr pass above, WHERE ignores case, so this pass also catches file
            // names spelled "Chinese" or "CHINESE" in Manifests.
            component_Removed = "chinese"; folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // /F matching ignores case too, so any Winners subkey whose name contains "chinese" in
            // any case is deleted with its whole subtree.
            component_Removed = "chinese"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The text is used exactly as written, dots included. findstr /C: takes it as a
            // literal string, so each dot matches only a dot character. This name gets three
            // passes: folders under winsxs, then files under winsxs\Manifests, then keys under
            // SideBySide\Winners.
            component_Removed = "windows-i..ese-virtuallexicons"; folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same literal text with * on both sides finds the matching files in Manifests;
            // the dots stay plain characters in the WHERE pattern.
            component_Removed = "windows-i..ese-virtuallexicons"; folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /F treats only * and ? as wildcards, so the dots are literal in this key
            // search as well.
            component_Removed = "windows-i..ese-virtuallexicons"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The second name is handled by the same trio of passes over folders, manifests and
            // Winners keys, in the same order.
            component_Removed = "windows-w..r-chinesesimplified"; folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-w..r-chinesesimplified"; folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-w..r-chinesesimplified"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // File passes for chsbrkr, first in System32 and then in SysWOW64. Each one deletes
            // every file under its root whose name contains the text.
            component_Removed = "chsbrkr"; folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "chsbrkr"; folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The dot in NOISE.CHS is matched literally by WHERE, and the * on each side also lets
            // names with text before or after it match.
            component_Removed = "NOISE.CHS"; folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "NOISE.CHS"; folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Fixed key pass with no search: folder_Removed is the key itself, so SetACL and REG
            // DELETE act on it directly. component_Removed is neither set nor read by this pass.
            // If the key is absent, each call prints an error and the method goes on.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Chinese_Simplified";
            Remove_Process.StartInfo.Arguments =
            "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /S over the whole of Classes finds every key whose name contains this GUID
            // text, at any depth, and each one is deleted with its subkeys. A key under a key that
            // already matched is listed too; by the time the loop reaches it, the parent is gone,
            // so those later calls just fail.
            component_Removed = "78fe669a-186e-4108-96e9-77b586c1332f"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same search over Classes with a second GUID. The pass above was already waited for,
            // so its cmd has finished before this one starts.
            component_Removed = "12CE94A0-DEFB-11D2-B31D-00600893A857"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            // /F ignores case, so this upper-case GUID text also matches key names written in
            // lower case.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The domainlexicons name goes through the same three passes as the names above:
            // winsxs folders, then Manifests files, then Winners keys.
            component_Removed = "windows-i..nese-domainlexicons"; folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-i..nese-domainlexicons"; folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-i..nese-domainlexicons"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The tipprofile name gets the same three passes, with the literal text, dots
            // included, matched in each.
            component_Removed = "windows-i..-chinese-tipprofile"; folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-i..-chinese-tipprofile"; folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-i..-chinese-tipprofile"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Directory pass over Windows\IME. findstr matches "IMESC" with case, and any folder
            // whose path holds it anywhere is removed, including the folders below it.
            component_Removed = "IMESC"; folder_Removed = @"Windows\IME";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // /V limits REG DELETE to the single value named by component_Removed, here "0804", so
            // the Rfc1766 key and its other values remain. SetACL still takes ownership and grants
            // access over the whole key and, through -rec cont_obj, over all its subkeys, even
            // though only one value is removed.
            component_Removed = "0804"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
            Remove_Process.StartInfo.Arguments =
            "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // boot_Wim is a string compared with "1"; any other value, null included, skips this
            // block. These passes search TEMP_Boot under the process's current directory at the
            // moment of the call, not under WR8_MountFolder. Changing the current directory
            // anywhere in the program therefore moves the root that gets searched.
            if (boot_Wim == "1")
            {
                // Boot WIM
                component_Removed = "zh-CN";
                // The file-system root for this block is built inline from the current directory.
                // folder_Removed is not used by these file passes and keeps its last value until
                // the registry pass below sets it.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + Directory.GetCurrentDirectory() + '\\' + "TEMP_Boot" + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A second directory pass with lower-case text is needed because findstr compares
                // with case, and the pass above caught only "zh-CN".
                component_Removed = "zh-cn";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + Directory.GetCurrentDirectory() + '\\' + "TEMP_Boot" + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds "zh-cn". Since WHERE ignores case, this one file
                // pass catches both spellings in TEMP_Boot.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + Directory.GetCurrentDirectory() + '\\' + "TEMP_Boot" + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The key search reuses "zh-cn" under WR8_Boot_Software, which must already exist
                // under HKEY_LOCAL_MACHINE. /F ignores case, so upper-case spellings are caught
                // too.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }

            // The combo box text is compared with "Chinese (S)" exactly, with case. When it equals
            // that text, the whole block below is skipped, so the 0804_ entries, keyboard layouts
            // and locale values stay. Any other text, an empty box included, runs the block.
            if (Unattended_Boot_ComboBox_Language_2.Text != "Chinese (S)")
            {

                // findstr looks for the literal text "0804_", underscore included, so a path that
                // holds "0804" without the underscore does not match.
                component_Removed = "0804_"; folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The WHERE pattern becomes *0804_*, so only files in FileMaps whose names contain
                // the underscore form are removed.
                component_Removed = "0804_"; folder_Removed = @"Windows\winsxs\FileMaps";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same *0804_* file pass is repeated for Manifests, since DIR /A:D never lists
                // files.
                component_Removed = "0804_"; folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + '\\' + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Key names under PackageDetect that contain "0804_" in any case are deleted with
                // their subtrees.
                component_Removed = "0804_"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds "0804_" from above; only the key root changes for
                // this Winners search.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Without /V, REG DELETE removes the Keyboard Layouts\00000804 key with all its
                // values and subkeys. ControlSet001 and ControlSet002 are separate trees, so each
                // is handled by its own pass and deleting one leaves the other untouched.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000804";
                Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // If ControlSet002 is absent from the hive, SetACL and REG DELETE just print
                // errors and the method moves on.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000804";
                Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is now "00000804" and, through /V, names a value. Only that
                // value is removed from DosKeybCodes; the key and its other values stay.
                component_Removed = "00000804"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same single value is removed from DosKeybCodes in the second control set.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same value name "00000804" is removed from Nls\Locale, reusing
                // component_Removed unchanged, first for ControlSet001 and then for ControlSet002.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Runs only when boot_Wim is "1" and the combo box text also differs from "Chinese
                // (S)"; either condition failing skips these TEMP_Boot passes.
                if (boot_Wim == "1")
                {
                    // Boot WIM
                    component_Removed = "0804_";
                    // Directory pass over TEMP_Boot for "0804_"; findstr's literal, case-sensitive
                    // match works here as it does in the main image passes.
                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + Directory.GetCurrentDirectory() + '\\' + "TEMP_Boot" + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // component_Removed is still "0804_", so this WHERE pass removes files in
                    // TEMP_Boot whose names match *0804_*.
                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + Directory.GetCurrentDirectory() + '\\' + "TEMP_Boot" + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The last search covers the Winners tree of WR8_Boot_Software, keyed on
                    // "0804_". After it, control falls through to Close.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
            }

            // Close releases the handle of the last launch. Every cmd instance was waited for, so
            // none is still running.
            Remove_Process.Close();
        }
        #endregion
    }
}
