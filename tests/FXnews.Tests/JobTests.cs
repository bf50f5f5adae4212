/*
 * Runs the update jobs end to end through a real Form1 and its log window. Each test checks the
 * stored rows, the list contents, the queued and shown notices, and the settings that survive a
 * restart. Every test starts from reset settings and a deleted database file.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FXnews;
using Xunit;

/// <summary>
/// The jobs through the real main window, its log window and the sites' stand-in
/// (run under stubs/sites.py, as the README's test command does), on a new database each.
/// </summary>
public class JobTests : IDisposable
{
    Form1 form;

    public JobTests()
    {
        // With reset settings, firstStart starts true, as FirstStartOnlyStoresHeadlines asserts.
        FXnews.Properties.Settings.Default.Reset();
        // With the file gone, the constructor opens an empty database and schema.sql creates the
        // tables.
        File.Delete("fxnews-tests.db");
        form = new Form1();
        // The jobs are called directly in these tests, so the log window's flag is cleared.
        form.form2.active = false;
    }

    public void Dispose()
    {
        form.form2.active = false;
        form.connection.Close();
        form.Dispose();
    }

    Object Scalar(String sql)
    {
        return News.Command(form.connection, sql).ExecuteScalar();
    }

    [Fact]
    public void NewsUpdateStoresHeadlinesAndBodiesAndQueuesNotices()
    {
        // With firstStart off, items get bodies and notices are queued.
        form.firstStart = false;
        form.cbNotifysYes.Checked = true;
        form.form2.newsUpdate();

        Assert.Equal(9L, Scalar("SELECT COUNT(*) FROM News"));
        Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM News WHERE IsNew <> 0 OR Body IS NULL OR Body = ''"));
        Assert.Equal("<table cellspacing=0 cellpadding=0 width=700 border=0><tr><td>Европейский центробанк сохранил ставку на уровне 2%.<SCRIPT</script></td></tr></table>\n</body>",
            Scalar("SELECT Body FROM News WHERE Name = 'ЕЦБ оставил ставку без изменений'"));
        Assert.Equal(9, form.lvNews.Items.Count);
        Assert.Equal(6, form.notifys.Count);
        Assert.Contains(form.notifys, n => (String)n["CopyRight"] == "Брокбизнесбанк" && (String)n["name"] == "Доллар укрепился к иене");

        form.notifys.Clear();
        // The second pass finds every headline already stored with IsNew false, so it adds no rows
        // and queues no notices.
        form.form2.newsUpdate();
        Assert.Equal(9L, Scalar("SELECT COUNT(*) FROM News"));
        Assert.Empty(form.notifys);
    }

    [Fact]
    public void FirstStartOnlyStoresHeadlines()
    {
        form.cbNotifysYes.Checked = true;
        Assert.True(form.firstStart);
        form.form2.newsUpdate();

        // One pass clears firstStart. Items are stored as not new, six of them without a body, and
        // no notices are queued.
        Assert.False(form.firstStart);
        Assert.Equal(9L, Scalar("SELECT COUNT(*) FROM News WHERE IsNew = 0"));
        Assert.Equal(6L, Scalar("SELECT COUNT(*) FROM News WHERE Body IS NULL OR Body = ''"));
        Assert.Empty(form.notifys);
    }

    [Fact]
    public void AFailingSiteLeavesTheOthersWorking()
    {
        Assert.Null(form.GetRequest("http://www.forex-bankbb.com/missing.html"));
        form.parsers[0].startURl = "http://www.forex-bankbb.com/missing.html";
        form.form2.newsUpdate();
        // The failing source adds nothing, and the other sources still store their items: 9 rows
        // drop to 7.
        Assert.Equal(7L, Scalar("SELECT COUNT(*) FROM News"));
    }

    [Fact]
    public void AnalitUpdateStoresItemsWithBodies()
    {
        form.form2.analiticUpdate();

        Assert.Equal(5L, Scalar("SELECT COUNT(*) FROM Analit"));
        Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM Analit WHERE IsNew <> 0 OR Body IS NULL OR Body = ''"));
        Assert.Equal("<p>Рынок ждет решения ФРС. <a target=_blank href=\"http://www.alpari-idc.ru/ru/analytics/\">Все обзоры</a></p>",
            Scalar("SELECT Body FROM Analit WHERE Name = 'Обзор рынка на 13 декабря'"));
        // Analytics go only to the Analit table.
        Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM News"));
        Assert.Equal(5, form.lvAnalit.Items.Count);
    }

    [Fact]
    public void NewsButtonRunsTheUpdateInTheLogWindowAndShowsNotices()
    {
        // A fresh log window with a handle is used, so the button path runs through the real
        // window.
        form.form2 = new Form2(form);
        IntPtr handle = form.form2.Handle;
        form.firstStart = false;
        form.cbNotifysYes.Checked = true;
        form.Show();
        form.btnNewsUpdate.PerformClick();

        DateTime end = DateTime.Now.AddSeconds(60);
        // The loop waits until the flag clears and the log window hides, for at most 60 seconds.
        while ((form.form2.doNewsUpdate || form.form2.Visible) && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }

        Assert.False(form.form2.doNewsUpdate);
        Assert.Contains("Новость: Доллар укрепился к иене", form.form2.Controls[0].Text);
        // The queue is empty because its entries have been shown as notice windows.
        Assert.Empty(form.notifys);
        Form notice = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Брокбизнесбанк" && f.Controls[0].Text == "Доллар укрепился к иене");
        notice.Close();
        Assert.Equal(9, form.lvNews.Items.Count);
    }

    [Fact]
    public void ProjectNewsIsWrittenAndShownWithTheAd()
    {
        String page = Path.Combine(ParserTests.Sites(), "fxnews-project.example", "fxnews.html");
        String text = File.ReadAllText(page);
        form.form2.projectNewsUpdate();

        Assert.Contains("Вышла новая версия программы", form.rtbProject.Text);
        Assert.Equal(" Счет с бонусом 10% - подробности на сайте проекта ", form.Adv);
        Assert.Equal(form.Adv, form.lblAdv.Text);

        try
        {
            File.WriteAllText(page, text.Replace(form.Adv, " "));
            form.form2.projectNewsUpdate();
            Assert.DoesNotContain("бонусом", form.rtbProject.Text);
            // When the page no longer carries the ad text, the label keeps the earlier ad.
            Assert.Equal(" Счет с бонусом 10% - подробности на сайте проекта ", form.lblAdv.Text);
        }
        finally
        {
            // The page file is restored even if an assertion fails.
            File.WriteAllText(page, text);
        }
    }

    [Fact]
    public void CalendarIsFetchedAndShown()
    {
        form.calendarUpdate();
        Assert.Contains("Решение ФРС по ставке", form.rtbCalendar.Text);
        Assert.Contains("Календарь", form.form2.Controls[0].Text);
    }

    [Fact]
    public void CheckedSourcesAndIntervalsSurviveARestart()
    {
        form.lbParsers.SetItemChecked(1, false);
        form.NewsUpdateInterval.Value = 7;
        form.Show();
        // Closing the form fires FormClosing, which saves the checks and the interval that the new
        // form reads back.
        form.Close();
        form.connection.Close();
        form = new Form1();
        form.form2.active = false;

        Assert.Equal(new[] { true, false, true, true }, Enumerable.Range(0, 4).Select(form.lbParsers.GetItemChecked));
        Assert.Equal(7, form.GetNewsUpdateValue());
        // Keeps the saved values from reaching later runs.
        FXnews.Properties.Settings.Default.Reset();
    }
}
