/*
 * Reads a day's market-news list in which each entry is a script block. The date comes from its
 * wt("...") call, and the link is joined to baseURl; the anchor text becomes the title.
 * ParseNewsBody takes the first left-aligned cell of the third 545-wide table. Inside it, links
 * and font tags are renamed so they no longer act as links or set fonts.
 */
using System;

namespace FXnews.FXParser
{
    class ForexiteNews : BaseParser
    {
        public ForexiteNews()
        {
            copyRight = "Forexite Новости и аналитика";
            baseURl = "http://www.forexite.com/forex_news_analysis/";
            startURl = "http://www.forexite.com/forex_news_analysis/todays_forex_news.html";
            name = "Forexite Новости и аналитика";
        }

        public override NewsColletions ParseNewsHead(String res, bool withBody)
        {
            NewsColletions news = new NewsColletions();

            if (res != null)
            {
                // The unnarrowed page is kept in the inherited res field before the local
                // parameter is cut down.
                this.res = res;

                res = Form1.SubStringBetween(res, "<font class=hd size=4>Сегодня на рынке Форекс</font></td>", "<p><a href=\"list/listarhpage.html\">Архив \"Сегодня на рынке Форекс\"</a>");

                News newsTmp = null;
                while (res.IndexOf("<script language-javascript>") > -1)
                {
                    // One entry runs from the script marker to the next "<br>". The loop ends when
                    // no script marker is left in res.
                    String body = Form1.SubStringBetween(res, "<script language-javascript>", "<br>");
                    res = Form1.SubStringAfter(res, "<script language-javascript>", "<br>");
                    String date = Form1.SubStringBetween(body, "wt(\"", "\")");
                    String url = baseURl + Form1.SubStringBetween(body, "<a href=\"", "\">");
                    String name = Form1.SubStringAfter(body, "<a href=", ">");
                    if (name.IndexOf("</a>") > -1)
                    {
                        // The closing anchor tag is stripped from whatever SubStringAfter returns
                        // for the link markers, leaving the title text.
                        name = name.Replace("</a>", "");
                    }
                    newsTmp = new News(date, url, name, copyRight);
                    news.Add(newsTmp);
                }
            }
            // This also runs when res is null, on an empty collection.
            news.Reverse();
            return news;
        }

        public override News ParseNewsBody(String res, News news)
        {
            if (res != null)
            {
                // The first two calls skip past two 545-wide tables, and the third keeps the
                // inside of the next one.
                res = Form1.SubStringAfter(res, "<table width=545 border=0 cellpadding=0 cellspacing=0>", "</table>");
                res = Form1.SubStringAfter(res, "<table width=545 border=0 cellpadding=0 cellspacing=0>", "</table>");
                res = Form1.SubStringBetween(res, "<table width=545 border=0 cellpadding=0 cellspacing=0>", "</table>");
                res = Form1.SubStringBetween(res, "<td align=left valign=top>", "</td>");

                // An anchor with _href instead of href is no longer a link.
                res = res.Replace("<a href", "<a _href");

                // Replace handles every occurrence in one pass, and "<font_ " no longer contains
                // "<font ", so the loop runs once. A tag only at index 0 does not start it.
                while (res.IndexOf("<font ") > 0)
                {
                    res = res.Replace("<font ", "<font_ ");
                }

                while (res.IndexOf("</font>") > 0)
                {
                    // After the rename, "</font_>" no longer matches "</font>", which ends this
                    // loop.
                    res = res.Replace("</font", "</font_");
                }

                news.Body = res;
            }

            return news;
        }

    }
}
