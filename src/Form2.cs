/*
 * Runs the periodic download loop on a BackgroundWorker that starts in the constructor. Once a
 * second the loop checks flags and counters and triggers calendar, news, analysis and project-news
 * refreshes, showing this log window during each. Downloads, parsing and database saves run on the
 * worker thread. Calls that touch the main form go through Invoke with delegates bound to Form1
 * methods. The parser arrays, notification list, minute counters, firstStart and connection are
 * shared with Form1. The do* flags request a refresh from outside, and clearing active ends the
 * loop.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using Microsoft.VisualBasic;
using System.Data.OleDb;
using System.IO;

namespace FXnews
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// обертками преобразуем вызов функций  главной формы из параллельного потока
        /// для правильной отрисовки
        /// </summary>
        private delegate void ToAdvDelegate(String text);
        /// <summary>
        /// size is the length of the downloaded text, or 0 for plain log lines.
        /// </summary>
        private delegate void ToLogDelegate(String text, int size);
        private delegate void NewsUpdateListDelegate();
        private delegate void NewsUpdateListVisibleDelegate();
        private delegate void NotificationShowDelegate(string title, string name);
        private delegate void CalendarUpdateDelegate();
       

        /// <summary>
        /// доступ к функциям из главной формы для отрисовки
        /// </summary>
        private Form1 form;
        /// <summary>
        /// Для работы в цикле в параллельном потоке
        /// </summary>
        public Thread my;
        /// <summary>
        /// Ручное принодительного обновления
        /// </summary>
        public bool doNewsUpdate = false;
        /// <summary>
        /// Котролирует принудительного обновления календаря
        /// </summary>
        public bool doCalendarUpdate = false;
        /// <summary>
        /// Ручное принодительного обновления
        /// </summary>
        public bool doAnalitUpdate = false;
        /// <summary>
        /// высчитывает не закрыта ли форма
        /// </summary>
        public bool active = true;
        /// <summary>
        /// Стартовый конструктор
        /// </summary>
        /// <param name="form"></param>
        public Form2(Form1 form)
        {
            // form must be set before the worker starts, because DoWork reads its settings and
            // methods at once.
            this.form = form;
            InitializeComponent();
            // The loop begins as soon as the form is constructed. Nothing here cancels it; it ends
            // only when active turns false.
            this.backgroundWorker1.RunWorkerAsync();
        }
        /// <summary>
        /// КНОПКА ===тест===
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Обертка для добавление текста в форме вывода
        /// </summary>
        public void AppendText(String text) {
            // There is no InvokeRequired check here, so callers must already be on the form's UI
            // thread.
            this.richTextBox1.AppendText(text);
        }
        /// <summary>
        /// Показ окна лога
        /// </summary>
        public void formStart()
        {
            // Invoke is synchronous, so the worker waits until the log is cleared and the window
            // is shown before downloading.
            if (InvokeRequired) { Invoke(new MethodInvoker(formStart)); return; }
            richTextBox1.Text = "";
            this.Visible = true;
        }
        /// <summary>
        /// Закрытие окна лога
        /// </summary>
        public void formStop() {
            if (InvokeRequired) { Invoke(new MethodInvoker(formStop)); return; }
            this.Visible = false;
            
        }

        //очередная обертка для распараллеливания
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both intervals are in minutes and are read once when the worker starts. Later
            // changes to them do not reach this loop.
            int newsUpdateInterval = form.GetNewsUpdateValue(), analitUpdateInterval = form.GetAnalitUpdateValue();
            // Each counter starts at its full interval in seconds, so the seconds test passes on
            // the second eligible tick. After that, the form's minute counter decides.
            int timeNewsUpdate = newsUpdateInterval * 60, timeAnaliticUpdate = analitUpdateInterval * 60;
            // 7200 >= timeProject++ skips while the value is 7195 through 7200, so the first
            // project fetch comes on the seventh tick with a box checked. After a reset to 0, 7201
            // ticks are skipped.
            int timeProject = 7195; //timerProject tick 1000, 1000ms*7200=2 hour, раз в 2 часа
            //пробуем получить раздел новостей проекта

            CalendarUpdateDelegate calendarUpdate = new CalendarUpdateDelegate(form.calendarUpdate);
            // These delegates wrap Form1 methods so that Invoke runs them on this form's UI
            // thread.
            NewsUpdateListVisibleDelegate newsUpdateList = new NewsUpdateListVisibleDelegate(form.newsUpdateList);
            NewsUpdateListVisibleDelegate analitUpdateList = new NewsUpdateListVisibleDelegate(form.analitUpdateList);
            NotificationShowDelegate notifForm = new NotificationShowDelegate(form.notifForm);

            while (active) //цикл в параллельном потоке, чтобы каждую секунду выполнялось все что от тебя требуется
            {


                //ручное обновление календаря
                if (doCalendarUpdate)
                {
                    formStart();
                    // The calendar refresh runs on the UI thread, and the flag is cleared only
                    // after that call returns.
                    Invoke(calendarUpdate);
                    doCalendarUpdate = false;
                    formStop();
                }
                // Checking active between stages lets the loop stop without starting the next
                // stage.
                if (!active) return;

                //обновление таймера новостей
                if (form.isCbNewsUpdateChecked() || doNewsUpdate)
                {
                    // Counters move only while the box is checked or a manual update is requested.
                    // With interval 5 after a reset, ticks at counts 0 to 300 are skipped, and
                    // then the minute counter is tested and advanced. If nothing else changes it,
                    // the update runs on tick 308. A set doNewsUpdate makes both tests fail at
                    // once.
                    if (newsUpdateInterval * 60 >= timeNewsUpdate++ && !doNewsUpdate
                        || newsUpdateInterval >= (form.minuteNewsUpdate++) && !doNewsUpdate) { }
                    else
                    {
                        formStart();

                        //обновление новостей
                        try
                        {
                            form.minuteNewsUpdate = 0;
                            newsUpdate();
                            Invoke(newsUpdateList);
                            // Notifications queued by newsUpdate are shown only after the list
                            // refresh, one Invoke per entry. The list is then emptied so no entry
                            // shows twice.
                            foreach (Hashtable notify in form.notifys) Invoke(notifForm, notify["CopyRight"], notify["name"]);
                            form.notifys.Clear();
                            timeNewsUpdate = 0;
                            // Both resets are on the success path only. If a caught exception
                            // occurs, doNewsUpdate stays set and the next tick tries again.
                            if (doNewsUpdate) doNewsUpdate = false;
                        }
                        catch (InvalidOperationException ex)
                        {
                            // newsUpdate catches each parser's exceptions itself, so only
                            // exceptions from the Invoke calls or list handling reach here.
                            Console.WriteLine("" + ex);
                        }
                        catch (System.IO.IOException ex)
                        {
                            Console.WriteLine("" + ex);
                        }
                        finally {
                            // The log window is hidden whether or not the update succeeded.
                            formStop();
                        }
                    }
                }
                if (!active) return;

                //обновление таймера аналитики
                if (form.isCbAnalitUpdateChecked() || doAnalitUpdate)
                {
                    // This uses the same two-counter scheme as news, with the analysis interval
                    // and form.minuteAnalitUpdate.
                    if (analitUpdateInterval * 60 >= timeAnaliticUpdate++ && !doAnalitUpdate
                        || analitUpdateInterval >= (form.minuteAnalitUpdate++) && !doAnalitUpdate) { }
                    else
                    {
                        formStart();

                        //обновление аналитики
                        try
                        {
                            form.minuteAnalitUpdate = 0;
                            // analiticUpdate has no catch of its own for each parser. An exception
                            // from one parser ends the whole pass and lands in the handlers below.
                            analiticUpdate();
                            Invoke(analitUpdateList);
                            timeAnaliticUpdate = 0;
                            if (doAnalitUpdate) doAnalitUpdate = false;
                        }
                        catch (InvalidOperationException ex)
                        {
                            Console.WriteLine("" + ex);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("" + ex);
                        }
                        finally { 
                            formStop();
                        }
                    }
                }
                if (!active) return;

                //обновление таймера новости проекта
                if (form.isCbNewsUpdateChecked() || form.isCbAnalitUpdateChecked())
                {
                    if (7200 >= timeProject++) { }
                    else
                    {
                        //обновление новости проекта
                        try {
                            // Only InvalidOperationException and IOException are caught around
                            // this call.
                            projectNewsUpdate();
                        }
                        catch (InvalidOperationException ex)
                        {
                            Console.WriteLine("" + ex);
                        }
                        catch (System.IO.IOException ex)
                        {
                            Console.WriteLine("" + ex);
                        }

                        // The reset follows both success and a caught exception, so the next
                        // attempt comes 7201 ticks later.
                        timeProject = 0;
                    }
                }
                if (!active) return;

                //с периодичностью раз в секунду
                Thread.Sleep(1000);
            }
        }

        private void run()
        {
        }

        //эта функция обновляет аналитику, в том сучае если в чекбоксах отмечен пункт новостей
        public void analiticUpdate()
        {
            // For each analysis parser whose list item is checked, it fetches the start page and
            // saves the parsed items. For each new item with a URL, it replaces the stored row
            // with a version carrying the fetched body. The two arrays are matched by index:
            // parsersAnalit[i] belongs to item i of the checked list.
            ToLogDelegate toLog = new ToLogDelegate(form.ToLog);
            NewsUpdateListVisibleDelegate analitUpdateList = new NewsUpdateListVisibleDelegate(form.analitUpdateList);
            for (int i = 0; i < form.parsersAnalit.Length; i++)
            {
                if (form.GetLbParsersAnalit().GetItemChecked(i))
                {
                    FXParser.BaseParser parser = form.parsersAnalit[i];
                    String head = form.GetRequest(parser.startURl, parser.encoding);
                    Invoke(toLog, "" + DateTime.Now + " запрос страницы: " + parser.startURl + "\n", 
                        head == null ? 0 : head.Length);
                    AnalitColletions analits = new AnalitColletions();

                    // All parsed items are saved before GetNewAnalit picks out the new ones. The
                    // body pass below then works only on those.
                    analits.Add(parser.ParseNewsHead(head));
                    analits.saveBase(form.connection);
                    AnalitColletions newAnalits = analits.GetNewAnalit();

                    try
                    {
                        for (int j = 0; j < newAnalits.Count; j++)
                        {
                            Invoke(toLog, "" + DateTime.Now + " Аналитика: " + newAnalits[j].Name + "\n", 0);
                            if (newAnalits[j].Url != null && newAnalits[j].Url.Length > 0)
                            {
                                // The stored row is deleted and NewsID reset before the body is
                                // fetched. The finally block then saves the item again with its
                                // body.
                                newAnalits[j].deleteFromBaseAnalit(form.connection);
                                newAnalits[j].NewsID = 0;
                                String body = form.GetRequest(newAnalits[j].Url);
                                newAnalits[j] = parser.ParseNewsBody(body, newAnalits[j]);
                                Invoke(toLog, "url: " + newAnalits[j].Url + "\n",
                                    body == null ? 0 : body.Length);
                            }
                            // Every new item is marked not new, including those without a URL that
                            // were never fetched.
                            newAnalits[j].IsNew = false;
                        }
                    }
                    finally
                    {
                        // The save runs even when a body fetch throws partway, so items already
                        // processed keep their bodies.
                        newAnalits.saveBase(form.connection);
                    }
                    Invoke(analitUpdateList);
                }
            }
        }

        //функция обновляет отдельную новость проекта
        public void projectNewsUpdate() {
            // Downloads the project page and rewrites the local news file from it. It then
            // refreshes the form's view of that file and, if the page carries a non-blank
            // advertising block, stores and shows it. When the download returns null, nothing is
            // written or shown.
            NewsUpdateListVisibleDelegate projectNewsUpdateVisible = new NewsUpdateListVisibleDelegate(form.projectNewsUpdateVisible);
            ToLogDelegate toLog = new ToLogDelegate(form.ToLog);
            ToAdvDelegate toAdv = new ToAdvDelegate(form.view_avd);

            String projectNews =
                form.GetRequest("http://fxnews-project.example/fxnews.html");

            if (projectNews != null)
            {
                Invoke(toLog, "" + DateTime.Now + " Новости проекта\n", projectNews.Length);
                // The page is rewrapped in lowercase html tags around the text found between
                // "<HTML>" and "</html>".
                projectNews = "<html>" + Form1.SubStringBetween(projectNews, "<HTML>", "</html>") + "</html>";
                try
                {
                    // FileMode.Create replaces any earlier file, so only the latest page is kept.
                    using (System.IO.FileStream file = new System.IO.FileStream(Microsoft.VisualBasic.FileIO.SpecialDirectories.CurrentUserApplicationData + "\\fxnews.news", System.IO.FileMode.Create))
                    {
                        System.IO.StreamWriter fw = new System.IO.StreamWriter(file, System.Text.Encoding.GetEncoding("windows-1251"));
                        fw.WriteLine(projectNews);
                        fw.Close();
                    }
                }
                catch (Exception)
                {
                    // A file error is only logged; the view refresh and the advertising step still
                    // run.
                    Console.WriteLine("Ошибка работы с файлом");
                }
                Invoke(projectNewsUpdateVisible);

                String avdNews = Form1.SubStringBetween(projectNews, "<!--adv_begin", "adv_end-->");

                // A missing or blank block leaves the earlier form.Adv and the display unchanged.
                if (avdNews != null && avdNews.Trim().Length > 0)
                {
                    form.Adv = avdNews;
                    Invoke(toAdv, avdNews);
                }
            }
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        //функция чтобы обновить все новости
        public void newsUpdate()
        {
            // For each checked news parser, it saves the parsed heads and refreshes the list.
            // Bodies are then fetched for the new items and notifications are queued. parsers[i]
            // matches item i of the checked list. Each parser runs in its own try, so one failing
            // site does not stop the others.
            NewsUpdateListVisibleDelegate newsUpdateList = new NewsUpdateListVisibleDelegate(form.newsUpdateList);
            ToLogDelegate toLog = new ToLogDelegate(form.ToLog);
            FXParser.BaseParser parser;
            //iterator берем до тех пор пока не пройдем все парсеры родительского окна(т.е. parsers.Length)
            for (int i = 0; i < form.parsers.Length; i++)
            {
                //производим парсинг сайта, только если этот элемент списка отмечен свободкой
                if (form.GetLbParsers().GetItemChecked(i))
                {
                    parser = form.parsers[i];
                    try
                    {
                        String head = form.GetRequest(parser.startURl, parser.encoding);
                        Invoke(toLog, "" + DateTime.Now + " запрос страницы: " + parser.startURl + "\n", head == null ? 0 : head.Length);

                        // The raw start page goes to the parser even when it is null; the parsers
                        // above return an empty collection then.
                        NewsColletions news = parser.ParseNewsHead(head);

                        news.saveBase(form.connection); //перед тем как парсить новость заносим то тчо мы нашли в базу

                        NewsColletions newNews = news.GetNewNews();
                        // The list is refreshed right after the heads are saved, before any body
                        // is downloaded.
                        Invoke(newsUpdateList);

                        try
                        {
                            for (int j = 0; j < newNews.Count; j++)
                            {
                                Invoke(toLog, "" + DateTime.Now + " Новость: " + newNews[j].Name + "\n", 0);
                                // On the first pass firstStart is true, so no body is fetched and
                                // no notification is queued; new items are only marked not new.
                                // firstStart is cleared after the loop whatever each parser did,
                                // so later passes fetch bodies.
                                if (!form.firstStart)
                                {
                                    if (newNews[j].Url != null && newNews[j].Url.Length > 0)
                                    {
                                        // The stored row is removed and NewsID reset. The finally
                                        // block then saves the item again with the body that
                                        // ParseNewsBody sets.
                                        newNews[j].deleteFromBase(form.connection);
                                        newNews[j].NewsID = 0;
                                        String body = form.GetRequest(newNews[j].Url);
                                        newNews[j] = parser.ParseNewsBody(body, newNews[j]);
                                        //позиция добавления новостей для всплывающего окна зависит от состояния чекбокса,если установлен в "да"
                                        //если установлен в "нет" то будем отсекать активацию шаблона
                                        if (form.GetCbNotifysYes().Checked)
                                        { 
                                           // DoWork reads these two keys when it shows the
                                           // notification windows after the list refresh.
                                           Hashtable notify = new Hashtable();
                                           notify["name"] =newNews[j].Name;
                                           notify["CopyRight"] = parser.CopyRight;
                                           form.notifys.Add(notify);
                                           Invoke(toLog, "notifys: " + newNews[j].Url + "\n",
                                           body == null ? 0 : body.Length);
                                        }
                                        Invoke(toLog, "url: " + newNews[j].Url + "\n",
                                            body == null ? 0 : body.Length);

                                    }
                                }
                                // Every new item is marked not new, whether or not its body was
                                // fetched.
                                newNews[j].IsNew = false;
                            }
                        }
                        finally
                        {
                            //после того как обновление закончено, заносим в базу новые значения
                            newNews.saveBase(form.connection);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A parser that throws is logged to the console, and the loop goes on to
                        // the next checked parser.
                        Console.WriteLine("" + ex);
                    }
                }
            }
            //если был хоть один удачный проход обновления новостей, то все, дальше будем продолжать обновлять без вывода всплывающего окна
            form.firstStart = false;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
    }
}
