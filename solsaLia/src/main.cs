/*
 * Runs the main window, which holds every other screen as an MDI child. On load it reads the
 * organisation and currency files, applies the patches to the organisation while reporting each
 * step in the status bar, then opens the organisation overview. m_org and m_cl are the state
 * shared by the screens: child forms and dialogs are given them from here, and Save writes them
 * back to the same two files. RefreshAll is re-run after a company is added, because the Companies
 * menu and the overview are built from the company list at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solsaLia.eObj;

namespace solsaLia
{
    /// <summary>
    /// The MDI parent: loads the organisation and the currencies, runs the patches, and opens the
    /// organisation overview and every other screen as its children.
    /// </summary>
    public class main : Form
    {
        /// <summary>
        /// Load and Save use these same paths, so a saved file is the one read at the next start.
        /// </summary>
        private const string ORGANISATION_FILE = "..\\..\\xml\\organisation.xml";
        private const string CURRENCY_FILE = "..\\..\\xml\\currency.xml";

        /// <summary>
        /// These are passed by ref to loadFile, so the objects may be replaced there; every child
        /// is created from the fields after main_Load.
        /// </summary>
        private organisation m_org = new organisation();
        private currency_list m_cl = new currency_list();

        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem organisationToolStripMenuItem;
        private ToolStripMenuItem overviewToolStripMenuItem;
        private ToolStripMenuItem accountsToolStripMenuItem;
        private ToolStripMenuItem currenciesToolStripMenuItem;
        private ToolStripMenuItem reportToolStripMenuItem;
        private ToolStripMenuItem addNewCompanyToolStripMenuItem;
        private ToolStripMenuItem addNewAPICompanyToolStripMenuItem;
        private ToolStripMenuItem companiesToolStripMenuItem;
        private StatusStrip mainStatusStrip;
        private ToolStripStatusLabel stepLbl;

        public main()
        {
            InitializeComponent();
            this.Icon = pics.solsaLiaIcon;
        }

        private void InitializeComponent()
        {
            this.mainMenuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem("File");
            this.saveToolStripMenuItem = new ToolStripMenuItem("Save", null, new EventHandler(this.saveToolStripMenuItem_Click));
            this.exitToolStripMenuItem = new ToolStripMenuItem("Exit", null, new EventHandler(this.exitToolStripMenuItem_Click));
            this.organisationToolStripMenuItem = new ToolStripMenuItem("Organisation");
            this.overviewToolStripMenuItem = new ToolStripMenuItem("Overview", null, new EventHandler(this.overviewToolStripMenuItem_Click));
            this.accountsToolStripMenuItem = new ToolStripMenuItem("Accounts", null, new EventHandler(this.accountsToolStripMenuItem_Click));
            this.currenciesToolStripMenuItem = new ToolStripMenuItem("Currencies", null, new EventHandler(this.currenciesToolStripMenuItem_Click));
            this.reportToolStripMenuItem = new ToolStripMenuItem("Report", null, new EventHandler(this.reportToolStripMenuItem_Click));
            this.addNewCompanyToolStripMenuItem = new ToolStripMenuItem("Add New Company", null, new EventHandler(this.addNewCompanyToolStripMenuItem_Click));
            this.addNewAPICompanyToolStripMenuItem = new ToolStripMenuItem("Add New Company From eAPI", null, new EventHandler(this.addNewAPICompanyToolStripMenuItem_Click));
            this.companiesToolStripMenuItem = new ToolStripMenuItem("Companies");
            this.mainStatusStrip = new StatusStrip();
            this.stepLbl = new ToolStripStatusLabel();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.saveToolStripMenuItem, new ToolStripSeparator(), this.exitToolStripMenuItem });
            this.overviewToolStripMenuItem.Name = "overviewToolStripMenuItem";
            this.accountsToolStripMenuItem.Name = "accountsToolStripMenuItem";
            this.currenciesToolStripMenuItem.Name = "currenciesToolStripMenuItem";
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.addNewCompanyToolStripMenuItem.Name = "addNewCompanyToolStripMenuItem";
            this.addNewAPICompanyToolStripMenuItem.Name = "addNewAPICompanyToolStripMenuItem";
            this.organisationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.overviewToolStripMenuItem, this.accountsToolStripMenuItem, this.currenciesToolStripMenuItem, this.reportToolStripMenuItem,
                new ToolStripSeparator(), this.addNewCompanyToolStripMenuItem, this.addNewAPICompanyToolStripMenuItem });
            this.companiesToolStripMenuItem.Name = "companiesToolStripMenuItem";
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.organisationToolStripMenuItem, this.companiesToolStripMenuItem });
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // mainStatusStrip
            // 
            this.stepLbl.Name = "stepLbl";
            this.mainStatusStrip.Items.Add(this.stepLbl);
            this.mainStatusStrip.Name = "mainStatusStrip";
            // 
            // main
            // 
            this.ClientSize = new Size(1024, 740);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "main";
            this.Text = "solsaLia";
            this.Load += new EventHandler(this.main_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void main_Load(object sender, EventArgs e)
        {
            eManager.eManager em = new eManager.eManager();
            // A file that can't be read is said, and the program goes on with an empty one.
            try
            {
                em.loadFile(ORGANISATION_FILE, ref m_org);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to read " + ORGANISATION_FILE + " : " + ex.Message, "solsaLia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                em.loadFile(CURRENCY_FILE, ref m_cl);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to read " + CURRENCY_FILE + " : " + ex.Message, "solsaLia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // Patches run after both files are loaded and before the first RefreshAll, so the
                // overview and menu show the patched organisation; ShowStep is passed in to report
                // progress.
                Patchs.patchs.Patchs(m_org, new Patchs.patchs.updateCaller(ShowStep));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Patches not applied : " + ex.Message, "eAPI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Clears the last step text once patching ends or fails.
            ShowStep("");

            this.Text = "solsaLia - " + m_org.name;
            RefreshAll();
        }

        /// <summary>
        /// Shows the text of the step under way in the status bar.
        /// </summary>
        private void ShowStep(string str)
        {
            stepLbl.Text = str;
            // Refresh repaints at once, because main_Load runs on the UI thread and the label
            // would otherwise not show the steps until it returned.
            mainStatusStrip.Refresh();
        }

        private void ShowChild(Form frm)
        {
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Rebuilds the company entries and opens the organisation overview anew, so both show the
        /// companies of now.
        /// </summary>
        private void RefreshAll()
        {
            companiesToolStripMenuItem.DropDownItems.Clear();
            foreach (company cmp in m_org.company_list)
            {
                // Each click on an entry opens a new company_form child; windows opened earlier
                // are not reused.
                ToolStripMenuItem item = new ToolStripMenuItem(cmp.name, Tools.GetCompanyTypeImage(cmp.type), (s, e) => ShowChild(new Forms.company_form(cmp, m_cl)));
                item.Name = "company_" + cmp.id;
                companiesToolStripMenuItem.DropDownItems.Add(item);
            }

            // Old overviews are closed before a new one is built, so repeated refreshes do not
            // stack overview windows.
            foreach (Form frm in MdiChildren)
            {
                if (frm is Forms.organisation_form)
                    frm.Close();
            }
            Forms.organisation_form org_frm = new Forms.organisation_form(ref m_org, ref m_cl);
            ShowChild(org_frm);
            // Maximized after Show, once the form is an MDI child.
            org_frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Imports a company from the feed; after Create the overview and company entries are
        /// refreshed.
        /// </summary>
        public void AddNewAPICompany()
        {
            Forms.api_add_company frm = new Forms.api_add_company(ref m_org);
            // Cancel leaves the menu and the overview as they were.
            if (frm.ShowDialog(this) == DialogResult.OK)
                RefreshAll();
        }

        public void AddNewCompany()
        {
            add_new_company_form frm = new add_new_company_form(m_org, m_cl);
            if (frm.ShowDialog(this) == DialogResult.OK)
                RefreshAll();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            eManager.eManager em = new eManager.eManager();
            // Both files are written in turn; the status text Saved stays until the next ShowStep
            // call.
            em.saveFile(ORGANISATION_FILE, m_org);
            em.saveFile(CURRENCY_FILE, m_cl);
            ShowStep("Saved");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void overviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reopens the overview through RefreshAll, which also rebuilds the Companies menu.
            RefreshAll();
        }

        private void accountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens another window; earlier ones stay open.
            ShowChild(new organisation_detail_form(m_org, m_cl));
        }

        private void currenciesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new currencies_form(ref m_cl));
        }

        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new report(m_org, m_cl));
        }

        private void addNewCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddNewCompany();
        }

        private void addNewAPICompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddNewAPICompany();
        }
    }
}
