using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace WetterstationCOM
{
    /// <summary>
    /// Form die eine Hilfebox anzeigt.
    /// </summary>
    public partial class FormHilfe : Form
    {
        string help_text;       // Der Hilfstext
        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormHilfe()
        {
            InitializeComponent();
            // German is the default until ChangeLanguage is called.
            help_text = Resources.de_helptext.help_string;  // standardmäßig Hilfstext in Deutsch nutzen
        }
        private void FormHilfe_Load(object sender, EventArgs e)
        {
            // The text is copied only on Load, so ChangeLanguage must run before the form is shown
            // or the box keeps the old text.
            rtb_help_text.Text = help_text;
        }
        /// <summary>
        /// Setzt Titel und Hilfstext in der übergebenen Sprache
        /// </summary>
        public void ChangeLanguage(System.Globalization.CultureInfo p_culture_info)
        {
            // The title comes from the form's own resources, looked up for the given culture.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHilfe));
            this.Text = resources.GetString("$this.Text", p_culture_info);
            // Only the exact culture name "en" picks English. "en-US" and every other culture get
            // German.
            if (p_culture_info.Name == "en")
            {
                help_text = Resources.en_helptext.help_string;
            }
            else
            {
                help_text = Resources.de_helptext.help_string;
            }
        }
    }
}
