/*
 * Builds a data-entry dialog at run time: the constructor sets the title, the OK caption, the
 * cancel button and the error icons, and the caller then adds rows with Polje for text boxes and
 * Izbor for drop-down lists. Each new row is placed 30 pixels below the one before it through the
 * shared y counter, and Load places the two buttons under the last row. Each text box's check name
 * is kept in provere, and btnOk_Click runs all the checks. Once ShowDialog returns OK, the caller
 * reads each field by its control name through Vrednost.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// The entry dialog of one row of a code list or of the catalogue, made of clsForms fields.
	/// OK closes it only when every field passes its check ("prazno": not empty, "broj": a whole
	/// number, "decimal": a decimal number).
	/// </summary>
	class frmSifarnikEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Marks the fields that fail a check with an icon beside them. NeverBlink keeps the icon
		/// steady.
		/// </summary>
		private System.Windows.Forms.ErrorProvider ep = new System.Windows.Forms.ErrorProvider();
		private System.Windows.Forms.Button btnOk = new System.Windows.Forms.Button();
		private System.Windows.Forms.Button btnOdustani = new System.Windows.Forms.Button();
		/// <summary>
		/// Only Polje adds entries here, so drop-down lists are never checked. A null check name,
		/// or a name other than the three that btnOk_Click knows, means that field has no check.
		/// </summary>
		private Dictionary<Control, string> provere = new Dictionary<Control, string>();
		/// <summary>
		/// Top edge of the next row. It starts at 20 and grows by 30 per field, so with three
		/// fields it is 110 when Load runs. Fields must therefore be added before the form is
		/// shown.
		/// </summary>
		private int y = 20;

		public frmSifarnikEdit(string naslov, string snimi)
		{
			this.Text = naslov;
			this.ep.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.ep.ContainerControl = this;
			// The OK button gets no DialogResult, so the only way it closes the form is through
			// btnOk_Click once the checks pass.
			this.btnOk.Text = snimi;
			this.btnOk.Size = new System.Drawing.Size(110, 25);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnOdustani.Text = Program.rm.GetString("bOdustani", Program.culture);
			this.btnOdustani.Size = new System.Drawing.Size(110, 25);
			// Together with CancelButton, Esc or this button closes the dialog with Cancel and
			// runs no check.
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnOdustani;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmSifarnikEdit_Load);
		}

		public TextBox Polje(string labela, string name, string vrednost, string provera)
		{
			clsForms.AddTextBox(this, 0, y, labela, name);
			// The new box is looked up again by its name, so each name should be unique on the
			// form.
			TextBox tb = (TextBox)this.Controls[name];
			tb.Width = 200;
			tb.Text = vrednost;
			// Assigning through the indexer replaces any earlier check for the same box.
			provere[tb] = provera;
			y += 30;
			return tb;
		}

		public ComboBox Izbor(string labela, string name, object vrednost, string sql, params ComboBoxItem[] stavke)
		{
			clsForms.AddControl<Label>(this, 50, y, 100).Text = labela;
			clsForms.AddComboBox(this, 0, y, labela, name);
			ComboBox cb = (ComboBox)this.Controls[name];
			cb.Width = 200;
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			// With a query, the list is filled from the database and the entry is chosen by value.
			// The form's BindingContext is set first so that the bound list and SelectedValue take
			// effect before the dialog is shown.
			if (sql != null){
				cb.BindingContext = this.BindingContext;
				clsForms.FillCombo(cb, sql);
				cb.SelectedValue = vrednost;
			}
			else{
				// Without a query, vrednost must be a string or null for this cast. The matching
				// item is selected; if none matches, the first item is; if there are no items,
				// nothing is.
				cb.Items.AddRange(stavke);
				foreach (ComboBoxItem s in stavke)
					if (s.Value == (string)vrednost) cb.SelectedItem = s;
				if (cb.SelectedIndex < 0 && stavke.Length > 0) cb.SelectedIndex = 0;
			}
			y += 30;
			return cb;
		}

		/// <summary>
		/// The text of a field, or the value chosen in a list ("" when none is).
		/// </summary>
		public string Vrednost(string name)
		{
			Control c = this.Controls[name];
			ComboBox cb = c as ComboBox;
			// A name that matches no control gives a null c here, so only names added through
			// Polje or Izbor may be passed.
			if (cb == null) return c.Text.Trim();
			if (cb.SelectedItem is ComboBoxItem) return ((ComboBoxItem)cb.SelectedItem).Value;
			return cb.SelectedValue == null ? "" : cb.SelectedValue.ToString();
		}

		private void frmSifarnikEdit_Load(object sender, System.EventArgs e){
			// The buttons sit 10 pixels under the last row. With y = 110 they are at 120, and the
			// client area is 400 by 165.
			btnOk.Location = new Point(150, y + 10);
			btnOdustani.Location = new Point(270, y + 10);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnOdustani);
			this.ClientSize = new Size(400, y + 55);
		}

		private void btnOk_Click(object sender, System.EventArgs e){
			clsValidator validator = new clsValidator();
			// Every check runs without stopping at the first failure, so all bad fields are marked
			// at once. The validator only collects the overall result in ValidacijaOk.
			foreach (KeyValuePair<Control, string> p in provere){
				if (p.Value == "prazno") validator.valIsEmpty(ep, p.Key);
				if (p.Value == "broj") validator.valIsNumber(ep, p.Key);
				if (p.Value == "decimal") validator.valIsDecimal(ep, p.Key);
			}
			if (!validator.ValidacijaOk) return;
			// Reached only when all checks passed; the dialog then closes with OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
