using System;
using System.Drawing;
using System.Windows.Forms;
using RalraRex.Uninstall;

namespace RalraRex.V2.Panels
{
    /// <summary>The affiliate (PPI) signup view: the benefits (PPISignupDetailsPanel) over an
    /// account form with its own Create button. Creating the account raises AccountCreated; the
    /// form's "Already have an account?" link raises ShowLoginRequest.</summary>
    public class PPICreateAccountPanel : UserControl
    {
        public event EventHandler AccountCreated;
        public event EventHandler ShowLoginRequest;

        public LanguagePopupSelector languagePopupSelector;

        public PPICreateAccountPanel()
        {
            BackColor = Color.Transparent;
            languagePopupSelector = new LanguagePopupSelector { Visible = false, Dock = DockStyle.Right };
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28, FlowDirection = FlowDirection.RightToLeft, BackColor = Color.Transparent };
            top.Controls.Add(languagePopupSelector);
            PPISignupDetailsPanel detailsPanel = new PPISignupDetailsPanel { Dock = DockStyle.Top };
            CreateAccountPanel createAccountPanel = new CreateAccountPanel { Name = "createAccountPanel", Dock = DockStyle.Fill };
            createAccountPanel.AccountCreated += (s, e) => { if (AccountCreated != null) AccountCreated(this, e); };
            createAccountPanel.ShowLoginRequest += (s, e) => { if (ShowLoginRequest != null) ShowLoginRequest(this, e); };
            Controls.Add(createAccountPanel);
            Controls.Add(detailsPanel);
            Controls.Add(top);
        }
    }
}
