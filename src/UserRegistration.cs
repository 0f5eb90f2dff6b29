/*
 * Runs a registration form: it takes a name and an e-mail address, checks them, and sends them
 * with device identifiers and a stored country to a server page as a GET query. The server's reply
 * is saved to registered.txt; CreateAdBar then cuts sections out of that file into separate text
 * files, and the Response section decides whether the Weather form opens. The Load handler reads
 * the country from FirstRun.txt, and the Resize handler picks a background image and control
 * layout from the exact screen pixel size. Static fields carry the focus position, tag offsets,
 * orientation and registration flags between these handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace WeatherForecast
{
	/// <summary>
	/// Summary description for UserRegistration.
	/// </summary>
	public class UserRegistration : System.Windows.Forms.Form
	{
		#region Designer generated code

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Holds the e-mail address; it is tested by IsValidEmail and sent as EmailAddress.
		/// </summary>
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Holds the name; it must have at least 5 characters before any request is sent.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public UserRegistration()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call frees the designer container; base.Dispose runs in both cases.
			if ( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Every control is placed at the origin here. The positions, sizes and button text seen on
		/// screen come from UserRegistration_Resize for the detected screen size.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 50);
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(0, 0);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(100, 21);
			this.textBox5.TabIndex = 2;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(72, 20);
			this.button1.TabIndex = 5;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 21);
			this.textBox1.TabIndex = 7;
			// 
			// UserRegistration
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.textBox5);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.pictureBox1);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "UserRegistration";
			this.Text = "WeatherForecast";
			this.Resize += new System.EventHandler(this.UserRegistration_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UserRegistration_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserRegistration_KeyDown);
			this.Load += new System.EventHandler(this.UserRegistration_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public static string t1;

		public static string t2;

		public static string t3;

		public static string t4;

		public static string t5;

		public static string t6;

		public static string t7;

		/// <summary>
		/// Tracks which control the arrow keys last focused: 0 is the name box, 1 the e-mail box, 2
		/// the Register button.
		/// </summary>
		public static int i = 0;

		/// <summary>
		/// Shared scratch offsets for the tag searches in UserRegistration_Load and
		/// RegistrationQuery. CreateAdBar declares its own locals with the same names.
		/// </summary>
		public static int index1 = 0;

		public static int index2 = 0;

		/// <summary>
		/// The text between the Country tags of FirstRun.txt; it is appended to the registration
		/// query unchanged.
		/// </summary>
		public static string country;

		public static string orien = null;

		public static bool visit = false;

		/// <summary>
		/// Set to false while a registration attempt is checked or running and after any failed
		/// check; RegistrationQuery sets it back to true when it returns.
		/// </summary>
		public static bool Ureg = true;

		/// <summary>
		/// Reused reader for FirstRun.txt and registered.txt; each use opens, reads to the end and
		/// closes it.
		/// </summary>
		private System.IO.StreamReader sr;

		/// <summary>
		/// Together with portrait, this records the orientation whose layout was applied last, so a
		/// repeated Resize in the same orientation leaves the controls alone.
		/// </summary>
		public static bool landscape = false;

		public static bool portrait = false;

		/// <summary>
		/// False until the first layout is applied. Later layouts rerun UserRegistration_Load,
		/// which reloads the country, resets i to 0 and focuses the name box.
		/// </summary>
		public static bool once = false;

		/// <summary>
		/// Resets focus tracking and reads the country once per call. The form also calls it again
		/// from UserRegistration_Resize after the first layout.
		/// </summary>
		private void UserRegistration_Load(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.Default;

			textBox1.Focus();
			i = 0;
			sr = File.OpenText(@"\Windows\mm2\Weather\FirstRun.txt");
			string input = sr.ReadToEnd();
			sr.Close();
			index1 = input.IndexOf("<Country>");
			index1 = index1 + 10;
			index2 = input.IndexOf("</Country>");
			// Mid is 1-based. For "<Country>IN</Country>", IndexOf gives 0, so index1 = 10 (the
			// 1-based position after the 9-character tag), and index2 = 11. The length is 12 - 10
			// = 2, so the result is "IN".
			country = Microsoft.VisualBasic.Strings.Mid(input , index1,(index2 + 1) - index1);
		}

		private bool IsValidEmail(string strIn)
		{
			// Return true if strIn is in valid e-mail format.
			return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// The address is tested first, but the name rule is checked before it, so a short name
			// is reported even when the address is also invalid.
			bool isEmail = IsValidEmail(textBox5.Text);
			
			if(textBox1.Text.Length < 5){
				Ureg = false;
				MessageBox.Show("Enter minimum 5 characters in Name.");
				textBox1.Text = "";
			}
			else if(!isEmail){
				Ureg = false;
				MessageBox.Show("Enter valid email address.");
				textBox5.Text = "";
			}
			else
			{
				Cursor.Current = Cursors.WaitCursor;
				// The wait cursor covers the whole blocking request, including any retry prompts
				// raised inside it.
				RegistrationQuery();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Sends the query, stores the reply and acts on it. Success opens the Weather form and
		/// hides this one; a server message or network failure is shown in a box, with an offer to
		/// retry on timeout or receive failure.
		/// </summary>
		public void RegistrationQuery()
		{
			// Cleared for the whole attempt. The last line of this method sets it to true again on
			// every path that returns normally.
			Ureg = false;
			
			string conurl;
			string url = Program.url + "/rmobile.asp";
			string imeino = "?ImeiNo=" + Program.imeis;
			string imsino = "&ImsiNo=" + Program.imsis;
			string fname = "&FirstName=" + Uri.EscapeDataString(textBox1.Text);
			string email = "&EmailAddress=" + Uri.EscapeDataString(textBox5.Text);
			string cntry = "&Country=" + country;
			string wm = "&wm=wm";
			string oject = "&Object=Weather";

			// The parameters are joined in this fixed order, and the typed fields go in escaped.
			conurl = url + imeino + imsino + fname + email + cntry + wm + oject;

			try
			{
				// The request runs synchronously on the UI thread, so the form does not respond
				// until a reply or failure arrives.
				HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(conurl);
				HttpWebResponse httpresponse = (HttpWebResponse)webrequest.GetResponse();

				switch (httpresponse.StatusCode)
				{
					// These are plain Exceptions, so the WebException handler below does not catch
					// them and they leave this method.
					case HttpStatusCode.MovedPermanently:
					case HttpStatusCode.Found:
						throw new Exception(string.Format("Unable to read response content.  URL has moved. StatusCode={0}.", httpresponse.StatusCode));
					case HttpStatusCode.NotFound:
						throw new Exception(string.Format("Unable to read response content. URL not found. StatusCode={0}.", httpresponse.StatusCode));
					// Only a 200 reply is saved. The body is read as UTF-8 and written in full to
					// registered.txt.
					case HttpStatusCode.OK:

						Stream responseStream = httpresponse.GetResponseStream();
						Encoding encode = System.Text.Encoding.UTF8;
						StreamReader readStream = new StreamReader(responseStream, encode);

						string rsource = readStream.ReadToEnd();
						string csvPath = @"\Windows\mm2\Weather\Navigation\registered.txt";
						// FileMode.Create replaces any earlier reply, so the later reads see only
						// this server response.
						FileStream downloadedLocalFile = new FileStream(csvPath, FileMode.Create, FileAccess.Write, FileShare.None);
						StreamWriter str = new StreamWriter(downloadedLocalFile);
						str.WriteLine(rsource);

						str.Close();
						downloadedLocalFile.Close();
						break;
					default:
						throw new Exception(string.Format("Unable to read response content. StatusCode={0}.", httpresponse.StatusCode));
				}

				httpresponse.Close();
				// CreateAdBar must run after registered.txt has been written and closed, because
				// it reads the same file.
				CreateAdBar();
				sr = File.OpenText(@"\Windows\mm2\Weather\Navigation\registered.txt");
				string input = sr.ReadToEnd();
				sr.Close();
				index1 = input.IndexOf("<Response>");
				index1 = index1 + 11;
				index2 = input.IndexOf("</Response>");
				string result = "Unable to read response content.";
				// The check requires the opening tag to be found (IndexOf -1 gives index1 10) and
				// the closing tag not to come before it. For "<Response>0</Response>", index1 = 0
				// + 11 = 11 and index2 = 11, so Mid takes 1 character starting at position 11,
				// which is "0".
				if(index1 > 10 && (index2 + 1) - index1 >= 0)
				{
					result = Microsoft.VisualBasic.Strings.Mid(input , index1, (index2 + 1) - index1);
				}

				// "0" means registration succeeded. Any other content, or the line above where the
				// reply holds no Response, is shown to the user as the server's message.
				if(result == "0")
				{
					Cursor.Current = Cursors.WaitCursor;
					// Set before the Weather form is built, so its constructor or load can read
					// it.
					Weather.onetime = true;
					Weather weather = new Weather();
					weather.Show();
					this.Hide();
				}
				else
				{
					Ureg = false;
					MessageBox.Show(result);
				}
				
			}
			catch(WebException WebExp)
			{
				Ureg = false;
				// Both retryable failures ask the user; Retry calls this method again from inside
				// the handler, so each retry adds one call level until one attempt ends without a
				// retry.
				if(WebExp.Status == WebExceptionStatus.Timeout)
				{
					DialogResult resulttime;
					resulttime = MessageBox.Show("Request Timeout. Retry now?", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question ,MessageBoxDefaultButton.Button1);
					switch(resulttime)
					{
						case DialogResult.Retry:
							RegistrationQuery();
							break;
						case DialogResult.Cancel:
							break;
					}
				}
				else if(WebExp.Status == WebExceptionStatus.ReceiveFailure)
				{
					DialogResult resultrec;
					resultrec = MessageBox.Show("Remote Server did not respond. Retry now?", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question ,MessageBoxDefaultButton.Button1);
					switch(resultrec)
					{
						case DialogResult.Retry:
							RegistrationQuery();
							break;
						case DialogResult.Cancel:
							break;
					}
				}
				else
				{
					// Any other failure, such as a refused connection or an error status.
					MessageBox.Show(WebExp.Message, "Error");
				}
			}
			// Runs after success, after a shown server message and after any handled WebException,
			// but not when one of the plain Exceptions above escapes.
			Ureg = true;
		}

		/// <summary>
		/// Splits the saved reply into side files: Navigation into TOPBAR.txt, a user notification
		/// into usrnotify.txt when NotificationID is "0", and SMSDetails into sms.txt. Each section
		/// is handled only if both of its markers are found in order, and each output file is
		/// replaced, not appended to.
		/// </summary>
		public static void CreateAdBar()
		{
			// The empty catch ends the parse silently on any failure, such as a missing reply
			// file. Files already written by this call stay in place.
			try
			{
				string fp = @"\Windows\mm2\Weather\Navigation\registered.txt";
				StreamReader sr = File.OpenText(fp);

				string input = sr.ReadToEnd();
				sr.Close();
				int index1 = 0;
				int index2 = 0;
				index1 = input.IndexOf("<Navigation>");
				index2 = input.IndexOf("</Navigation>");
			
				// The opening tag must be found after the first character, and the closing tag
				// after it.
				if(index1 > 0 && index2 > index1)
				{
					index1 = index1 + 13;
					// For "x<Navigation>AB</Navigation>", IndexOf gives 1, so index1 = 1 + 13 = 14
					// (1-based, after the 12-character tag), and index2 = 15. The length is 16 -
					// 14 = 2, so the result is "AB".
					string adbar = Microsoft.VisualBasic.Strings.Mid(input , index1 ,(index2 + 1) - index1);
					FileStream ADBARfilestream = new FileStream(@"\Windows\mm2\Weather\Navigation\TOPBAR.txt", FileMode.Create,FileAccess.Write, FileShare.Read);
					StreamWriter writer = new StreamWriter(ADBARfilestream);
					writer.WriteLine(adbar);
					writer.Close();
					ADBARfilestream.Close();
				}

				// The remaining sections are found by their bare names without brackets. The +16
				// skips the 14-character name and its '>' and converts to a 1-based position.
				index1 = input.IndexOf("NotificationID");
				index2 = input.IndexOf("/NotificationID");
				if(index1 > 0 && index2 > index1)
				{
					index1 = index1 + 16;
					// For "<NotificationID>0</NotificationID>", the name is at 1, so index1 = 17,
					// and the '/' is at 18. The length is 18 - 17 = 1, so the result is "0". The
					// '<' before the '/' is excluded because the end is measured from the slash.
					string ads = Microsoft.VisualBasic.Strings.Mid(input , index1 ,index2 - index1);
					
					// "0" selects the user-notification text. "1" selects AdText. Any other value
					// writes nothing for this section.
					if(ads == "0")
					{
						int idus = input.IndexOf("UserNotification");
						int idue = input.IndexOf("/UserNotification");
						if(idus > 0 && idue > idus)
						{
							// 16 characters of "UserNotification", plus '>', plus 1 for Mid's
							// 1-based start.
							idus = idus + 18;
							string usrnotify = Microsoft.VisualBasic.Strings.Mid(input , idus ,idue - idus);
							FileStream filestream5 = new FileStream(@"\Windows\mm2\Weather\Navigation\usrnotify.txt", FileMode.Create,FileAccess.Write, FileShare.Read);
							StreamWriter streamwriter5 = new StreamWriter(filestream5);
							streamwriter5.WriteLine(usrnotify);
							streamwriter5.Close();
							filestream5.Close();
						}
					}
					else if(ads == "1")
					{
						int ida = input.IndexOf("AdText");
						int ide = input.IndexOf("/AdText");
						if(ida > 0 && ide > ida)
						{
							ida = ida + 8;
							string banner = Microsoft.VisualBasic.Strings.Mid(input , ida ,ide - ida);
						}
					}
				}
				
				index1 = input.IndexOf("SMSDetails");
				index2 = input.IndexOf("/SMSDetails");
				if(index1 > 0 && index2 > index1)
				{
					// 10 characters of "SMSDetails", plus '>', plus 1; the SMS section is read
					// whatever NotificationID held.
					index1 = index1 + 12;
					string sms = Microsoft.VisualBasic.Strings.Mid(input , index1 ,index2 - index1);
					FileStream filestream1 = new FileStream(@"\Windows\mm2\Weather\Navigation\sms.txt", FileMode.Create,FileAccess.Write, FileShare.Read);
					StreamWriter streamwriter1 = new StreamWriter(filestream1);
					streamwriter1.WriteLine(sms);
					streamwriter1.Close();
					filestream1.Close();
				}

				sr.Close();
			}
			catch
			{}
		}

		/// <summary>
		/// Only Up and Down change focus; they move through name box, e-mail box and button using
		/// i, stopping at either end. Focus moved by other means is not tracked in i.
		/// </summary>
		private void UserRegistration_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
			{
				switch(i)
				{
					case 0:
						textBox1.Focus();
						i=0;
						break;
					case 1:
						textBox1.Focus();
						i=0;
						break;
					case 2:
						textBox5.Focus();
						i=1;
						break;
				}						
			}
			else if(e.KeyCode == Keys.Down)
			{
				switch(i)
				{
					case 0:
						textBox5.Focus();
						i=1;
						break;
					case 1:
						button1.Focus();
						i = 2;
						break;
					case 2:
						button1.Focus();
						i = 2;
						break;
				}
			}
			else if(e.KeyCode == Keys.Left)
			{
			}
			else if(e.KeyCode == Keys.Right)
			{
			}
			else if(e.KeyCode == Keys.Return)
			{

			}
		}

		private void UserRegistration_Resize(object sender, System.EventArgs e)
		{
			// The orientation is taken from the screen bounds, and the exact layout from the
			// device pixel size. A size not listed in any branch leaves the controls as they are.
			if(Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 320) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 240))
				{//320x240
					// The layout is built only when switching into landscape, so repeated Resize
					// events in landscape just redraw the picture.
					if(landscape == false)
					{
						landscape = true;
						portrait = false;

						Bitmap img =
							new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.regis-320X188.jpg"));
						pictureBox1.Image = img;

						pictureBox1.Location = new System.Drawing.Point(0, 0);
						pictureBox1.Size = new System.Drawing.Size(320, 188);
						this.textBox5.Location = new System.Drawing.Point(106, 100);
						this.textBox5.Name = "textBox5";
						this.textBox5.Size = new System.Drawing.Size(124, 21);
						this.textBox5.TabIndex = 61;
					
						this.button1.Location = new System.Drawing.Point(106, 142);
						this.button1.Name = "button1";
						this.button1.Size = new System.Drawing.Size(89, 20);
						this.button1.TabIndex = 58;
						this.button1.Text = "Register";
					
						this.textBox1.Location = new System.Drawing.Point(106, 58);
						this.textBox1.MaxLength = 25;
						this.textBox1.Name = "textBox1";
						this.textBox1.Size = new System.Drawing.Size(124, 21);
						this.textBox1.TabIndex = 56;

						// Skipped on the first layout because the Load event runs
						// UserRegistration_Load on its own.
						if(once)
						{
							UserRegistration_Load(sender,e);
						}

						once = true;
					}
					// Hiding and showing the picture box again makes it redraw after a resize.
					pictureBox1.Visible = false;
					pictureBox1.Visible = true;
				
				}
				else if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 400) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 240))
				{//400x240
					// Some listed sizes have no layout; the user is told, and the application
					// exits.
					MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@zenladex.com.");
					System.Windows.Forms.Application.Exit();
				}
				else if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 640) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 480))
				{//640x480
					if(landscape == false)
					{
						landscape = true;
						portrait = false;

						Bitmap img =
							new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.regis640x480.jpg"));
						pictureBox1.Image = img;

						pictureBox1.Location = new System.Drawing.Point(0, 0);
						pictureBox1.Size = new System.Drawing.Size(640, 376);

						this.textBox5.Location = new System.Drawing.Point(150, 115);
						this.textBox5.Name = "textBox5";
						this.textBox5.Size = new System.Drawing.Size(199, 26);
						this.textBox5.TabIndex = 61;
					
						this.button1.Location = new System.Drawing.Point(150, 180);
						this.button1.Name = "button1";
						this.button1.Size = new System.Drawing.Size(111, 36);
						this.button1.TabIndex = 58;
						this.button1.Text = "Register";
					
						this.textBox1.Location = new System.Drawing.Point(150, 70);
						this.textBox1.MaxLength = 25;
						this.textBox1.Name = "textBox1";
						this.textBox1.Size = new System.Drawing.Size(199, 21);
						this.textBox1.TabIndex = 56;

						if(once)
						{
							UserRegistration_Load(sender,e);
						}

						once = true;
					}
					pictureBox1.Visible = false;
					pictureBox1.Visible = true;
				
				}
			}
			else if(Screen.PrimaryScreen.Bounds.Width == Screen.PrimaryScreen.Bounds.Height)
			{// square
				// The square layouts have no orientation flag, so each Resize reloads the image,
				// frees the old one and reruns UserRegistration_Load.
				if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 320) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 320))
				{//320x320
					Bitmap img =
						new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.regis-320X250.jpg"));
					// The picture that this layout replaces is freed.
					Image old = pictureBox1.Image;
					pictureBox1.Image = img;
					if(old != null)
					{
						old.Dispose();
					}
						
					pictureBox1.Location = new System.Drawing.Point(0, 0);
					pictureBox1.Size = new System.Drawing.Size(320, 250);

					this.textBox5.Location = new System.Drawing.Point(104, 100);
					this.textBox5.Name = "textBox5";
					this.textBox5.Size = new System.Drawing.Size(124, 21);
					this.textBox5.TabIndex = 61;
					
					this.button1.Location = new System.Drawing.Point(104, 160);
					this.button1.Name = "button1";
					this.button1.Size = new System.Drawing.Size(89, 25);
					this.button1.TabIndex = 58;
					this.button1.Text = "Register";
					
					this.textBox1.Location = new System.Drawing.Point(104, 58);
					this.textBox1.MaxLength = 25;
					this.textBox1.Name = "textBox1";
					this.textBox1.Size = new System.Drawing.Size(124, 21);
					this.textBox1.TabIndex = 56;

					if(once)
					{
						UserRegistration_Load(sender,e);
					}

					once = true;
					
					pictureBox1.Visible = false;
					pictureBox1.Visible = true;
				
				}
				else if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 240) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 240))
				{//240x240
					Bitmap img =
						new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.regis-240X188.jpg"));
					// The picture that this layout replaces is freed.
					Image old = pictureBox1.Image;
					pictureBox1.Image = img;
					if(old != null)
					{
						old.Dispose();
					}
						
					pictureBox1.Location = new System.Drawing.Point(0, 0);
					pictureBox1.Size = new System.Drawing.Size(240, 188);
					
					this.textBox5.Location = new System.Drawing.Point(97, 85);
					this.textBox5.Name = "textBox5";
					this.textBox5.Size = new System.Drawing.Size(124, 21);
					this.textBox5.TabIndex = 61;
					
					this.button1.Location = new System.Drawing.Point(60, 131);
					this.button1.Name = "button1";
					this.button1.Size = new System.Drawing.Size(89, 20);
					this.button1.TabIndex = 58;
					this.button1.Text = "Register";
					
					this.textBox1.Location = new System.Drawing.Point(97, 50);
					this.textBox1.MaxLength = 25;
					this.textBox1.Name = "textBox1";
					this.textBox1.Size = new System.Drawing.Size(124, 21);
					this.textBox1.TabIndex = 56;

					if(once)
					{
						UserRegistration_Load(sender,e);
					}

					once = true;
					
					pictureBox1.Visible = false;
					pictureBox1.Visible = true;
				}
				else if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 480) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 480))
				{//480x480
					MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@zenladex.com.");
					System.Windows.Forms.Application.Exit();
				}
			}
			else if(Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
			{
				if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 240) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 320))
				{//240x320
					// Mirrors the landscape check: the portrait layout is built only when coming
					// from another orientation or on first display.
					if(portrait == false)
					{
						portrait = true;
						landscape = false;

						Bitmap img =
							new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.regis-240X268.jpg"));
						pictureBox1.Image = img;
					
						pictureBox1.Location = new System.Drawing.Point(0, 0);
						pictureBox1.Size = new System.Drawing.Size(240, 268);

						this.textBox5.Location = new System.Drawing.Point(97, 85);
						this.textBox5.Name = "textBox5";
						this.textBox5.Size = new System.Drawing.Size(124, 21);
						this.textBox5.TabIndex = 61;
					
						this.button1.Location = new System.Drawing.Point(85, 128);
						this.button1.Name = "button1";
						this.button1.Size = new System.Drawing.Size(89, 20);
						this.button1.TabIndex = 58;
						this.button1.Text = "Register";
					
						this.textBox1.Location = new System.Drawing.Point(97, 50);
						this.textBox1.MaxLength = 25;
						this.textBox1.Name = "textBox1";
						this.textBox1.Size = new System.Drawing.Size(124, 21);
						this.textBox1.TabIndex = 56;

						if(once)
						{
							UserRegistration_Load(sender,e);
						}

						once = true;
					}

					pictureBox1.Visible = false;
					pictureBox1.Visible = true;
				
				}
				else if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 240) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 400))
				{//240x400
					MessageBox.Show("This screen size is currently not supported by ValtaNo. For more information please contact support@zenladex.com.");
					System.Windows.Forms.Application.Exit();
				}
				else if((WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Width == 480) && (WindowsMobile.Utilities.DeviceScreen.PixelDimensions.Height == 640))
				{//480x640
					if(portrait == false)
					{
						portrait = true;
						landscape = false;

						Bitmap img =
							new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WeatherForecast.registration480X640.jpg"));
						pictureBox1.Image = img;

						pictureBox1.Location = new System.Drawing.Point(0, 0);
						// The picture is 536 pixels tall, which is more than the 480x640 layout
						// leaves for the form, so the AutoScroll setting from InitializeComponent
						// lets the lower part scroll.
						pictureBox1.Size = new System.Drawing.Size(480, 536);

						this.textBox5.Location = new System.Drawing.Point(130, 106);
						this.textBox5.Name = "textBox5";
						this.textBox5.Size = new System.Drawing.Size(224, 22);
						this.textBox5.TabIndex = 61;
					
						this.button1.Location = new System.Drawing.Point(130, 160);
						this.button1.Name = "button1";
						this.button1.Size = new System.Drawing.Size(111, 36);
						this.button1.TabIndex = 58;
						this.button1.Text = "Register";
					
						this.textBox1.Location = new System.Drawing.Point(130, 63);
						this.textBox1.MaxLength = 25;
						this.textBox1.Name = "textBox1";
						this.textBox1.Size = new System.Drawing.Size(224, 22);
						this.textBox1.TabIndex = 56;

						if(once)
						{
							UserRegistration_Load(sender,e);
						}

						once = true;
					}

					pictureBox1.Visible = false;
					pictureBox1.Visible = true;
				
				}
			}
		}

		private void UserRegistration_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing this form ends the whole application, once: Application.Exit() raises
			// Closing again on every open form.
			if(Program.exiting == false)
			{
				Program.exiting = true;
				System.Windows.Forms.Application.Exit();
			}
		}
	}
}
