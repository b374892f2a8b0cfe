using System;
using System.Drawing;
using System.Windows.Forms;
using SetUp.IPPCommonTypes;

namespace SetUp.QIM
{
    /// <summary>
    /// The sign-in dialog shown when an online-account action finds no signed-in user: it signs in through
    /// QBIdentityManager.LoginAs, which keeps the tokens, and closes with OK; Cancel closes it without signing in.
    /// A refused sign-in is shown in the dialog and the user may try again.
    /// </summary>
    public class LoginUI : Form
    {
        private readonly TextBox m_email = new TextBox { Location = new Point(100, 20), Width = 220 };
        private readonly TextBox m_password = new TextBox { Location = new Point(100, 55), Width = 220, UseSystemPasswordChar = true, MaxLength = 32 };
        private readonly Label m_error = new Label { Location = new Point(20, 90), Size = new Size(300, 35), ForeColor = Color.Red };

        public LoginUI()
        {
            Text = "Sign in";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(340, 170);
            Button signIn = new Button { Text = "Sign In", Location = new Point(160, 130) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(245, 130), DialogResult = DialogResult.Cancel };
            signIn.Click += OnSignIn;
            AcceptButton = signIn;
            CancelButton = cancel;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Email", Location = new Point(20, 23), AutoSize = true }, m_email,
                new Label { Text = "Password", Location = new Point(20, 58), AutoSize = true }, m_password,
                m_error, signIn, cancel
            });
        }

        private void OnSignIn(object sender, EventArgs e)
        {
            try
            {
                QBIdentityManager.Instance.LoginAs(m_email.Text, m_password.Text);
                DialogResult = DialogResult.OK;
            }
            catch (IPPException ex) when (ex.errorCode == IPPErrorCodes.invalid_login)
            {
                m_error.Text = "The email or password is incorrect. Please try again.";
            }
            catch (Exception ex)
            {
                m_error.Text = ex.Message;
            }
        }
    }
}
