/*
 * Shows a fixed-size notice window with two red, read-only warning boxes and a group of status
 * labels and pictures that start hidden. The form is built at zero opacity and hidden while it
 * loads. The load handler then reads APPS\Config.xml and closes the window unseen if any EasterEgg
 * element's inner XML equals "Hide Splash Screen". Otherwise it reveals the status indicators and
 * shows the form. If reading the file throws, the form is shown with the indicators still hidden.
 */
namespace Win8Reducer {
    using System;
    using System.Resources;
    using System.Security.Principal;
    using System.Windows.Forms;
    using System.Xml;
    using System.Drawing;
    using System.Runtime.InteropServices;
    
    public class Form0 : Form {
        private Button Splash_Button_OK;
        private RichTextBox Splash_RichTextBox_Warning_1;
        private GroupBox Splash_GroupBox;
        private PictureBox Splash_PictureBox_ConfigReady;
        private PictureBox Splash_PictureBox_CompatibleSystem;
        private Label Splash_Label_ConfigReady;
        private Label Splash_Label_CompatibleSystem;
        private RichTextBox Splash_RichTextBox_Warning_2;
        private System.ComponentModel.Container components;
        /// <summary>
        /// If InitializeComponent throws, the finally block disposes the base form so partly
        /// created controls are released, and the exception still propagates to the caller.
        /// </summary>
        public Form0() {
            Boolean initialized = false;
            try {
                InitializeComponent();
                initialized = true;
            }
            finally {
                if (initialized == false) {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Called only from Dispose(true), so managed components are released on explicit disposal
        /// and not during finalization.
        /// </summary>
        private void DisposeComponents() {
            if ((this.components != null)) {
                System.IDisposable disposable = this.components;
                if ((disposable != null)) {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Equal minimum and maximum sizes of 388x490 lock the window size, and zero opacity keeps
        /// it invisible until Form0_Load decides whether to show it.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = null;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(Form0));
            this.Splash_Button_OK = new System.Windows.Forms.Button();
            this.Splash_RichTextBox_Warning_1 = new System.Windows.Forms.RichTextBox();
            this.Splash_GroupBox = new System.Windows.Forms.GroupBox();
            this.Splash_PictureBox_ConfigReady = new System.Windows.Forms.PictureBox();
            this.Splash_PictureBox_CompatibleSystem = new System.Windows.Forms.PictureBox();
            this.Splash_Label_ConfigReady = new System.Windows.Forms.Label();
            this.Splash_Label_CompatibleSystem = new System.Windows.Forms.Label();
            this.Splash_RichTextBox_Warning_2 = new System.Windows.Forms.RichTextBox();
            this.Splash_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Splash_PictureBox_ConfigReady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Splash_PictureBox_CompatibleSystem)).BeginInit();
            this.SuspendLayout();

            //
            //Splash_Button_OK
            //
            this.Splash_Button_OK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            System.Drawing.Point buttonLocation = new System.Drawing.Point(143, 402);
            this.Splash_Button_OK.Location = buttonLocation;
            this.Splash_Button_OK.Name = "Splash_Button_OK";
            System.Drawing.Size buttonSize = new System.Drawing.Size(79, 30);
            this.Splash_Button_OK.Size = buttonSize;
            this.Splash_Button_OK.TabIndex = 0;
            this.Splash_Button_OK.Text = "OK";
            this.Splash_Button_OK.UseVisualStyleBackColor = true;
            this.Splash_Button_OK.Click += new System.EventHandler(this.Splash_Button_OK_Click);

            //
            //Splash_RichTextBox_Warning_1
            //
            System.Drawing.Color warning1BackColor = System.Drawing.Color.Red;
            this.Splash_RichTextBox_Warning_1.BackColor = warning1BackColor;
            this.Splash_RichTextBox_Warning_1.Font = new System.Drawing.Font("Consolas", 8F);
            System.Drawing.Color warning1ForeColor = System.Drawing.Color.White;
            this.Splash_RichTextBox_Warning_1.ForeColor = warning1ForeColor;
            System.Drawing.Point warning1Location = new System.Drawing.Point(13, 12);
            this.Splash_RichTextBox_Warning_1.Location = warning1Location;
            this.Splash_RichTextBox_Warning_1.Name = "Splash_RichTextBox_Warning_1";
            this.Splash_RichTextBox_Warning_1.ReadOnly = true;
            System.Drawing.Size warning1Size = new System.Drawing.Size(345, 100);
            this.Splash_RichTextBox_Warning_1.Size = warning1Size;
            this.Splash_RichTextBox_Warning_1.TabIndex = 1;
            this.Splash_RichTextBox_Warning_1.Text = "\n THIS SOFTWARE IS AN ALPHA VERSION !\n  \n    DO NOT USE IT FOR PRODUCTION !";
            this.Splash_RichTextBox_Warning_1.ZoomFactor = 1.25F;

            //
            //Splash_GroupBox
            //
            this.Splash_GroupBox.Controls.Add(this.Splash_PictureBox_ConfigReady);
            this.Splash_GroupBox.Controls.Add(this.Splash_PictureBox_CompatibleSystem);
            this.Splash_GroupBox.Controls.Add(this.Splash_Label_ConfigReady);
            this.Splash_GroupBox.Controls.Add(this.Splash_Label_CompatibleSystem);
            this.Splash_GroupBox.Font = new System.Drawing.Font("Consolas", 7F);
            System.Drawing.Point groupBoxLocation = new System.Drawing.Point(13, 224);
            this.Splash_GroupBox.Location = groupBoxLocation;
            this.Splash_GroupBox.Name = "Splash_GroupBox";
            System.Drawing.Size groupBoxSize = new System.Drawing.Size(345, 168);
            this.Splash_GroupBox.Size = groupBoxSize;
            this.Splash_GroupBox.TabIndex = 6;
            this.Splash_GroupBox.TabStop = false;

            //
            //Splash_PictureBox_ConfigReady
            //
            this.Splash_PictureBox_ConfigReady.Image = ((System.Drawing.Image)(resources.GetObject("Splash_PictureBox_ConfigReady.Image")));
            System.Drawing.Point configReadyPictureLocation = new System.Drawing.Point(257, 92);
            this.Splash_PictureBox_ConfigReady.Location = configReadyPictureLocation;
            this.Splash_PictureBox_ConfigReady.Name = "Splash_PictureBox_ConfigReady";
            System.Drawing.Size configReadyPictureSize = new System.Drawing.Size(51, 50);
            this.Splash_PictureBox_ConfigReady.Size = configReadyPictureSize;
            this.Splash_PictureBox_ConfigReady.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Splash_PictureBox_ConfigReady.TabIndex = 9;
            this.Splash_PictureBox_ConfigReady.TabStop = false;
            this.Splash_PictureBox_ConfigReady.Visible = false;

            //
            //Splash_PictureBox_CompatibleSystem
            //
            this.Splash_PictureBox_CompatibleSystem.Image = ((System.Drawing.Image)(resources.GetObject("Splash_PictureBox_CompatibleSystem.Image")));
            System.Drawing.Point compatibleSystemPictureLocation = new System.Drawing.Point(257, 26);
            this.Splash_PictureBox_CompatibleSystem.Location = compatibleSystemPictureLocation;
            this.Splash_PictureBox_CompatibleSystem.Name = "Splash_PictureBox_CompatibleSystem";
            System.Drawing.Size compatibleSystemPictureSize = new System.Drawing.Size(51, 50);
            this.Splash_PictureBox_CompatibleSystem.Size = compatibleSystemPictureSize;
            this.Splash_PictureBox_CompatibleSystem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Splash_PictureBox_CompatibleSystem.TabIndex = 8;
            this.Splash_PictureBox_CompatibleSystem.TabStop = false;
            this.Splash_PictureBox_CompatibleSystem.Visible = false;

            //
            //Splash_Label_ConfigReady
            //
            this.Splash_Label_ConfigReady.AutoSize = true;
            this.Splash_Label_ConfigReady.Font = new System.Drawing.Font("Consolas", 8F);
            System.Drawing.Point configReadyLabelLocation = new System.Drawing.Point(40, 111);
            this.Splash_Label_ConfigReady.Location = configReadyLabelLocation;
            this.Splash_Label_ConfigReady.Name = "Splash_Label_ConfigReady";
            System.Drawing.Size configReadyLabelSize = new System.Drawing.Size(200, 17);
            this.Splash_Label_ConfigReady.Size = configReadyLabelSize;
            this.Splash_Label_ConfigReady.TabIndex = 7;
            this.Splash_Label_ConfigReady.Text = "- Configuration Ready : ";
            this.Splash_Label_ConfigReady.Visible = false;

            //
            //Splash_Label_CompatibleSystem
            //
            this.Splash_Label_CompatibleSystem.AutoSize = true;
            this.Splash_Label_CompatibleSystem.Font = new System.Drawing.Font("Consolas", 8F);
            System.Drawing.Point compatibleSystemLabelLocation = new System.Drawing.Point(39, 44);
            this.Splash_Label_CompatibleSystem.Location = compatibleSystemLabelLocation;
            this.Splash_Label_CompatibleSystem.Name = "Splash_Label_CompatibleSystem";
            System.Drawing.Size compatibleSystemLabelSize = new System.Drawing.Size(200, 17);
            this.Splash_Label_CompatibleSystem.Size = compatibleSystemLabelSize;
            this.Splash_Label_CompatibleSystem.TabIndex = 6;
            this.Splash_Label_CompatibleSystem.Text = "- Compatible System   : ";
            this.Splash_Label_CompatibleSystem.Visible = false;

            //
            //Splash_RichTextBox_Warning_2
            //
            System.Drawing.Color warning2BackColor = System.Drawing.Color.Red;
            this.Splash_RichTextBox_Warning_2.BackColor = warning2BackColor;
            this.Splash_RichTextBox_Warning_2.Font = new System.Drawing.Font("Consolas", 8F);
            System.Drawing.Color warning2ForeColor = System.Drawing.Color.White;
            this.Splash_RichTextBox_Warning_2.ForeColor = warning2ForeColor;
            System.Drawing.Point warning2Location = new System.Drawing.Point(13, 118);
            this.Splash_RichTextBox_Warning_2.Location = warning2Location;
            this.Splash_RichTextBox_Warning_2.Name = "Splash_RichTextBox_Warning_2";
            this.Splash_RichTextBox_Warning_2.ReadOnly = true;
            System.Drawing.Size warning2Size = new System.Drawing.Size(345, 100);
            this.Splash_RichTextBox_Warning_2.Size = warning2Size;
            this.Splash_RichTextBox_Warning_2.TabIndex = 7;
            this.Splash_RichTextBox_Warning_2.Text = "\n   WinReducer 8 is not compatible\n\n   with downloadable upgrade ISO !";
            this.Splash_RichTextBox_Warning_2.ZoomFactor = 1.25F;

            //
            //Form0
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            System.Drawing.Size formClientSize = new System.Drawing.Size(366, 439);
            this.ClientSize = formClientSize;
            this.Controls.Add(this.Splash_RichTextBox_Warning_2);
            this.Controls.Add(this.Splash_GroupBox);
            this.Controls.Add(this.Splash_RichTextBox_Warning_1);
            this.Controls.Add(this.Splash_Button_OK);
            this.Font = new System.Drawing.Font("Consolas", 8F);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            System.Drawing.Size formMaximumSize = new System.Drawing.Size(388, 490);
            this.MaximumSize = formMaximumSize;
            this.MinimizeBox = false;
            System.Drawing.Size formMinimumSize = new System.Drawing.Size(388, 490);
            this.MinimumSize = formMinimumSize;
            this.Name = "Form0";
            this.Opacity = 0;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "INFORMATIONS";
            this.Load += new System.EventHandler(this.Form0_Load);
            this.Splash_GroupBox.ResumeLayout(false);
            this.Splash_GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Splash_PictureBox_ConfigReady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Splash_PictureBox_CompatibleSystem)).EndInit();
            this.ResumeLayout(false);

        }
        private void Form0_Load(object sender, System.EventArgs e) {
            int i;
            
            XmlNodeList easterEggNodes = null;
            XmlDocument configDocument = null;
            String S_TestHideSplash = null;
            // Hiding here, along with the zero opacity, stops the window from flashing before the
            // config check finishes.
            this.Hide();
            try {
                configDocument = new XmlDocument();
                // The path is relative, so it resolves against the current working directory. A
                // missing or malformed file throws, and the catch shows the notice without the
                // status indicators.
                configDocument.Load("APPS\\Config.xml");
                easterEggNodes = configDocument.GetElementsByTagName("EasterEgg");
                // A single match is enough to set the flag, and later non-matching elements never
                // clear it.
                for (i = 0; (i < easterEggNodes.Count); i = (i + 1)) {
                    if (((easterEggNodes.Count > 0) 
                                && (easterEggNodes.Item(i).InnerXml == "Hide Splash Screen"))) {
                        S_TestHideSplash = "1";
                    }
                }
                if ((S_TestHideSplash != "1")) {
                    this.Splash_Label_CompatibleSystem.Visible = true;
                    this.Splash_PictureBox_CompatibleSystem.Visible = true;
                    this.Splash_Label_ConfigReady.Visible = true;
                    this.Splash_PictureBox_ConfigReady.Visible = true;
                    this.Opacity = 1;
                    this.Show();
                }
                else {
                    this.Close();
                }
            }
            catch (Exception) {
                this.Opacity = 1;
                this.Show();
            }
        }
        private void Splash_Button_OK_Click(object sender, System.EventArgs e) {
            this.Close();
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // base.Dispose sits in a finally block, so the form's own cleanup still runs even if
            // DisposeComponents throws.
            if (disposing) {
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(disposing);
                }
            }
            else {
                base.Dispose(disposing);
            }
        }
    }
}
