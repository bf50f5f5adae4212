/*
 * Scrapes review listings and articles from an analytics web page into News items. ParseNewsHead
 * narrows the listing HTML to its full-width table and walks its rows. It remembers the latest
 * date row and combines it with each headline row's time, caption and link, then returns the items
 * reversed. ParseNewsBody keeps an article's marked body section and rewrites its links so they
 * open in a new window and use the site's absolute address.
 */
using System;

using System.Windows.Forms;

namespace FXnews.FXParser
{
     class AlpatiAnalitObzor : BaseParser
    {
        public AlpatiAnalitObzor()
        {
            copyRight = "АЛЬПАРИ";
            baseURl = "http://www.alpari-idc.ru";
            startURl = "http://www.alpari-idc.ru/ru/analytics/review/";
            name = "АЛЬПАРИ Обзоры";
            
        }

        public override NewsColletions ParseNewsHead(string res, bool withBody)
        {
            NewsColletions retNews = new NewsColletions();
            if (res != null)
            {
                try
                {
                    // Keeps the whole page on the instance before the local copy is cut down to
                    // the table.
                    this.res = res;
                    res = Form1.SubStringBetween(res, @"<table width=""100%"">", "</table>");
                    string url = "";
                    string caption = "";
                    string dateTime = "";
                    string date = "";
                    News news = null;
                    // Each pass handles one row, and the loop stops only when no "<tr>" remains,
                    // so the current row must be dropped from res on every pass.
                    while (res.IndexOf("<tr>") > -1)
                    {
                        string body = "";
                        caption = "";
                        dateTime = "";
                        url = "";
                        String tmpstr = Form1.SubStringBetween(res, "<tr>", "</tr>");
                        res = Form1.SubStringAfter(res, "<tr>", "</tr>");
                        // A row that fails to parse is logged and skipped, and the remaining rows
                        // are still read.
                        try
                        {
                            if (tmpstr.IndexOf("finnews_data") > 0)
                            {
                                // A date row only updates date, which carries over to every
                                // headline row after it until the next date row.
                                date = Form1.SubStringBetween(Form1.SubStringBetween(tmpstr, @"<div class=""finnews_data"">", "</td>"), ", ", "</div>");
                            }
                            else
                                if (tmpstr.IndexOf("finnews_h") > 0)
                                {
                                    // The item's date starts with the last date seen. Before any date
                                    // row it starts with a single space.
                                    dateTime = date + " " + Form1.SubStringBetween(tmpstr, @"class=""finnews_h""><nobr>", "&nbsp");
                                    caption = Form1.SubStringBetween(tmpstr, "<a", "</td>");
                                    // The href is treated as site-relative, so the base address is
                                    // put in front of it.
                                    url = baseURl + Form1.SubStringBetween(caption, "href=\"", "\">");
                                    caption = Form1.SubStringBetween(caption, @""">", "</a");
                                    tmpstr = Form1.SubStringAfter(tmpstr, "<a", "</a>");
                                    caption = caption.Replace("\n", "").Replace("\t", "");
                                    news = new News(dateTime, url, caption, copyRight);
                                    news.Body = body;
                                    retNews.Add(news);
                                }
                        }
                        catch (Exception)
                        {
                            
                            Console.WriteLine("Error on download news " + startURl);
                        }


                       
                    }
                    // The items are returned in the reverse of their page order.
                    retNews.Reverse();
                }
                catch (Exception)
                {
                    Console.WriteLine("Error on download news " + startURl);
                }
            }
            // With null input, or an error outside the row loop, the list is empty or holds only
            // the rows parsed so far.
            return retNews;

        }
        public override News ParseNewsBody(string res, News news)
        {
            if (res != null)
            {
                res = Form1.SubStringBetween(res, "<!-- body часть начало -->", "<!-- body часть окончание -->");
                res = res.Replace("<a ", "<a target=_blank ");
                // Replace rewrites every match in one pass and the result no longer matches, so
                // each of these loops runs once.
                while (res.IndexOf(" href=\"/ru") > 0)
                {
                    res = res.Replace(" href=\"/ru", " href=\"http://www.alpari-idc.ru/ru");
                }
                while (res.IndexOf(" src=\"/fi") > 0)
                {
                    res = res.Replace(" src=\"/fi", " src=\"http://www.alpari-idc.ru/fi");
                }
                // The caller's News object is changed in place and also returned, and with null
                // res it comes back unchanged.
                news.Body = res;



            }
            return news;
        }
    }
}
