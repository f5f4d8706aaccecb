/*
 * Handles the dialog's control events. Buttons call the base form's Apply, Modify, Get,
 * ToggleSelection and Close. Combo-box handlers enable, disable or show dependent controls based
 * on the selected index. Each catalog picker and its text box are kept in step both ways: a typed
 * number sets the picker's SelectedNumber, and a picker selection is written back as the text box
 * attribute together with the paired combo's text. Each paired combo is filled by
 * PopulateCatalogCombo, which takes a prefix from GetComponentTypeMessage, searches the property
 * folders for setting files and lists their base names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Parts_connection_Net_m071
{
	public partial class CSPartsconnectionNetm071Form : PluginFormBase
	{
		/// <summary>
		/// Acts only on a Tab character that arrives as a key press. The arguments ask for forward
		/// order, tab stops only, nested controls included, and wrap-around from the last control
		/// to the first.
		/// </summary>
		private void HandleTabKeyPress(object obj, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\t')
			{
				base.SelectNextControl(base.ActiveControl, true, true, true, true);
			}
		}

		/// <summary>
		/// Sets Enabled on the direct children of controls only, not on their own children. An item
		/// is left alone when its Name matches any exception, or when its exact type is Label or
		/// PictureBox; a class derived from Label fails the exact type comparison and is changed.
		/// </summary>
		private void SetEnabledExcept(Control.ControlCollection controls, bool enable, params Control[] exceptions)
		{
			List<Control> list = new List<Control>();
			list.AddRange(exceptions);
			foreach (Control item in controls)
			{
				if (!this.ContainsControlName(item, list) && !(item.GetType() == typeof(Label)) && !(item.GetType() == typeof(PictureBox)))
				{
					item.Enabled = enable;
				}
			}
		}

		/// <summary>
		/// Matches by Name, not by reference, so a different control with the same Name also counts
		/// as an exception. An empty list returns false.
		/// </summary>
		private bool ContainsControlName(Control ctrl, List<Control> exceptions)
		{
			bool result = false;
			foreach (Control control in exceptions)
			{
				if (control.Name == ctrl.Name)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Apply runs before Close, so values are applied while the form and its controls still
		/// exist.
		/// </summary>
		private void ApplyAndClose(object sender, EventArgs e)
		{
			this.Apply();
			base.Close();
		}

		private void ApplyClick(object sender, EventArgs e)
		{
			this.Apply();
		}

		private void ModifyClick(object sender, EventArgs e)
		{
			this.Modify();
		}

		private void GetClick(object sender, EventArgs e)
		{
			base.Get();
		}

		private void ToggleSelectionClick(object sender, EventArgs e)
		{
			base.ToggleSelection();
		}

		private void CloseClick(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Index 0 disables the two dependent controls; any other index, including -1 when nothing
		/// is selected, enables them. The next eight handlers follow the same rule, each for its
		/// own pair of controls.
		/// </summary>
		private void OnFirstComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.hn.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.hd.Enabled = false;
				this.gz.Enabled = false;
				return;
			}
			this.hd.Enabled = true;
			this.gz.Enabled = true;
		}

		private void OnSecondComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.hm.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.hc.Enabled = false;
				this.gy.Enabled = false;
				return;
			}
			this.hc.Enabled = true;
			this.gy.Enabled = true;
		}

		private void OnThirdComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.hl.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.ha.Enabled = false;
				this.gx.Enabled = false;
				return;
			}
			this.ha.Enabled = true;
			this.gx.Enabled = true;
		}

		private void OnFourthComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.ja.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.jp.Enabled = false;
				this.jk.Enabled = false;
				return;
			}
			this.jp.Enabled = true;
			this.jk.Enabled = true;
		}

		private void OnFifthComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.jf.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.jo.Enabled = false;
				this.jl.Enabled = false;
				return;
			}
			this.jo.Enabled = true;
			this.jl.Enabled = true;
		}

		private void OnSixthComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.jc.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.jn.Enabled = false;
				this.jm.Enabled = false;
				return;
			}
			this.jn.Enabled = true;
			this.jm.Enabled = true;
		}

		private void OnSeventhComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.nq.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.nd.Enabled = false;
				this.my.Enabled = false;
				return;
			}
			this.nd.Enabled = true;
			this.my.Enabled = true;
		}

		private void OnEighthComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.nv.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.nc.Enabled = false;
				this.mz.Enabled = false;
				return;
			}
			this.nc.Enabled = true;
			this.mz.Enabled = true;
		}

		private void OnNinthComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.ns.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.nb.Enabled = false;
				this.na.Enabled = false;
				return;
			}
			this.nb.Enabled = true;
			this.na.Enabled = true;
		}

		/// <summary>
		/// Same index-0 rule, but it switches a block of twelve controls together.
		/// </summary>
		private void OnTenthComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.pc.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.ps.Enabled = false;
				this.pq.Enabled = false;
				this.pr.Enabled = false;
				this.pp.Enabled = false;
				this.qm.Enabled = false;
				this.ql.Enabled = false;
				this.qk.Enabled = false;
				this.qj.Enabled = false;
				this.qy.Enabled = false;
				this.qx.Enabled = false;
				this.qw.Enabled = false;
				this.qv.Enabled = false;
				return;
			}
			this.ps.Enabled = true;
			this.pq.Enabled = true;
			this.pr.Enabled = true;
			this.pp.Enabled = true;
			this.qm.Enabled = true;
			this.ql.Enabled = true;
			this.qk.Enabled = true;
			this.qj.Enabled = true;
			this.qy.Enabled = true;
			this.qx.Enabled = true;
			this.qw.Enabled = true;
			this.qv.Enabled = true;
		}

		/// <summary>
		/// Same index-0 rule, applied to six controls.
		/// </summary>
		private void OnEleventhComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.pb.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.qc.Enabled = false;
				this.pw.Enabled = false;
				this.qb.Enabled = false;
				this.pv.Enabled = false;
				this.qe.Enabled = false;
				this.qd.Enabled = false;
				return;
			}
			this.qc.Enabled = true;
			this.pw.Enabled = true;
			this.qb.Enabled = true;
			this.pv.Enabled = true;
			this.qe.Enabled = true;
			this.qd.Enabled = true;
		}

		/// <summary>
		/// Inverted compared with the other combo handlers: only index 2 enables the four controls,
		/// and every other index, 0 and 1 included, disables them.
		/// </summary>
		private void OnTwelfthComboChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.pa.SelectedIndex;
			if (selectedIndex == 2)
			{
				this.px.Enabled = true;
				this.py.Enabled = true;
				this.qo.Enabled = true;
				this.qn.Enabled = true;
				return;
			}
			this.px.Enabled = false;
			this.py.Enabled = false;
			this.qo.Enabled = false;
			this.qn.Enabled = false;
		}

		/// <summary>
		/// A positive SelectedNumber is stored as its decimal string, so 141 becomes "141". Zero or
		/// a negative number stores SelectedName instead.
		/// </summary>
		private void SetCatalogAttributeValue(ComponentCatalog cComp, Control et_parameter)
		{
			if (cComp.SelectedNumber > 0)
			{
				base.SetAttributeValue(et_parameter, cComp.SelectedNumber.ToString());
				return;
			}
			base.SetAttributeValue(et_parameter, cComp.SelectedName);
		}

		/// <summary>
		/// Finds the catalog component whose number or name matches the text box and maps its type
		/// to a StringTable string. Text that parses to a positive number is matched by Number
		/// only; any other text, such as "0", a negative number or a name, is matched by Name. With
		/// no match the type stays 0, and any type other than 24, 25, 26, 27 or 43 returns the
		/// empty string.
		/// </summary>
		private string GetComponentTypeMessage(TextBox tb)
		{
			string result = string.Empty;
			CatalogHandler catalogHandler = new CatalogHandler();
			ComponentItemEnumerator componentItems = catalogHandler.GetComponentItems();
			int number = 0;
			// A failed parse leaves number at 0, which sends every loop step to the name
			// comparison.
			int.TryParse(tb.Text, out number);
			int componentType = 0;
			while (componentItems.MoveNext())
			{
				if (number > 0)
				{
					if (componentItems.Current.Number != number)
					{
						// In a numbered search a non-matching item is skipped without a name
						// comparison, so a name equal to the text cannot match.
						continue;
					}
					componentType = (int)componentItems.Current.Type;
					break;
				}
				if (componentItems.Current.Name == tb.Text)
				{
					componentType = (int)componentItems.Current.Type;
					break;
				}
			}
			// Types 25 and 26 share one message, and types 24 and 27 share another.
			if (componentType == 25 || componentType == 26)
			{
				result = StringTable.LookupString(4500);
			}
			else if (componentType == 24 || componentType == 27)
			{
				result = StringTable.LookupString(4488);
			}
			else if (componentType == 43)
			{
				result = StringTable.LookupString(4492);
			}
			return result;
		}

		/// <summary>
		/// A failed parse leaves the picker unchanged, so non-numeric text such as a component name
		/// does not clear the current selection. The nine ApplyNumberFromText handlers below do the
		/// same, each for its own text box and picker.
		/// </summary>
		private void ApplyNumberFromText(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.ir.Text, out number))
			{
				this.iq.SelectedNumber = number;
			}
		}

		/// <summary>
		/// Writes the picker's choice to the text box attribute, then stores the paired combo's
		/// current text, so one event updates both attributes. The other ApplyCatalogSelection
		/// handlers repeat this for their own controls.
		/// </summary>
		private void ApplyCatalogSelectionTl(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.iq, this.ir);
			base.SetAttributeValue(this.tl, this.tl.Text);
		}

		private void ApplyNumberFromTextIb(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.ib.Text, out number))
			{
				this.ip.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTm(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.ip, this.ib);
			base.SetAttributeValue(this.tm, this.tm.Text);
		}

		private void ApplyNumberFromTextHw(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.hw.Text, out number))
			{
				this.io.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTn(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.io, this.hw);
			base.SetAttributeValue(this.tn, this.tn.Text);
		}

		private void ApplyNumberFromTextKq(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.kq.Text, out number))
			{
				this.kt.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTp(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.kt, this.kq);
			base.SetAttributeValue(this.tp, this.tp.Text);
		}

		private void ApplyNumberFromTextKp(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.kp.Text, out number))
			{
				this.ks.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTo(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.ks, this.kp);
			base.SetAttributeValue(this.to, this.to.Text);
		}

		private void ApplyNumberFromTextKo(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.ko.Text, out number))
			{
				this.kr.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTq(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.kr, this.ko);
			base.SetAttributeValue(this.tq, this.tq.Text);
		}

		private void ApplyNumberFromTextMo(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.mo.Text, out number))
			{
				this.mr.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTt(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.mr, this.mo);
			base.SetAttributeValue(this.tt, this.tt.Text);
		}

		private void ApplyNumberFromTextMn(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.mn.Text, out number))
			{
				this.mq.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTs(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.mq, this.mn);
			base.SetAttributeValue(this.ts, this.ts.Text);
		}

		private void ApplyNumberFromTextMm(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.mm.Text, out number))
			{
				this.mp.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTr(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.mp, this.mm);
			base.SetAttributeValue(this.tr, this.tr.Text);
		}

		private void ApplyNumberFromTextOy(object sender, EventArgs e)
		{
			int number = 0;
			if (int.TryParse(this.oy.Text, out number))
			{
				this.oz.SelectedNumber = number;
			}
		}

		private void ApplyCatalogSelectionTu(object sender, EventArgs e)
		{
			this.SetCatalogAttributeValue(this.oz, this.oy);
			base.SetAttributeValue(this.tu, this.tu.Text);
		}

		/// <summary>
		/// Fills cb with setting-file names found in the property folders and selects one. The
		/// first pass searches with CPN + value_t. Later passes try each AppResources.SettingFilePrefixes prefix in
		/// turn. It stops at the first pass that finds any file. Items are cleared only here, once,
		/// so every hit from one pass lands in the same list.
		/// </summary>
		private void PopulateCatalogCombo(ComboBox cb, string value_t, string CCrossSectionType, string CPN)
		{
			cb.Items.Clear();
			List<string> list = new List<string>();
			int prefixIndex = -1;
			string text = CPN + value_t;
			// prefixIndex -1 is the pass that uses CPN. Indexes 0 to SettingFilePrefixes.Count-1 are the
			// SettingFilePrefixes.
			while (prefixIndex < AppResources.SettingFilePrefixes.Count)
			{
				if (prefixIndex > -1)
				{
					// Skips the SettingFilePrefixes entry equal to CPN, because that prefix was already searched in
					// the first pass. Only the one entry directly at this index is skipped.
					if (CPN == AppResources.SettingFilePrefixes[prefixIndex])
					{
						prefixIndex++;
					}
					if (prefixIndex >= AppResources.SettingFilePrefixes.Count)
					{
						return;
					}
					text = AppResources.SettingFilePrefixes[prefixIndex] + value_t;
				}
				// Tries up to three patterns per prefix: the plain one, then with StringTable 4185
				// in front, then with StringTable 4190 appended to that prefixed pattern, because
				// text is changed in place and not rebuilt. Because each pass begins with an empty
				// list, the first attempt that adds any file ends the attempts.
				for (int attempt = 0; attempt < 3; attempt++)
				{
					if (attempt == 1)
					{
						text = StringTable.LookupString(4185) + text;
					}
					else if (attempt == 2)
					{
						text += StringTable.LookupString(4190);
					}
					foreach (string directory in EnvironmentFiles.PropertyFileDirectories)
					{
						// Forward slashes from PropertyFileDirectories become backslashes before
						// the search; GetFileNameFromPath accepts either separator.
						string path = directory.Replace('/', '\\');
						// text is used as a search pattern, so wildcard characters in value_t or a
						// prefix act as wildcards. A folder that does not exist makes
						// Directory.GetFiles throw, and nothing here catches it.
						foreach (string file in Directory.GetFiles(path, text))
						{
							this.AddFileItems(file, ref list, cb);
						}
					}
					if (list.Count > 0)
					{
						break;
					}
				}
				// The combo text is set on every pass, even one that found no files. A non-empty
				// CCrossSectionType always wins; otherwise the entry equal to StringTable 4179 is
				// chosen if listed, then the first file found.
				if (CCrossSectionType != string.Empty)
				{
					cb.Text = CCrossSectionType;
				}
				else if (list.Contains(StringTable.LookupString(4179)))
				{
					cb.Text = StringTable.LookupString(4179);
				}
				else if (list.Count > 0)
				{
					cb.Text = list[0];
				}
				// Stops after the first pass that found files. If no pass finds any, the method
				// ends with an empty list and the combo text as set by the last pass.
				if (list.Count > 0)
				{
					return;
				}
				// Example: with two prefixes, the first equal to CPN, the passes search CPN +
				// value_t and then the second prefix + value_t. The index then reaches 2 and the
				// loop ends.
				prefixIndex++;
			}
		}

		/// <summary>
		/// Skips a base name that is already listed, so the same name found in two folders or with
		/// different extensions appears once. itemAdded mirrors cb.Items, so the check reads the
		/// list and not the combo.
		/// </summary>
		private void AddFileItems(string fileName, ref List<string> itemAdded, ComboBox cb)
		{
			string text = this.GetFileNameFromPath(fileName);
			if (itemAdded.Contains(text))
			{
				return;
			}
			cb.Items.Add(text);
			itemAdded.Add(text);
		}

		/// <summary>
		/// Walks backward from the end, collecting characters; each '.' discards what was
		/// collected, so the result is the text between the last separator and the first dot after
		/// it. Example: "C:\props\abc.def.ext" gives "abc". A name without a dot is returned whole,
		/// and a path with no separator returns null.
		/// </summary>
		private string GetFileNameFromPath(string fname)
		{
			string text = string.Empty;
			for (int i = fname.Length - 1; i >= 0; i--)
			{
				if (fname[i] == '\\' || fname[i] == '/')
				{
					return this.ReverseString(text);
				}
				text += fname[i];
				if (fname[i] == '.')
				{
					text = string.Empty;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the reversed string one character at a time; GetFileNameFromPath needs this
		/// because it collects characters from the end.
		/// </summary>
		private string ReverseString(string t)
		{
			string text = string.Empty;
			for (int i = t.Length - 1; i >= 0; i--)
			{
				text += t[i];
			}
			return text;
		}

		/// <summary>
		/// Recomputes the prefix from the current text each time. It passes the stored attribute
		/// named by StringTable 4170, so an existing choice is kept as the combo text. The other
		/// Populate handlers follow this pattern, each with its own attribute key.
		/// </summary>
		private void PopulateTlCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.ir);
			this.PopulateCatalogCombo(this.tl, this.ir.Text, base.GetAttributeValue<string>(StringTable.LookupString(4170)), cpn);
		}

		private void PopulateTmCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.ib);
			string ctype = base.GetAttributeValue<string>(StringTable.LookupString(4167));
			this.PopulateCatalogCombo(this.tm, this.ib.Text, ctype, cpn);
		}

		private void PopulateTnCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.hw);
			string ctype = base.GetAttributeValue<string>(StringTable.LookupString(4220));
			this.PopulateCatalogCombo(this.tn, this.hw.Text, ctype, cpn);
		}

		/// <summary>
		/// Stores the combo's text as its attribute; the other Set*Attribute handlers do the same
		/// for their own combos.
		/// </summary>
		private void SetTlAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tl, this.tl.Text);
		}

		private void SetTmAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tm, this.tm.Text);
		}

		private void SetTnAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tn, this.tn.Text);
		}

		private void PopulateTpCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.kq);
			this.PopulateCatalogCombo(this.tp, this.kq.Text, base.GetAttributeValue<string>(StringTable.LookupString(4201)), cpn);
		}

		private void PopulateToCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.kp);
			this.PopulateCatalogCombo(this.to, this.kp.Text, base.GetAttributeValue<string>(StringTable.LookupString(4198)), cpn);
		}

		private void PopulateTqCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.ko);
			this.PopulateCatalogCombo(this.tq, this.ko.Text, base.GetAttributeValue<string>(StringTable.LookupString(4115)), cpn);
		}

		private void SetTpAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tp, this.tp.Text);
		}

		private void SetToAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.to, this.to.Text);
		}

		private void SetTqAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tq, this.tq.Text);
		}

		private void PopulateTtCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.mo);
			this.PopulateCatalogCombo(this.tt, this.mo.Text, base.GetAttributeValue<string>(StringTable.LookupString(4104)), cpn);
		}

		private void PopulateTsCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.mn);
			this.PopulateCatalogCombo(this.ts, this.mn.Text, base.GetAttributeValue<string>(StringTable.LookupString(4101)), cpn);
		}

		private void PopulateTrCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.mm);
			this.PopulateCatalogCombo(this.tr, this.mm.Text, base.GetAttributeValue<string>(StringTable.LookupString(4146)), cpn);
		}

		private void SetTtAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tt, this.tt.Text);
		}

		private void SetTsAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.ts, this.ts.Text);
		}

		private void SetTrAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tr, this.tr.Text);
		}

		private void PopulateTuCatalog(object sender, EventArgs e)
		{
			string cpn = this.GetComponentTypeMessage(this.oy);
			this.PopulateCatalogCombo(this.tu, this.oy.Text, base.GetAttributeValue<string>(StringTable.LookupString(4143)), cpn);
		}

		private void SetTuAttribute(object sender, EventArgs e)
		{
			base.SetAttributeValue(this.tu, this.tu.Text);
		}

		/// <summary>
		/// Index 0 hides tz and ua, while 1 and 2 show them; each of the three indexes sets its own
		/// image on ty. Any other index, including -1, leaves all three unchanged.
		/// </summary>
		private void UpdateImageVisibility(object sender, EventArgs e)
		{
			switch (this.profileComboBox.SelectedIndex)
			{
			case 0:
				this.tz.Visible = false;
				this.ua.Visible = false;
				this.ty.Image = Properties.Resources.axx;
				break;
			case 1:
				this.tz.Visible = true;
				this.ua.Visible = true;
				this.ty.Image = Properties.Resources.axy;
				break;
			case 2:
				this.tz.Visible = true;
				this.ua.Visible = true;
				this.ty.Image = Properties.Resources.axz;
				break;
			}
		}

		/// <summary>
		/// The text box shows the selected material and its attribute gets the same value; the next
		/// two handlers do this through ToString.
		/// </summary>
		private void SetUdMaterial(object sender, EventArgs e)
		{
			this.ud.Text = this.uc.SelectedMaterial;
			base.SetAttributeValue(this.ud, this.uc.SelectedMaterial);
		}

		private void SetXqMaterial(object sender, EventArgs e)
		{
			this.xq.Text = this.xp.SelectedMaterial.ToString();
			base.SetAttributeValue(this.xq, this.xp.SelectedMaterial);
		}

		private void SetWnMaterial(object sender, EventArgs e)
		{
			this.wn.Text = this.wm.SelectedMaterial.ToString();
			base.SetAttributeValue(this.wn, this.wm.SelectedMaterial);
		}

		/// <summary>
		/// Same index-0 rule as the earlier combo handlers; the next two handlers repeat it for
		/// their own pairs.
		/// </summary>
		private void OnVkIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.vk.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.vf.Enabled = false;
				this.ve.Enabled = false;
				return;
			}
			this.vf.Enabled = true;
			this.ve.Enabled = true;
		}

		private void OnWzIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.wz.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.wu.Enabled = false;
				this.wt.Enabled = false;
				return;
			}
			this.wu.Enabled = true;
			this.wt.Enabled = true;
		}

		private void OnVwIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.vw.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.vr.Enabled = false;
				this.vq.Enabled = false;
				return;
			}
			this.vr.Enabled = true;
			this.vq.Enabled = true;
		}

		/// <summary>
		/// Only index 1 enables the four controls; 0, 2 or no selection disables them. The next
		/// five handlers follow the same rule for their own groups.
		/// </summary>
		private void UpdateYtGroup(object sender, EventArgs e)
		{
			bool flag = this.zl.SelectedIndex == 1;
			this.yt.Enabled = flag;
			this.ys.Enabled = flag;
			this.yu.Enabled = flag;
			((Control)this.yv).Enabled = flag;
		}

		private void UpdateYrGroup(object sender, EventArgs e)
		{
			bool flag = this.zr.SelectedIndex == 1;
			this.yp.Enabled = flag;
			this.yo.Enabled = flag;
			this.yq.Enabled = flag;
			((Control)this.yr).Enabled = flag;
		}

		private void UpdateYnGroup(object sender, EventArgs e)
		{
			bool flag = this.zp.SelectedIndex == 1;
			this.yl.Enabled = flag;
			this.yk.Enabled = flag;
			this.ym.Enabled = flag;
			((Control)this.yn).Enabled = flag;
		}

		private void UpdateZhGroup(object sender, EventArgs e)
		{
			bool flag = this.zi.SelectedIndex == 1;
			this.zf.Enabled = flag;
			this.ze.Enabled = flag;
			this.zg.Enabled = flag;
			((Control)this.zh).Enabled = flag;
		}

		private void UpdateZdGroup(object sender, EventArgs e)
		{
			bool flag = this.zw.SelectedIndex == 1;
			this.zb.Enabled = flag;
			this.za.Enabled = flag;
			this.zc.Enabled = flag;
			((Control)this.zd).Enabled = flag;
		}

		private void UpdateYzGroup(object sender, EventArgs e)
		{
			bool flag = this.zu.SelectedIndex == 1;
			this.yx.Enabled = flag;
			this.yw.Enabled = flag;
			this.yy.Enabled = flag;
			((Control)this.yz).Enabled = flag;
		}

		/// <summary>
		/// The designer components container is disposed only on a Dispose(true) call and only when
		/// it exists; the base class then releases the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
