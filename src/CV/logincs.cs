/*
 * Checks the typed user name and password against the users table in data.sqlite.en beside the
 * program, and on a match swaps the login window for a modal Form1.
 */
using DevExpress.XtraEditors;
using Microsoft.Data.Sqlite;
using System;
using System.IO;
using System.Windows.Forms;

namespace CV
{
    public partial class logincs : XtraForm
    {
        public logincs()
        {
            InitializeComponent();
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            // Either field empty warns and keeps the form open.
            if (txtKullaniciAdi.Text == "" || txtSifre.Text == "")
            {
                MessageBox.Show("Kullanıcı adı ve şifre boş bırakılamaz.", "Uyarı");
                return;
            }
            try
            {
                bool found;
                // ReadOnly: a missing database file fails at Open and is reported below.
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sqlite.en") + ";Mode=ReadOnly"))
                {
                    conn.Open();
                    SqliteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT COUNT(*) FROM users WHERE username = $username AND password = $password";
                    cmd.Parameters.AddWithValue("$username", txtKullaniciAdi.Text);
                    cmd.Parameters.AddWithValue("$password", txtSifre.Text);
                    // COUNT(*) returns a long; one or more matching rows pass.
                    found = (long)cmd.ExecuteScalar() > 0;
                }
                if (!found)
                {
                    MessageBox.Show("Kullanıcı adı veya şifre hatalı.", "Hata");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hata");
                return;
            }
            // Close runs only after Form1's dialog is dismissed.
            this.Hide();
            new Form1().ShowDialog();
            this.Close();
        }
    }
}
