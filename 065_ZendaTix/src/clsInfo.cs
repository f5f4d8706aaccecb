/*
 * Translates Windows Forms text at runtime: any text or list item containing the marker "albl" is
 * treated as a key into a translation table. The key is replaced with the table's entry for the
 * current install language. ReadAIL must run first to load the shared table. GetAllControls then
 * walks a form's control tree and pairs each marked control with its keys. Localize uses those
 * saved keys to write the translations back, and a string overload translates single keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace ZendaTix
{
	public static class clsInfo
	{
		/// <summary>
		/// Shared table loaded by ReadAIL and read by both Localize overloads, which therefore need
		/// ReadAIL to have run. It is indexed first by key and then by language name.
		/// </summary>
		private static Ail _ail;
		/// <summary>
		/// Set to the SelectedIndex of the most recent ComboBox handled by Localize.
		/// </summary>
		private static int _selectedIndex;


		/// <summary>
		/// Recursively appends each Form, Label, Button, CheckBox, ComboBox or ListBox whose text
		/// or items contain the marker, paired with those marked strings. The strings are captured
		/// before anything is translated.
		/// </summary>
		private static void FindAllControls(Control.ControlCollection controls, List<Tuple<Control, List<String>>> controlsList)
		{

			foreach (Control control in controls)
			{
				// Each control has a collection of controls as well, so recursively call this function.
				if (control is Form)
				{
					Form frm = (Form)control;
					if (frm.Text.Contains("albl"))
					{
						List<String> lst = new List<string>();
						lst.Add(frm.Text);
						// Just to be sure check the number of element (while filling data may contain nulls)
						if (lst.Count > 0)
							controlsList.Add(new Tuple<Control, List<String>>(control, lst));
					}
				}
				else if (control is Label)
				{
					Label lbl = (Label)control;
					if (lbl.Text.Contains("albl"))
					{
						List<String> lst = new List<string>();
						lst.Add(lbl.Text);
						// Just to be sure check the number of element (while filling data may contain nulls)
						if (lst.Count > 0)
							controlsList.Add(new Tuple<Control, List<String>>(control, lst));
					}
				}
				else if (control is Button)
				{
					Button btn = (Button)control;

					if (btn.Text.Contains("albl"))
					{
						List<String> lst = new List<string>();
						lst.Add(btn.Text);
						// The list always holds one entry here, so buttons and check boxes are
						// added without a count check.
						controlsList.Add(new Tuple<Control, List<String>>(control, lst));
					}
				}
				else if (control is ComboBox)
				{
					ComboBox cmb = (ComboBox)control;
					List<String> lst = new List<string>();
					// GetItemText returns the displayed text, so an item whose DisplayMember text
					// contains the marker counts as marked. Only the marked items are kept.
					for (int i = 0; i < cmb.Items.Count; i++)
					{
						string itm = cmb.GetItemText(cmb.Items[i]);
						if (itm.Contains("albl"))
						{
							lst.Add(itm);
						}

					}
					// Just to be sure check the number of element (while filling data may contain nulls)
					if (lst.Count > 0)
						controlsList.Add(new Tuple<Control, List<String>>(control, lst));
				}
				else if (control is CheckBox)
				{
					CheckBox chk = (CheckBox)control;
					if (chk.Text.Contains("albl"))
					{
						List<String> lst = new List<string>();
						lst.Add(chk.Text);
						controlsList.Add(new Tuple<Control, List<String>>(control, lst));
					}
				}
				else if (control is ListBox)
				{
					ListBox lst = (ListBox)control;
					List<String> lstItems = new List<string>();
					for (int i = 0; i < lst.Items.Count; i++)
					{
						string itm = lst.GetItemText(lst.Items[i]);
						if (itm.Contains("albl"))
						{
							lstItems.Add(itm);
						}

					}
					// Just to be sure check the number of element (while filling data may contain nulls)
					if (lstItems.Count > 0)
						controlsList.Add(new Tuple<Control, List<String>>(control, lstItems));
				}
				// Recursion runs for every control, marked or not, so marked children of panels or
				// group boxes are found too.
				if (control.Controls != null)
					FindAllControls(control.Controls, controlsList);
			}
		}

		/// <summary>
		/// Expects the file at &lt;path&gt;\trans\ZendaTix.ail. Throws FileNotFoundException, naming
		/// the full path, when the file is absent, which stops setup.
		/// </summary>
		public static void ReadAIL(string path)
		{
			// For example, path "C:\App" gives "C:\App\trans\ZendaTix.ail".
			string strFileAIL = Path.Combine(path, "trans", "ZendaTix.ail"); // "\" is no folder separator under Mono
			FileInfo fi = new FileInfo(strFileAIL);
			if (fi.Exists)
			{
				_ail = new Ail(fi);
			}
			else
			{
				string msg = string.Format("File not found! Sorry, this setup will exit!");
				// The full path travels in the exception's FileName, separate from the message.
				throw new FileNotFoundException(msg, fi.FullName);
			}

		}

		/// <summary>
		/// Returns the form as the first entry and then its descendants in tree order.
		/// </summary>
		public static List<Tuple<Control, List<String>>> GetAllControls(Form frm)
		{
			List<Tuple<Control, List<String>>> controlsList = new List<Tuple<Control, List<string>>>();
			List<String> lstAful = new List<string>();
			if (frm.Text.Contains("albl"))
			{
				lstAful.Add(frm.Text);
			}
			// The form is added even with an empty key list, which is why Localize's Form branch
			// checks Count.
			controlsList.Add(new Tuple<Control, List<String>>(frm, lstAful));
			FindAllControls(frm.Controls, controlsList);
			return controlsList;
		}

		/// <summary>
		/// Keys missing from the table leave the control's text unchanged.
		/// </summary>
		public static void Localize(List<Tuple<Control, List<String>>> cntrls)
		{
			string strAfulTxt = string.Empty;
			foreach (var item in cntrls)
			{
				strAfulTxt = string.Empty;

				if (item.Item1 is Form)
				{
					Form frm = (Form)item.Item1;
					strAfulTxt = item.Item2.Count > 0 ? item.Item2[0] : string.Empty;
					if (strAfulTxt.Contains("albl"))
					{
						if (_ail.Keys.Contains(strAfulTxt))
						{
							// The language enum's name selects the column, e.g. the translation of
							// the key for the current install language.
							frm.Text = _ail[strAfulTxt][clsConstants.installLanguage.ToString()];
						}
					}
				}
				else if (item.Item1 is Label)
				{
					Label lbl = (Label)item.Item1;
					// Indexing [0] relies on FindAllControls adding labels, buttons and check
					// boxes only with exactly one key.
					strAfulTxt = item.Item2[0];
					if (strAfulTxt.Contains("albl"))
					{
						if (_ail.Keys.Contains(strAfulTxt))
						{
							lbl.Text = _ail[strAfulTxt][clsConstants.installLanguage.ToString()];
						}
					}

				}
				else if (item.Item1 is Button)
				{
					Button btn = (Button)item.Item1;
					strAfulTxt = item.Item2[0];
					if (strAfulTxt.Contains("albl"))
					{
						if (_ail.Keys.Contains(strAfulTxt))
						{
							btn.Text = _ail[strAfulTxt][clsConstants.installLanguage.ToString()];
						}
					}

				}
				else if (item.Item1 is ComboBox)
				{
					ComboBox cmb = (ComboBox)item.Item1;
					_selectedIndex = cmb.SelectedIndex;
					for (int i = 0; i < item.Item2.Count; i++)
					{
						strAfulTxt = item.Item2[i];
						if (strAfulTxt.Contains("albl"))
						{
							// FindStringExact finds the item whose current text equals the key.
							// With items "alblYes","alblNo" and key "alblNo", idx is 1 and that
							// item is replaced in place. After replacement the key no longer
							// matches, so a later pass returns -1 and skips it.
							int idx = cmb.FindStringExact(strAfulTxt);
							if (idx >= 0 && _ail.Keys.Contains(strAfulTxt))
							{
								cmb.Items[idx] = _ail[strAfulTxt][clsConstants.installLanguage.ToString()];
							}
						}

					}
				}
				else if (item.Item1 is CheckBox)
				{
					CheckBox chk = (CheckBox)item.Item1;
					strAfulTxt = item.Item2[0];
					if (strAfulTxt.Contains("albl"))
					{
						if (_ail.Keys.Contains(strAfulTxt))
						{
							chk.Text = _ail[strAfulTxt][clsConstants.installLanguage.ToString()];
						}
					}

				}
				else if (item.Item1 is ListBox)
				{
					ListBox lst = (ListBox)item.Item1;

					for (int i = 0; i < item.Item2.Count; i++)
					{
						strAfulTxt = item.Item2[i];
						if (strAfulTxt.Contains("albl"))
						{
							int idx = lst.FindStringExact(strAfulTxt);
							if (idx >= 0 && _ail.Keys.Contains(strAfulTxt))
							{
								lst.Items[idx] = _ail[strAfulTxt][clsConstants.installLanguage.ToString()];
							}
						}

					}
				}
			}
		}

		/// <summary>
		/// Returns the translation when the key is in the table, and the key itself when it is not.
		/// It returns an empty string when the text lacks the marker, e.g. "Hello" gives "".
		/// </summary>
		public static string Localize(string stralbl)
		{
			string tran = string.Empty;
			if (stralbl.Contains("albl"))
			{
				if (_ail.ContainsKey(stralbl))
				{
					tran = _ail[stralbl][clsConstants.installLanguage.ToString()];
				}
				else
				{
					tran = stralbl;
				}
			}
			return tran;
		}
	}
}
