namespace FXnews
{
    partial class Form1
    {
        internal System.Windows.Forms.FlowLayoutPanel panelButtons;
        internal System.Windows.Forms.Button btnNewsUpdate;
        internal System.Windows.Forms.Button btnAnalitUpdate;
        internal System.Windows.Forms.Button btnCalendarUpdate;
        internal System.Windows.Forms.Label lblDownloaded;
        internal System.Windows.Forms.Label lblAdv;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage tabNews;
        internal System.Windows.Forms.TabPage tabAnalit;
        internal System.Windows.Forms.TabPage tabCalendar;
        internal System.Windows.Forms.TabPage tabProject;
        internal System.Windows.Forms.TabPage tabSettings;
        internal System.Windows.Forms.ListView lvNews;
        internal System.Windows.Forms.RichTextBox rtbNews;
        internal System.Windows.Forms.ListView lvAnalit;
        internal System.Windows.Forms.RichTextBox rtbAnalit;
        internal System.Windows.Forms.RichTextBox rtbCalendar;
        internal System.Windows.Forms.RichTextBox rtbProject;
        internal System.Windows.Forms.FlowLayoutPanel panelSettings;
        internal System.Windows.Forms.CheckBox cbNewsUpdate;
        internal System.Windows.Forms.NumericUpDown NewsUpdateInterval;
        internal System.Windows.Forms.CheckBox cbAnalitUpdate;
        internal System.Windows.Forms.NumericUpDown AnalitUpdateInterval;
        internal System.Windows.Forms.CheckBox cbNotifysYes;
        internal System.Windows.Forms.CheckBox cbNewsNotFirstStart;
        internal System.Windows.Forms.CheckedListBox lbParsers;
        internal System.Windows.Forms.CheckedListBox lbParsersAnalit;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNewsUpdate = new System.Windows.Forms.Button();
            this.btnAnalitUpdate = new System.Windows.Forms.Button();
            this.btnCalendarUpdate = new System.Windows.Forms.Button();
            this.lblDownloaded = new System.Windows.Forms.Label();
            this.lblAdv = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabNews = new System.Windows.Forms.TabPage();
            this.tabAnalit = new System.Windows.Forms.TabPage();
            this.tabCalendar = new System.Windows.Forms.TabPage();
            this.tabProject = new System.Windows.Forms.TabPage();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.lvNews = new System.Windows.Forms.ListView();
            this.rtbNews = new System.Windows.Forms.RichTextBox();
            this.lvAnalit = new System.Windows.Forms.ListView();
            this.rtbAnalit = new System.Windows.Forms.RichTextBox();
            this.rtbCalendar = new System.Windows.Forms.RichTextBox();
            this.rtbProject = new System.Windows.Forms.RichTextBox();
            this.panelSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.cbNewsUpdate = new System.Windows.Forms.CheckBox();
            this.NewsUpdateInterval = new System.Windows.Forms.NumericUpDown();
            this.cbAnalitUpdate = new System.Windows.Forms.CheckBox();
            this.AnalitUpdateInterval = new System.Windows.Forms.NumericUpDown();
            this.cbNotifysYes = new System.Windows.Forms.CheckBox();
            this.cbNewsNotFirstStart = new System.Windows.Forms.CheckBox();
            this.lbParsers = new System.Windows.Forms.CheckedListBox();
            this.lbParsersAnalit = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Controls.Add(this.btnNewsUpdate);
            this.panelButtons.Controls.Add(this.btnAnalitUpdate);
            this.panelButtons.Controls.Add(this.btnCalendarUpdate);
            this.panelButtons.Controls.Add(this.lblDownloaded);
            // 
            // btnNewsUpdate
            // 
            this.btnNewsUpdate.AutoSize = true;
            this.btnNewsUpdate.Text = "Обновить новости";
            this.btnNewsUpdate.Click += new System.EventHandler(this.btnNewsUpdate_Click);
            // 
            // btnAnalitUpdate
            // 
            this.btnAnalitUpdate.AutoSize = true;
            this.btnAnalitUpdate.Text = "Обновить аналитику";
            this.btnAnalitUpdate.Click += new System.EventHandler(this.btnAnalitUpdate_Click);
            // 
            // btnCalendarUpdate
            // 
            this.btnCalendarUpdate.AutoSize = true;
            this.btnCalendarUpdate.Text = "Обновить календарь";
            this.btnCalendarUpdate.Click += new System.EventHandler(this.btnCalendarUpdate_Click);
            // 
            // lblDownloaded
            // 
            this.lblDownloaded.AutoSize = true;
            this.lblDownloaded.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblDownloaded.Text = "Загружено символов: 0";
            // 
            // lblAdv
            // 
            this.lblAdv.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAdv.Height = 40;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabNews);
            this.tabControl1.Controls.Add(this.tabAnalit);
            this.tabControl1.Controls.Add(this.tabCalendar);
            this.tabControl1.Controls.Add(this.tabProject);
            this.tabControl1.Controls.Add(this.tabSettings);
            // 
            // tabNews
            // 
            this.tabNews.Text = "Новости";
            this.tabNews.Controls.Add(this.rtbNews);
            this.tabNews.Controls.Add(this.lvNews);
            // 
            // lvNews
            // 
            this.lvNews.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvNews.Width = 480;
            this.lvNews.View = System.Windows.Forms.View.Details;
            this.lvNews.FullRowSelect = true;
            this.lvNews.HideSelection = false;
            this.lvNews.MultiSelect = false;
            this.lvNews.Columns.Add("Дата", 110);
            this.lvNews.Columns.Add("Заголовок", 250);
            this.lvNews.Columns.Add("Источник", 110);
            this.lvNews.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            // 
            // rtbNews
            // 
            this.rtbNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNews.ReadOnly = true;
            // 
            // tabAnalit
            // 
            this.tabAnalit.Text = "Аналитика";
            this.tabAnalit.Controls.Add(this.rtbAnalit);
            this.tabAnalit.Controls.Add(this.lvAnalit);
            // 
            // lvAnalit
            // 
            this.lvAnalit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvAnalit.Width = 480;
            this.lvAnalit.View = System.Windows.Forms.View.Details;
            this.lvAnalit.FullRowSelect = true;
            this.lvAnalit.HideSelection = false;
            this.lvAnalit.MultiSelect = false;
            this.lvAnalit.Columns.Add("Дата", 110);
            this.lvAnalit.Columns.Add("Заголовок", 250);
            this.lvAnalit.Columns.Add("Источник", 110);
            this.lvAnalit.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            // 
            // rtbAnalit
            // 
            this.rtbAnalit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbAnalit.ReadOnly = true;
            // 
            // tabCalendar
            // 
            this.tabCalendar.Text = "Календарь";
            this.tabCalendar.Controls.Add(this.rtbCalendar);
            this.rtbCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCalendar.ReadOnly = true;
            // 
            // tabProject
            // 
            this.tabProject.Text = "Новости проекта";
            this.tabProject.Controls.Add(this.rtbProject);
            this.rtbProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbProject.ReadOnly = true;
            // 
            // tabSettings
            // 
            this.tabSettings.Text = "Настройки";
            this.tabSettings.Controls.Add(this.panelSettings);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSettings.WrapContents = false;
            this.panelSettings.Controls.Add(this.cbNewsUpdate);
            this.panelSettings.Controls.Add(this.NewsUpdateInterval);
            this.panelSettings.Controls.Add(this.lbParsers);
            this.panelSettings.Controls.Add(this.cbAnalitUpdate);
            this.panelSettings.Controls.Add(this.AnalitUpdateInterval);
            this.panelSettings.Controls.Add(this.lbParsersAnalit);
            this.panelSettings.Controls.Add(this.cbNotifysYes);
            this.panelSettings.Controls.Add(this.cbNewsNotFirstStart);
            // 
            // cbNewsUpdate
            // 
            this.cbNewsUpdate.AutoSize = true;
            this.cbNewsUpdate.Text = "Обновлять новости автоматически, раз в столько минут:";
            // 
            // NewsUpdateInterval
            // 
            this.NewsUpdateInterval.Minimum = 1;
            this.NewsUpdateInterval.Maximum = 1440;
            // 
            // lbParsers
            // 
            this.lbParsers.CheckOnClick = true;
            this.lbParsers.Size = new System.Drawing.Size(300, 70);
            // 
            // cbAnalitUpdate
            // 
            this.cbAnalitUpdate.AutoSize = true;
            this.cbAnalitUpdate.Text = "Обновлять аналитику автоматически, раз в столько минут:";
            // 
            // AnalitUpdateInterval
            // 
            this.AnalitUpdateInterval.Minimum = 1;
            this.AnalitUpdateInterval.Maximum = 1440;
            // 
            // lbParsersAnalit
            // 
            this.lbParsersAnalit.CheckOnClick = true;
            this.lbParsersAnalit.Size = new System.Drawing.Size(300, 70);
            // 
            // cbNotifysYes
            // 
            this.cbNotifysYes.AutoSize = true;
            this.cbNotifysYes.Text = "Показывать окно новой новости";
            // 
            // cbNewsNotFirstStart
            // 
            this.cbNewsNotFirstStart.AutoSize = true;
            this.cbNewsNotFirstStart.Text = "При запуске только заносить заголовки, без окон и текстов";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblAdv);
            this.Controls.Add(this.panelButtons);
            this.Name = "Form1";
            this.Text = "FXnews";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
