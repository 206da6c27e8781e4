/*
 * At startup the form makes sure a mods folder is saved in user settings, asking for one when the
 * saved path does not exist. It then rebuilds a modValidation working folder, writes the embedded
 * tool into it and copies every file from the mods folder there, listing each name. The check
 * button runs the tool on each copy and writes the paths of the files each run leaves into a text
 * list per mod. It then reports every pair of lists that share a line. Load must fill the folder
 * before a check, and closing removes it unless startup was cancelled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using System.Diagnostics;
using System.Threading;

namespace NMS_Conflict_Checker
{
    public partial class FormMain : MaterialForm
    {
        /// <summary>
        /// Set only when the folder dialog is cancelled at startup, so that closing does not try to
        /// delete a working folder that was never created.
        /// </summary>
        bool startAborted = false;
        /// <summary>
        /// Number of mod files copied at load; it sets the progress bar range.
        /// </summary>
        int modCount = 0;

        /// <summary>
        /// MaterialSkinManager is a shared instance, and registering the form applies its light
        /// theme and blue colour scheme to this window.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            MaterialSkinManager manager = MaterialSkinManager.Instance;
            manager.AddFormToManage(this);
            manager.Theme = MaterialSkinManager.Themes.LIGHT;
            manager.ColorScheme = new ColorScheme(Primary.Blue400, Primary.Blue500,
                                        Primary.Blue500, Accent.LightBlue200,
                                        TextShade.WHITE);
        }
        
        /// <summary>
        /// Builds the whole working state before the user can click anything: the saved path, a
        /// fresh working folder, the extracted tool and the mod copies.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            labelVersion.Text = "Alpha Version 0.1";

            // An empty setting means no folder has been chosen yet, and a saved folder may since have
            // been moved or deleted; neither exists, so either way the user is asked and the choice is saved.
            if (Directory.Exists(Properties.Settings.Default["modpath"].ToString()) != true)
            {
                FolderBrowserDialog folderSelect = new FolderBrowserDialog();
                folderSelect.Description = "Select the MODS folder you want to validate";
                folderSelect.ShowNewFolderButton = false;

                if (folderSelect.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default["modpath"] = folderSelect.SelectedPath;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    startAborted = true;
                    this.Close();
                    return;
                }
            }
            string modpath = Properties.Settings.Default["modpath"].ToString();

            // The working folder is relative to the current directory, not the executable's
            // folder. One left by a run that was killed is removed first.
            if (Directory.Exists("modValidation") == true)
            {
                Directory.Delete("modValidation", true);
            }
            // Recreating the folder empty means the CreateNew below cannot collide with an earlier
            // copy of the tool.
            Directory.CreateDirectory("modValidation");

            byte[] filebyte = Properties.Resources.PSArcTool;
            using (FileStream fs = new FileStream("modValidation\\decompile.exe", FileMode.CreateNew, FileAccess.Write))
            {
                fs.Write(filebyte, 0, filebyte.Length);
                fs.Close();
                fs.Dispose();
            }
            // Mono starts the tool only when it has the execute bit.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                using (Process chmod = Process.Start("chmod", "+x modValidation/decompile.exe"))
                {
                    chmod.WaitForExit();
                }
            }

            // Files in subfolders are included, so every file at any depth is listed and copied
            // flat into the working folder.
            string[] modFiles = Directory.GetFiles(modpath, "*.*", SearchOption.AllDirectories);

            foreach (string f in modFiles)
            {
                string name = Path.GetFileName(f);
                listBoxMain.Items.Add(name);
                // Spaces become underscores in the copy's name. A copy whose name is taken, by a
                // file of the same name in another subfolder, gets a leading underscore.
                string copy = name.Replace(" ", "_");
                while (File.Exists(Path.Combine("modValidation", copy)) == true)
                {
                    copy = "_" + copy;
                }
                File.Copy(f, Path.Combine("modValidation", copy));
                modCount = modCount + 1;
            }

            // One step per tool run plus one step per list compared, so three mods give a Maximum
            // of 6.
            progressBarMain.Maximum = modCount * 2;
        }

        /// <summary>
        /// Deletes the working folder, with the tool, copies and lists in it.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (startAborted != true)
            {
                Directory.Delete("modValidation", true);
            }
            
        }

        /// <summary>
        /// The button is hidden and replaced by the disabled overlay, so the check runs once per
        /// launch. That is why the copies and the tool can be deleted at the end. All work runs on
        /// the UI thread.
        /// </summary>
        private void buttonCC_Click(object sender, EventArgs e)
        {
            buttonCC.Enabled = false;
            buttonCC.Visible = false;
            buttonOverlay.Visible = true;
            string[] mods = Directory.GetFiles("modValidation", "*.*", SearchOption.AllDirectories);

            foreach (var mod in mods)
            {
                // These are substring tests on the full path; they skip the tool copy, whose path
                // contains "exe".
                if (mod.Contains("exe") != true)
                {
                    string name = Path.GetFileName(mod);
                    // A pak copy gets an empty list up front, so it takes part in the comparison
                    // even if the run leaves no files.
                    if (mod.Contains("pak") == true)
                    {
                        using (var createTxt = File.CreateText(@"modValidation\" + name + ".txt"))
                        {

                        };
                    }                    

                    Process pStart = new Process();
                    pStart.StartInfo.RedirectStandardOutput = true;
                    pStart.StartInfo.UseShellExecute = false;
                    pStart.StartInfo.CreateNoWindow = true;
                    pStart.StartInfo.FileName = Path.Combine("modValidation", "decompile.exe");
                    // The path is quoted for the tool's command line after any quote characters
                    // are stripped from it.
                    pStart.StartInfo.Arguments = "\"" + mod.Replace("\"", "") + "\"";
                    pStart.Start();
                    // The tool's output is read to its end, so that it never blocks on a full pipe.
                    pStart.StandardOutput.ReadToEnd();
                    pStart.WaitForExit();
                    pStart.Dispose();
                    progressBarMain.Value = progressBarMain.Value + 1;
                    Thread.Sleep(1000);

                    // Every file under the working folder that is not the tool, a pak copy or a
                    // list is taken to come from this run. Its path is appended to this mod's
                    // list.
                    string[] files = Directory.GetFiles("modValidation", "*.*", SearchOption.AllDirectories);

                    foreach (var f in files)
                    {
                        if (f.Contains("exe") != true && f.Contains("pak") != true && f.Contains("txt") != true)
                        {
                            using (StreamWriter w = File.AppendText(@"modValidation\" + name + ".txt"))
                            {
                                w.WriteLine(f);
                                w.Close();
                            }
                        }
                    }

                    // The subfolders are removed after each mod, so the next run's listing holds
                    // only that run's output.
                    string[] dirs = Directory.GetDirectories("modValidation", "*.*");

                    foreach (var d in dirs)
                    {
                        Directory.Delete(d, true);
                    }

                    // Files named with MBIN are deleted one by one, and a failed delete is ignored
                    // so the loop goes on.
                    foreach (var f in files)
                    {
                        if (f.Contains("MBIN") == true)
                        {
                            try
                            {
                                File.Delete(f);
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                    
                }

            }
            // Everything except the lists is removed, including the mod copies and the tool,
            // leaving only .txt files for the comparison.
            Thread.Sleep(1000);
            string[] files2 = Directory.GetFiles("modValidation", "*.*", SearchOption.AllDirectories);
            foreach (var f in files2)
            {
                if (f.Contains("txt") != true)
                {
                    File.Delete(f);
                }                
            }

            string[] txts = Directory.GetFiles("modValidation", "*.*", SearchOption.AllDirectories);

            foreach (var t in txts)
            {
                string line;
                // Each list is read line by line, and every line is searched for in each list that
                // sorts after it.
                StreamReader s = new StreamReader(t);
                while ((line = s.ReadLine()) != null)
                {
                    foreach (var t2 in txts)
                    {
                        if (string.CompareOrdinal(t, t2) < 0)
                        {
                            // Each line is matched against the whole lines of the other list, and
                            // each pair of mods is reported once.
                            if (Array.IndexOf(File.ReadAllLines(t2), line) >= 0)
                            {
                                // The list name minus ".txt" is the copy's name, so "My Mod.pak"
                                // is reported as "My_Mod.pak".
                                string modName = Path.GetFileName(t).Replace(".txt", "");
                                string otherModName = Path.GetFileName(t2).Replace(".txt", "");
                                string conflict = "conflict between: " + modName + " and " + otherModName;
                                if (listBoxConflict.Items.Contains(conflict) != true)
                                {
                                    listBoxConflict.Items.Add(conflict);
                                }
                            }                           
                        }
                    }
                }
                s.Close();
                // Each list adds one step here and each tool run adds one above, which matches the
                // Maximum of modCount * 2.
                progressBarMain.Value = progressBarMain.Value + 1;
            }

            // An empty result still shows a line, so a finished check can be told from one that
            // has not run.
            if (listBoxConflict.Items.Count == 0)
            {
                listBoxConflict.Items.Add("No conflict found");
            }

        }

        /// <summary>
        /// Only the saved setting changes. The listed mods and the working copies were made in
        /// FormMain_Load, so the new folder is used after a restart.
        /// </summary>
        private void buttonCMPF_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderSelect = new FolderBrowserDialog();
            folderSelect.Description = "Select the MODS folder you want to validate";
            folderSelect.ShowNewFolderButton = false;

            if (folderSelect.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default["modpath"] = folderSelect.SelectedPath;
                Properties.Settings.Default.Save();

                MessageBox.Show("Please reboot the software for these changes to take effect");
            }
        }
    }
}
