/*
 * Turns one broker site's news list into News items and later fills an item's body from a fetch of
 * that item's own URL. ParseNewsHead cuts the last-news table into rows and builds each item from
 * the row's date, a link joined to baseURl, and the link text. Items get an empty body and come
 * back in reverse row order. ParseNewsBody keeps the page from the fixed-width table onward.
 */
using System;

namespace FXnews.FXParser
{
    class BankbbNews : BaseParser
    {
        public BankbbNews()
        {
            copyRight = "Брокбизнесбанк";
            baseURl = "http://www.forex-bankbb.com/";
            startURl = "http://www.forex-bankbb.com/dealing/forex_news.html";
            // Only the start page is requested with this encoding; Form2 fetches item pages with
            // GetRequest(url) alone.
            encoding = "windows-1251";
            name = "Брокбизнесбанк Новости Forex";
        }

        public override News ParseNewsBody(String res, News news)
        {
            if (res != null)
            {
                // The table tag and </body> are added back around the extracted text, so the
                // stored body starts with that table's markup.
                res = "<table cellspacing=0 cellpadding=0 width=700 border=0>" + Form1.SubStringBetween(res, "<table cellspacing=0 cellpadding=0 width=700 border=0>", "</body>") + "</body>";

                // Both markers must be found past index 0, with the upper-case <SCRIPT and
                // lower-case </script> exactly as written.
                if (res.IndexOf("<SCRIPT") > 0 && res.IndexOf("</script>") > 0)
                {
                    res = res.Replace(Form1.SubStringBetween(res, "<SCRIPT", "</script>"), "");
                }

                news.Body = res;
            }

            return news;
        }

        /// <summary>
        /// withBody is not read; every item added here gets an empty body for ParseNewsBody to fill
        /// later.
        /// </summary>
        public override NewsColletions ParseNewsHead(String res, bool withBody)
        {
            NewsColletions newsColl = new NewsColletions();

            if (res != null)
            {
                try
                {
                    res = Form1.SubStringBetween(res, "<!-- LAST NEWS -->", "</table>");

                    String url = "", tmpName = "", date = "";

                    News tmpNews = null;

                    while (res.IndexOf("<tr>") > -1)
                    {
                        String body = "", tmpBody = "";
                        date = ""; tmpName = ""; tmpBody = ""; url = "";

                        String news = Form1.SubStringBetween(res, "<tr>", "</tr>");

                        // Replacing res with what SubStringAfter returns for the same row markers
                        // moves the loop to the next row. It stops once no "<tr>" is left.
                        res = Form1.SubStringAfter(res, "<tr>", "</tr>");

                        try
                        {
                            date = parseString(Form1.SubStringBetween(news, "<span class=date>", "</span>"));
                            tmpBody = Form1.SubStringBetween(news, "<a", "</a>");
                            url = baseURl + Form1.SubStringBetween(tmpBody, "('", "')");
                            // The appended "<" gives the text after the anchor's first ">" an end
                            // marker, because "</a>" was already cut off. For example, "...>EUR
                            // up" becomes "EUR up".
                            tmpName = Form1.SubStringBetween(tmpBody + "<", ">", "<");
                            tmpName = parseString(tmpName);
                            tmpNews = new News(date, url, tmpName, copyRight);
                            body = "";
                            tmpNews.Body = body;
                            newsColl.Add(tmpNews);
                        }
                        catch (Exception)
                        {
                            Console.WriteLine("Error on download news " + startURl);
                        }
                    }

                    newsColl.Reverse();

                }
                catch (Exception)
                {
                    Console.WriteLine("Error on download news " + startURl);
                }

            }

            return newsColl;
        }
    }
}
