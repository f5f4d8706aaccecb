/*
 * Keeps two ordered lists of mark items in step with two delimited text strings: type 1 pairs
 * markList with markTextTran and the static prefixItems, and type 2 pairs markSourceList with
 * markTextLong and the static suffixItems. Each text holds entries split on the first separator
 * string, and list position i shows entry i, so adding, removing, moving and editing change the
 * text and the list together. SaveItemsText writes a changed text back to its dialog attribute and
 * to the matching static field, which the combo loaders later read. Length and Size entries carry
 * three extra dot-separated numbers, which three combo boxes per group display and update through
 * UpdateItemValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CS_Slab_dimensioning_DR060
{
	public partial class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
	{

		/// <summary>
		/// Swaps entries indexA and indexB in the box's delimited text. An empty box is first
		/// refilled from the stored static text. The swap and save happen only when both indices
		/// exist among the non-empty split entries; otherwise the text is left untouched.
		/// </summary>
		private void SwapTextParts(TextBox textBox, int indexA, int indexB, int type)
		{
			if (textBox.Text == null || textBox.Text == "")
			{
				this.ApplyStoredText(textBox, type);
			}
			if (textBox.Text != "")
			{
				string[] array = textBox.Text.Split(this.separator, StringSplitOptions.RemoveEmptyEntries);
				if (array.Length > indexA && array.Length > indexB)
				{
					string text = array[indexA];
					array[indexA] = array[indexB];
					array[indexB] = text;
					// Rejoining with separator[0] rebuilds the whole text, so any empty entries
					// dropped by the split disappear from it.
					string text2 = string.Join(this.separator[0], array);
					textBox.Text = text2;
					this.SaveItemsText(textBox, type);
				}
			}
		}

		protected override void OnShown(EventArgs e)
		{
			// Only starts loadTimer once the base class has handled the event; InitializeSettings
			// is the method that stops that timer again.
			base.OnShown(e);
			this.loadTimer.Start();
		}

		private void InitializeSettings(object sender, EventArgs e)
		{
			this.loadTimer.Stop();
			// The saved attribute values seed the static fields before the lists are built,
			// because later edits and combo loads read these fields rather than the boxes.
			string text = base.GetAttributeValue<string>(this.markTextTran);
			MainDialog.prefixItems = text;
			string text2 = base.GetAttributeValue<string>(this.markTextLong);
			MainDialog.suffixItems = text2;
			this.LoadMarksFromText(this.markList, this.markTextTran, 1);
			this.LoadMarksFromText(this.markSourceList, this.markTextLong, 2);
			// Both combo groups start hidden; LoadComboSelections shows a group only when a Length
			// or Size entry is selected.
			this.SetGroupVisible(1, false);
			this.SetGroupVisible(2, false);
		}

		private void AddSuffixItem(object sender, EventArgs e)
		{
			// The selected index of markDestList is used directly as the part code, so that list's
			// order must match the code values AddListItem compares against.
			this.AddListItem(this.markSourceList, this.markTextLong, this.markDestList.SelectedIndex, 2);
		}

		private void RemoveSuffixItem(object sender, EventArgs e)
		{
			int count = this.markSourceList.Items.Count;
			if (count != 0 && this.markSourceList.SelectedItems.Count > 0)
			{
				// The text entry is removed before the list item because RemoveAt changes
				// SelectedIndex; reversing the order would remove a different text entry.
				this.RemoveMarkText(this.markTextLong, this.markSourceList.SelectedIndex, 2);
				this.markSourceList.Items.RemoveAt(this.markSourceList.SelectedIndex);
			}
		}

		/// <summary>
		/// Type 1 refreshes prefixItems and type 2 refreshes suffixItems, adding the size marker to
		/// bare Length or Size codes before showing the text; any other type leaves the box
		/// unchanged.
		/// </summary>
		private void ApplyStoredText(TextBox textBox, int type)
		{
			if (type == 1)
			{
				MainDialog.prefixItems = this.AppendSizeMarker(MainDialog.prefixItems);
				textBox.Text = MainDialog.prefixItems;
			}
			else if (type == 2)
			{
				MainDialog.suffixItems = this.AppendSizeMarker(MainDialog.suffixItems);
				textBox.Text = MainDialog.suffixItems;
			}
		}

		/// <summary>
		/// Appends the part with the given code to both text and list. Symbol, UDA, Text and
		/// Template codes need user text from a dialog; all other codes are appended at once and
		/// listed under their localized name.
		/// </summary>
		private void AddListItem(ListBox listBox, TextBox textBox, int code, int type)
		{
			bool flag = false;
			bool flag2 = new List<int>
			{
				pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Symbol),
				pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.UDA),
				pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Text),
				pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Template)
			}.Contains(code);
			if (!flag2)
			{
				string itemText = this.localization.GetText(pelnovel.Drawings.GetPartTranslationValue((pelnovel.Drawings.DrawingPartMark.AttributePartTypes)code));
				// Length and Size codes get the same marker resource that AppendSizeMarker adds.
				if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Length) || code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Size))
				{
					flag = this.AppendMarkText(textBox, code + StringResources.GetString(74894), type);
				}
				else
				{
					flag = this.AppendMarkText(textBox, code.ToString(), type);
				}
				// The list item is added only when AppendMarkText reports success, which keeps
				// list positions aligned with text entries.
				if (flag)
				{
					listBox.Items.Add(itemText);
				}
				return;
			}
			if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Symbol))
			{
				SymbolDialog symbolDialog = new SymbolDialog(this, this.localization);
				// Cancelling or entering empty text adds nothing. The entry is stored as code,
				// joiner resource and text, but the list shows only the text.
				if (symbolDialog.ShowDialog(this) == DialogResult.OK && symbolDialog.GetText() != "" && this.AppendMarkText(textBox, code + StringResources.GetString(17266) + symbolDialog.GetText(), type))
				{
					listBox.Items.Add(symbolDialog.GetText());
				}
				return;
			}
			// UDA, Text and Template share this dialog and differ only in its title.
			UserDefinedDialog userDefinedDialog = new UserDefinedDialog(this, this.localization);
			if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Text))
			{
				userDefinedDialog.Text = this.localization.GetText(StringResources.GetString(74881));
			}
			else if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.UDA))
			{
				userDefinedDialog.Text = this.localization.GetText(StringResources.GetString(74911));
			}
			else
			{
				userDefinedDialog.Text = this.localization.GetText(StringResources.GetString(74989));
			}
			if (userDefinedDialog.ShowDialog(this) == DialogResult.OK && userDefinedDialog.GetText() != "" && this.AppendMarkText(textBox, code + StringResources.GetString(17266) + userDefinedDialog.GetText(), type))
			{
				listBox.Items.Add(userDefinedDialog.GetText());
			}
		}

		private void MoveItemUp(ListBox listBox, TextBox textBox, int type)
		{
			// Index 0 has nothing above it and is ignored. The text swap reads SelectedIndex, so
			// it must run before the selection is decremented.
			if (listBox.SelectedIndex > 0)
			{
				this.SwapTextParts(textBox, listBox.SelectedIndex, listBox.SelectedIndex - 1, type);
				object obj = listBox.Items[listBox.SelectedIndex];
				listBox.Items[listBox.SelectedIndex] = listBox.Items[listBox.SelectedIndex - 1];
				listBox.Items[listBox.SelectedIndex - 1] = obj;
				listBox.Refresh();
				listBox.SelectedIndex--;
			}
		}

		private void MoveItemDown(ListBox listBox, TextBox textBox, int type)
		{
			// The last item cannot move down. The text swap again runs before the list swap and
			// before SelectedIndex changes.
			if (listBox.SelectedIndex < listBox.Items.Count - 1)
			{
				this.SwapTextParts(textBox, listBox.SelectedIndex, listBox.SelectedIndex + 1, type);
				object value = listBox.Items[listBox.SelectedIndex];
				listBox.Items[listBox.SelectedIndex] = listBox.Items[listBox.SelectedIndex + 1];
				listBox.Items[listBox.SelectedIndex + 1] = value;
				listBox.Refresh();
				listBox.SelectedIndex++;
			}
		}

		private void MoveSuffixItemUp(object sender, EventArgs e)
		{
			// MoveSuffixItemUp and MoveSuffixItemDown only call the move helpers with an item
			// selected, so SelectedIndex is never -1 there.
			if (this.markSourceList.Items.Count > 0 && this.markSourceList.SelectedItems.Count > 0)
			{
				this.MoveItemUp(this.markSourceList, this.markTextLong, 2);
			}
		}

		private void MoveSuffixItemDown(object sender, EventArgs e)
		{
			if (this.markSourceList.Items.Count > 0 && this.markSourceList.SelectedItems.Count > 0)
			{
				this.MoveItemDown(this.markSourceList, this.markTextLong, 2);
			}
		}

		/// <summary>
		/// Keeps the attribute and the static copy identical; LoadPrefixCombos and LoadSuffixCombos
		/// read the static copy, not the box.
		/// </summary>
		private void SaveItemsText(TextBox textBox, int type)
		{
			this.SetAttributeValue(textBox, textBox.Text);
			if (type == 1)
			{
				MainDialog.prefixItems = textBox.Text;
			}
			else if (type == 2)
			{
				MainDialog.suffixItems = textBox.Text;
			}
		}

		private void EditPrefixItem(object sender, EventArgs e)
		{
			if (this.markTextTran.Text != null && this.markTextTran.Text.Length > 0)
			{
				this.EditListItem(this.markList, this.markTextTran, this.markList.SelectedIndex, 1);
			}
		}

		private void EditListItem(ListBox listBox, TextBox textBox, int index, int type)
		{
			// An index of -1 means no list item is selected.
			if (index < 0)
			{
				return;
			}
			// Each entry splits on '.' into its code and any extra parts; if the code does not
			// parse as an integer, the edit is abandoned.
			string[] array = textBox.Text.Split(this.separator, StringSplitOptions.RemoveEmptyEntries);
			string[] array2 = array[index].Split(new char[]
			{
				'.'
			});
			string text = "";
			// Everything after the first three characters is offered to the dialog as the current
			// text; an entry of three characters or fewer gives empty text.
			if (array[index].Length > 3)
			{
				text = array[index].Substring(3);
			}
			int code;
			if (!int.TryParse(array2[0], out code))
			{
				return;
			}
			if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Text) || code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.UDA) || code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Template))
			{
				UserDefinedDialog userDefinedDialog = new UserDefinedDialog(this, this.localization);
				userDefinedDialog.SetText(text);
				if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Text))
				{
					userDefinedDialog.Text = this.localization.GetText(StringResources.GetString(74881));
				}
				else if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.UDA))
				{
					userDefinedDialog.Text = this.localization.GetText(StringResources.GetString(74911));
				}
				else if (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Template))
				{
					userDefinedDialog.Text = this.localization.GetText(StringResources.GetString(74989));
				}
				if (userDefinedDialog.ShowDialog(this) == DialogResult.OK && userDefinedDialog.GetText() != "")
				{
					array[index] = code + StringResources.GetString(17266) + userDefinedDialog.GetText();
					string newText = string.Join(this.separator[0], array);
					// The rebuilt text may be at most 79 characters; a longer result shows a
					// message and changes neither the list nor the text.
					if (newText.Length <= 79)
					{
						listBox.Items[index] = userDefinedDialog.GetText();
						textBox.Text = newText;
						this.SaveItemsText(textBox, type);
					}
					else
					{
						MessageBox.Show(this.localization.GetText(StringResources.GetString(75007)));
					}
				}
			}
			// Text, UDA and Template edits fall through to here and return, since only a Symbol
			// code continues.
			if (code != pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Symbol))
			{
				return;
			}
			SymbolDialog symbolDialog = new SymbolDialog(this, this.localization);
			symbolDialog.SetText(text);
			if (symbolDialog.ShowDialog(this) != DialogResult.OK || !(symbolDialog.GetText() != ""))
			{
				return;
			}
			array[index] = code + StringResources.GetString(17266) + symbolDialog.GetText();
			string symbolText = string.Join(this.separator[0], array);
			// The same 79-character limit applies to symbol edits.
			if (symbolText.Length > 79)
			{
				MessageBox.Show(this.localization.GetText(StringResources.GetString(75007)));
				return;
			}
			listBox.Items[index] = symbolDialog.GetText();
			textBox.Text = symbolText;
			this.SaveItemsText(textBox, type);
		}

		private void EditSuffixItem(object sender, EventArgs e)
		{
			if (this.markTextLong.Text != null && this.markTextLong.Text.Length > 0)
			{
				this.EditListItem(this.markSourceList, this.markTextLong, this.markSourceList.SelectedIndex, 2);
			}
		}

		private void LoadPrefixCombos(object sender, EventArgs e)
		{
			if (MainDialog.prefixItems != null && MainDialog.prefixItems.Length > 0 && this.markList.SelectedIndex > -1)
			{
				this.LoadComboSelections(MainDialog.prefixItems, this.markList.SelectedIndex, this.markTypeBox, this.markSizeBox, this.markTranBox, 1);
			}
		}

		private void LoadSuffixCombos(object sender, EventArgs e)
		{
			if (MainDialog.suffixItems != null && MainDialog.suffixItems.Length > 0 && this.markSourceList.SelectedIndex > -1)
			{
				this.LoadComboSelections(MainDialog.suffixItems, this.markSourceList.SelectedIndex, this.markCodeBox, this.markCombo, this.markLongBox, 2);
			}
		}

		/// <summary>
		/// Reads the selected entry from the stored string, not from the text box. For a Length or
		/// Size entry with exactly four parts, parts 1 to 3 set the three combo indices; for
		/// example, parts code, 2, 0, 1 select indices 2, 0 and 1. Such an entry with any other
		/// part count resets all three boxes to 0.
		/// </summary>
		private void LoadComboSelections(string items, int index, ComboBox firstBox, ComboBox secondBox, ComboBox thirdBox, int type)
		{
			bool flag = false;
			string[] array = items.Split(this.separator, StringSplitOptions.RemoveEmptyEntries);
			int code = 0;
			int firstIndex = 0;
			int secondIndex = 0;
			int thirdIndex = 0;
			string[] array2 = array[index].Split(new char[]
			{
				'.'
			});
			if (int.TryParse(array2[0], out code) && (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Length) || code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Size)))
			{
				if (array2.Length == 4)
				{
					int.TryParse(array2[1], out firstIndex);
					int.TryParse(array2[2], out secondIndex);
					int.TryParse(array2[3], out thirdIndex);
					firstBox.SelectedIndex = firstIndex;
					secondBox.SelectedIndex = secondIndex;
					thirdBox.SelectedIndex = thirdIndex;
				}
				else
				{
					firstBox.SelectedIndex = 0;
					secondBox.SelectedIndex = 0;
					thirdBox.SelectedIndex = 0;
				}
				flag = true;
			}
			// The combo group is shown only for Length and Size entries and hidden for every other
			// code.
			this.SetGroupVisible(type, flag);
			if (flag)
			{
				// Refreshing the box from the stored text adds the size marker to any bare Length
				// or Size codes in it.
				if (type == 1)
				{
					this.ApplyStoredText(this.markTextTran, 1);
				}
				else if (type == 2)
				{
					this.ApplyStoredText(this.markTextLong, 2);
				}
			}
		}

		/// <summary>
		/// Replaces part number position (1 to 3) of entry index with value, but only when that
		/// entry is a Length or Size code with exactly four parts. For example, position 2 and
		/// value 5 turn parts code, a, b, c into code, a, 5, c. The index must name an existing
		/// entry; callers pass the list's SelectedIndex.
		/// </summary>
		private void UpdateItemValue(TextBox textBox, int index, int type, int value, int position)
		{
			string[] array = textBox.Text.Split(this.separator, StringSplitOptions.RemoveEmptyEntries);
			string[] array2 = array[index].Split(new char[]
			{
				'.'
			});
			int code;
			if (!int.TryParse(array2[0], out code) || (code != pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Length) && code != pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Size)) || array2.Length != 4)
			{
				return;
			}
			array2[position] = value.ToString();
			// The parts are rejoined with the same resource string that separates code and text
			// elsewhere, then the entries are rejoined with separator[0].
			array[index] = string.Join(StringResources.GetString(17266), array2);
			textBox.Text = string.Join(this.separator[0], array);
			this.SaveItemsText(textBox, type);
		}

		private void OnPrefixFirstChanged(object sender, EventArgs e)
		{
			if (this.markTextTran.Text != null && this.markTextTran.Text.Length > 0)
			{
				// Prefix combos map markTypeBox, markSizeBox and markTranBox to positions 1, 2 and
				// 3; the suffix handlers map markCodeBox, markCombo and markLongBox the same way.
				this.UpdateItemValue(this.markTextTran, this.markList.SelectedIndex, 1, this.markTypeBox.SelectedIndex, 1);
			}
		}

		private void OnSuffixFirstChanged(object sender, EventArgs e)
		{
			if (this.markTextLong.Text != null && this.markTextLong.Text.Length > 0)
			{
				this.UpdateItemValue(this.markTextLong, this.markSourceList.SelectedIndex, 2, this.markCodeBox.SelectedIndex, 1);
			}
		}

		private void OnPrefixSecondChanged(object sender, EventArgs e)
		{
			if (this.markTextTran.Text != null && this.markTextTran.Text.Length > 0)
			{
				this.UpdateItemValue(this.markTextTran, this.markList.SelectedIndex, 1, this.markSizeBox.SelectedIndex, 2);
			}
		}

		private void OnPrefixThirdChanged(object sender, EventArgs e)
		{
			if (this.markTextTran.Text != null && this.markTextTran.Text.Length > 0)
			{
				this.UpdateItemValue(this.markTextTran, this.markList.SelectedIndex, 1, this.markTranBox.SelectedIndex, 3);
			}
		}

		private void OnSuffixSecondChanged(object sender, EventArgs e)
		{
			if (this.markTextLong.Text != null && this.markTextLong.Text.Length > 0)
			{
				this.UpdateItemValue(this.markTextLong, this.markSourceList.SelectedIndex, 2, this.markCombo.SelectedIndex, 2);
			}
		}

		private void OnSuffixThirdChanged(object sender, EventArgs e)
		{
			if (this.markTextLong.Text != null && this.markTextLong.Text.Length > 0)
			{
				this.UpdateItemValue(this.markTextLong, this.markSourceList.SelectedIndex, 2, this.markLongBox.SelectedIndex, 3);
			}
		}

		/// <summary>
		/// Appends the marker to entries made up only of a Length or Size code. Entries that do not
		/// parse as a whole integer, such as those with extra parts, are left as they are, and the
		/// split drops empty entries.
		/// </summary>
		private string AppendSizeMarker(string items)
		{
			string[] array = items.Split(this.separator, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < array.Length; i++)
			{
				int code;
				if (int.TryParse(array[i], out code) && (code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Length) || code == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Size)))
				{
					array[i] += StringResources.GetString(74894);
				}
			}
			return string.Join(this.separator[0], array);
		}
	}
}
