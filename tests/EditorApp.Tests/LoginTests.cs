/*
 * Drive the login form against a database built in AppFolder from users.sql plus the user ayse,
 * checking accepted and refused logins.
 */
using CV;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EditorApp.Tests
{
    public class LoginTests
    {
        static void AddUser()
        {
            // Without a Mode setting SQLite creates the file if missing; Driver deletes it after
            // each run.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(Driver.AppFolder, "data.sqlite.en")))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(Driver.AppFolder, "users.sql"));
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO users (username, password) VALUES ('ayse', 'gizli')";
                cmd.ExecuteNonQuery();
            }
            // Releases the pooled connection's hold on the file before Main opens it and Driver
            // deletes it.
            SqliteConnection.ClearAllPools();
        }

        static Func<Form, bool> LogIn(string user, string password)
        {
            return form =>
            {
                // Returning false lets Driver retry on a later tick until the login form is the
                // top visible form.
                if (!(form is logincs))
                {
                    return false;
                }
                form.Controls["txtKullaniciAdi"].Text = user;
                form.Controls["txtSifre"].Text = password;
                // The click is queued, not performed inline, so the step returns before the login
                // handler's modal Form1 or message box blocks.
                form.BeginInvoke(new Action(((Button)form.Controls["btnGiris"]).PerformClick));
                return true;
            };
        }

        static Func<Form, bool> CloseSeen(List<string> seen)
        {
            return form =>
            {
                seen.Add(form.GetType().Name + ":" + form.Text);
                form.Close();
                return true;
            };
        }

        [Fact]
        public void TheRightPairOpensTheMainWindow()
        {
            List<string> seen = new List<string>();
            AddUser();
            Driver.RunMain(Driver.NewFolder(), new string[0], LogIn("ayse", "gizli"), CloseSeen(seen));
            Assert.Equal(new[] { "Form1:Dilekçe" }, seen);
            Assert.Equal("1", data.authentication);
        }

        [Fact]
        public void AWrongPasswordOrAnEmptyFieldIsRefusedAndTheLoginScreenStays()
        {
            List<string> seen = new List<string>();
            AddUser();
            // Each refusal shows a message box that one CloseSeen step closes; the last CloseSeen
            // closes the login form itself.
            Driver.RunMain(Driver.NewFolder(), new string[0], LogIn("ayse", "yanlis"), CloseSeen(seen), LogIn("ayse", ""), CloseSeen(seen), CloseSeen(seen));
            Assert.Equal(new[] { "MessageBoxForm:Hata", "MessageBoxForm:Uyarı", "logincs:Giriş" }, seen);
        }
    }
}
