/*
 * Shows a fixed text label in a Windows Mobile form and resizes it to fit the device screen. When
 * the user presses Back or the form closes, it sets static flags on Weather, opens a new Weather
 * form and disposes this one. Each resize first checks the orientation from the primary screen's
 * bounds and then looks for an exact match on the device's pixel dimensions. Any size that does
 * not match shows a message and ends the application.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WeatherForecast
{
    public class About : Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Checked only in the 640x480 landscape case of About_Resize, where a true value leaves
        /// the label's size and position as they are.
        /// </summary>
        public static bool landscape = false;
        public static bool portrait = false;
        public static bool once = false;
        public static bool abt = true;
        public About()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Frees the designer's component container, if one was created, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Wires the Back menu item and the Resize, Closing and Load handlers. The 240x268 client
        /// size equals the label size used for a 240x320 portrait device.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Back";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 63);
            this.label1.Text = "\r\nDevloped by:Valtano\r\nVersion:2.0.0\r\n\r\n\r\n\r\n\r\nContact@vendor.example\r\nSupport@vendor.example\r\n\r\n\r\n";
            this.label1.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
            // 
            // About
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "About";
            this.Text = "WeatherForecast";
            this.Resize += new System.EventHandler(this.About_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.About_Closing);
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #region Default
        /// <summary>
        /// Resizing the label and also setting it's position on the screen
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void About_Resize(object sender, EventArgs e)
        {
            // The background colour is set again on every resize, whatever size branch follows.
            label1.BackColor = Color.FromArgb(119, 164, 177);
            // Orientation comes from the primary screen's bounds, while the inner checks use the
            // device's physical pixels. For example, a 480x640 device in portrait falls into the
            // second branch and gets a 480x536 label.
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                if ((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 320 && WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 240))
                {


                    label1.Location = new Point(0, 0);
                    label1.Size = new Size(320, 188);
                }
                else if ((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 640 && WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 480))
                {
                    // On a 640x480 landscape device the label is only resized while
                    // About.landscape is false.
                    if (landscape == false)
                    {
                        label1.Location = new Point(0, 0);
                        label1.Size = new Size(640, 376);
                    }
                }
                else
                {
                    // Any landscape size other than 320x240 or 640x480 ends the application here;
                    // the portrait and square branches below do the same for their own sizes.
                    MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@vendor.example.");
                    Application.Exit();
                }
            }
            else if (Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
            {

                if ((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 240 && WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 320))
                {

                    label1.Location = new Point(0, 0);
                    label1.Size = new Size(240, 268);
                }
                else if ((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 480 && WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 640))
                {
                    label1.Location = new Point(0, 0);
                    label1.Size = new Size(480, 536);
                }
                else
                {
                    MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@vendor.example.");
                    Application.Exit();
                }
            }
            else if (Screen.PrimaryScreen.Bounds.Width == Screen.PrimaryScreen.Bounds.Height)
            {

                // Square screens support only 320x320 and 240x240. The label height is reduced to
                // 250 and 188 respectively.
                if ((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 320 && WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 320))
                {

                    label1.Location = new Point(0, 0);
                    label1.Size = new Size(320, 250);
                }
                else if ((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 240 && WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 240))
                {
                    label1.Location = new Point(0, 0);
                    label1.Size = new Size(240, 188);
                }
                else
                {
                    MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@vendor.example.");
                    Application.Exit();
                }
            }

        }
        /// <summary>
        /// Before closing the window, set the orientation flags and return to the main window
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CancelEventArgs</param>
        private void About_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A wider-than-tall screen sets Weather.portrait to true and Weather.landscape to
            // false; any other shape does the reverse and also clears Weather.lands.
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                Weather.landscape = false;
                Weather.portrait = true;
            }
            else
            {
                Weather.portrait = false;
                Weather.lands = false;
                Weather.landscape = true;
            }
            // These resets and the orientation flags are assigned before the new Weather form is
            // constructed, so they are already in place when it is created and shown.
            Weather.once = false;
            Weather.i = 0;
            Weather.onetime = false;
          
            Weather a = new Weather();

            a.Show();
            base.Dispose();
            this.Close();
            GC.Collect();
        }

        #endregion

       
        /// <summary>
        /// Runs the same steps as About_Closing, but resets Weather.once, i and onetime before
        /// setting the orientation flags instead of after.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            Weather.once = false;
            Weather.i = 0;
            Weather.onetime = false;
           
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                Weather.landscape = false;
                Weather.portrait = true;
            }
            else
            {
                Weather.portrait = false;
                Weather.lands = false;
                Weather.landscape = true;
            }
            Weather a = new Weather();
            a.Show();
            base.Dispose();
            this.Close();
            GC.Collect();
        }

        private void About_Load(object sender, EventArgs e)
        {


        }

        private void label1_ParentChanged(object sender, EventArgs e)
        {

        }



    }
}
