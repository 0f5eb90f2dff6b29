using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Status;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using WindowsMobile.Utilities;

namespace WeatherForecast {
public class ChangeCity : System.Windows.Forms.Form {
		public static int index1 = 0;
		public static int index2 = 0;
		public static int index3 = 0;
		public static int index4 = 0;
		public static int index5 = 0;
		public static int index6 = 0;
        // Arrow-key focus position: 0 the city box, 1 the query button.
        public static int focus = 0;
		public static string ss = null;
		public static string t = null;
		private StreamReader sr;
		public static string orien = null;
		public static string labetext;

		public static bool landscape = false;
		public static bool portrait = false;
		public static bool chc = true;
        public static bool once = false;
        private System.Windows.Forms.MainMenu mainMenu1;
        private PictureBox pictureBox1;
        internal TextBox TextBox1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox6;
        private Timer timer1;
        private Label label1;
        private MenuItem menuItem1;
        private TextBox textBox2;
        private InputPanel inputPanel1;

        private Weather dr = new Weather();
        public static string expi = null;
        public static string notid = null;
						
private System.ComponentModel.IContainer components = null;
public ChangeCity() {
			InitializeComponent();

}

public void ShowTopBar()
{
				if(File.Exists("\\Windows\\mm2\\Weather\\Navigation\\TOPBAR.txt"))
				{
					sr = File.OpenText("\\Windows\\mm2\\Weather\\Navigation\\TOPBAR.txt");
					t = sr.ReadToEnd();
					sr.Close();
					index1 = t.IndexOf("<NotificationID>");
					index2 = t.IndexOf("</NotificationID>");
					if(index1 != -1)
					{
						index2 = index2 + 1;
						if(index2 > index1)
						{
							index1 = index1 + 17;
							notid = Strings.Mid(t, index1, index2 - index1);

							if(notid == "0")
							{
								index3 = t.IndexOf("UserNotification");
								index4 = t.IndexOf("/UserNotification");
								if(index3 > 0 && index4 > index3)
								{
									index3 = index3 + 18;
									string ntext;
									ntext = Strings.Mid(t, index3, index4 - index3);
									label1.Text = " " + ntext;
									timer1.Enabled = false;
								}
							}
							else
							{
								if(notid == "1")
								{
									index1 = t.IndexOf("AdText");
									index2 = t.IndexOf("/AdText");
									index1 = index1 + 8;
									if(index1 > 0 && index2 > index1)
									{
										string atext;
										atext = Strings.Mid(t, index1, index2 - index1);
										label1.Text = " " + atext;
										timer1.Enabled = false;
									}
								}
								else
								{
									if(notid == "2")
									{
										index3 = t.IndexOf("UserNotification");
										index4 = t.IndexOf("/UserNotification");
										if(index3 > 0 && index4 > index3)
										{
											index3 = index3 + 18;
											string ntext;
											ntext = Strings.Mid(t, index3, index4 - index3);
											label1.Text = " " + ntext;
											timer1.Enabled = false;
										}

									}
								}
							}
						}
					}
					else
					{
						label1.Text = " " + t.Trim();
						timer1.Enabled = false;
					}
				}
}

private void ChangeCity_Load(object sender, EventArgs e) {
			ShowTopBar();
			textBox2.Hide();
			pictureBox4.Hide();
			inputPanel1.Enabled = true;
}

private void timer1_Tick(object sender, System.EventArgs e) {
      scrolltext();
}

public void scrolltext() {
          StringBuilder text = new StringBuilder(label1.Text);
          text.Append(text[0]);
          text.Remove(0, 1);
          label1.Text = text.ToString();
}

private void ChangeCity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      	if(e.KeyCode == System.Windows.Forms.Keys.Up) {
       		switch(focus) {
        			case 0:
             				focus = 0;
             				break;
        			case 1:
             				TextBox1.Text = textBox2.Text;
            				TextBox1.Show();
             				TextBox1.Focus();
             				textBox2.Hide();
             				pictureBox4.Hide();
             				pictureBox6.Show();
             				focus = 0;
             				break;
        		}
      		}
      	if(e.KeyCode == System.Windows.Forms.Keys.Down) {
			switch(focus) {
				case 0:
					textBox2.Text = TextBox1.Text;
					TextBox1.Hide();
					textBox2.Show();
					if(TextBox1.Text == "") {
						MessageBox.Show("Enter city name");
						focus = 0;
					} else {
						pictureBox6.Hide();
						pictureBox4.Show();
						focus = 1;
					}
					break;
				case 1:
					focus = 1;
					break;
				}
      		}
      	if(e.KeyCode == System.Windows.Forms.Keys.Left) {
      		}
      	if(e.KeyCode == System.Windows.Forms.Keys.Right) {
		}
		if(e.KeyCode == System.Windows.Forms.Keys.Return) {
			if(pictureBox4.Visible == true) {
				inputPanel1.Enabled = false;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				this.ChangeCityQuery();
			}
		}
	}

private void menuItem1_Click(object sender, System.EventArgs e) {
			Weather.onetime = false;
        		timer1.Enabled = false;
			chc = false;
			inputPanel1.Enabled = false;
			Weather.once = false;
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
			Weather.weafret = true;
			Weather wf = new Weather();
			wf.Show();
			this.Dispose();
			this.Close();
			GC.Collect();
			
}

private void pictureBox6_Click(object sender, System.EventArgs e) {
			inputPanel1.Enabled = false;
			if(TextBox1.Text == "") {
				System.Windows.Forms.MessageBox.Show("Enter city name");
				focus = 0;
				TextBox1.Focus();
			} else {
                textBox2.Text = TextBox1.Text;
				TextBox1.Hide();
				textBox2.Show();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				ChangeCityQuery();
			}
}

private void pictureBox4_Click(object sender, System.EventArgs e) {
			inputPanel1.Enabled = false;
			if(TextBox1.Text == "") {
				MessageBox.Show("Enter city name");
				focus = 0;
				TextBox1.Focus();
			} else {
				textBox2.Text = TextBox1.Text;
				TextBox1.Hide();
				textBox2.Show();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				ChangeCityQuery();
			}
}

public void ChangeCityQuery()
{
			Weather.onetime = false;
			string city = null;
	
	if (SystemState.ConnectionsCount > 0)
	{
					File.Copy("\\Windows\\mm2\\Weather\\Wather_Second.txt", "\\Windows\\mm2\\Weather\\Copied.txt", true);
					city = TextBox1.Text;
						string url = Program.url + "/wather.asp";
						string query = "?imeiNo=" + Program.imeis + "&imsiNo=" + Program.imsis + "&city=" + Uri.EscapeDataString(city);
						url = url + query;
	 	try
	 	{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			
	    		switch (response.StatusCode)
			{
                        		case HttpStatusCode.OK:				    
	    				Stream receiveStream = response.GetResponseStream();	
	    				Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
	    				StreamReader readStream = new StreamReader(receiveStream, encode);
						string reply;
						reply = readStream.ReadToEnd();
						if(reply.IndexOf("<error>") != -1 && reply.IndexOf("</error>") != -1)
						{
							t = reply;
							index1 = t.IndexOf("<error>");
							index1 = index1 + 8;
							index2 = t.IndexOf("</error>");
							index2 = index2 + 1;
							string strerror;
							strerror = Strings.Mid(t, index1, index2 - index1);
							MessageBox.Show(strerror, "Service Expired");
							Cursor.Current = Cursors.Default;
						}
						else
						{
							expi = "true";
					  			string cchange;
					  			cchange = "\\Windows\\mm2\\Weather\\Wather_Second.txt";
							FileStream changecity = new FileStream(cchange, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
					  			StreamWriter usrch = new StreamWriter(changecity);
							usrch.WriteLine(reply);
							usrch.Close();
							changecity.Close();
						}
						break;

                        		case HttpStatusCode.MovedPermanently:
                        		case HttpStatusCode.Found:
                            			throw new Exception(string.Format("Unable to read response content.  URL has moved. StatusCode={0}.", response.StatusCode));
                        		case HttpStatusCode.NotFound:
                            			throw new Exception(string.Format("Unable to read response content. URL not found. StatusCode={0}.", response.StatusCode));
                        		default:
                            			throw new Exception(string.Format("Unable to read response content. StatusCode={0}.", response.StatusCode));
			}
					response.Close();
	if(expi == "true")
	{
		CreateAdBar();
			sr = File.OpenText("\\Windows\\mm2\\Weather\\Wather_Second.txt");
			t = sr.ReadToEnd();
			sr.Close();
			
			index3 = t.IndexOf("<error>");
				if(index3 != -1)
				{
					index3 = index3 + 8;
					index4 = t.IndexOf("</error>") + 1;
					index5 = index4 - index3;
					string info;
					info = Strings.Mid(t, index3, index5);
					chc = false;
					Cursor.Current = Cursors.Default;
					MessageBox.Show(info);
					TextBox1.Text = "";
					File.Delete("\\Windows\\mm2\\Weather\\Wather_Second.txt");				  
					File.Copy("\\Windows\\mm2\\Weather\\Copied.txt", "\\Windows\\mm2\\Weather\\Wather_Second.txt", true);
	
				}
				else
				{
                   			timer1.Enabled = false;
					chc = false;
					inputPanel1.Enabled = false;
					Weather.k = 0;
					Weather.once = false;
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
					Weather.weafret = true;
					Weather wf = new Weather();
					Cursor.Current = Cursors.Default;
					wf.Show();
					this.Dispose();
					this.Close();	
					GC.Collect();
				}
				sr.Close();
				expi = null;
	}
	 }
	 catch(WebException we)
	 {
               	Cursor.Current = Cursors.Default;
			switch (we.Status)
			{	
				case WebExceptionStatus.Timeout:
					chc = false;
					switch (MessageBox.Show("Request Timeout. Retry now?", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
					{
						case DialogResult.Retry:
							ChangeCityQuery();						
							break;
						case DialogResult.Cancel:
							break;						
					}
					break;
				case WebExceptionStatus.ReceiveFailure:
					chc = false;
					switch(MessageBox.Show("Remote Server did not respond. Retry now?", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
					{
						case DialogResult.Retry:
							ChangeCityQuery();						
							break;
						case DialogResult.Cancel:
							break;
					}
					break;
				default:
					chc = false;
					MessageBox.Show(we.Message, "Error");
					break;
			} 
	 }
	}
	else
	{
		chc = false;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		switch(MessageBox.Show("Internet connection not found.", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
		{
			case DialogResult.Retry:
				ChangeCityQuery();						
				break;
			case DialogResult.Cancel:
				break;
		}
	}
	File.Delete("\\Windows\\mm2\\Weather\\Copied.txt");
	chc = true;
}

public void CreateAdBar() {
		try
		{
			sr = File.OpenText("\\Windows\\mm2\\Weather\\Wather_Second.txt");
			t = sr.ReadToEnd();
			sr.Close();
			
			index5 = t.IndexOf("<Navigation>");
			index6 = t.IndexOf("</Navigation>");

			if(index5 > 0 && index6 > index5)
			{
				index5 = index5 + 13;
				string tbar;
				tbar = Strings.Mid(t, index5, index6 + 1 - index5);
				
				FileStream fss = new FileStream("\\Windows\\mm2\\Weather\\Navigation\\TOPBAR.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
				StreamWriter ssw = new StreamWriter(fss);	
				ssw.WriteLine(tbar);
				ssw.Close();
				fss.Close();
			}
			index5 = t.IndexOf("NotificationID");
			index6 = t.IndexOf("/NotificationID");
			if(index5 > 0 && index6 > index5)
			{
				index5 = index5 + 16;
				notid = Strings.Mid(t, index5, index6 - index5);

				if(notid == "0")
				{
					index3 = t.IndexOf("UserNotification");
					index4 = t.IndexOf("/UserNotification");
				if(index3 > 0 && index4 > index3)
				{
					index3 = index3 + 18;
					string ntext;
					ntext = Strings.Mid(t, index3, index4 - index3);
					label1.Text = ntext;
					FileStream fss = new FileStream("\\Windows\\mm2\\Weather\\Navigation\\usrnotify.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
					StreamWriter ssw = new StreamWriter(fss);	
					ssw.WriteLine(ntext);
					ssw.Close();
					fss.Close();
				}
			}
			else
			{
				if(notid == "1")
				{
					index1 = t.IndexOf("AdText");
					index2 = t.IndexOf("/AdText");
				if(index1 > 0 && index2 > index1)
				{
					index1 = index1 + 8;
					string atext;
					atext = Strings.Mid(t, index1, index2 - index1);
					label1.Text = atext + atext + atext;
					timer1.Enabled = true;
				}
				}
			}
		}
				
			index3 = t.IndexOf("SMSDetails");
			index4 = t.IndexOf("/SMSDetails");
			if(index3 > 0 && index4 > index3)
			{
				index3 = index3 + 12;
				string smsd;
				smsd = Strings.Mid(t, index3, index4 - index3);
			
				FileStream fsStream = new FileStream("\\Windows\\mm2\\Weather\\Navigation\\sms.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
				StreamWriter sw = new StreamWriter(fsStream);
				sw.WriteLine(smsd);
				sw.Close();
				fsStream.Close();
			}
			sr.Close();
		}
		catch
		{
		}
}

private void textBox2_GotFocus(object sender, System.EventArgs e) {
			this.TextBox1.Text = textBox2.Text;
			textBox2.Text = "";
			textBox2.Hide();
			this.TextBox1.Show();
			this.TextBox1.Focus();
			pictureBox6.Show();
			pictureBox4.Hide();
			focus = 0;	
}

private void ChangeCity_Resize(object sender, System.EventArgs e) {
			if(Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				if(DeviceScreen.PixelDimensions.Width == 320 && DeviceScreen.PixelDimensions.Height == 240)
				{
					if(landscape == false)
					{
						landscape = true;
						portrait = false;
						Bitmap background = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.landscape-Enter-city.jpg"));
						this.pictureBox1.Image = background;
						this.pictureBox1.Location = new System.Drawing.Point(0, 0);
						this.pictureBox1.Size = new System.Drawing.Size(320, 188);
						this.TextBox1.Location = new System.Drawing.Point(75, 115);
						this.TextBox1.Name = "textBox1";
						this.TextBox1.Size = new System.Drawing.Size(159, 19);
						this.TextBox1.TabIndex = 1;
					        this.textBox2.Location = new System.Drawing.Point(75, 115);
						this.textBox2.Name = "textBox2";
						this.textBox2.Size = new System.Drawing.Size(159, 19);
						this.textBox2.TabIndex = 2;
						Bitmap selection = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.landscape-change-city-selection.jpg"));
						this.pictureBox4.Image = selection;
						this.pictureBox4.Location = new System.Drawing.Point(143, 150);
						this.pictureBox4.Name = "pictureBox4";
						this.pictureBox4.Size = new System.Drawing.Size(93, 20);
						Bitmap button = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.landscapechange-city-button.jpg"));
						this.pictureBox6.Image = button;
						this.pictureBox6.Location = new System.Drawing.Point(143, 150);
						this.pictureBox6.Name = "pictureBox6";
						this.pictureBox6.Size = new System.Drawing.Size(93, 20);
					    this.timer1.Interval = 400;
					    this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
					    this.label1.BackColor = System.Drawing.SystemColors.InfoText;
					    this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
					    this.label1.Location = new System.Drawing.Point(5, 6);
					    this.label1.Name = "label1";
						this.label1.Size = new System.Drawing.Size(308, 17);
						if(once == true)
						{
							this.ChangeCity_Load(sender, e);
							
						}
							once = true;
					}
						
						pictureBox1.Visible = false;
						pictureBox1.Visible = true;

					
				}
				else
				{
					if(DeviceScreen.PixelDimensions.Width == 640 && DeviceScreen.PixelDimensions.Height == 480)
					{
						
						if(landscape == false)
						{
							landscape = true;
							portrait = false;
							Bitmap background = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.enter-city640X480.jpg"));
							this.pictureBox1.Image = background;
							this.pictureBox1.Location = new System.Drawing.Point(0, 0);
							this.pictureBox1.Size = new System.Drawing.Size(640, 376);
							this.TextBox1.Location = new System.Drawing.Point(163, 196);
							this.TextBox1.Name = "textBox1";
							this.TextBox1.Size = new System.Drawing.Size(315, 38);
							this.TextBox1.TabIndex = 1;
					        this.textBox2.Location = new System.Drawing.Point(163, 196);
						this.textBox2.Name = "textBox2";
						this.textBox2.Size = new System.Drawing.Size(315, 38);
						this.textBox2.TabIndex = 2;
							Bitmap selection = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.selectionNext640x480.jpg"));
							this.pictureBox4.Image = selection;
							this.pictureBox4.Location = new System.Drawing.Point(344, 251);
							this.pictureBox4.Name = "pictureBox4";
							this.pictureBox4.Size = new System.Drawing.Size(133, 28);
							Bitmap button = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.selectionNext640x480ws.jpg"));
							this.pictureBox6.Image = button;
							this.pictureBox6.Location = new System.Drawing.Point(344, 251);
							this.pictureBox6.Name = "pictureBox6";
							this.pictureBox6.Size = new System.Drawing.Size(133, 28);
							this.timer1.Interval = 400;
							this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
							this.label1.BackColor = System.Drawing.SystemColors.InfoText;
							this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
							this.label1.Location = new System.Drawing.Point(5, 6);
							this.label1.Name = "label1";
							this.label1.Size = new System.Drawing.Size(630, 25);
							if(once == true)
							{
								this.ChangeCity_Load(sender, e);
							}
							once = true;
						}

						pictureBox1.Visible = false;
						pictureBox1.Visible = true;
					}
				}
			}
			else
			{
				if(Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
				{
					if(DeviceScreen.PixelDimensions.Width == 240 && DeviceScreen.PixelDimensions.Height == 320)
					{
						if(portrait == false)
						{
							portrait = true;
							landscape = false;
  							Bitmap background = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.portrait-weather-entercity.jpg"));
							this.pictureBox1.Image = background;
							this.pictureBox1.Location = new System.Drawing.Point(0, 0);
							this.pictureBox1.Size = new System.Drawing.Size(240, 268);
							Bitmap selection = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.portrait-weather-selection_.jpg"));
							this.pictureBox4.Image = selection;
							this.pictureBox4.Location = new System.Drawing.Point(105, 169);
							this.pictureBox4.Name = "pictureBox4";
							this.pictureBox4.Size = new System.Drawing.Size(93, 20);
							Bitmap button = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.portrait-weather-button_07.jpg"));
							this.pictureBox6.Image = button;
							this.pictureBox6.Location = new System.Drawing.Point(105, 169);
							this.pictureBox6.Name = "pictureBox6";
							this.pictureBox6.Size = new System.Drawing.Size(93, 20);
						        this.timer1.Interval = 400;
						        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
						        this.label1.BackColor = System.Drawing.SystemColors.InfoText;
						        this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
						        this.label1.Location = new System.Drawing.Point(4, 7);
						        this.label1.Name = "label1";
							this.label1.Size = new System.Drawing.Size(232, 16);
							this.TextBox1.Location = new System.Drawing.Point(34, 136);
							this.TextBox1.Name = "textBox1";
							this.TextBox1.Size = new System.Drawing.Size(165, 21);
							this.TextBox1.TabIndex = 27;
					        this.textBox2.Location = new System.Drawing.Point(34, 136);
						this.textBox2.Name = "textBox2";
						this.textBox2.Size = new System.Drawing.Size(165, 21);
						this.textBox2.TabIndex = 28;
						if(once == true)
						{
							this.ChangeCity_Load(sender, e);
						}
							once = true;
						}

							pictureBox1.Visible = false;
							pictureBox1.Visible = true;
					}
					else
					{
						if(DeviceScreen.PixelDimensions.Width == 480 && DeviceScreen.PixelDimensions.Height == 640)
						{						
							if(portrait == false)
							{
							portrait = true;
							landscape = false;
  							Bitmap background = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.enter-citymain480X640.jpg"));
							this.pictureBox1.Image = background;
							this.pictureBox1.Location = new System.Drawing.Point(0, 0);
							this.pictureBox1.Size = new System.Drawing.Size(480, 536);
							Bitmap selection = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.selectionBtnNext480X640.jpg"));

							this.pictureBox4.Image = selection;
							this.pictureBox4.Location = new System.Drawing.Point(254, 336);
							this.pictureBox4.Name = "pictureBox4";
							this.pictureBox4.Size = new System.Drawing.Size(133, 28);
							Bitmap button = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.selectionBtnNext480X640ws.jpg"));
							this.pictureBox6.Image = button;
							this.pictureBox6.Location = new System.Drawing.Point(254, 336);
							this.pictureBox6.Name = "pictureBox6";
							this.pictureBox6.Size = new System.Drawing.Size(133, 28);
					        this.timer1.Interval = 400;
					        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
					        this.label1.BackColor = System.Drawing.SystemColors.InfoText;
					        this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
					        this.label1.Location = new System.Drawing.Point(4, 7);
					        this.label1.Name = "label1";
					        this.label1.Size = new System.Drawing.Size(472, 25);
							this.TextBox1.Location = new System.Drawing.Point(94, 271);
							this.TextBox1.Name = "textBox1";
							this.TextBox1.Size = new System.Drawing.Size(290, 77);
							this.TextBox1.TabIndex = 27;
							this.textBox2.Location = new System.Drawing.Point(94, 271);
							this.textBox2.Name = "textBox2";
							this.textBox2.Size = new System.Drawing.Size(290, 77);
							this.textBox2.TabIndex = 28;
							if(once == true)
							{
								this.ChangeCity_Load(sender, e);
							}
								once = true;
						}

						pictureBox1.Visible = false;
						pictureBox1.Visible = true;
						}
					}
				}
				else
				{
					if(Screen.PrimaryScreen.Bounds.Width == Screen.PrimaryScreen.Bounds.Height)
					{
						if(DeviceScreen.PixelDimensions.Width == 320 && DeviceScreen.PixelDimensions.Height == 320)
						{
							
							landscape = true;
							portrait = false;
							Bitmap background = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.change-city320X250.jpg"));
							this.pictureBox1.Image = background;
							this.pictureBox1.Location = new System.Drawing.Point(0, 0);
							this.pictureBox1.Size = new System.Drawing.Size(320, 250);
							this.TextBox1.Location = new System.Drawing.Point(75, 115);
							this.TextBox1.Name = "textBox1";
							this.TextBox1.Size = new System.Drawing.Size(159, 15);
							this.TextBox1.TabIndex = 1;
					        this.textBox2.Location = new System.Drawing.Point(75, 115);
						this.textBox2.Name = "textBox2";
						this.textBox2.Size = new System.Drawing.Size(159, 15);
						this.textBox2.TabIndex = 2;
						Bitmap selection = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.landscape-change-city-selection.jpg"));
						this.pictureBox4.Image = selection;
						this.pictureBox4.Location = new System.Drawing.Point(143, 150);
						this.pictureBox4.Name = "pictureBox4";
						this.pictureBox4.Size = new System.Drawing.Size(93, 20);
						Bitmap button = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.landscapechange-city-button.jpg"));
						this.pictureBox6.Image = button;
						this.pictureBox6.Location = new System.Drawing.Point(143, 150);
						this.pictureBox6.Name = "pictureBox6";
						this.pictureBox6.Size = new System.Drawing.Size(93, 20);
				        this.timer1.Interval = 400;
				        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
				        this.label1.BackColor = System.Drawing.SystemColors.InfoText;
				        this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
				        this.label1.Location = new System.Drawing.Point(5, 6);
				        this.label1.Name = "label1";
						this.label1.Size = new System.Drawing.Size(308, 17);
						if(once == true)
						{
							this.ChangeCity_Load(sender, e);
						}
							once = true;
						pictureBox1.Visible = false;
						pictureBox1.Visible = true;
						}
						else
						{
							if(DeviceScreen.PixelDimensions.Width == 240 && DeviceScreen.PixelDimensions.Height == 240)
							{
								if(portrait == false)
								{
								portrait = true;
								landscape = false;
  								Bitmap background = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.portrait-weather-entercity.jpg"));
								this.pictureBox1.Image = background;
								this.pictureBox1.Location = new System.Drawing.Point(0, 0);
								this.pictureBox1.Size = new System.Drawing.Size(227, 268);
								Bitmap selection = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.portrait-weather-selection_.jpg"));
								this.pictureBox4.Image = selection;
								this.pictureBox4.Location = new System.Drawing.Point(105, 169);
								this.pictureBox4.Name = "pictureBox4";
								this.pictureBox4.Size = new System.Drawing.Size(93, 20);
								Bitmap button = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.portrait-weather-button_07.jpg"));
								this.pictureBox6.Image = button;
								this.pictureBox6.Location = new System.Drawing.Point(105, 169);
								this.pictureBox6.Name = "pictureBox6";
								this.pictureBox6.Size = new System.Drawing.Size(93, 20);
							        this.timer1.Interval = 400;
							        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
							        this.label1.BackColor = System.Drawing.SystemColors.InfoText;
							        this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
							        this.label1.Location = new System.Drawing.Point(4, 7);
							        this.label1.Name = "label1";
							        this.label1.Size = new System.Drawing.Size(222, 16);
								this.TextBox1.Location = new System.Drawing.Point(34, 136);
								this.TextBox1.Name = "textBox1";
								this.TextBox1.Size = new System.Drawing.Size(165, 21);
								this.TextBox1.TabIndex = 27;
						        this.textBox2.Location = new System.Drawing.Point(34, 136);
								this.textBox2.Name = "textBox2";
								this.textBox2.Size = new System.Drawing.Size(165, 21);
								this.textBox2.TabIndex = 28;

								if(once == true)
								{
									this.ChangeCity_Load(sender, e);
								}
								once = true;
								}

								pictureBox1.Visible = false;
								pictureBox1.Visible = true;


							}
						}
					}
				}
			}
}

private void ChangeCity_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			timer1.Enabled = false;
			inputPanel1.Enabled = false;
			Weather.once = false;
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
			Weather.weafret = true;
			Weather wf = new Weather();
			wf.Show();
			dr = null;
			this.Dispose();
			this.Close();
			GC.Collect();
}


private void TextBox1_GotFocus(object sender, EventArgs e)
{
   inputPanel1.Enabled = true;
}

private void TextBox1_LostFocus(object sender, EventArgs e)
{
   inputPanel1.Enabled = false;
}

	protected override void Dispose( bool disposing ) {
			if( disposing ) {
    			if(components != null) {
        				components.Dispose();
    			}
			}
   			base.Dispose( disposing );
	}


        private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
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
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(0, 0);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(100, 21);
            this.TextBox1.TabIndex = 4;
            this.TextBox1.LostFocus += new System.EventHandler(this.TextBox1_LostFocus);
            this.TextBox1.GotFocus += new System.EventHandler(this.TextBox1_GotFocus);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 50);
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(0, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(100, 50);
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(0, 0);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 21);
            this.textBox2.TabIndex = 0;
            this.textBox2.GotFocus += new System.EventHandler(this.textBox2_GotFocus);
            // 
            // ChangeCity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "ChangeCity";
            this.Text = "WeatherForecast";
            this.Resize += new System.EventHandler(this.ChangeCity_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ChangeCity_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChangeCity_KeyDown);
            this.Load += new System.EventHandler(this.ChangeCity_Load);
            this.ResumeLayout(false);

        }
}
}
