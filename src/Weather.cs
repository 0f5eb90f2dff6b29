using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using WindowsMobile.Utilities;

namespace WeatherForecast
{
    /// <summary>
    /// The main screen. It shows the city, temperature and conditions of the last reply that
    /// ChangeCity saved, and its menu leads to ChangeCity and About.
    /// </summary>
    public class Weather : Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These flags are static: the other screens set them before each new Weather.
        /// </summary>
        public static bool landscape = false;
        public static bool portrait = false;
        public static bool lands = false;
        public static bool once = false;
        public static bool onetime = false;
        public static bool weafret = false;
        public static int i = 0;
        public static int k = 0;

        public Weather()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Change City";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.menuItem4);
            this.menuItem2.Text = "Menu";
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "About";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Exit";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Weather
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(119, 164, 177);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "Weather";
            this.Text = "WeatherForecast";
            this.Resize += new System.EventHandler(this.Weather_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Weather_Closing);
            this.Load += new System.EventHandler(this.Weather_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Shows the city, temperature and conditions from the reply that ChangeCity saved.
        /// </summary>
        private void Weather_Load(object sender, EventArgs e)
        {
            StreamReader sr = File.OpenText(@"\Windows\mm2\Weather\Wather_Second.txt");
            string t = sr.ReadToEnd();
            sr.Close();
            label1.Text = ReadTag(t, "City");
            label2.Text = ReadTag(t, "Temperature");
            if (label2.Text != "")
            {
                label2.Text = label2.Text + " °C";
            }
            label3.Text = ReadTag(t, "Condition");
        }

        /// <summary>
        /// The text between the first &lt;name&gt; and &lt;/name&gt;, or "" where either is missing.
        /// </summary>
        private static string ReadTag(string t, string name)
        {
            int index1 = t.IndexOf("<" + name + ">");
            int index2 = t.IndexOf("</" + name + ">");
            if (index1 == -1 || index2 < index1)
            {
                return "";
            }
            // Mid is 1-based: the content starts one past the tag's name and its two brackets.
            index1 = index1 + name.Length + 3;
            return Strings.Mid(t, index1, (index2 + 1) - index1);
        }

        /// <summary>
        /// The layout for the device's exact pixel size, applied once per orientation. Any size not
        /// listed here shows the message and ends the whole application.
        /// </summary>
        private void Weather_Resize(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                if (DeviceScreen.PixelDimensions.Width == 320 && DeviceScreen.PixelDimensions.Height == 240)
                {
                    if (landscape == false)
                    {
                        SetLayout(320, 1, sender, e);
                    }
                }
                else if (DeviceScreen.PixelDimensions.Width == 640 && DeviceScreen.PixelDimensions.Height == 480)
                {
                    if (landscape == false)
                    {
                        SetLayout(640, 2, sender, e);
                    }
                }
                else
                {
                    MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@vendor.example.");
                    Application.Exit();
                }
            }
            else if (Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
            {
                if (DeviceScreen.PixelDimensions.Width == 240 && DeviceScreen.PixelDimensions.Height == 320)
                {
                    if (portrait == false)
                    {
                        SetLayout(240, 1, sender, e);
                    }
                }
                else if (DeviceScreen.PixelDimensions.Width == 480 && DeviceScreen.PixelDimensions.Height == 640)
                {
                    if (portrait == false)
                    {
                        SetLayout(480, 2, sender, e);
                    }
                }
                else
                {
                    MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@vendor.example.");
                    Application.Exit();
                }
            }
            else
            {
                if (DeviceScreen.PixelDimensions.Width == 320 && DeviceScreen.PixelDimensions.Height == 320)
                {
                    if (portrait == false)
                    {
                        SetLayout(320, 1, sender, e);
                    }
                }
                else if (DeviceScreen.PixelDimensions.Width == 240 && DeviceScreen.PixelDimensions.Height == 240)
                {
                    if (portrait == false)
                    {
                        SetLayout(240, 1, sender, e);
                    }
                }
                else
                {
                    MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@vendor.example.");
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Lays the three labels across the screen's width, at double size on the double-resolution
        /// screens, and records the orientation. Each layout after the first reloads the reply.
        /// </summary>
        private void SetLayout(int width, int scale, object sender, EventArgs e)
        {
            landscape = Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height;
            portrait = !landscape;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F * scale, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(0, 20 * scale);
            this.label1.Size = new System.Drawing.Size(width, 30 * scale);
            this.label2.Font = new System.Drawing.Font("Tahoma", 22F * scale, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(0, 60 * scale);
            this.label2.Size = new System.Drawing.Size(width, 50 * scale);
            this.label3.Font = new System.Drawing.Font("Tahoma", 11F * scale, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(0, 120 * scale);
            this.label3.Size = new System.Drawing.Size(width, 30 * scale);
            if (once)
            {
                Weather_Load(sender, e);
            }
            once = true;
        }

        /// <summary>
        /// Change City: ChangeCity starts from its own flags, so its layout is applied anew.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            ChangeCity.landscape = false;
            ChangeCity.portrait = false;
            ChangeCity.once = false;
            ChangeCity c = new ChangeCity();
            c.Show();
            // Disposing first means that this form's Closing, which ends the program, does not run.
            this.Dispose();
            this.Close();
            GC.Collect();
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            About a = new About();
            a.Show();
            this.Dispose();
            this.Close();
            GC.Collect();
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            Program.exiting = true;
            Application.Exit();
        }

        private void Weather_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing the main screen ends the whole application, as UserRegistration_Closing does.
            if (Program.exiting == false)
            {
                Program.exiting = true;
                Application.Exit();
            }
        }
    }
}
