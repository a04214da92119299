using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    /// <summary>
    /// Shows the object type mask of the chosen types (the value of a console /object_types
    /// switch) so it can be copied.
    /// </summary>
    public class AxBitwiseControl : UserControl
    {
        private readonly Label m_label;
        private readonly TextBox m_value;

        public AxBitwiseControl()
        {
            m_label = new Label();
            m_label.AutoSize = true;
            m_label.Dock = DockStyle.Top;
            m_label.Text = "Object type mask:";

            m_value = new TextBox();
            m_value.Dock = DockStyle.Top;
            m_value.ReadOnly = true;
            m_value.BackColor = Color.White;

            Controls.Add(m_value);
            Controls.Add(m_label);
        }

        public void SetBitwiseText(string text)
        {
            m_value.Text = text;
        }
    }
}
