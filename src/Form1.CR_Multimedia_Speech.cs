/*
 * Strips speech recognition and text-to-speech items from a mounted Windows image and from its
 * loaded registry hives, by running one cmd.exe command line after another through the shared
 * Remove_Process object. Each step writes the search text into component_Removed and the search
 * root into folder_Removed. It then builds StartInfo.Arguments from those two fields together with
 * WR8_MountFolder and WR8_Architecture. Every command first makes Administrators the owner, then
 * grants them full control, then deletes, and each shell is waited for before the next Arguments
 * string is set. The work runs from winsxs folders and manifest files to fixed folders and single
 * files, then to registry keys and values, and Remove_Process is closed at the end.
 */
using System.Collections.Concurrent;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Deletes the speech recognition and text-to-speech items from the image under
        /// WR8_MountFolder and from its registry hives, which are loaded under HKEY_LOCAL_MACHINE
        /// as WR8_Software, WR8_Default and WR8_System. A key directly under HKEY_LOCAL_MACHINE
        /// with such a name can only be a loaded hive, so those hives must be loaded before this
        /// runs. Remove_Process must already be set up to run cmd.exe, because every Arguments
        /// string below is cmd syntax starting with /C. The relative tool path
        /// APPS\&lt;WR8_Architecture&gt;\SetACL_&lt;WR8_Architecture&gt;.exe must resolve from the
        /// child's working directory. For example, a WR8_Architecture of x86 gives
        /// APPS\x86\SetACL_x86.exe. No exit code is ever read, so a step that finds nothing or
        /// fails leaves no trace here, and the next step runs anyway.
        /// </summary>
        private void CR_Multimedia_Speech()
        {
            // Remove the speech recognition package.
            component_Removed = "windows-speech";
            // This pass lists every directory under winsxs, at any depth, and keeps those whose
            // full path contains component_Removed. Subfolders inside a matched folder also
            // contain the text, so they are listed too. DIR /S prints a folder before its
            // contents, so those entries come up after the parent is already gone, and their
            // commands just fail. The mount path is part of the text findstr sees, so
            // WR8_MountFolder must not itself contain the component text, or every folder under
            // winsxs would match.
            folder_Removed = @"Windows\winsxs";

            // With /C the shell runs this one line and then exits, so the process ends and
            // WaitForExit can return. FOR /F first runs the command inside ('...') to completion
            // and then runs the body once per output line, with %X set to that line. That means
            // deleting folders cannot disturb the listing. %X takes a single percent sign because
            // this is a command line, not a batch file. tokens=* keeps the whole line, so paths
            // with spaces stay in one piece. The pipe is written ^| so that the outer shell passes
            // it into the quoted inner command instead of splitting the FOR line at it. findstr
            // /C: looks for the text inside each path and, without /I, is case-sensitive. With no
            // hit there are no lines and the body never runs. Example: with WR8_MountFolder
            // C:\Mount, the inner command is DIR /A:D /B /S "C:\Mount\Windows\winsxs" | findstr
            // /C:"windows-speech". WR8_MountFolder must not contain &, ^, % or a stray quote,
            // because cmd would act on them.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // Starts the shell and returns at once. The arguments are read at this point, so
            // reassigning them below only affects the next Start. For each matched folder the
            // shell runs three steps joined by &, which runs each step whatever the previous one
            // returned. Ownership comes first because an owner can always rewrite the access list,
            // and that is what the second step does. The full-control entry for Administrators
            // comes next because RD /S /Q needs delete access on the folder and everything in it.
            // That is also why both SetACL steps recurse with -rec cont_obj. The trustee is given
            // as the SID S-1-5-32-544, the built-in Administrators group, so it resolves on images
            // whose display language names the group differently. -silent keeps SetACL from
            // printing a line for every item.
            Remove_Process.Start();
            // WaitForExit has no timeout, so the calling thread stays here until cmd.exe exits.
            // cmd runs the FOR body for one listed folder at a time, and each SetACL and RD inside
            // it runs to completion before the next, so every folder removal for windows-speech
            // has ended by the time this returns. Without this wait, the Manifests pass below
            // would start while winsxs folders were still being taken over and deleted.
            Remove_Process.WaitForExit();

            // This is the second pass for the same component. component_Removed is kept and only
            // the search root changes. Manifests holds files rather than folders, so this pass
            // searches file names instead of listing directories.
            folder_Removed = @"Windows\winsxs\Manifests";

            // WHERE /r walks the tree under the given root and prints the full path of every file
            // whose name fits the pattern. The text is wrapped in * on both sides, so it may sit
            // anywhere in the name. With no hit, WHERE writes only an error to stderr, so the loop
            // body never runs. DEL /F also removes read-only files, and /Q skips the prompt. /A
            // with no attribute lets the delete take matching files whatever their attributes.
            // For a file, the -rec cont_obj recursion has nothing to descend into.
            // Example: the pattern is *windows-speech* under C:\Mount\Windows\winsxs\Manifests.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // This shell starts only after the winsxs pass above has been waited for. The
            // two touch different paths.
            Remove_Process.Start();
            // When this returns, every file under Manifests whose name contains windows-speech has
            // been taken over and deleted, or WHERE found none. folder_Removed becomes a registry
            // path next, and the REG QUERY command that follows does not add the mount-folder
            // prefix, so the two kinds of root are never mixed in one command.
            Remove_Process.WaitForExit();

            // This is the third pass: component keys under SideBySide\Winners. Registry paths are
            // not prefixed with WR8_MountFolder because the image's software hive is reached
            // through HKEY_LOCAL_MACHINE\WR8_Software. If that hive is not loaded, the search
            // finds nothing to delete.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // REG QUERY /S /K /F "*text*" searches key names only, across the whole subtree, and
            // prints each hit as a full path starting with HKEY_LOCAL_MACHINE. Without /C the
            // match ignores case. FOR /F skips blank lines in the output. SetACL works on keys
            // here (-ot reg), again owner first and then full control, both recursive. They must
            // be recursive because REG DELETE /F removes the key with all its subkeys without
            // asking, and it needs access to every one of them. A subkey that matched on its own
            // but whose parent was already deleted simply fails.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This is the third shell started for this component. Each of the three is waited
            // for before the next one starts.
            Remove_Process.Start();
            // All three passes for windows-speech are finished at this point. component_Removed
            // changes next, but folder_Removed still holds the Winners registry path until it is
            // set again, so the next component's first pass must reset it before building its DIR
            // command.
            Remove_Process.WaitForExit();

            // This component goes through the same three passes. The text is used exactly as
            // written, both for the findstr folder match and for the wildcard patterns of WHERE
            // and REG QUERY.
            component_Removed = "windows-s..monnoia64.resources";
            // The reset is required because folder_Removed still holds the Winners registry path.
            // Left as it was, the DIR root would become
            // C:\Mount\HKEY_LOCAL_MACHINE\WR8_Software\... with a mount folder of C:\Mount, which
            // does not exist. DIR would then print nothing to standard output, and this
            // component's winsxs folders would silently stay.
            folder_Removed = @"Windows\winsxs";

            // With WR8_MountFolder C:\Mount and WR8_Architecture amd64, this builds FOR /F
            // "tokens=* delims= " %X IN ('DIR /A:D /B /S "C:\Mount\Windows\winsxs" ^| findstr
            // /C:"windows-s..monnoia64.resources"') DO APPS\amd64\SetACL_amd64.exe -on "%X" ...,
            // followed by the ace step and the two RD steps. Only the component text differs from
            // the windows-speech folder pass.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // Only Arguments changes between runs. FileName and every other StartInfo setting
            // carry over from however Remove_Process was prepared before this method, and they
            // apply to every run here. The bool that Start returns is not read.
            Remove_Process.Start();
            // DIR takes a fresh listing when this shell starts, so folders that earlier passes
            // already deleted are simply absent from it and cost nothing here.
            Remove_Process.WaitForExit();

            // Manifests lies below winsxs, so the DIR listing above also listed its path. It was
            // not matched, because C:\Mount\Windows\winsxs\Manifests contains no component text.
            // That is why the folder still exists for this file pass.
            folder_Removed = @"Windows\winsxs\Manifests";

            // For this component WHERE receives /r "C:\Mount\Windows\winsxs\Manifests"
            // "*windows-s..monnoia64.resources*" and prints one full path per matching file. The
            // DO part hands each path to SetACL twice and then to DEL.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The file pass starts only after the folder pass for the same component has been
            // waited for, so a manifest file is never deleted while its component folder is still
            // being handled.
            Remove_Process.Start();
            // After this wait, component_Removed stays as it is and only the root changes, to the
            // Winners key in the loaded software hive.
            Remove_Process.WaitForExit();

            // This is a full registry path with no mount prefix, and the REG QUERY below reads it
            // unchanged, so WR8_MountFolder plays no part in this pass.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // This expands to REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            // /S /K /F "*windows-s..monnoia64.resources*". Every key path it prints is passed as
            // %X to SetACL with -ot reg, twice, and then to REG DELETE /F.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // Six shells have now been started since the method began, each one waited for
            // before the next.
            Remove_Process.Start();

            // Blocks until the shell started last, the Winners pass, exits. Each Start on this
            // object makes it track the newly started process instead of the earlier one, so the
            // other shells in this group were each waited for right after their own Start. These
            // waits keep one shell running at a time, and they also put the steps of different
            // components in order.
            Remove_Process.WaitForExit();

            // This is the next component. Its three passes and those of the following component
            // run one after another, each waited for before the next starts.
            component_Removed = "windows-s..xperience.resources";
            // The winsxs root is restored for the same reason as before: the previous component's
            // Winners pass left a registry path in folder_Removed.
            folder_Removed = @"Windows\winsxs";

            // This is the folder pass for windows-s..xperience.resources. The inner command is DIR
            // /A:D /B /S "<mount>\Windows\winsxs" ^| findstr /C:"windows-s..xperience.resources",
            // and each folder line it prints goes through setowner, ace and RD.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // The shell is started with the Arguments string just built. What it deletes depends
            // entirely on component_Removed at the moment the string was built, not on any later
            // value.
            Remove_Process.Start();
            // findstr compares case here, so a winsxs path that spells this text with different
            // capitals is left by this pass. The Winners pass below ignores case for key names.
            Remove_Process.WaitForExit();

            // The file pass for this component searches Manifests under the mount folder.
            folder_Removed = @"Windows\winsxs\Manifests";

            // This expands to WHERE /r "<mount>\Windows\winsxs\Manifests"
            // "*windows-s..xperience.resources*". Because the pattern is quoted, cmd does not
            // expand the asterisks; WHERE applies them to file names itself.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // Only files are listed by WHERE, so DEL, not RD, is the removal step in this command.
            Remove_Process.Start();
            // Once this returns, the manifest files for this component are gone or were never
            // present, and the registry pass can begin.
            Remove_Process.WaitForExit();

            // folder_Removed again switches to the Winners key in the software hive loaded as
            // WR8_Software.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // Keys whose names contain windows-s..xperience.resources in any letter case are
            // listed from the whole Winners subtree, and each is opened up and then removed
            // together with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This is the third shell for windows-s..xperience.resources. It begins only after the
            // Manifests pass for the same text has exited.
            Remove_Process.Start();
            // With this wait, the first component of the group is complete, and component_Removed
            // is free to change.
            Remove_Process.WaitForExit();

            // With the component before it, this makes a second group of six shells, each ended by
            // its own wait.
            component_Removed = "windows-s..dlanguage";
            // Reset from the Winners path, so that the DIR command below gets a filesystem root
            // again.
            folder_Removed = @"Windows\winsxs";

            // With WR8_MountFolder C:\Mount, the listing is DIR /A:D /B /S
            // "C:\Mount\Windows\winsxs" ^| findstr /C:"windows-s..dlanguage". Any folder path that
            // contains that text, including subfolders of a matched folder, becomes one run of the
            // DO part.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // The folder pass for windows-s..dlanguage starts here.
            Remove_Process.Start();
            // RD has finished or failed for every listed folder before the Manifests search
            // starts, so WHERE does not walk folders that are being deleted.
            Remove_Process.WaitForExit();

            // The file pass root is the winsxs Manifests folder of the mounted image.
            folder_Removed = @"Windows\winsxs\Manifests";

            // The pattern becomes "*windows-s..dlanguage*", so a manifest file whose name has this
            // text anywhere in it is found, at any depth under Manifests.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The Manifests pass for this component starts here.
            Remove_Process.Start();
            // After the files are removed, folder_Removed is switched to the Winners registry
            // path.
            Remove_Process.WaitForExit();

            // The software hive must be loaded as WR8_Software when this runs. If it is not, REG
            // QUERY fails, prints no key lines, and the loop body does not run.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // The REG QUERY text is built from folder_Removed alone, with no mount prefix. The
            // same SetACL owner and ace steps and REG DELETE /F then run for each key found.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This is the Winners pass for windows-s..dlanguage, the last of the group's six
            // shells.
            Remove_Process.Start();

            // Again, the last shell started is awaited here, as each one before it was.
            Remove_Process.WaitForExit();

            // The same winsxs, Manifests and Winners passes apply to this component.
            component_Removed = "windows-s..erexperience-common";
            // The filesystem root returns to winsxs for windows-s..erexperience-common.
            folder_Removed = @"Windows\winsxs";

            // The findstr text is windows-s..erexperience-common. Every winsxs folder whose full
            // path contains it, at any depth, is taken over and removed.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // This shell runs the folder pass for this component.
            Remove_Process.Start();
            // The Manifests pass for the same text follows after this wait.
            Remove_Process.WaitForExit();

            // The root moves to the Manifests folder for the file pass.
            folder_Removed = @"Windows\winsxs\Manifests";

            // WHERE gets the pattern "*windows-s..erexperience-common*". Each printed path is
            // quoted as "%X", so SetACL and DEL each receive it as one argument even when it holds
            // spaces.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The file pass for windows-s..erexperience-common starts here.
            Remove_Process.Start();
            // Ownership and access changes from the folder pass do not carry over to these files,
            // which is why the file pass runs its own two SetACL steps before DEL.
            Remove_Process.WaitForExit();

            // Now a registry root. The key list comes from the Winners subtree of the loaded
            // software hive.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // REG QUERY searches key names only (/K), so a value or data string that contains this
            // text does not make its key match.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This is the Winners pass for this component.
            Remove_Process.Start();
            // The next component's three passes start only after this shell has exited.
            Remove_Process.WaitForExit();

            // This is the last component of this group. Its Winners pass is the shell the next
            // wait blocks on.
            component_Removed = "windows-s..ce-common.resources";
            // The winsxs root is set again for windows-s..ce-common.resources.
            folder_Removed = @"Windows\winsxs";

            // DIR lists every folder under winsxs, and findstr keeps the lines that contain
            // windows-s..ce-common.resources exactly as written, case included. Each kept line
            // becomes one run of setowner, ace, RD and RD.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // The folder pass for the group's last component starts here.
            Remove_Process.Start();
            // The file pass for the same text follows once this shell ends.
            Remove_Process.WaitForExit();

            // The Manifests root is set for the file pass.
            folder_Removed = @"Windows\winsxs\Manifests";

            // The WHERE pattern is "*windows-s..ce-common.resources*". DEL /F /Q /A removes each
            // file it prints, even a hidden or read-only one, without asking.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The Manifests pass for windows-s..ce-common.resources starts here.
            Remove_Process.Start();
            // Once this returns, only the registry pass for this component remains.
            Remove_Process.WaitForExit();

            // The root is the Winners key again, read straight from the loaded hive.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // Key names under Winners that contain windows-s..ce-common.resources, in any case,
            // are listed and removed along with their subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This is the last Winners pass of the group. Its shell is the one the following wait
            // blocks on.
            Remove_Process.Start();

            // Waits before the text-to-speech items, here for the shell started last.
            Remove_Process.WaitForExit();

            // Remove the text-to-speech package.
            component_Removed = "windows-texttospeech";
            // Text-to-speech folders are searched under winsxs the same way, by substring of the
            // full path and case-sensitively.
            folder_Removed = @"Windows\winsxs";

            // With WR8_MountFolder C:\Mount, the listing is DIR /A:D /B /S
            // "C:\Mount\Windows\winsxs" ^| findstr /C:"windows-texttospeech". Each matching folder
            // line is taken over, opened to Administrators and removed with RD /S /Q.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // The folder pass for windows-texttospeech starts here.
            Remove_Process.Start();
            // Folder removal for text-to-speech is complete, or found nothing, before its manifest
            // files are searched.
            Remove_Process.WaitForExit();

            // The root switches to Manifests for the text-to-speech file pass.
            folder_Removed = @"Windows\winsxs\Manifests";

            // WHERE receives "*windows-texttospeech*" and searches Manifests recursively. A file
            // whose name lacks the text is not touched, even when it sits next to one that has it.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The Manifests pass for windows-texttospeech starts here.
            Remove_Process.Start();
            // The registry root is set next, and component_Removed keeps windows-texttospeech.
            Remove_Process.WaitForExit();

            // The Winners key of the software hive is the registry root for the text-to-speech
            // pass.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // Each Winners key whose name contains windows-texttospeech in any case is taken over
            // recursively and then deleted with REG DELETE /F, which asks nothing and removes its
            // subkeys as well.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This shell is waited for before the three passes of the next component start,
            // and each of those is waited for in turn.
            Remove_Process.Start();
            // The text-to-speech passes are finished when this returns.
            Remove_Process.WaitForExit();

            // Remove the speech recognition package.
            component_Removed = "windows-s..chrecognizer";
            // This component's folder search uses the same full-path substring rule, so any winsxs
            // directory whose path carries this text is removed.
            folder_Removed = @"Windows\winsxs";

            // The findstr text is windows-s..chrecognizer. A folder whose full path carries it is
            // removed together with all its contents in one RD /S /Q.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // The folder pass for windows-s..chrecognizer starts here.
            Remove_Process.Start();
            // The Manifests search for the same text waits for this shell to end.
            Remove_Process.WaitForExit();

            // The Manifests root for the file pass.
            folder_Removed = @"Windows\winsxs\Manifests";

            // WHERE gets the pattern "*windows-s..chrecognizer*" under the Manifests root of the
            // mounted image.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The Manifests pass for this component starts here.
            Remove_Process.Start();
            // After this wait, the Winners search for the same text can run.
            Remove_Process.WaitForExit();

            // The search root changes from a mount-relative folder to the software hive's Winners
            // key.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // This expands to REG QUERY "...\SideBySide\Winners" /S /K /F
            // "*windows-s..chrecognizer*". Each key it lists is deleted with everything beneath
            // it.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This is the Winners pass for windows-s..chrecognizer.
            Remove_Process.Start();

            // The Winners pass of the component above is awaited here, as its other passes were.
            Remove_Process.WaitForExit();

            // This component, written in lower case, is matched case-sensitively in the folder
            // pass, while its Winners keys are matched regardless of case.
            component_Removed = "windows-shenzhouttsvoicecommon";
            // The winsxs root is restored after the registry pass of the previous component.
            folder_Removed = @"Windows\winsxs";

            // With WR8_MountFolder C:\Mount, the shell lists C:\Mount\Windows\winsxs and keeps
            // folder paths containing windows-shenzhouttsvoicecommon exactly as written, including
            // its lower case.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "DIR /A:D /B /S \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" ^| findstr /C:\""
                + component_Removed
                + "\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // The folder pass for windows-shenzhouttsvoicecommon starts here.
            Remove_Process.Start();
            // The file pass for this text waits until the folder deletions are finished.
            Remove_Process.WaitForExit();

            // The Manifests root for the last per-component file pass.
            folder_Removed = @"Windows\winsxs\Manifests";

            // WHERE searches Manifests for "*windows-shenzhouttsvoicecommon*" and prints each
            // matching file's full path for SetACL and DEL.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The Manifests pass for this component starts here.
            Remove_Process.Start();
            // When this returns, only the Winners keys for this component remain to be handled.
            Remove_Process.WaitForExit();

            // The registry root for the last per-component Winners pass.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // The same key-name search and recursive take-over runs under Winners, here with
            // windows-shenzhouttsvoicecommon as the pattern text.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This is the last per-component Winners pass, and the wait that follows closes the
            // per-component work.
            Remove_Process.Start();

            // After this wait, the per-component winsxs work is done and no shell from this group
            // is still running. What follows removes fixed folders, single files and other
            // registry entries.
            Remove_Process.WaitForExit();

            // These are the fixed folders named Speech directly under Windows, System32 and
            // SysWOW64. No search is made: the path is built as given, so only a folder with
            // exactly this name at that place is removed.
            component_Removed = "Speech";
            // folder_Removed holds only the parent here. The command below adds a backslash and
            // component_Removed, so with WR8_MountFolder D:\Img the target is
            // D:\Img\Windows\Speech. Windows ignores case in these path lookups, so a folder named
            // speech would be removed the same way.
            folder_Removed = @"Windows";

            // These are the same three steps as in the loops, but applied to one built path, so %X
            // does not appear. Example: with WR8_MountFolder C:\Mount the target is
            // "C:\Mount\Windows\Speech". If the folder does not exist, each step prints an error,
            // the shell still ends, and nothing else is touched.
            Remove_Process.StartInfo.Arguments = "/C "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" & RD /S /Q \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\"";

            // Nothing is listed first, so SetACL and RD act on this exact path, and everything
            // inside Windows\Speech is removed with it, whatever it holds.
            Remove_Process.Start();
            // The System32 target is built only after this shell has exited, so the two fixed
            // folders are never handled at the same time.
            Remove_Process.WaitForExit();

            // The same fixed-path removal is applied to System32\Speech.
            folder_Removed = @"Windows\System32";

            // The same four uses of the built path, now giving <mount>\Windows\System32\Speech.
            // component_Removed still holds Speech from the Windows step, so only folder_Removed
            // had to change. The path is spelled out four times in this string, so any change to
            // its layout has to be made in all four places.
            Remove_Process.StartInfo.Arguments = "/C "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" & RD /S /Q \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\"";

            // This shell starts the System32\Speech removal.
            Remove_Process.Start();
            // The SysWOW64 target is built after this wait, again with component_Removed left as
            // Speech.
            Remove_Process.WaitForExit();

            // If the image has no SysWOW64 folder, the three steps just fail and nothing is
            // removed.
            folder_Removed = @"Windows\SysWOW64";

            // With WR8_MountFolder D:\Img this targets D:\Img\Windows\SysWOW64\Speech with the
            // same owner, access and RD steps.
            Remove_Process.StartInfo.Arguments = "/C "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & RD /S /Q \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\" & RD /S /Q \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\\"
                + component_Removed
                + "\"";

            // This shell starts the SysWOW64\Speech removal.
            Remove_Process.Start();

            // Waits for the SysWOW64 removal. The Windows and System32 shells started before
            // it were already awaited.
            Remove_Process.WaitForExit();

            // This is a recursive file search under System32, so copies in subfolders are found
            // too. With * on both sides, any file whose name contains SCGMigPlugin.dll matches.
            // For example, a resource file named SCGMigPlugin.dll.mui in a language subfolder
            // would be deleted as well.
            component_Removed = "SCGMigPlugin.dll";
            // component_Removed now names a file rather than a folder, and the WHERE form below
            // removes with DEL, so this name is never passed to RD.
            folder_Removed = @"Windows\System32";

            // This expands to WHERE /r "<mount>\Windows\System32" "*SCGMigPlugin.dll*", which
            // walks the whole System32 tree. The search time grows with the size of that tree, not
            // with the number of matches.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The System32 file search for SCGMigPlugin.dll starts here.
            Remove_Process.Start();
            // The SysWOW64 search for the same name starts only after this one has exited.
            Remove_Process.WaitForExit();

            // The same file search runs under SysWOW64. It has no matches when that folder is
            // absent.
            folder_Removed = @"Windows\SysWOW64";

            // Same pattern, root <mount>\Windows\SysWOW64. A 32-bit image without that folder
            // gives WHERE nothing to print, so SetACL and DEL never run.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The SysWOW64 file search starts here.
            Remove_Process.Start();
            // Both SCGMigPlugin.dll searches have finished when this returns.
            Remove_Process.WaitForExit();

            // Any file under Windows\Media, at any depth, whose name contains Speech_ is deleted.
            // Folders are not removed by this pass.
            component_Removed = "Speech_";
            // With * on both ends, a name such as Speech_A.wav under Windows\Media or any of its
            // subfolders matches. A name with a space after Speech instead of the underscore does
            // not.
            folder_Removed = @"Windows\Media";

            // WHERE /r "<mount>\Windows\Media" "*Speech_*" lists the files, and each one is taken
            // over, opened to Administrators and deleted with DEL /F /Q /A.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The Media search starts here.
            Remove_Process.Start();

            // The Spux.ptxml searches start only after every Speech_ file under Media has been
            // handled.
            Remove_Process.WaitForExit();

            // The same recursive file pass is applied to Spux.ptxml, first in System32 and then in
            // SysWOW64.
            component_Removed = "Spux.ptxml";
            // System32 is searched first for Spux.ptxml, and SysWOW64 second.
            folder_Removed = @"Windows\System32";

            // This expands to WHERE /r "<mount>\Windows\System32" "*Spux.ptxml*". A longer name
            // that contains Spux.ptxml, such as one with an added extension, would match as well.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The System32 search for Spux.ptxml starts here.
            Remove_Process.Start();
            // component_Removed keeps Spux.ptxml for the SysWOW64 search that follows.
            Remove_Process.WaitForExit();

            // Only the root changes, to SysWOW64.
            folder_Removed = @"Windows\SysWOW64";

            // It is the same pattern under <mount>\Windows\SysWOW64. Without that folder, WHERE
            // lists nothing and nothing is deleted.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The SysWOW64 search for Spux.ptxml starts here.
            Remove_Process.Start();
            // Both Spux.ptxml searches have finished before the shortcut searches begin.
            Remove_Process.WaitForExit();

            // Handles the Start menu shortcut. Its name contains a space, so the pattern and the
            // root are both quoted. tokens=* keeps the returned path whole for SetACL and DEL.
            component_Removed = "Speech Recognition.lnk";
            // The root is the all-users Start Menu under ProgramData, searched with /r, so a copy
            // of the shortcut in any Programs subfolder is found. Start Menu folders of single
            // user profiles lie outside this root.
            folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu";

            // With WR8_MountFolder C:\Mount, this is WHERE /r
            // "C:\Mount\ProgramData\Microsoft\Windows\Start Menu" "*Speech Recognition.lnk*". The
            // space in both the root and the pattern stays inside the quotes.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The ProgramData shortcut search starts here.
            Remove_Process.Start();
            // The second root is searched only after the first search and its deletes have ended.
            Remove_Process.WaitForExit();

            // Searches a second root for the same shortcut. If a path comes up in both searches,
            // the later DEL simply finds nothing.
            folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu";

            // The same pattern under <mount>\Users\All Users\Microsoft\Windows\Start Menu. Each
            // path WHERE prints goes through both SetACL steps and DEL.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "WHERE /r \""
                + WR8_MountFolder
                + "\\"
                + folder_Removed
                + "\" \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The second Start Menu search starts here.
            Remove_Process.Start();

            // Waits for the second shortcut search; the first was awaited already.
            Remove_Process.WaitForExit();

            // Remove the system registry for the speech recognition package.
            component_Removed = "0655E396-25D0-11D3-9C26-00C04F8EF87C";
            // All of the following searches walk the software hive's Classes tree at any depth. A
            // GUID is given without braces, so with * on both sides it matches a key named {GUID}
            // as well as any longer key name that contains it. For example, a key ending in
            // CLSID\{0655E396-25D0-11D3-9C26-00C04F8EF87C} fits
            // *0655E396-25D0-11D3-9C26-00C04F8EF87C*.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This expands to REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Classes" /S /K /F
            // "*0655E396-25D0-11D3-9C26-00C04F8EE628*". Every key at any depth below Classes whose
            // name contains that text is owned, opened and deleted with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // Every Classes search is a full scan of that tree. From here on they are started in
            // groups of four, and each search is waited for before the next one starts.
            Remove_Process.Start();
            // Each Classes search starts only after the previous one has exited. A key that
            // contains two of these GUIDs in its name is therefore handled by the first search
            // that matches it, and is already gone for the later one.
            Remove_Process.WaitForExit();

            // folder_Removed is assigned the same Classes path in every block below. Each block is
            // therefore complete on its own, and removing one does not change the root that the
            // next one uses.
            component_Removed = "C866CA3A-32F7-11D2-9602-00C04F8EE628";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes key-name search, now for C866CA3A-32F7-11D2-9602-00C04F8EE628.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second Classes search starts here.
            Remove_Process.Start();
            // The third Classes search starts after this one exits.
            Remove_Process.WaitForExit();

            // The third text searched under Classes.
            component_Removed = "3918D75F-0ACB-41F2-B733-92AA15BCECF6";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY walks all of Classes again for *3918D75F-0ACB-41F2-B733-92AA15BCECF6*. No
            // list of keys is kept from the earlier searches.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third Classes search starts here.
            Remove_Process.Start();
            // This closes the third search. The fourth search, the last of the first group,
            // follows.
            Remove_Process.WaitForExit();

            // The fourth text of the first group.
            component_Removed = "455F24E9-7396-4A16-9715-7C0FDBE3EFE3";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key found for 455F24E9-7396-4A16-9715-7C0FDBE3EFE3 gets recursive ownership and
            // full control for Administrators before REG DELETE /F removes it.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth Classes search of the first group starts here.
            Remove_Process.Start();

            // This wait ends the first group of four Classes searches. The first three were
            // awaited already, so none is still scanning when the next group starts.
            Remove_Process.WaitForExit();

            // The second group of four Classes searches starts with this GUID.
            component_Removed = "4C6F940C-3CFE-11D2-9EE7-00C04F797396";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This is REG QUERY over the Classes tree with /F
            // "*4C6F940C-3CFE-11D2-9EE7-00C04F797396*", feeding each listed key path to SetACL and
            // REG DELETE.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of the second group starts here.
            Remove_Process.Start();
            // The next GUID is set only after this shell has exited.
            Remove_Process.WaitForExit();

            // The lower-case a in this GUID does not narrow the match, because REG QUERY /F
            // without /C ignores case. A key named with an upper-case A in that place is found
            // too.
            component_Removed = "5FB7EF7D-DFF4-468a-B6B7-2FCBD188F994";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The Classes search for 5FB7EF7D-DFF4-468a-B6B7-2FCBD188F994 uses the same owner,
            // access and delete steps.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search of the second group starts here.
            Remove_Process.Start();
            // After this wait, the third search of the group is built.
            Remove_Process.WaitForExit();

            // The third text of the second group.
            component_Removed = "7013943A-E2EC-11D2-A086-00C04F8EF9B5";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Any key name under Classes that contains 7013943A-E2EC-11D2-A086-00C04F8EF9B5 is
            // listed and removed with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search of the second group starts here.
            Remove_Process.Start();
            // The fourth search of the second group follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of the second group.
            component_Removed = "715D9C59-4442-11D2-9605-00C04F8EE628";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY searches Classes for *715D9C59-4442-11D2-9605-00C04F8EE628*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of the second group starts here.
            Remove_Process.Start();

            // This ends the second group. Eight Classes searches have now finished, one after
            // another.
            Remove_Process.WaitForExit();

            // The third group of four starts with this GUID.
            component_Removed = "8DBEF13F-1948-4AA8-8CF0-048EEBED95D8";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *8DBEF13F-1948-4AA8-8CF0-048EEBED95D8*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of the third group starts here.
            Remove_Process.Start();
            // The next GUID replaces this one in component_Removed only after this shell is done.
            Remove_Process.WaitForExit();

            // The second text of the third group.
            component_Removed = "90903716-2F42-11D3-9C26-00C04F8EF87C";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same search over Classes, for 90903716-2F42-11D3-9C26-00C04F8EF87C.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search of the third group starts here.
            Remove_Process.Start();
            // The third search of the group is built after this wait.
            Remove_Process.WaitForExit();

            // The third text of the third group.
            component_Removed = "9185F743-1143-4C28-86B5-BFF14F20E5C8";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY searches Classes for *9185F743-1143-4C28-86B5-BFF14F20E5C8*, and each hit
            // is owned, opened and deleted.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search of the third group starts here.
            Remove_Process.Start();
            // The last search of the third group follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of the third group.
            component_Removed = "947812B3-2AE1-4644-BA86-9E90DED7EC91";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Any Classes key name containing 947812B3-2AE1-4644-BA86-9E90DED7EC91 is deleted with
            // everything below it.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of the third group starts here.
            Remove_Process.Start();

            // This ends the third group, twelve Classes searches in all so far.
            Remove_Process.WaitForExit();

            // The fourth group starts with this GUID.
            component_Removed = "96749377-3391-11D2-9EE3-00C04F797396";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *96749377-3391-11D2-9EE3-00C04F797396*. A longer
            // key name that contains the text also matches.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of the fourth group starts here.
            Remove_Process.Start();
            // component_Removed changes only after this shell has exited.
            Remove_Process.WaitForExit();

            // The second text of the fourth group.
            component_Removed = "9EF96870-E160-4792-820D-48CF0649E4EC";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search for 9EF96870-E160-4792-820D-48CF0649E4EC.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search of the fourth group starts here.
            Remove_Process.Start();
            // The third search of the fourth group follows this wait.
            Remove_Process.WaitForExit();

            // The third text of the fourth group.
            component_Removed = "A8C680EB-3D32-11D2-9EE7-00C04F797396";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists the Classes keys whose names contain
            // A8C680EB-3D32-11D2-9EE7-00C04F797396.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search of the fourth group starts here.
            Remove_Process.Start();
            // The fourth search of the group follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of the fourth group.
            component_Removed = "A910187F-0C7A-45AC-92CC-59EDAFB77B53";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key found for A910187F-0C7A-45AC-92CC-59EDAFB77B53 gets ownership and full
            // control for Administrators before REG DELETE /F.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of the fourth group starts here.
            Remove_Process.Start();

            // This ends the fourth group, sixteen searches so far.
            Remove_Process.WaitForExit();

            // The fifth group starts with this GUID.
            component_Removed = "AB1890A0-E91F-11D2-BB91-00C04F8EE6C0";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *AB1890A0-E91F-11D2-BB91-00C04F8EE6C0*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of the fifth group starts here.
            Remove_Process.Start();
            // The next text is set after this shell exits.
            Remove_Process.WaitForExit();

            // The lower-case b in 44b9 makes no difference to the match, since /F ignores case
            // here.
            component_Removed = "C79A574C-63BE-44b9-801F-283F87F898BE";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search and delete steps, for C79A574C-63BE-44b9-801F-283F87F898BE.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search of the fifth group starts here.
            Remove_Process.Start();
            // The third search of the fifth group follows this wait.
            Remove_Process.WaitForExit();

            // The third text of the fifth group.
            component_Removed = "C9E37C15-DF92-4727-85D6-72E5EEB6995A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY searches Classes for *C9E37C15-DF92-4727-85D6-72E5EEB6995A*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search of the fifth group starts here.
            Remove_Process.Start();
            // The fourth search of the group follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of the fifth group.
            component_Removed = "D9F6EE60-58C9-458B-88E1-2F908FD7F87C";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Any Classes key whose name contains D9F6EE60-58C9-458B-88E1-2F908FD7F87C is listed
            // and deleted with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of the fifth group starts here.
            Remove_Process.Start();

            // This ends the fifth group, twenty searches so far.
            Remove_Process.WaitForExit();

            // The sixth group starts with this GUID.
            component_Removed = "E2AE5372-5D40-11D2-960E-00C04F8EE628";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *E2AE5372-5D40-11D2-960E-00C04F8EE628*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of the sixth group starts here.
            Remove_Process.Start();
            // The next text is set after this wait.
            Remove_Process.WaitForExit();

            // The second text of the sixth group.
            component_Removed = "EF411752-3736-4CB4-9C8C-8EF4CCB58EFE";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for EF411752-3736-4CB4-9C8C-8EF4CCB58EFE.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search of the sixth group starts here.
            Remove_Process.Start();
            // The third search of the group follows this wait.
            Remove_Process.WaitForExit();

            // The third text of the sixth group.
            component_Removed = "4F414126-DFE3-4629-99EE-797978317EAD";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 4F414126-DFE3-4629-99EE-797978317EAD.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search of the sixth group starts here.
            Remove_Process.Start();
            // The last GUID of the sixth group follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of the sixth group.
            component_Removed = "96749373-3391-11D2-9EE3-00C04F797396";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key found for 96749373-3391-11D2-9EE3-00C04F797396 is owned, opened and deleted
            // recursively.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of the sixth group starts here.
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // From here on, text names are matched as well as GUIDs. *SAPI.Sp* matches any key
            // name under Classes containing that text, so one pattern can remove several keys.
            component_Removed = "SAPI.Sp";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // With the pattern *SAPI.Sp*, a key name such as SAPI.SpA or one that merely contains
            // SAPI.Sp somewhere matches. Each such key under Classes, and its subkeys, is removed.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The SAPI.Sp search starts here.
            Remove_Process.Start();
            // The next pattern is set only after this search and its deletes have finished.
            Remove_Process.WaitForExit();

            // The next text pattern, also matched against key names under Classes.
            component_Removed = "SAPI.SP";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Classes" /S /K /F "*SAPI.SP*"
            // with the same SetACL and delete steps.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The SAPI.SP search starts here.
            Remove_Process.Start();
            // The SAPIEngine search follows this wait.
            Remove_Process.WaitForExit();

            // SAPIEngine is matched the same way, by any key name that contains it.
            component_Removed = "SAPIEngine";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This expands to /F "*SAPIEngine*" over the whole Classes tree. Each hit is taken
            // over and deleted.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The SAPIEngine search starts here.
            Remove_Process.Start();
            // The wide Speech search under Microsoft follows this wait.
            Remove_Process.WaitForExit();

            // The search root widens to the whole Microsoft subtree of the software hive. Every
            // key at any depth there whose name contains Speech is taken over, opened to
            // Administrators and deleted with all its subkeys.
            component_Removed = "Speech";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";

            // This expands to REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft" /S /K /F
            // "*Speech*". A key named SpeechSettings, for example, would match, and so would any
            // parent key whose name contains the text, taking all its subkeys with it.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The Speech search under Microsoft starts here.
            Remove_Process.Start();

            // This ends the group that mixes the three SAPI patterns with the Speech search.
            Remove_Process.WaitForExit();

            // From here the searches return to Classes, in the same groups of four.
            component_Removed = "81796171-DF5F-4F1B-A80C-BE4715D3C6BB";
            // Classes is again the root for the next group of four.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *81796171-DF5F-4F1B-A80C-BE4715D3C6BB*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next GUID is set after this shell ends.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "DAC9F469-0C67-4643-9258-87EC128C5941";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for DAC9F469-0C67-4643-9258-87EC128C5941.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search of this group starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "0D6417E3-866C-4959-9816-4BF5B85CDAD7";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 0D6417E3-866C-4959-9816-4BF5B85CDAD7.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "4F4DB904-CA35-4A3A-90AF-C9D8BE7532AC";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for 4F4DB904-CA35-4A3A-90AF-C9D8BE7532AC is owned, opened and deleted with
            // its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four Classes searches.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "F7B9271E-46D8-4B6A-B5CF-E6A4F7F49732";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *F7B9271E-46D8-4B6A-B5CF-E6A4F7F49732*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The MSASR.Text pattern is set after this wait.
            Remove_Process.WaitForExit();

            // MSASR.Text is a text pattern like the SAPI ones, so any key name containing it
            // matches.
            component_Removed = "MSASR.Text";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This expands to /F "*MSASR.Text*" over Classes. A name that adds a suffix after
            // MSASR.Text also matches and is removed.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The MSASR.Text search starts here.
            Remove_Process.Start();
            // The next GUID follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "3140F5B6-093F-4F94-9141-5DF9EE10BC27";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY searches Classes for *3140F5B6-093F-4F94-9141-5DF9EE10BC27*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search of this group starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The lower-case b in 37b7 does not restrict the match, because /F ignores case
            // without /C.
            component_Removed = "90BE9587-37b7-477C-81A7-BA7C5C40FF81";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The Classes search and delete steps for 90BE9587-37b7-477C-81A7-BA7C5C40FF81.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "99EB9580-04EC-4B4C-99F5-52B616D444D9";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *99EB9580-04EC-4B4C-99F5-52B616D444D9*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "CC48A47F-EFD6-4925-A515-28C40C5A78B6";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for CC48A47F-EFD6-4925-A515-28C40C5A78B6.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "B5965ACC-842D-4ABE-A618-9292BB3EE666";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // B5965ACC-842D-4ABE-A618-9292BB3EE666.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "BB89EB37-081E-4F5D-BA35-8D636BB47440";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for BB89EB37-081E-4F5D-BA35-8D636BB47440 is taken over and removed with its
            // subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "D66949A0-C766-48D7-B2C6-4A85382BE9C1";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *D66949A0-C766-48D7-B2C6-4A85382BE9C1*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "2B20FE1A-1B2C-4DC5-8595-616B0E182FD1";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for 2B20FE1A-1B2C-4DC5-8595-616B0E182FD1.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "12D73610-A1C9-11D3-BC90-00C04F72DF9F";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 12D73610-A1C9-11D3-BC90-00C04F72DF9F.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "1B2AFB92-0B5E-4A30-B5CC-353DB4F9E150";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for 1B2AFB92-0B5E-4A30-B5CC-353DB4F9E150 is owned, opened and deleted
            // recursively.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "2D12DD17-6C4E-456E-A953-D210E3C64176";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *2D12DD17-6C4E-456E-A953-D210E3C64176*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // This GUID is searched again later under the ActiveX Compatibility key, so this pass
            // covers only its Classes entries.
            component_Removed = "3BEE4890-4FE9-4A37-8C1E-5E7E12791C1F";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for 3BEE4890-4FE9-4A37-8C1E-5E7E12791C1F.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "41B89B6B-9399-11D2-9623-00C04F8EE628";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 41B89B6B-9399-11D2-9623-00C04F8EE628.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // This GUID is also searched later under ActiveX Compatibility; here only Classes is
            // walked.
            component_Removed = "47206204-5ECA-11D2-960F-00C04F8EE628";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for 47206204-5ECA-11D2-960F-00C04F8EE628 under Classes is owned, opened and
            // deleted.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "73AD6842-ACE0-45E8-A4DD-8795881A2C2A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *73AD6842-ACE0-45E8-A4DD-8795881A2C2A*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "777B6BBD-2FF2-11D3-88FE-00C04F8EF9B5";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for 777B6BBD-2FF2-11D3-88FE-00C04F8EF9B5.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The lower-case letters in 4cc5 match keys in either case, since /F ignores case
            // here.
            component_Removed = "9CDAEA40-A7D3-4cc5-AED0-B5E35AD0F169";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The Classes search and delete steps for 9CDAEA40-A7D3-4cc5-AED0-B5E35AD0F169.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // Mixed case again; 4bd4 is matched without regard to case.
            component_Removed = "D36D2090-4DF3-4bd4-A22F-0D91975F7964";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // D36D2090-4DF3-4bd4-A22F-0D91975F7964, in any letter case.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "B1E29D59-A675-11D2-8302-00C04F8EE6C0";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *B1E29D59-A675-11D2-8302-00C04F8EE6C0*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The lower-case e in 454e and the upper-case rest are matched alike.
            component_Removed = "D2C13906-51EF-454e-BC67-A52475FF074C";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for D2C13906-51EF-454e-BC67-A52475FF074C.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "D6AD10F3-70AB-41E1-96B3-4C36E35D333C";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // D6AD10F3-70AB-41E1-96B3-4C36E35D333C.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "DA93E903-C843-11D2-A084-00C04F8EF9B5";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for DA93E903-C843-11D2-A084-00C04F8EF9B5 is taken over and removed with its
            // subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "DC626A64-D684-4627-83CB-44420ABDBD1A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *DC626A64-D684-4627-83CB-44420ABDBD1A*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "F3D3F924-11FC-11D3-BB97-00C04F8EE6C0";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for F3D3F924-11FC-11D3-BB97-00C04F8EE6C0.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "0D722F1A-9FCF-4E62-96D8-6DF8F01A26AA";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 0D722F1A-9FCF-4E62-96D8-6DF8F01A26AA.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "C23FC28D-C55F-4720-8B32-91F73C2BD5D1";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for C23FC28D-C55F-4720-8B32-91F73C2BD5D1 is owned, opened and deleted
            // recursively.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "0F92030A-CBFD-4AB8-A164-FF5985547FF6";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *0F92030A-CBFD-4AB8-A164-FF5985547FF6*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "CF3D2E50-53F2-11D2-960C-00C04F8EE628";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for CF3D2E50-53F2-11D2-960C-00C04F8EE628.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "1B57B2A1-E763-4676-9064-297F1B413632";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 1B57B2A1-E763-4676-9064-297F1B413632.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "CA0AC604-8EF2-448A-AE97-62A2C2CC3C46";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for CA0AC604-8EF2-448A-AE97-62A2C2CC3C46 is taken over and removed with its
            // subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The lower-case cd in 48cd is matched without regard to case, like the other
            // mixed-case GUIDs.
            component_Removed = "66EC5C50-45B7-48cd-81D6-20A712011AD1";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *66EC5C50-45B7-48cd-81D6-20A712011AD1*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // This search starts here.
            Remove_Process.Start();
            // The SpeechUX pattern follows this wait.
            Remove_Process.WaitForExit();

            // SpeechUX is matched as text against key names under Classes.
            component_Removed = "SpeechUX";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This expands to /F "*SpeechUX*" under Classes. A key such as SpeechUX.A would match
            // as well as one named exactly SpeechUX.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The SpeechUX search starts here.
            Remove_Process.Start();
            // The SapiSvr.exe search follows this wait.
            Remove_Process.WaitForExit();

            // This .exe name is compared with registry key names under Classes, not with files. No
            // file is deleted by this step.
            component_Removed = "SapiSvr.exe";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The pattern *SapiSvr.exe* is compared with key names. A key named after that
            // executable under Classes, at any depth, is removed with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The SapiSvr.exe search starts here.
            Remove_Process.Start();
            // The next GUID follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "1BA21EC2-FC80-4515-AAAB-F5766A4B88BC";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 1BA21EC2-FC80-4515-AAAB-F5766A4B88BC.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // This GUID is searched again later under ControlPanel\NameSpace; this pass covers
            // Classes only.
            component_Removed = "58E3C745-D971-4081-9034-86E34B30836A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *58E3C745-D971-4081-9034-86E34B30836A*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The lower-case d in 41d2 matches either case.
            component_Removed = "139D8403-E74F-41d2-B103-8790C5C7A517";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for 139D8403-E74F-41d2-B103-8790C5C7A517.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The STSInproc.Speech pattern follows this wait.
            Remove_Process.WaitForExit();

            // This text is matched as part of a key name, so a versioned name that adds a suffix,
            // such as STSInproc.Speech.1, is found too.
            component_Removed = "STSInproc.Speech";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This expands to REG QUERY over Classes with /F "*STSInproc.Speech*", followed by the
            // usual owner, access and delete steps.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The STSInproc.Speech search starts here.
            Remove_Process.Start();
            // The lower-case GUID search follows this wait.
            Remove_Process.WaitForExit();

            // A lower-case GUID works here because REG QUERY /F ignores case unless /C is given.
            component_Removed = "dcbd6fa8-032f-11d3-b5b1-00c04fc324a1";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The pattern is *dcbd6fa8-032f-11d3-b5b1-00c04fc324a1*. The same GUID in upper case
            // is searched later under CTF\TIP.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // This GUID is written in lower case; upper-case key names still match.
            component_Removed = "1443904b-34e4-40f6-b30f-6beb81267b80";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *1443904b-34e4-40f6-b30f-6beb81267b80*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // Another lower-case GUID, matched without regard to case.
            component_Removed = "d3339fcf-96b5-45fc-b257-97618f632f00";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for d3339fcf-96b5-45fc-b257-97618f632f00.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group, also in lower case.
            component_Removed = "4bd5c26a-b267-4c76-9800-b5d31ac24d80";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // 4bd5c26a-b267-4c76-9800-b5d31ac24d80 in any case.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "20ABAFEE-2077-4BEF-AB6F-52593B8E6CA3";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for 20ABAFEE-2077-4BEF-AB6F-52593B8E6CA3 is owned, opened and deleted with
            // its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "4B346BA0-2265-4846-AD95-BC77586A5E82";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *4B346BA0-2265-4846-AD95-BC77586A5E82*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "CF864B68-9E8A-46A5-BFD7-9CB50F993311";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for CF864B68-9E8A-46A5-BFD7-9CB50F993311.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The third text of this group.
            component_Removed = "EDF6970E-4557-4BC5-86C2-C7E52A06B27F";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // REG QUERY lists Classes keys whose names contain
            // EDF6970E-4557-4BC5-86C2-C7E52A06B27F.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of this group.
            component_Removed = "FDE2DC4F-2D9E-4632-A989-68712CDB4B45";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for FDE2DC4F-2D9E-4632-A989-68712CDB4B45 is taken over and removed with its
            // subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            // The next group starts with this GUID.
            component_Removed = "A55DC428-CB05-4E31-BBE1-4AC9257101FC";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *A55DC428-CB05-4E31-BBE1-4AC9257101FC*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of this group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            // The second text of this group.
            component_Removed = "22FE8E9E-1B49-45E4-AC1C-5D7EE2ADA429";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // The same Classes search, for 22FE8E9E-1B49-45E4-AC1C-5D7EE2ADA429.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            component_Removed = "A55DC428-CB05-4E31-BBE1-4AC9257101FC";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search of this group starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            component_Removed = "CF864B68-9E8A-46A5-BFD7-9CB50F993311";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The fourth search of this group starts here.
            Remove_Process.Start();

            // This ends this group of four.
            Remove_Process.WaitForExit();

            component_Removed = "EDF6970E-4557-4BC5-86C2-C7E52A06B27F";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first search of the last Classes group starts here.
            Remove_Process.Start();
            // The next text follows this wait.
            Remove_Process.WaitForExit();

            component_Removed = "20ABAFEE-2077-4BEF-AB6F-52593B8E6CA3";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second search starts here.
            Remove_Process.Start();
            // The third search follows this wait.
            Remove_Process.WaitForExit();

            // The lower-case f in 451f is matched without regard to case.
            component_Removed = "C64501F6-E6E6-451f-A150-25D0839BC510";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This builds the Classes search for *C64501F6-E6E6-451f-A150-25D0839BC510*.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The third search starts here.
            Remove_Process.Start();
            // The fourth search follows this wait.
            Remove_Process.WaitForExit();

            // The fourth text of the last Classes group.
            component_Removed = "EB2114C0-CB02-467A-AE4D-2ED171F05E6A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // Each key for EB2114C0-CB02-467A-AE4D-2ED171F05E6A is owned, opened and deleted
            // recursively.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The last search of this Classes group starts here.
            Remove_Process.Start();

            // This ends the Classes groups. The roots that follow are other subtrees and other
            // hives.
            Remove_Process.WaitForExit();

            // The search root moves to CTF\TIP in the software hive. Any key there whose name
            // contains this GUID is removed with its subkeys. Because the match ignores case, this
            // is the same GUID as the lower-case one searched under Classes.
            component_Removed = "DCBD6FA8-032F-11D3-B5B1-00C04FC324A1";
            // This root lies inside WR8_Software\Microsoft, which the earlier Speech search also
            // walked. It is matched here by the GUID text, not by the word Speech.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\CTF\TIP";

            // This expands to REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\CTF\TIP" /S /K
            // /F "*DCBD6FA8-032F-11D3-B5B1-00C04FC324A1*". A key named {DCBD6FA8-...} directly
            // under TIP would be removed with all its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The CTF\TIP search starts here.
            Remove_Process.Start();
            // The NameSpace search follows this wait.
            Remove_Process.WaitForExit();

            // Here the search root is ControlPanel\NameSpace. Any key under it whose name contains
            // this GUID is removed.
            component_Removed = "58E3C745-D971-4081-9034-86E34B30836A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

            // Only the NameSpace subtree is walked, so this pass is short next to the Classes
            // scans. Each key found for the GUID is removed with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The NameSpace key search starts here.
            Remove_Process.Start();
            // The WR8_Default search follows this wait.
            Remove_Process.WaitForExit();

            // AppEvents\Schemes\Apps lives in a per-user hive. This step changes only the hive
            // loaded as WR8_Default.
            component_Removed = "sapisvr";
            // The root lies in the hive loaded as WR8_Default, so this pass does nothing unless
            // that hive was loaded too. The match ignores case, so keys named sapisvr, SapiSvr or
            // SAPISVR are all found.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\AppEvents\Schemes\Apps";

            // This expands to REG QUERY "HKEY_LOCAL_MACHINE\WR8_Default\AppEvents\Schemes\Apps" /S
            // /K /F "*sapisvr*", and each key listed is taken over and deleted.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The WR8_Default search starts here.
            Remove_Process.Start();
            // The WR8_System search follows this wait.
            Remove_Process.WaitForExit();

            // An offline system hive has no CurrentControlSet link, because that link exists only
            // on a running system. So the control set is named directly as ControlSet001.
            component_Removed = "13480a22-d79f-4334-9d32-aa239398ad3c";
            // The root is in the hive loaded as WR8_System. A key such as
            // ...\WDI\Scenarios\{13480a22-d79f-4334-9d32-aa239398ad3c} would match whatever the
            // case of its letters.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";

            // This is the same key-name search and recursive removal, run under
            // ControlSet001\Control\WDI\Scenarios of the loaded system hive.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The WR8_System search starts here.
            Remove_Process.Start();
            // The InboxApp value deletion follows this wait.
            Remove_Process.WaitForExit();

            // This is a value name, not a key, and the command below deletes that single value.
            // The text is used exactly as written, whatever WR8_Architecture is.
            component_Removed = "87C817672267397D_Speech_Recognition_lnk_amd64.lnk";
            // This is the key that holds the value. It is passed straight to SetACL and REG
            // DELETE, with no FOR loop, so %X plays no part in this command.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";

            // Registry values have no security of their own; access is set per key. So SetACL acts
            // on the whole InboxApp key and, recursively, its subkeys, and REG DELETE /V then
            // removes just the named value. If the value is absent, REG DELETE reports an error
            // and nothing is removed. The owner and access changes on InboxApp remain either way.
            Remove_Process.StartInfo.Arguments = "/C "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + folder_Removed
                + "\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + folder_Removed
                + "\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \""
                + folder_Removed
                + "\" /F /V \""
                + component_Removed
                + "\"";

            // The InboxApp value deletion starts here.
            Remove_Process.Start();
            // The ActiveX Compatibility searches follow this wait.
            Remove_Process.WaitForExit();

            // Keys under ActiveX Compatibility whose names contain this GUID are removed. The same
            // GUID is also searched under Classes.
            component_Removed = "47206204-5ECA-11D2-960F-00C04F8EE628";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\ActiveX Compatibility";

            // This expands to REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet
            // Explorer\ActiveX Compatibility" /S /K /F "*47206204-5ECA-11D2-960F-00C04F8EE628*".
            // The quotes keep the spaces in the root within one argument.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The first ActiveX Compatibility search starts here.
            Remove_Process.Start();
            // The second GUID under the same root follows this wait.
            Remove_Process.WaitForExit();

            // This GUID was also searched under Classes earlier, so this pass reaches only its
            // entries under ActiveX Compatibility.
            component_Removed = "3BEE4890-4FE9-4A37-8C1E-5E7E12791C1F";
            // The root stays ActiveX Compatibility, assigned again so that this block does not
            // depend on the one before it.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\ActiveX Compatibility";

            // Keys under ActiveX Compatibility whose names contain
            // 3BEE4890-4FE9-4A37-8C1E-5E7E12791C1F are owned, opened and deleted.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The second ActiveX Compatibility search starts here.
            Remove_Process.Start();
            // The NameSpace value deletion follows this wait.
            Remove_Process.WaitForExit();

            // This step treats the GUID as a value name under ControlPanel\NameSpace and deletes
            // only that value with /V. The access steps still apply to the whole NameSpace key.
            component_Removed = "D17D1D6D-CC3F-4815-8FE3-607E7D5D10B3";
            // The same NameSpace key was searched for key names earlier; here it is the parent of
            // a single value to delete.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

            // This uses the same value-deletion form as the InboxApp step. Afterwards NameSpace
            // and its subkeys are owned by Administrators with full control, whether or not the
            // value existed.
            Remove_Process.StartInfo.Arguments = "/C "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + folder_Removed
                + "\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \""
                + folder_Removed
                + "\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \""
                + folder_Removed
                + "\" /F /V \""
                + component_Removed
                + "\"";

            // The NameSpace value deletion starts here.
            Remove_Process.Start();
            // The final Classes search for the same GUID follows this wait.
            Remove_Process.WaitForExit();

            // component_Removed still holds the GUID set above. Only the search root changes, to
            // Classes.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

            // This expands to REG QUERY over Classes with /F
            // "*D17D1D6D-CC3F-4815-8FE3-607E7D5D10B3*", so keys carrying the GUID are removed in
            // addition to the NameSpace value deleted before.
            Remove_Process.StartInfo.Arguments = "/C "
                + "FOR /F \"tokens=* delims= \" %X IN ('"
                + "REG QUERY \""
                + folder_Removed
                + "\" /S /K /F \"*"
                + component_Removed
                + "*\"') DO APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj"
                + " -silent & "
                + "APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\""
                + " -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // The last shell of the method starts here, still with the Arguments string just
            // built.
            Remove_Process.Start();

            // This last wait blocks for the final Classes search. Every shell started before it
            // was already waited for, so none is still running when the method returns.
            Remove_Process.WaitForExit();
            // Frees the resources held for the process started last. Remove_Process is not started
            // again in this method.
            Remove_Process.Close();
        }
    }
}
