/*
 * Checks for a newer build and then closes itself. Load reads APPS\Config.xml, switches to the VIP
 * picture and feed when an EasterEgg element matches, fades the form in and starts bGW_Download.
 * The worker downloads an update notice, compares its version with the one in the config, and then
 * either offers the website or downloads a zip. BGW stays "1" while the check runs so the form
 * cannot close. Update_Exit and the completion handler reset it, delete the notice and close the
 * form.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win8Reducer
{
	public class Form5 : Form
	{


		/// <summary>
		/// Holds "1" from Load until a reset to "0" in the worker's catch, the completion handler
		/// or Update_Exit. FormClosing refuses to close while it is "1".
		/// </summary>
		private string BGW;

		private string WR8;

		/// <summary>
		/// "1" picks the VIP notice URL and the in-app zip download in place of the website prompt.
		/// </summary>
		private string WR8_VIP;

		private ProgressBar Updates_ProgressBar;

		private BackgroundWorker bGW_Download;

		private PictureBox Updates_PictureBox_1;
		private TextBox Updates_TextBox_UpdateDetected;

		private TextBox Updates_TextBox_Version;

		private PictureBox Updates_PictureBox_VIP;

		private PictureBox Updates_PictureBox_2;

		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception
		/// leaves the constructor.
		/// </summary>
		public Form5()
		{
			bool initialized = false;
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		private IContainer components;

		/// <summary>
		/// The finally block makes sure the base form is disposed even if disposing the container
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						IDisposable container = this.components;
						if (container != null)
						{
							container.Dispose();
						}
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}

		/// <summary>
		/// The full 403x383 client area includes the lower picture and text boxes from y 248 down.
		/// Load shrinks the height to 245 to hide them. The VIP box sits exactly over
		/// Updates_PictureBox_1 and starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form5));
			this.Updates_ProgressBar = new ProgressBar();
			this.bGW_Download = new BackgroundWorker();
			this.Updates_TextBox_UpdateDetected = new TextBox();
			this.Updates_PictureBox_1 = new PictureBox();
			this.Updates_PictureBox_2 = new PictureBox();
			this.Updates_TextBox_Version = new TextBox();
			this.Updates_PictureBox_VIP = new PictureBox();
			((ISupportInitialize)this.Updates_PictureBox_1).BeginInit();
			((ISupportInitialize)this.Updates_PictureBox_2).BeginInit();
			((ISupportInitialize)this.Updates_PictureBox_VIP).BeginInit();
			base.SuspendLayout();
			this.Updates_ProgressBar.Location = new Point(13, 209);
			this.Updates_ProgressBar.Name = "Updates_ProgressBar";
			this.Updates_ProgressBar.Size = new Size(379, 21);
			this.Updates_ProgressBar.TabIndex = 0;
			this.bGW_Download.WorkerReportsProgress = true;
			this.bGW_Download.DoWork += new DoWorkEventHandler(this.bGW_Download_DoWork);
			this.bGW_Download.ProgressChanged += new ProgressChangedEventHandler(this.bGW_Download_ProgressChanged);
			this.bGW_Download.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Download_RunWorkerCompleted);
			this.Updates_TextBox_UpdateDetected.BackColor = SystemColors.Control;
			this.Updates_TextBox_UpdateDetected.Enabled = false;
			this.Updates_TextBox_UpdateDetected.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Updates_TextBox_UpdateDetected.Location = new Point(19, 276);
			this.Updates_TextBox_UpdateDetected.Name = "Updates_TextBox_UpdateDetected";
			this.Updates_TextBox_UpdateDetected.ReadOnly = true;
			this.Updates_TextBox_UpdateDetected.Size = new Size(370, 30);
			this.Updates_TextBox_UpdateDetected.TabIndex = 2;
			this.Updates_TextBox_UpdateDetected.Text = "  NEW UPDATE DETECTED !";
			this.Updates_TextBox_UpdateDetected.TextAlign = HorizontalAlignment.Center;
			this.Updates_PictureBox_1.BackColor = Color.Transparent;
			this.Updates_PictureBox_1.BackgroundImage = (Image)(resources.GetObject("Updates_PictureBox_1.BackgroundImage"));
			this.Updates_PictureBox_1.BackgroundImageLayout = ImageLayout.Stretch;
			this.Updates_PictureBox_1.BorderStyle = BorderStyle.Fixed3D;
			this.Updates_PictureBox_1.Cursor = Cursors.Arrow;
			this.Updates_PictureBox_1.Image = (Image)(resources.GetObject("Updates_PictureBox_1.Image"));
			this.Updates_PictureBox_1.Location = new Point(6, 5);
			this.Updates_PictureBox_1.Name = "Updates_PictureBox_1";
			this.Updates_PictureBox_1.Size = new Size(395, 237);
			this.Updates_PictureBox_1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.Updates_PictureBox_1.TabIndex = 3;
			this.Updates_PictureBox_1.TabStop = false;
			this.Updates_PictureBox_2.BackgroundImageLayout = ImageLayout.Stretch;
			this.Updates_PictureBox_2.BorderStyle = BorderStyle.Fixed3D;
			this.Updates_PictureBox_2.Cursor = Cursors.Arrow;
			this.Updates_PictureBox_2.Image = (Image)(resources.GetObject("Updates_PictureBox_2.Image"));
			this.Updates_PictureBox_2.Location = new Point(6, 248);
			this.Updates_PictureBox_2.Name = "Updates_PictureBox_2";
			this.Updates_PictureBox_2.Size = new Size(395, 132);
			this.Updates_PictureBox_2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.Updates_PictureBox_2.TabIndex = 4;
			this.Updates_PictureBox_2.TabStop = false;
			this.Updates_TextBox_Version.BackColor = SystemColors.Control;
			this.Updates_TextBox_Version.Enabled = false;
			this.Updates_TextBox_Version.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Updates_TextBox_Version.Location = new Point(19, 329);
			this.Updates_TextBox_Version.Name = "Updates_TextBox_Version";
			this.Updates_TextBox_Version.ReadOnly = true;
			this.Updates_TextBox_Version.Size = new Size(370, 27);
			this.Updates_TextBox_Version.TabIndex = 5;
			this.Updates_TextBox_Version.TextAlign = HorizontalAlignment.Center;
			this.Updates_PictureBox_VIP.BackColor = Color.Transparent;
			this.Updates_PictureBox_VIP.BackgroundImage = (Image)(resources.GetObject("Updates_PictureBox_VIP.BackgroundImage"));
			this.Updates_PictureBox_VIP.BackgroundImageLayout = ImageLayout.Stretch;
			this.Updates_PictureBox_VIP.BorderStyle = BorderStyle.Fixed3D;
			this.Updates_PictureBox_VIP.Cursor = Cursors.Arrow;
			this.Updates_PictureBox_VIP.Image = (Image)(resources.GetObject("Updates_PictureBox_VIP.Image"));
			this.Updates_PictureBox_VIP.Location = new Point(6, 5);
			this.Updates_PictureBox_VIP.Name = "Updates_PictureBox_VIP";
			this.Updates_PictureBox_VIP.Size = new Size(395, 237);
			this.Updates_PictureBox_VIP.SizeMode = PictureBoxSizeMode.StretchImage;
			this.Updates_PictureBox_VIP.TabIndex = 6;
			this.Updates_PictureBox_VIP.TabStop = false;
			this.Updates_PictureBox_VIP.Visible = false;
			base.AutoScaleMode = AutoScaleMode.None;
			base.AutoValidate = AutoValidate.EnablePreventFocusChange;
			this.BackgroundImageLayout = ImageLayout.None;
			this.ClientSize = new Size(403, 383);
			this.ControlBox = false;
			base.Controls.Add(this.Updates_ProgressBar);
			base.Controls.Add(this.Updates_PictureBox_1);
			base.Controls.Add(this.Updates_PictureBox_VIP);
			base.Controls.Add(this.Updates_TextBox_Version);
			base.Controls.Add(this.Updates_TextBox_UpdateDetected);
			base.Controls.Add(this.Updates_PictureBox_2);
			this.Cursor = Cursors.Arrow;
			this.DoubleBuffered = true;
			this.Font = new Font("Consolas", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)(resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "Form5";
			this.StartPosition = FormStartPosition.CenterScreen;
			base.Text = "Seaching for Updates ...";
			base.FormClosing += new FormClosingEventHandler(this.Form5_FormClosing);
			base.Load += new EventHandler(this.Form5_Load);
			((ISupportInitialize)this.Updates_PictureBox_1).EndInit();
			((ISupportInitialize)this.Updates_PictureBox_2).EndInit();
			((ISupportInitialize)this.Updates_PictureBox_VIP).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// ControlBox is off and closing is cancelled while BGW is "1", so only code that resets
		/// BGW first can close the form.
		/// </summary>
		private void Form5_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.BGW == "1")
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Any EasterEgg element whose inner XML matches enables VIP mode. Bringing the progress
		/// bar forward afterwards keeps it drawn over the VIP image.
		/// </summary>
		private void Form5_Load(object sender, EventArgs e)
		{
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			this.BGW = "1";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("APPS\\Config.xml");
			xmlNodeList = xmlDocument.GetElementsByTagName("EasterEgg");
			int num = 0;
			while (num < xmlNodeList.Count)
			{
				if (xmlNodeList.Count > 0 && xmlNodeList.Item(num).InnerXml == "Enable VIP Version")
				{
					this.WR8_VIP = "1";
					this.Updates_PictureBox_VIP.Visible = true;
					this.Updates_PictureBox_VIP.BringToFront();
					this.Updates_ProgressBar.BringToFront();
				}
				num++;
			}
			// The four opacity steps run back to back with no delay between them.
			this.ClientSize = new Size(403, 245);
			this.Show();
			this.Opacity = 0.25;
			this.Opacity = 0.5;
			this.Opacity = 0.75;
			this.Opacity = 1.0;
			this.bGW_Download.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the worker thread, so changes to controls go through Invoke. Exceptions thrown
		/// before the try block are captured by BackgroundWorker and passed to the completion
		/// handler, which ignores e.Error and exits.
		/// </summary>
		private void bGW_Download_DoWork(object sender, DoWorkEventArgs e)
		{
			XmlNode updateNode = null;
			XmlNode configNode = null;
			XmlDocument updateDocument = null;
			WebClient webClient = null;
			XmlDocument configDocument = null;
			this.bGW_Download.ReportProgress(33);
			configDocument = new XmlDocument();
			configDocument.Load("APPS\\Config.xml");
			configNode = configDocument.SelectSingleNode("Config");
			// Config must hold Update as its sixth child and the current version as its fifth.
			if (configNode.ChildNodes[5].Name == "Update")
			{
				if (configNode.ChildNodes[5].InnerText == "true")
				{
					try
					{
						webClient = new WebClient();
						if (this.WR8_VIP == "1")
						{
							webClient.DownloadFile("http://downloads.example/uploads/1/4/0/2/14027261/update_vip.xml", "APPS\\Update.xml");
						}
						else
						{
							webClient.DownloadFile("http://downloads.example/uploads/1/4/0/2/14027261/update.xml", "APPS\\Update.xml");
						}
						updateDocument = new XmlDocument();
						// With no resolver, the downloaded notice cannot pull in external
						// resources while it loads.
						updateDocument.XmlResolver = null;
						updateDocument.Load("APPS\\Update.xml");
						updateNode = updateDocument.SelectSingleNode("Update");
						// The notice's first child is its version. If it equals the configured
						// one, or is "none", there is no update and the form exits.
						if (updateNode.ChildNodes[0].InnerText != configNode.ChildNodes[4].InnerText + "")
						{
							if (updateNode.ChildNodes[0].InnerText != "none")
							{
								this.Invoke((MethodInvoker)delegate { this.Updates_TextBox_Version.Text = "  " + updateNode.ChildNodes[0].InnerText; });
								if (this.WR8_VIP != "1")
								{
									DialogResult dialogResult = MessageBox.Show(" Do you want to open the WinReducer Website to download the update ?", "NEW UPDATE", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
									if (dialogResult == DialogResult.Yes)
									{
										try
										{
											Process.Start("http://downloads.example/download.html");
										}
										catch (Exception ex)
										{
											MessageBox.Show("An error has been detected :\n\n" + ex.Message + "", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
										}
									}
									else
									{
										this.Update_Exit();
									}
								}
								else
								{
									this.Invoke((MethodInvoker)delegate { this.ClientSize = new Size(403, 383); });
									DialogResult dialogResult = MessageBox.Show(" Do you want to proceed to download ?", "NEW UPDATE", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
									if (dialogResult == DialogResult.Yes)
									{
										WebClient zipClient = new WebClient();
										this.Invoke((MethodInvoker)delegate { this.Text = "Downloading Updates ... Please wait ..."; });
										this.bGW_Download.ReportProgress(33);
										// For example, a version of "1.2 (alpha)" gives
										// "WinReducer8_1.2.zip". The relative name resolves
										// against the current directory, which the success message
										// then shows.
										string zipName = "WinReducer8_" + updateNode.ChildNodes[0].InnerText.Replace(" (alpha)", "") + ".zip";
										// Rejecting separators and invalid characters keeps the
										// zip inside the current directory.
										if (zipName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || Path.GetFileName(zipName) != zipName)
										{
											throw new InvalidDataException("The version in the update notice is not a valid file name.");
										}
										if (File.Exists(zipName))
										{
											File.Delete(zipName);
										}
										zipClient.DownloadFile("http://downloads.example/uploads/1/4/0/2/14027261/winreducer8.zip", zipName);
										this.bGW_Download.ReportProgress(33);
										MessageBox.Show("Exit and launch the new build from this folder :\n\n\"" + Directory.GetCurrentDirectory() + "\"", "DOWNLOADED SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
									else
									{
										this.Update_Exit();
									}
								}
							}
							else
							{
								this.Update_Exit();
							}
						}
						else
						{
							this.Update_Exit();
						}
					}
					catch (Exception)
					{
						if (File.Exists("APPS/Update.xml"))
						{
							File.Delete("APPS/Update.xml");
						}
						this.BGW = "0";
						MessageBox.Show("WinReducer 8 encountered a problem connecting server !\n\n Please try again later, Sorry for the inconvenient ...", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.BeginInvoke(new MethodInvoker(this.Close));
					}
				}
				else
				{
					this.Update_Exit();
				}
			}
			else
			{
				this.Update_Exit();
			}
		}

		/// <summary>
		/// Each report advances the bar by 33 whatever percentage was passed. Three reports reach
		/// 99, and completion sets 100.
		/// </summary>
		private void bGW_Download_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.Updates_ProgressBar.Minimum = 0;
			this.Updates_ProgressBar.Maximum = 100;
			this.Updates_ProgressBar.Step = 33;
			this.Updates_ProgressBar.PerformStep();
		}

		private void bGW_Download_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (File.Exists("APPS/Update.xml"))
			{
				File.Delete("APPS/Update.xml");
			}
			this.BGW = "0";
			this.Updates_ProgressBar.Value = 100;
			this.Update_Exit();
		}

		/// <summary>
		/// When called from the worker, it re-queues itself on the UI thread. BGW is reset before
		/// Close so FormClosing does not cancel it.
		/// </summary>
		private void Update_Exit()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(this.Update_Exit));
				return;
			}
			if (File.Exists("APPS/Update.xml"))
			{
				File.Delete("APPS/Update.xml");
			}
			this.BGW = "0";
			this.Opacity = 0.0;
			this.Close();
		}
	}
}
