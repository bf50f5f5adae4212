/*
 * Hosts the main window and ties together the saved settings, the database, page fetching and the
 * log window. The constructor restores the controls from settings, opens the configured database,
 * runs schema.sql, fills both lists from the News and Analit tables, and then creates the log
 * window. The buttons only raise request flags on that window; the update jobs fill the tables,
 * and newsUpdateList and analitUpdateList reload the lists from them. Closing the form writes
 * every control back to settings. Source checks are stored as one '1' or '0' character per parser
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace FXnews
{
    /// <summary>
    /// Главное окно: списки новостей и аналитики, календарь, новости проекта и настройки
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// парсеры новостей, по индексу совпадают с пунктами lbParsers
        /// </summary>
        public FXParser.BaseParser[] parsers = { new FXParser.BankbbNews(), new FXParser.ForexiteNews(), new FXParser.ForexPFNews(), new FXParser.FiboComment() };
        /// <summary>
        /// парсеры аналитики, по индексу совпадают с пунктами lbParsersAnalit
        /// </summary>
        public FXParser.BaseParser[] parsersAnalit = { new FXParser.AlpatiAnalitObzor(), new FXParser.ECapitalTAnal(), new FXParser.ECapitalFAnal(), new FXParser.ECapitalSaxoAnal() };
        /// <summary>
        /// Opened in the constructor and left open for the form's lifetime. fillList and the News
        /// and NewsColletions helpers all run commands on this one connection.
        /// </summary>
        public DbConnection connection;
        /// <summary>
        /// первый проход только заносит заголовки в базу
        /// </summary>
        public bool firstStart;
        /// <summary>
        /// очередь всплывающих окон новых новостей: "name" и "CopyRight"
        /// </summary>
        public List<Hashtable> notifys = new List<Hashtable>();
        public int minuteNewsUpdate = 0;
        public int minuteAnalitUpdate = 0;
        public String Adv = "";
        /// <summary>
        /// окно лога, в нем работает цикл обновлений
        /// </summary>
        internal Form2 form2;
        /// <summary>
        /// Running total of the sizes passed to ToLog. It is shown in lblDownloaded and is never
        /// reset while the form lives.
        /// </summary>
        private int downloaded = 0;

        public Form1()
        {
            // Must run first, because every line below reads or writes controls that it creates.
            InitializeComponent();

            Properties.Settings settings = Properties.Settings.Default;
            cbNewsUpdate.Checked = settings.cbNewsUpdate;
            // NumericUpDown throws if the value lies outside its 1..1440 range, so a saved
            // interval outside that range stops the constructor here.
            NewsUpdateInterval.Value = settings.NewsUpdateInterval;
            cbAnalitUpdate.Checked = settings.cbAnalitUpdate;
            AnalitUpdateInterval.Value = settings.AnalitUpdateInterval;
            cbNotifysYes.Checked = settings.cbNotifysYes;
            cbNewsNotFirstStart.Checked = settings.cbNewsNotFirstStart;
            // This runs after the checkbox lines but before firstStart is read; the order among
            // these lines matters only for firstStart, which copies the checkbox.
            loadParsers(lbParsers, parsers, settings.lbParsers);
            loadParsers(lbParsersAnalit, parsersAnalit, settings.lbParsersAnalit);
            firstStart = cbNewsNotFirstStart.Checked;

            // The entry's ProviderName chooses the ADO.NET factory, so the same code runs on
            // whichever provider the config names. The tests use Mono.Data.Sqlite.
            ConnectionStringSettings db = ConfigurationManager.ConnectionStrings["FXnews.Properties.Settings.db1ConnectionString"];
            connection = DbProviderFactories.GetFactory(db.ProviderName).CreateConnection();
            connection.ConnectionString = db.ConnectionString;
            connection.Open();
            // The schema is read from the executable's folder, so the working directory does not
            // matter. It runs on every start, and the restart test builds the form twice on one
            // database.
            News.Command(connection, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"))).ExecuteNonQuery();
            newsUpdateList();
            analitUpdateList();

            form2 = new Form2(this);
            // Reading Handle makes Windows Forms create the log window's native window now,
            // without showing it.
            IntPtr handle = form2.Handle;
        }

        /// <summary>
        /// Источник без своего символа в строке настроек отмечен
        /// </summary>
        private static void loadParsers(CheckedListBox list, FXParser.BaseParser[] parsers, String checks)
        {
            for (int i = 0; i < parsers.Length; i++)
            {
                // Example: a saved string of "10" with four parsers checks item 0, unchecks item
                // 1, and checks items 2 and 3 because they have no character.
                list.Items.Add(parsers[i].name, i >= checks.Length || checks[i] == '1');
            }
        }

        private static String saveParsers(CheckedListBox list)
        {
            String checks = "";
            for (int i = 0; i < list.Items.Count; i++)
            {
                // Example: checks on items 0, 2 and 3 give "1011", which loadParsers reads back
                // the same way.
                checks += list.GetItemChecked(i) ? "1" : "0";
            }
            return checks;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The log window's active flag is cleared before the settings are saved; the tests
            // clear it in the same way before they dispose the form.
            form2.active = false;
            Properties.Settings settings = Properties.Settings.Default;
            settings.cbNewsUpdate = cbNewsUpdate.Checked;
            settings.NewsUpdateInterval = NewsUpdateInterval.Value;
            settings.cbAnalitUpdate = cbAnalitUpdate.Checked;
            settings.AnalitUpdateInterval = AnalitUpdateInterval.Value;
            settings.cbNotifysYes = cbNotifysYes.Checked;
            settings.cbNewsNotFirstStart = cbNewsNotFirstStart.Checked;
            settings.lbParsers = saveParsers(lbParsers);
            settings.lbParsersAnalit = saveParsers(lbParsersAnalit);
            settings.Save();
        }

        private void btnNewsUpdate_Click(object sender, EventArgs e)
        {
            // The click only raises a flag. The log window does the work, and the flag reads false
            // again once the job has run, which the button test waits for.
            form2.doNewsUpdate = true;
        }

        private void btnAnalitUpdate_Click(object sender, EventArgs e)
        {
            form2.doAnalitUpdate = true;
        }

        private void btnCalendarUpdate_Click(object sender, EventArgs e)
        {
            form2.doCalendarUpdate = true;
        }

        public int GetNewsUpdateValue()
        {
            // The control has no decimal places, so the cast drops nothing.
            return (int)NewsUpdateInterval.Value;
        }

        public int GetAnalitUpdateValue()
        {
            return (int)AnalitUpdateInterval.Value;
        }

        public bool isCbNewsUpdateChecked()
        {
            return cbNewsUpdate.Checked;
        }

        public bool isCbAnalitUpdateChecked()
        {
            return cbAnalitUpdate.Checked;
        }

        public CheckBox GetCbNotifysYes()
        {
            return cbNotifysYes;
        }

        public CheckedListBox GetLbParsers()
        {
            return lbParsers;
        }

        public CheckedListBox GetLbParsersAnalit()
        {
            return lbParsersAnalit;
        }

        /// <summary>
        /// Страница в заданной кодировке; null, если запрос не удался
        /// </summary>
        public String GetRequest(String url, String encoding)
        {
            try
            {
                Properties.Settings settings = Properties.Settings.Default;
                WebRequest request = WebRequest.Create(url);
                // With proxyIE off, the proxy is set to null and the request goes out directly.
                // Credentials are attached only when a proxy is in use.
                request.Proxy = settings.proxyIE ? WebRequest.GetSystemWebProxy() : null;
                if (settings.proxyAuth && request.Proxy != null)
                {
                    request.Proxy.Credentials = new NetworkCredential(settings.proxyLogin, settings.proxyPass, settings.proxyDomain);
                }
                // The using blocks close the response and the reader even though the method
                // returns from inside them.
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad encoding name, is printed and turned into null.
                // Callers must check for null, as calendarUpdate does.
                Console.WriteLine("Ошибка запроса " + url + ": " + ex.Message);
                return null;
            }
        }

        public String GetRequest(String url)
        {
            return GetRequest(url, "utf-8");
        }

        /// <summary>
        /// Текст между первым start и первым end после него; "" если метки нет
        /// </summary>
        public static String SubStringBetween(String s, String start, String end)
        {
            int begin = s.IndexOf(start);
            // The end marker is searched only after the start marker. Example: in "x]a[b]c]" with
            // "[" and "]", begin is 3 and finish is 5, so the result is the one character at index
            // 4, "b".
            int finish = begin < 0 ? -1 : s.IndexOf(end, begin + start.Length);
            return finish < 0 ? "" : s.Substring(begin + start.Length, finish - begin - start.Length);
        }

        /// <summary>
        /// Текст после первого end, что идет за первым start; "" если метки нет
        /// </summary>
        public static String SubStringAfter(String s, String start, String end)
        {
            int begin = s.IndexOf(start);
            int finish = begin < 0 ? -1 : s.IndexOf(end, begin + start.Length);
            // For the same input, the result starts at finish plus end.Length, which is index 6,
            // giving "c]".
            return finish < 0 ? "" : s.Substring(finish + end.Length);
        }

        /// <summary>
        /// Строка в окно лога и счетчик загруженных символов
        /// </summary>
        public void ToLog(String text, int size)
        {
            form2.AppendText(text);
            downloaded += size;
            // A failed fetch is logged with size 0, so the counter does not change.
            lblDownloaded.Text = "Загружено символов: " + downloaded;
        }

        public void newsUpdateList()
        {
            fillList(lvNews, "News");
        }

        public void analitUpdateList()
        {
            fillList(lvAnalit, "Analit");
        }

        /// <summary>
        /// Список из таблицы, новые сверху; тело новости лежит в Tag
        /// </summary>
        private void fillList(ListView list, String tablename)
        {
            list.BeginUpdate();
            list.Items.Clear();
            // Sorting by descending NewsID puts the most recently inserted rows first.
            using (DbDataReader reader = News.Command(connection, "SELECT Date, Name, CopyRight, Body FROM " + tablename + " ORDER BY NewsID DESC").ExecuteReader())
            {
                while (reader.Read())
                {
                    // A NULL Body becomes "" through DBNull's ToString, so the Tag cast in
                    // list_SelectedIndexChanged always gets a string.
                    list.Items.Add(new ListViewItem(new String[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString() })).Tag = reader[3].ToString();
                }
            }
            list.EndUpdate();
        }

        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView list = (ListView)sender;
            // The event also fires when the selection is cleared; in that case the text box keeps
            // what it showed before.
            if (list.SelectedItems.Count > 0)
            {
                (list == lvNews ? rtbNews : rtbAnalit).Text = (String)list.SelectedItems[0].Tag;
            }
        }

        /// <summary>
        /// Показывает новости проекта из файла, что записал Form2.projectNewsUpdate
        /// </summary>
        public void projectNewsUpdateVisible()
        {
            // The file lives in the user's application data folder and is read as windows-1251.
            rtbProject.Text = File.ReadAllText(Microsoft.VisualBasic.FileIO.SpecialDirectories.CurrentUserApplicationData + "\\fxnews.news", Encoding.GetEncoding("windows-1251"));
        }

        public void calendarUpdate()
        {
            String calendar = GetRequest("http://fxnews-project.example/calendar.html");
            // A log line is written even when the fetch fails, so a failed try still shows up in
            // the log window.
            ToLog("" + DateTime.Now + " Календарь\n", calendar == null ? 0 : calendar.Length);
            if (calendar != null)
            {
                // On failure the calendar box keeps its previous text.
                rtbCalendar.Text = calendar;
            }
        }

        /// <summary>
        /// Всплывающее окно новой новости
        /// </summary>
        public void notifForm(String title, String name)
        {
            // Each call opens a separate non-modal window, and the windows are never reused. The
            // tests find a notice by its title, which is the source, and by its label, which is
            // the headline.
            Form notify = new Form();
            notify.Text = title;
            notify.Size = new Size(320, 120);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = name;
            notify.Controls.Add(label);
            notify.Show();
        }

        public void view_avd(String text)
        {
            lblAdv.Text = text;
        }
    }
}
