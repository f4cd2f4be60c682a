/*
 * Builds and fills Windows Forms controls at run time. Combo boxes are filled either from a query
 * result, bound through its id and naziv columns, or from an array of strings. Labels, text boxes,
 * combo boxes and generic controls are created, positioned and added to a form's or parent's
 * Controls collection. The helpers share no state and can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace FitnessManager
{
  static public class clsForms
  {
    static public void FillCombo(ComboBox cb, string sql)
    {
      mydb z = new mydb( );
      DataTable dt = z.GetDataTable( sql );
      cb.DataSource = dt;
      // The query result must contain columns named id and naziv, because binding looks them up by
      // name.
      cb.ValueMember = "id";
      cb.DisplayMember = "naziv";
    }
    static public void FillCombo( ComboBox cb, Array n )
    {
        // Each element is cast to string, so a non-string element throws InvalidCastException.
        foreach( string red in n )
            cb.Items.Add( red );
    }
    static public void AddTextBox(Form f, int x, int y, string labela, string name)
    {
      TextBox txb = new TextBox();
      Label lab = new Label();
      lab.Name = labela;
      lab.Text = labela;
      lab.Location = new Point(50, y);
      txb.Name = name;
      txb.Location = new Point(150, y);
      f.Controls.Add(lab);
      f.Controls.Add(txb);
    }

    /// <summary>
    /// A control of one line's height at x, y on parent.
    /// </summary>
    static public T AddControl<T>(Control parent, int x, int y, int width) where T : Control, new()
    {
      T c = new T();
      c.Location = new Point(x, y);
      c.Size = new Size(width, 20);
      parent.Controls.Add(c);
      return c;
    }

    static public void AddComboBox(Form f, int x, int y, string labela, string name)
    {
      ComboBox cmb = new ComboBox();
      cmb.Name = name;
      cmb.Location = new Point(150, y);
      f.Controls.Add(cmb);
    }

  }
  
  class ComboBoxItem
  {
    public string Name;
    public string Value;
    public ComboBoxItem( string Value, string Name )
    {
        this.Name = Name;
        this.Value = Value;
    }
    public override string ToString( )
    {
      return Name;
    }
  }

}
