/*
 * Removes three font families from a mounted Windows image by running cmd command lines through
 * the shared Remove_Process, one step at a time. Each step sets component_Removed and
 * folder_Removed, builds Arguments from those fields plus WR8_MountFolder and WR8_Architecture,
 * then starts the process and waits for it. File steps search the mounted component store and
 * Fonts folder, take ownership with the architecture-specific SetACL tool, and delete what they
 * find. Registry steps do the same to keys and values under HKLM\WR8_Software. The methods pass
 * nothing to each other; they share state only through fields, and each closes Remove_Process when
 * it finishes.
 */
using System;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs seventeen steps in three phases. Steps 1 to 6 clear component store folders,
        /// manifests and SideBySide Winners keys for two component names. Step 7 deletes font
        /// files. Steps 8 to 17 delete registry values and whole fallback keys. Nothing here checks
        /// WR8_MountFolder or WR8_Architecture, so both must already be set when the method is
        /// called.
        /// </summary>
        private void CR_Fonts_MingLiU()
        {
            // #1
            component_Removed = "windows-font-truetype-mingliu";
            // File steps keep folder_Removed relative and join it to WR8_MountFolder. With a mount
            // folder of C:\Mount, for example, the search root becomes C:\Mount\Windows\winsxs.
            // Registry steps later put a full key path in this same field and use it on its own.
            folder_Removed = @"Windows\winsxs";
            // Lists every folder under the mounted winsxs whose path contains the component name,
            // makes the local Administrators group (S-1-5-32-544) owner with full control over it
            // and its contents, then removes it. RD runs twice on the same path, so a first pass
            // that leaves anything behind gets a second try.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // The argument string uses a single %X because cmd runs it as a command line; a batch
            // file would need %%X. The ^ before the pipe keeps the pipe inside the FOR's quoted
            // DIR command, so it does not split the outer line. tokens=* keeps each whole path in
            // %X, spaces included.
            Remove_Process.Start();
            // WaitForExit has no timeout, so the calling thread blocks until the whole FOR loop
            // ends. Waiting also stops the next step from changing Arguments and starting again
            // while this command still runs. No step reads the exit code, so the next step runs
            // whatever the result here.
            Remove_Process.WaitForExit();

            // #2
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r matches files, not folders, so this step reaches the .manifest files that
            // the folder pass above skips. Ownership and the full-control ACE are set in two
            // separate SetACL calls here, unlike the single combined call used for folders.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // The commands in each loop body are chained with &, which runs the next command
            // whether or not the previous one succeeded, so DEL is tried even if SetACL fails. /A
            // lets DEL select files with any attributes, and /F lets it remove read-only files.
            Remove_Process.Start();
            // The manifest pass ends here before the Winners key pass starts, so the three
            // component store steps run strictly one after another.
            Remove_Process.WaitForExit();

            // #3
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /K /F with the name wrapped in asterisks lists every Winners subkey whose
            // name contains the component; each key is taken over and then deleted. The path
            // assumes the image SOFTWARE hive is already loaded as HKLM\WR8_Software.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            // -ot reg makes SetACL treat %X as a registry key, and -rec cont_obj applies the owner
            // and the ACE to the key and everything under it. REG DELETE without /V then removes
            // the matched key together with its subkeys.
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();

            // #4
            component_Removed = "windows-font-truetype-mingliub";
            // The search text from step 1 is a prefix of this name, so findstr /C:, WHERE and REG
            // QUERY /F in steps 1 to 3 already matched any name that contains this one. Steps 4 to
            // 6 rerun the same three commands and act only on whatever is left, or on nothing if
            // the first passes removed it all.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #5
            folder_Removed = @"Windows\winsxs\Manifests";
            // Only folder_Removed changed since step 4, so this manifest search still uses the
            // longer component name held in component_Removed.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #6
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Same Winners key loop as step 3, now matching subkeys whose names contain the longer
            // component name.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();

            // #7
            component_Removed = "mingliu";
            // The pattern becomes *mingliu*, and WHERE /r searches Fonts and all its subfolders.
            // Every file whose name contains the text is taken over and deleted, not one exact
            // file.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();

            // #8
            component_Removed = "MingLiU & PMingLiU & MingLiU_HKSCS (TrueType)";
            // From here on, component_Removed holds an exact value name rather than a search term,
            // and folder_Removed holds a full registry key. The ampersands in this name are
            // harmless only because the name is wrapped in double quotes in the REG DELETE
            // argument; unquoted, cmd would split the line at each & into separate commands.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // With no FOR loop, SetACL runs against the whole Fonts key and takes it over
            // recursively, not just the one value.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            // REG DELETE with /V removes only that one value and leaves the Fonts key and its
            // other values in place. /F skips the confirmation prompt, so the command does not
            // wait for input.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #9
            component_Removed = "MingLiU-ExtB & PMingLiU-ExtB & MingLiU_HKSCS-ExtB (TrueType)";
            // /V takes one literal name, so this value must match exactly. It differs from step 8
            // only by its -ExtB suffixes, which is why it needs a step of its own.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #10
            component_Removed = @"950";
            // The value name here is the literal text "950", used exactly as stored under
            // Console\TrueTypeFont.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Console\TrueTypeFont";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #11
            component_Removed = @"MingLiU";
            // FontMapper values are removed one name per step because REG DELETE /V accepts one
            // exact name and no pattern. The plain and @-prefixed names in steps 11 to 14 are
            // separate values, and each needs its own command.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #12
            component_Removed = @"@PMingLiU";
            // The leading @ is part of the stored value name, so it stays in component_Removed
            // exactly as written.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #13
            component_Removed = @"PMingLiU";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            // PMingLiU without the @ is a different value from the @PMingLiU deleted in step 12.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #14
            component_Removed = @"@MingLiU";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #15
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\SurrogateFallback\MingLiU";
            // Without /V, REG DELETE removes this SurrogateFallback subkey itself, with all its
            // values and subkeys. component_Removed still holds @MingLiU from step 14, but none of
            // the last three commands reads it.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #16
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\SurrogateFallback\PMingLiU";
            // Same whole-key takeover and delete as step 15, applied to the PMingLiU fallback key.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #17
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\SurrogateFallback\MingLiU_HKSCS";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();
            // Close comes after the last WaitForExit and releases the resources held by
            // Remove_Process. Every earlier step reused this one instance and changed only its
            // Arguments.
            Remove_Process.Close();
        }

        /// <summary>
        /// Has the same three phases as the method above: component store folders, manifests and
        /// Winners keys first, then font files, then registry values. Each phase waits before the
        /// next one begins.
        /// </summary>
        private void CR_Fonts_Miriam()
        {
            // #1
            component_Removed = "windows-font-truetype-miriam";
            // Phase one reuses the three component store commands of the MingLiU method with the
            // Miriam name. Because matching is by substring, every winsxs folder, manifest or
            // Winners key whose name contains the text is removed.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #2
            folder_Removed = @"Windows\winsxs\Manifests";
            // Same file loop as the MingLiU method's step 2. The manifests are found with the
            // component name still held in component_Removed from step 1.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #3
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Winners subkeys are matched with a *name* pattern, so any subkey whose name merely
            // contains the component text is deleted too.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();

            // #4
            component_Removed = "mriam";
            // The font file pass searches Fonts with its own term, set on the line above, instead
            // of the component store name.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #5
            component_Removed = "Miriam (TrueType)";
            // The Fonts value name has to match the image's display name exactly, including the
            // "(TrueType)" suffix; a value that is not found only makes REG DELETE report an error
            // inside the cmd shell.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #6
            component_Removed = "Miriam Fixed (TrueType)";
            // Miriam Fixed has its own value in the Fonts key, so a second exact-name step against
            // the same key removes it.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #7
            component_Removed = @"Miriam Transparent";
            // FontSubstitutes entries are also value names. These two steps delete them by exact
            // name and leave the rest of the key in place.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #8
            component_Removed = @"Fixed Miriam Transparent";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();
            // Closes Remove_Process only after the final wait, as at the end of the MingLiU
            // method.
            Remove_Process.Close();
        }

        /// <summary>
        /// Runs five steps in the same order as the other methods: component store folders,
        /// manifests and Winners keys, then font files under Fonts, then one value in the Fonts
        /// key. This method has no FontMapper, FontSubstitutes or fallback steps.
        /// </summary>
        private void CR_Fonts_MongolianBaiti()
        {
            // #1
            component_Removed = "windows-f..type-mongolianbaiti";
            // findstr is called without /I, so it compares case-sensitively, and this text must
            // match the case of the winsxs folder names as written.
            folder_Removed = @"Windows\winsxs";
            // RD runs twice per folder here as well. If the first call already removed the folder,
            // the second only prints an error and does not stop the loop.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #2
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #3
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();

            // #4
            component_Removed = "monbaiti";
            folder_Removed = @"Windows\Fonts";
            // With WHERE /r, any file whose name contains this term is deleted, in Fonts or in any
            // of its subfolders.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // #5
            component_Removed = "Mongolian Baiti (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();

            // Wait for process to completely finish
            Remove_Process.WaitForExit();
            // The final Close, after the last wait, ends this method's use of Remove_Process.
            Remove_Process.Close();
        }
    }
}
