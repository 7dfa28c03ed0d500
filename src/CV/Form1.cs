/*
 * Shows data.fileName in the docked rich text box: names ending .rtf in any case load as rich
 * text, others as plain text, and any load failure only shows its message.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Windows.Forms;

namespace CV
{
    public partial class Form1 : XtraForm
    {
        public Form1()
        {
            InitializeComponent();
            // data.title must be set before construction; later changes don't retitle this form.
            this.Text = data.title;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            if (data.fileName == "")
            {
                return;
            }
            try
            {
                RichTextBoxStreamType type = Path.GetExtension(data.fileName).ToLower() == ".rtf" ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText;
                richTextBox1.LoadFile(data.fileName, type);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hata");
            }
        }
    }
}
