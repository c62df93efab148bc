using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    /// <summary>
    /// A page of the main window. Each bound control's Tag is "Element,index,attribute": the
    /// attribute of the index-th element of that name in the configuration.
    /// </summary>
    public class BasePage : UserControl
    {
        DiagInfoObject diagInfo;
        bool isEditable = true;

        #region Properties
        public DiagInfoObject DiagInfo
        {
            get { return diagInfo; }
            set { diagInfo = value; }
        }

        /// <summary>
        /// False for a page whose Tags are not bindings; such a page is neither loaded nor saved.
        /// </summary>
        public bool IsEditable
        {
            get { return isEditable; }
            set { isEditable = value; }
        }
        #endregion

        /// <summary>
        /// Sets the text of the page's controls from Resources.
        /// </summary>
        public virtual void LoadControlText()
        {
        }

        // Load the state of the controls from the data on disk; the controls whose element is
        // missing keep their values, and the first missing one is thrown once the others are loaded
        public virtual void LoadState()
        {
            KeyNotFoundException missing = null;
            foreach (Control control in TaggedControls(Controls))
            {
                string type = control.GetType().Name;
                string attribute;
                string value;
                try
                {
                    value = FindRow(control, out attribute)[attribute].ToString();
                }
                catch (KeyNotFoundException e)
                {
                    missing = missing ?? e;
                    continue;
                }
                if (type == Resources.strTextBox || type == Resources.strComboBox)
                    control.Text = value;
                else if (type == Resources.strCheckBox)
                    ((CheckBox)control).Checked = (value == Resources.strTrue);
                else if (type == Resources.strRadioButton)
                    ((RadioButton)control).Checked = (value == Resources.strTrue);
            }
            if (missing != null)
                throw missing;
        }

        /// <summary>
        /// Writes each tagged control's value back into the data, for Save.
        /// </summary>
        public void SaveState()
        {
            foreach (Control control in TaggedControls(Controls))
            {
                string type = control.GetType().Name;
                string value = null;
                if (type == Resources.strTextBox || type == Resources.strComboBox)
                    value = control.Text;
                else if (type == Resources.strCheckBox)
                    value = ((CheckBox)control).Checked ? Resources.strTrue : Resources.strFalse;
                else if (type == Resources.strRadioButton)
                    value = ((RadioButton)control).Checked ? Resources.strTrue : Resources.strFalse;
                string attribute;
                if (value != null)
                    FindRow(control, out attribute)[attribute] = value;
            }
        }

        /// <summary>
        /// The controls that carry a Tag, also those inside GroupBoxes.
        /// </summary>
        private static IEnumerable<Control> TaggedControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control.GetType().Name == Resources.strGroupBox)
                {
                    foreach (Control grouped in TaggedControls(control.Controls))
                        yield return grouped;
                }
                else if (control.Tag != null)
                {
                    yield return control;
                }
            }
        }

        /// <summary>
        /// The row of the element that the control's Tag names, with the attribute's column name;
        /// a missing element, index or attribute throws KeyNotFoundException.
        /// </summary>
        private DataRow FindRow(Control control, out string attribute)
        {
            string[] tag = control.Tag.ToString().Split(Resources.strComma.ToCharArray());
            DataTable table = DiagInfo.ConfigData.Tables[tag[0]];
            int index = Int32.Parse(tag[1]);
            attribute = tag[2];
            if (table == null || index >= table.Rows.Count || !table.Columns.Contains(attribute))
                throw new KeyNotFoundException(control.Tag.ToString());
            return table.Rows[index];
        }
    }
}
