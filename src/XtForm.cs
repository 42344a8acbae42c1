/*
 * Exposes the XT dialog's entries as read-only properties that read their controls when called, so
 * a caller reads them after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace XTGatewayConf
{
    /// <summary>
    /// Dialog asking for one XT's parameters. OK and Cancel set its DialogResult.
    /// </summary>
    public partial class XtForm : Form
    {
        public XtForm()
        {
            InitializeComponent();
        }

        public int Serial
        {
            // The designer caps the serial and user number boxes at int.MaxValue and the port box
            // at 65535, so casting Value to int fits.
            get { return (int)m_serial.Value; }
        }

        public int UserNumber
        {
            get { return (int)m_userNumber.Value; }
        }

        public string Ip1
        {
            get { return m_ip1.Text; }
        }

        public string Ip2
        {
            get { return m_ip2.Text; }
        }

        public int Port
        {
            get { return (int)m_port.Value; }
        }

        public string Login
        {
            get { return m_login.Text; }
        }

        public string Password
        {
            get { return m_password.Text; }
        }
    }
}
