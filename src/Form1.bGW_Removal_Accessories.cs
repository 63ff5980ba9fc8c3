/*
 * Walks the booster list once on the background worker. For every enabled entry in the Accessories
 * group, it publishes a display name and a progress report, then calls the matching per-component
 * removal routine. The loop reads and writes form-level state shared with the rest of Form1: the
 * field counter i, WR8_NameCompo for the progress handler, and component_Removed and
 * folder_Removed, which are spliced into shell command text. After the loop, two fixed folder
 * trees in the mounted image are handled whether or not any entry matched. Each tree gets the same
 * two passes: take ownership, grant access and clear attributes, then repeat ownership and access
 * before removing the folders. Remove_Process is reused for every pass, so each Start is paired
 * with WaitForExit before its Arguments are replaced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1
    {
        /// <summary>
        /// Runs the removal routine for each Accessories entry enabled in xml_BoosterList, then
        /// strips the WindowsApps and Windows Mail folders from the mounted image. Every step is
        /// synchronous, so this method must run on the background worker and not on the UI thread.
        /// </summary>
        private void bGW_Removal_Accessories()
        {
            // These arrays and enumerators are local to this call and are only filled inside the
            // folder-existence checks after the loop, so a mount folder without those folders
            // leaves them unassigned.
            string[] windowsMailFiles;
            string[] windowsAppsFiles = null;
            System.Collections.IEnumerator windowsMailFileEnumerator;
            System.Collections.IEnumerator windowsAppsFileEnumerator = null;
            // The loop counter i is a field, not a local, so any other code that uses i while this
            // loop runs changes which entry is read next.
            for (i = 0; i < xml_BoosterList.Count; i++) { 
                // Attributes are read by position, not by name: 0 is the group, 1 is the component
                // name and 2 is the state. Reordering attributes in the XML changes what each
                // index means. Exactly "true", "enable" or "disable" selects the entry, matched
                // case-sensitively. Any other value, including an empty one, skips it.
                if (xml_BoosterList.Item(i).Attributes.Item(2).InnerXml == "true" || xml_BoosterList.Item(i).Attributes.Item(2).InnerXml == "enable" || xml_BoosterList.Item(i).Attributes.Item(2).InnerXml == "disable")
                {
                    // Only the Accessories group is handled here. Entries from other groups pass
                    // this test and do nothing.
                    if (xml_BoosterList.Item(i).Attributes.Item(0).InnerXml == "Accessories")
                    {
                        // Each name test is a separate if, not else-if. The names are all
                        // different, so one entry triggers at most one removal. A name that
                        // matches none of them is skipped silently, which makes spelling in the
                        // XML significant.
                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Action Center")
                        {
                            // The display name is set before ReportProgress, so the progress
                            // handler can show it. For example, group "Accessories" and name
                            // "Action Center" give "Accessories - Action Center".
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            // totalCompo is passed unchanged, so this method does not advance the
                            // progress value itself.
                            bGW_Removal.ReportProgress(totalCompo);
                            // The routine runs synchronously on the worker thread, so the next
                            // list entry is not examined until it returns. No try block surrounds
                            // it, so an exception from any routine leaves this method, skipping
                            // the rest of the list and the folder removal at the end.
                            CR_Accessories_ActionCenter();
                        }

                        // Every list entry, in any group, must carry at least three attributes,
                        // because attribute 2 is read for each one. Item returns null for an index
                        // past the end, and reading InnerXml on that null throws, ending the whole
                        // loop. The name test is exact, so "AnyTime Upgrade" or a trailing space
                        // would not select this branch.
                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Anytime Upgrade")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            // ReportProgress only works when bGW_Removal has WorkerReportsProgress
                            // enabled. Otherwise it throws InvalidOperationException, and the
                            // removal stops at the first matched entry.
                            bGW_Removal.ReportProgress(totalCompo);
                            CR_Accessories_AnytimeUpgrade();
                        }

                        // The name contains its own " - ", so the display text has two separators:
                        // "Accessories - Application Experience - Compatibility Tab".
                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Application Experience - Compatibility Tab")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            CR_Accessories_ApplicationExperience_CompatibilityTab();
                        }

                        // The "Apps (Metro UI)" names are full strings, not prefixes. "Apps (Metro
                        // UI) - Bing" therefore does not also match the Bing Finance or Bing Maps
                        // entries.
                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The argument is the part after "Apps (Metro UI) - " with spaces
                            // removed. Here "Bing" has no spaces, so it passes unchanged.
                            CR_Accessories_AppsMetroUI("Bing");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing Finance")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Bing Finance" becomes "BingFinance": the space is dropped and the
                            // Bing prefix is kept, unlike the Food And Drink entry below.
                            CR_Accessories_AppsMetroUI("BingFinance");
                        }

                        // The XML name includes "Bing", but the app text passed has no Bing in it,
                        // so search by the XML text to find this branch.
                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing Food And Drink")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            CR_Accessories_AppsMetroUI("FoodAndDrink");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing Health And Fitness")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // Like Food And Drink, this entry drops the Bing prefix. "Bing Health
                            // And Fitness" passes "HealthAndFitness", with the capitals kept as
                            // the XML writes them.
                            CR_Accessories_AppsMetroUI("HealthAndFitness");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing Maps")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // Maps, News, Sports, Travel and Weather all keep the prefix. For
                            // example, "Bing Maps" passes "BingMaps", the suffix with its single
                            // space removed.
                            CR_Accessories_AppsMetroUI("BingMaps");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing News")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Bing News" gives "BingNews". The display name still uses the XML
                            // text with spaces, so the shown name and the argument differ.
                            CR_Accessories_AppsMetroUI("BingNews");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing Sports")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Bing Sports" gives "BingSports", following the same keep-the-prefix
                            // rule as Maps and News.
                            CR_Accessories_AppsMetroUI("BingSports");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing Travel")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Bing Travel" gives "BingTravel". The match is exact, so an XML
                            // value written "BingTravel" would not reach this branch.
                            CR_Accessories_AppsMetroUI("BingTravel");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Bing Weather")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Bing Weather" gives "BingWeather". This is the last of the Bing
                            // entries, and none of them is a prefix match for another.
                            CR_Accessories_AppsMetroUI("BingWeather");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Camera")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Camera" has no spaces, so the argument is the XML suffix exactly as
                            // written.
                            CR_Accessories_AppsMetroUI("Camera");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Help And Tips")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Help And Tips" becomes "HelpAndTips". The capital A in "And" is
                            // kept, which differs from the lowercase "and" in the separate "Help
                            // and Support" entry.
                            CR_Accessories_AppsMetroUI("HelpAndTips");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Immersive Control Panel")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Immersive Control Panel" becomes "ImmersiveControlPanel" by
                            // removing both spaces.
                            CR_Accessories_AppsMetroUI("ImmersiveControlPanel");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Media Play Ready")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Media Play Ready" becomes "MediaPlayReady".
                            CR_Accessories_AppsMetroUI("MediaPlayReady");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Reader")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Reader" and the "Windows Reading" entry further down are separate
                            // list names with different arguments, "Reader" and "WindowsReading".
                            // Enabling both runs the routine twice, in list order.
                            CR_Accessories_AppsMetroUI("Reader");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Skydrive")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The argument keeps the XML spelling "Skydrive" with a lowercase d.
                            // Both the XML value and this string must use that case.
                            CR_Accessories_AppsMetroUI("Skydrive");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Alarms")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // From here the Windows-prefixed apps keep their prefix. For example,
                            // "Windows Alarms" passes "WindowsAlarms".
                            CR_Accessories_AppsMetroUI("WindowsAlarms");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Calculator")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Calculator" is a different entry from the plain
                            // "Calculator" further down, which calls CR_Accessories_Calculator
                            // instead. Both run if both are enabled.
                            CR_Accessories_AppsMetroUI("WindowsCalculator");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Java Script")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The XML writes "Java Script" as two words, and the argument joins
                            // them: "Windows Java Script" passes "WindowsJavaScript".
                            CR_Accessories_AppsMetroUI("WindowsJavaScript");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Live")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Live" gives "WindowsLive".
                            CR_Accessories_AppsMetroUI("WindowsLive");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Photos")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Photos" gives "WindowsPhotos".
                            CR_Accessories_AppsMetroUI("WindowsPhotos");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Reading")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Reading" gives "WindowsReading", separate from the "Reader"
                            // entry above.
                            CR_Accessories_AppsMetroUI("WindowsReading");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Scan")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Scan" gives "WindowsScan".
                            CR_Accessories_AppsMetroUI("WindowsScan");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Sound Recorder")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Sound Recorder" passes "WindowsSoundRecorder" to the apps
                            // routine. The plain "Sound Recorder" entry further down calls
                            // CR_Accessories_SoundRecorder, and the two are selected
                            // independently.
                            CR_Accessories_AppsMetroUI("WindowsSoundRecorder");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Store")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Store" gives "WindowsStore".
                            CR_Accessories_AppsMetroUI("WindowsStore");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Windows Visual C++ Runtime")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // Both spaces and the two plus signs are removed, giving
                            // "WindowsVisualCRuntime". InnerXml returns the value in escaped XML
                            // form, so a plus sign compares as written. A name containing & or <
                            // would have to be matched in its escaped form.
                            CR_Accessories_AppsMetroUI("WindowsVisualCRuntime");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Xbox LIVE Games")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Xbox LIVE Games" gives "XboxLIVEGames", keeping the uppercase LIVE
                            // from the XML.
                            CR_Accessories_AppsMetroUI("XboxLIVEGames");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Zune Music")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Zune Music" gives "ZuneMusic".
                            CR_Accessories_AppsMetroUI("ZuneMusic");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Apps (Metro UI) - Zune Video")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Zune Video" gives "ZuneVideo". This is the last "Apps (Metro UI)"
                            // entry. The names after it have no group prefix and call routines
                            // that take no argument.
                            CR_Accessories_AppsMetroUI("ZuneVideo");
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Auto Play")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Auto Play" is written with a space in the XML, while the routine
                            // name joins the words.
                            CR_Accessories_AutoPlay();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Briefcase")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // Each remaining branch pairs one exact XML name with one routine.
                            CR_Accessories_Briefcase();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Calculator")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Calculator" matches only this exact text, never "Apps (Metro UI) -
                            // Windows Calculator", because the comparison is whole-string.
                            CR_Accessories_Calculator();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Character Map")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Character Map" calls CR_Accessories_CharacterMap.
                            CR_Accessories_CharacterMap();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Cleartype Tuner")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The XML name is "Cleartype Tuner" with a lowercase t. "ClearType
                            // Tuner" would be skipped without any message.
                            CR_Accessories_CleartypeTuner();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Diagnostics Troubleshooting Control Panel")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            CR_Accessories_DiagnosticsTroubleshootingWizard();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Diagnostics Troubleshooting Wizard")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            CR_Accessories_DiagnosticsTroubleshootingWizard();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Disk Cleanup")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Disk Cleanup" and the "Disk Space Cleaner" entry below both call
                            // CR_Accessories_DiskCleanup. Each shows its own display name, and the
                            // routine runs once per enabled entry.
                            CR_Accessories_DiskCleanup();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Disk Image Burning Tool")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Disk Image Burning Tool" and the "Imapi" entry further down are
                            // separate list names, each with its own routine.
                            CR_Accessories_DiskImageBurningTool();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Disk Quota")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Disk Quota" calls CR_Accessories_DiskQuota.
                            CR_Accessories_DiskQuota();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Disk Space Cleaner")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The display name shows "Disk Space Cleaner", but the routine called
                            // is the same one the "Disk Cleanup" entry uses.
                            CR_Accessories_DiskCleanup();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Display Switch")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Display Switch" calls CR_Accessories_DisplaySwitch.
                            CR_Accessories_DisplaySwitch();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Help and Support")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The XML name uses lowercase "and", so "Help And Support" would not
                            // match. The routine name is CR_Accessories_HelpandSupport as written.
                            CR_Accessories_HelpandSupport();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Imapi")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The XML text is "Imapi" in mixed case, not all capitals.
                            CR_Accessories_Imapi();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Input Method Editor")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Input Method Editor" calls CR_Accessories_InputMethodEditor.
                            CR_Accessories_InputMethodEditor();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Natural Language")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Natural Language" calls CR_Accessories_NaturalLanguage.
                            CR_Accessories_NaturalLanguage();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Notepad")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Notepad" calls CR_Accessories_Notepad.
                            CR_Accessories_Notepad();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "On-Screen Keyboard")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The hyphen in "On-Screen Keyboard" is part of the match. The routine
                            // name drops it.
                            CR_Accessories_OnScreenKeyboard();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Open With")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Open With" calls CR_Accessories_OpenWith.
                            CR_Accessories_OpenWith();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Paint")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Paint" calls CR_Accessories_Paint.
                            CR_Accessories_Paint();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Private Character Editor")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Private Character Editor" calls
                            // CR_Accessories_PrivateCharacterEditor.
                            CR_Accessories_PrivateCharacterEditor();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Recovery Drive Creator")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Recovery Drive Creator" and "Windows Recovery Environment" further
                            // down are independent entries with separate routines.
                            CR_Accessories_RecoveryDriveCreator();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Run Legacy CPL Elevated")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "CPL" must be uppercase in the XML for this entry to match.
                            CR_Accessories_RunLegacyCPLElevated();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Screen Magnifier")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Screen Magnifier" calls CR_Accessories_ScreenMagnifier.
                            CR_Accessories_ScreenMagnifier();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Screen Reader")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Screen Reader" calls CR_Accessories_ScreenReader.
                            CR_Accessories_ScreenReader();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Set Program Access and Defaults")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The XML name uses lowercase "and" between "Access" and "Defaults".
                            CR_Accessories_SetProgramAccessandDefaults();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Snipping Tool")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Snipping Tool" calls CR_Accessories_SnippingTool.
                            CR_Accessories_SnippingTool();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Sound Recorder")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // This is the plain "Sound Recorder" entry, independent of "Apps
                            // (Metro UI) - Windows Sound Recorder" above.
                            CR_Accessories_SoundRecorder();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Spell Checking")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Spell Checking" calls CR_Accessories_SpellChecking.
                            CR_Accessories_SpellChecking();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Steps Recorder")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Steps Recorder" calls CR_Accessories_StepsRecorder.
                            CR_Accessories_StepsRecorder();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Sticky Notes")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Sticky Notes" calls CR_Accessories_StickyNotes.
                            CR_Accessories_StickyNotes();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "System Restore")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "System Restore" calls CR_Accessories_SystemRestore.
                            CR_Accessories_SystemRestore();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Tablet PC (Engine)")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The parentheses are part of the XML name. "Tablet PC (Engine)" maps
                            // to CR_Accessories_TabletPC, whose name has no Engine suffix.
                            CR_Accessories_TabletPC();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Tablet PC (Flick Learning Wizard)")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // Each "Tablet PC (...)" entry calls its own routine. Enabling the
                            // Engine entry does not run the other Tablet PC routines from here.
                            CR_Accessories_TabletPCFlickLearningWizard();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Tablet PC (Journal)")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Tablet PC (Journal)" calls CR_Accessories_TabletPCJournal.
                            CR_Accessories_TabletPCJournal();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Tablet PC (Keyboard Input Panel)")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Tablet PC (Keyboard Input Panel)" calls
                            // CR_Accessories_TabletPCKeyboardInputPanel.
                            CR_Accessories_TabletPCKeyboardInputPanel();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Tablet PC (Math Input Panel)")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Tablet PC (Math Input Panel)" calls
                            // CR_Accessories_TabletPCMathInputPanel.
                            CR_Accessories_TabletPCMathInputPanel();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Tablet PC (Text Prediction)")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Tablet PC (Text Prediction)" calls
                            // CR_Accessories_TabletPCTextPrediction.
                            CR_Accessories_TabletPCTextPrediction();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Time and Date")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Time and Date" uses lowercase "and", matching the routine name
                            // CR_Accessories_TimeandDate.
                            CR_Accessories_TimeandDate();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Webcam Experience")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Webcam Experience" calls CR_Accessories_WebcamExperience.
                            CR_Accessories_WebcamExperience();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Windows Contacts")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Contacts" calls CR_Accessories_WindowsContacts.
                            CR_Accessories_WindowsContacts();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Windows Easy Transfer")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Easy Transfer" calls CR_Accessories_WindowsEasyTransfer.
                            CR_Accessories_WindowsEasyTransfer();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Windows Features")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Features" is matched exactly, so it does not also fire for
                            // the longer FONDUE name below.
                            CR_Accessories_WindowsFeatures();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Windows Features On Demand User Experience (FONDUE)")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // The full text, including "(FONDUE)", must match.
                            CR_Accessories_WindowsFeaturesFONDUE();
                        }

                        // This only runs the per-component routine. The Windows Mail folders are
                        // also deleted unconditionally further down, whether or not this entry is
                        // enabled.
                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Windows Mail")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            CR_Accessories_WindowsMail();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Windows Recovery Environment")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Windows Recovery Environment" calls
                            // CR_Accessories_WindowsRecoveryEnvironment.
                            CR_Accessories_WindowsRecoveryEnvironment();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Wordpad")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Wordpad" and "Write" are separate entries, each with its own
                            // routine.
                            CR_Accessories_Wordpad();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Write")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // "Write" calls CR_Accessories_Write.
                            CR_Accessories_Write();
                        }

                        if (xml_BoosterList.Item(i).Attributes.Item(1).InnerXml == "Zip Folder")
                        {
                            WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                            bGW_Removal.ReportProgress(totalCompo);
                            // This is the last name test. After it, the loop moves to the next
                            // list entry, whether or not any branch matched.
                            CR_Accessories_ZipFolder();
                        }


                    }



                }

            }

            //Special removal
            if (Directory.Exists("" + WR8_MountFolder + "\\Program Files\\WindowsApps"))
            {
                // GetFiles lists only files directly inside WindowsApps, not its subfolders. The
                // deletion below works on directories found by DIR, not on this array.
                windowsAppsFiles = System.IO.Directory.GetFiles("" + WR8_MountFolder + "\\Program Files\\WindowsApps");
                windowsAppsFileEnumerator = windowsAppsFiles.GetEnumerator();
                int windowsAppsFileCount = windowsAppsFiles.Length;
                windowsAppsFileCount = 1;
                if (windowsAppsFileCount != 0)
                {
                    // These two fields are put into the command text below. They must be set
                    // before Arguments is built, because the string is built once at assignment.
                    component_Removed = "WindowsApps"; folder_Removed = "Program Files";
                    /* SetACL */
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & ATTRIB -H -R \"%X\" /S /D";
                    // The SetACL path is relative, so it is resolved against the process working
                    // directory. The APPS folder with the matching WR8_Architecture subfolder must
                    // exist there.
                    Remove_Process.Start();
                    // The wait keeps the ownership pass finished before the delete pass starts.
                    // Without it, RD could hit folders that are still locked down.
                    Remove_Process.WaitForExit();

                    //Remove the extra folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // The delete pass lists again rather than reusing the first listing. Its
                    // command text is written for a command shell: /C, FOR /F, DIR and RD. FOR /F
                    // with tokens=* and an empty delimiter keeps each whole line, spaces included,
                    // in %X. The ^ before the pipe makes the pipe run inside the listed command,
                    // not on the FOR itself. A single % is used because the text is run as a
                    // command line, not a batch file. For example, with WR8_MountFolder
                    // "D:\Mount", DIR /A:D /B /S prints full paths of every folder at any depth
                    // under "D:\Mount\Program Files". Case-sensitive findstr keeps lines
                    // containing "WindowsApps", such as "D:\Mount\Program Files\WindowsApps" and
                    // "D:\Mount\Program Files\WindowsApps\Pkg".
                    Remove_Process.Start();
                    // Waiting here makes the WindowsApps removal complete before the Windows Mail
                    // check runs and before component_Removed and folder_Removed are overwritten.
                    Remove_Process.WaitForExit();
                }
            }

            // This folder's existence is tested against the image as it stands after the
            // WindowsApps passes. The check and the passes inside it run once per call, after the
            // whole list has been walked.
            if (Directory.Exists("" + WR8_MountFolder + "\\Program Files\\Windows Mail"))
            {
                // As above, this array holds only top-level files. The directory pass below does
                // not read it.
                windowsMailFiles = System.IO.Directory.GetFiles("" + WR8_MountFolder + "\\Program Files\\Windows Mail");
                windowsMailFileEnumerator = windowsMailFiles.GetEnumerator();
                int windowsMailFileCount = windowsMailFiles.Length;
                windowsMailFileCount = 1;
                if (windowsMailFileCount != 0)
                {
                    // The shape matches the WindowsApps block, but here the first pass runs ATTRIB
                    // -R only, so hidden attributes are not cleared before the delete. "Windows
                    // Mail" contains a space, and the /C: switch makes findstr search for it as
                    // one literal string. Without /C:, findstr would keep lines containing either
                    // word.
                    component_Removed = "Windows Mail"; folder_Removed = "Program Files";
                    /* SetACL */
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & ATTRIB -R \"%X\" /S /D";
                    // With folder_Removed set to "Program Files", DIR walks only that tree. The
                    // x86 copy is not touched until the fields are changed below.
                    Remove_Process.Start();
                    // The attribute and ownership pass must end before the delete pass starts,
                    // because both use the same Remove_Process.
                    Remove_Process.WaitForExit();

                    //Remove the extra folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    // The wait makes the Program Files copy finish before the same fields are
                    // reused for the x86 folder.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The Program Files (x86) copy is only processed when Program Files\Windows
                    // Mail exists, because it sits inside that check. If the x86 folder is
                    // missing, DIR lists nothing and the FOR loop runs no commands.
                    component_Removed = "Windows Mail"; folder_Removed = "Program Files (x86)";
                    /* SetACL */
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & ATTRIB -R \"%X\" /S /D";
                    // DIR now lists under "D:\Mount\Program Files (x86)" in the earlier example.
                    // The tokens=* setting keeps the spaces and parentheses in each path intact,
                    // and the quotes around %X keep it as one argument for each command.
                    Remove_Process.Start();
                    // The attribute pass on the x86 tree must finish before the final delete pass
                    // reuses Remove_Process.
                    Remove_Process.WaitForExit();

                    //Remove the extra folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    // This is the last command this method starts. WR8_NameCompo still holds the
                    // name of the last matched list entry, because neither folder removal sets it
                    // or reports progress.
                    Remove_Process.Start();
                    // The method reads no exit code from Remove_Process. The & separators in the
                    // command run each step whether the previous one succeeded, so a failing
                    // SetACL or RD inside the FOR loop raises nothing here, and the method returns
                    // normally.
                    Remove_Process.WaitForExit();
                }
            }
        }
    }
}
