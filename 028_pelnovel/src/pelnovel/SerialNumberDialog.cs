/*
 * Shows a topmost Windows Forms dialog that derives a machine code from the volume serial number
 * of the drive the application starts from, displays it, lets the user open an Outlook mail
 * containing it, and collects a serial number the user types. The constructor fills two-element
 * text arrays from ResourceStrings, runs each through Localize, and copies element 0 into the
 * controls. The Load handler runs Cal_Serial, which shows the code and keeps a mail version in
 * generatedSerial for the contact button. OK copies the typed text into SerialNumber and closes
 * with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace pelnovel
{
	public class SerialNumberDialog : Form
	{
		/// <summary>
		/// Each text array has two elements; Localize overwrites element 0 with
		/// localization.GetText(element 0, element 1), and only element 0 is read afterwards.
		/// </summary>
		private string[] serialTitleText;

		private string[] supportText;

		private string[] okText;

		private string[] serialLabelText;

		private string[] generatedPrefixText;

		private string[] mailPrefixText;

		private string[] pasteText;

		private string[] mailSubjectText;

		private string[] mailBodyText;

		private string[] errorTitleText;

		private string[] errorMessageText;

		private string[] errorContactText;

		private string[] contactButtonText;

		/// <summary>
		/// Stays empty unless OK is clicked, so a caller reading SerialNumber after another close
		/// gets an empty string.
		/// </summary>
		private string serialNumber;

		private PrivoRix localization;

		/// <summary>
		/// Written by Cal_Serial and read by the contact-button handler as the code placed in the
		/// mail body.
		/// </summary>
		private string generatedSerial;

		private IContainer components;

		private Button okButton;

		private TextBox serialNumberTextBox;

		private Label serialNumberLabel;

		private Label supportLabel;

		private TextBox serialTextBox;

		private TextBox generatedNumberTextBox;

		private Label pasteLabel;

		private PictureBox logoPictureBox;

		private Button contactButton;

		public string SerialNumber
		{
			get
			{
				return serialNumber;
			}
		}

		/// <summary>
		/// Only the volume serial number output is used; the other buffers and outputs are passed
		/// because the call requires them.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
		private static extern long GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, uint volumeNameSize, ref uint volumeSerialNumber, ref uint maximumComponentLength, ref uint fileSystemFlags, StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);

		public SerialNumberDialog()
		{
			string[] array = new string[]
			{
				ResourceStrings.GetString(3801),
				ResourceStrings.GetString(3691)
			};
			serialTitleText = array;
			string[] array2 = new string[]
			{
				ResourceStrings.GetString(3921),
				ResourceStrings.GetString(133)
			};
			supportText = array2;
			string[] array3 = new string[]
			{
				ResourceStrings.GetString(550),
				ResourceStrings.GetString(560)
			};
			okText = array3;
			serialLabelText = new string[]
			{
				ResourceStrings.GetString(3879),
				ResourceStrings.GetString(3949)
			};
			generatedPrefixText = new string[]
			{
				ResourceStrings.GetString(3329),
				ResourceStrings.GetString(3348)
			};
			mailPrefixText = new string[]
			{
				ResourceStrings.GetString(521),
				ResourceStrings.GetString(540)
			};
			pasteText = new string[]
			{
				ResourceStrings.GetString(617),
				ResourceStrings.GetString(595)
			};
			mailSubjectText = new string[]
			{
				ResourceStrings.GetString(899),
				ResourceStrings.GetString(1005)
			};
			mailBodyText = new string[]
			{
				ResourceStrings.GetString(970),
				ResourceStrings.GetString(830)
			};
			errorTitleText = new string[]
			{
				ResourceStrings.GetString(875),
				ResourceStrings.GetString(884)
			};
			errorMessageText = new string[]
			{
				ResourceStrings.GetString(860),
				ResourceStrings.GetString(1259)
			};
			errorContactText = new string[]
			{
				ResourceStrings.GetString(1071),
				ResourceStrings.GetString(1030)
			};
			contactButtonText = new string[]
			{
				ResourceStrings.GetString(1126),
				ResourceStrings.GetString(1141)
			};
			// Must run before the text assignments below, which overwrite the designer's default
			// control texts with the localized ones.
			InitializeComponent();
			// Created before the Localize calls, which all depend on it.
			localization = new PrivoRix("");
			TopMost = true;
			serialNumber = string.Empty;
			generatedSerial = string.Empty;
			Localize(serialTitleText);
			Localize(supportText);
			Localize(okText);
			Localize(serialLabelText);
			Localize(generatedPrefixText);
			Localize(mailPrefixText);
			Localize(pasteText);
			Localize(mailSubjectText);
			Localize(mailBodyText);
			Localize(errorTitleText);
			Localize(errorMessageText);
			Localize(errorContactText);
			Localize(contactButtonText);
			okButton.Text = okText[0];
			serialNumberLabel.Text = serialLabelText[0];
			supportLabel.Text = supportText[0];
			pasteLabel.Text = pasteText[0];
			serialTextBox.Text = serialTitleText[0];
			contactButton.Text = contactButtonText[0];
		}

		private void ok_Click(object sender, EventArgs e)
		{
			string text = serialNumberTextBox.Text;
			serialNumber = text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void Localize(string[] array)
		{
			array[0] = localization.GetText(array[0], array[1]);
		}

		private void Cal_Serial()
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath);
			// The first character of the startup directory's root, followed by a resource string,
			// forms the root path passed to GetVolumeInformation.
			string text = directoryInfo.Root.ToString();
			char c = text[0];
			string rootPathName = c.ToString();
			uint num = 0u;
			uint num2 = 0u;
			StringBuilder stringBuilder = new StringBuilder(256);
			uint num3 = 0u;
			StringBuilder stringBuilder2 = new StringBuilder(256);
			rootPathName += ResourceStrings.GetString(419);
			try
			{
				GetVolumeInformation(rootPathName, stringBuilder, (uint)stringBuilder.Capacity, ref num, ref num2, ref num3, stringBuilder2, (uint)stringBuilder2.Capacity);
			}
			catch
			{
				num = 0u;
			}
			uint num4 = num;
			// Unsigned arithmetic wraps: with num 0, num5 is 4294967296 - 1964 = 4294965332.
			uint num5 = num4 - 1964u;
			// Takes the last four decimal digits of num5 and multiplies by 7, e.g. 4294965332
			// gives 5332 * 7 = 37324.
			int num6 = int.Parse(num5.ToString().Substring(num5.ToString().Length - 4, 4)) * 7;
			generatedNumberTextBox.Text = generatedPrefixText[0] + ResourceStrings.GetString(2808) + num5 + ResourceStrings.GetString(263) + num6;
			// Forces an immediate repaint so the code is visible while the form is still loading.
			generatedNumberTextBox.Update();
			// Same code as the displayed text, but with the mail prefix instead of the display
			// prefix.
			generatedSerial = mailPrefixText[0] + ResourceStrings.GetString(2808) + num5 + ResourceStrings.GetString(263) + num6;
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			Cal_Serial();
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			try
			{
				// Creates the COM object by the CLSID held in resources; any failure here or
				// below, such as Outlook being absent, reaches the catch.
				Microsoft.Office.Interop.Outlook.Application application = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(ResourceStrings.GetString(1095))));
				Microsoft.Office.Interop.Outlook.MailItem mailItem = (Microsoft.Office.Interop.Outlook.MailItem)application.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
				mailItem.Subject = mailSubjectText[0];
				mailItem.To = ResourceStrings.GetString(1464);
				// Body is the localized body text, a resource separator, then the code from
				// Cal_Serial.
				mailItem.Body = mailBodyText[0] + ResourceStrings.GetString(2808) + generatedSerial;
				mailItem.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow;
				((Microsoft.Office.Interop.Outlook._MailItem)mailItem).Display(false);
			}
			catch (Exception)
			{
				// Joins the three localized error parts with resource separators into one message
				// box.
				MessageBox.Show(errorTitleText[0] + ResourceStrings.GetString(1434) + errorMessageText[0] + ResourceStrings.GetString(3112) + errorContactText[0] + ResourceStrings.GetString(3112));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on explicit disposal, not from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout; Load is wired to Form_Shown, so the machine code is computed before
		/// the form first appears.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SerialNumberDialog));
			okButton = new Button();
			serialNumberTextBox = new TextBox();
			serialNumberLabel = new Label();
			supportLabel = new Label();
			serialTextBox = new TextBox();
			generatedNumberTextBox = new TextBox();
			pasteLabel = new Label();
			logoPictureBox = new PictureBox();
			contactButton = new Button();
			((ISupportInitialize)logoPictureBox).BeginInit();
			SuspendLayout();
			okButton.Location = new Point(306, 273);
			okButton.Name = ResourceStrings.GetString(10452);
			okButton.Size = new Size(90, 45);
			okButton.TabIndex = 0;
			okButton.Text = ResourceStrings.GetString(560);
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new EventHandler(ok_Click);
			serialNumberTextBox.Location = new Point(10, 124);
			serialNumberTextBox.Multiline = true;
			serialNumberTextBox.Name = ResourceStrings.GetString(1438);
			serialNumberTextBox.Size = new Size(386, 100);
			serialNumberTextBox.TabIndex = 2;
			serialNumberLabel.Location = new Point(12, 9);
			serialNumberLabel.Name = ResourceStrings.GetString(1506);
			serialNumberLabel.Size = new Size(384, 17);
			serialNumberLabel.TabIndex = 3;
			serialNumberLabel.Text = ResourceStrings.GetString(3949);
			serialNumberLabel.TextAlign = ContentAlignment.TopCenter;
			supportLabel.Location = new Point(12, 49);
			supportLabel.Name = ResourceStrings.GetString(2255);
			supportLabel.Size = new Size(384, 25);
			supportLabel.TabIndex = 6;
			supportLabel.Text = ResourceStrings.GetString(133);
			supportLabel.TextAlign = ContentAlignment.TopCenter;
			serialTextBox.BorderStyle = BorderStyle.None;
			serialTextBox.Location = new Point(15, 29);
			serialTextBox.Multiline = true;
			serialTextBox.Name = ResourceStrings.GetString(1509);
			serialTextBox.ReadOnly = true;
			serialTextBox.Size = new Size(381, 21);
			serialTextBox.TabIndex = 8;
			serialTextBox.TabStop = false;
			serialTextBox.Text = ResourceStrings.GetString(3691);
			serialTextBox.TextAlign = HorizontalAlignment.Center;
			generatedNumberTextBox.BorderStyle = BorderStyle.None;
			generatedNumberTextBox.Font = new Font(ResourceStrings.GetString(1482), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			generatedNumberTextBox.Location = new Point(15, 74);
			generatedNumberTextBox.Name = ResourceStrings.GetString(1503);
			generatedNumberTextBox.ReadOnly = true;
			generatedNumberTextBox.Size = new Size(381, 15);
			generatedNumberTextBox.TabIndex = 9;
			generatedNumberTextBox.TabStop = false;
			generatedNumberTextBox.Text = ResourceStrings.GetString(1322);
			generatedNumberTextBox.TextAlign = HorizontalAlignment.Center;
			pasteLabel.AutoSize = true;
			pasteLabel.Location = new Point(12, 103);
			pasteLabel.Name = ResourceStrings.GetString(8593);
			pasteLabel.Size = new Size(215, 13);
			pasteLabel.TabIndex = 10;
			pasteLabel.Text = ResourceStrings.GetString(595);
			logoPictureBox.Image = (Image)componentResourceManager.GetObject(ResourceStrings.GetString(2268));
			logoPictureBox.Location = new Point(10, 225);
			logoPictureBox.Name = ResourceStrings.GetString(2081);
			logoPictureBox.Size = new Size(112, 106);
			logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			logoPictureBox.TabIndex = 11;
			logoPictureBox.TabStop = false;
			contactButton.Location = new Point(306, 94);
			contactButton.Name = ResourceStrings.GetString(1325);
			contactButton.Size = new Size(90, 23);
			contactButton.TabIndex = 12;
			contactButton.Text = ResourceStrings.GetString(1141);
			contactButton.UseVisualStyleBackColor = true;
			contactButton.Click += new EventHandler(simpleButton1_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(408, 330);
			base.Controls.Add(contactButton);
			base.Controls.Add(logoPictureBox);
			base.Controls.Add(pasteLabel);
			base.Controls.Add(generatedNumberTextBox);
			base.Controls.Add(serialTextBox);
			base.Controls.Add(supportLabel);
			base.Controls.Add(serialNumberLabel);
			base.Controls.Add(serialNumberTextBox);
			base.Controls.Add(okButton);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject(ResourceStrings.GetString(2079));
			base.MaximizeBox = false;
			base.Name = ResourceStrings.GetString(1342);
			Text = ResourceStrings.GetString(1293);
			base.Load += new EventHandler(Form_Shown);
			((ISupportInitialize)logoPictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
