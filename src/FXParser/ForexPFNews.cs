/*
 * Parses a ForexPF page into a list of headline items, each with a time, a link and a title. The
 * page is cut to the single news block, and each newstime tag inside it is read in turn, cleaned
 * of formatting and banner text, and added to the result. The result is reversed before it is
 * returned. Items that fail to parse are logged and skipped, and the rest are still read.
 */
using System;
using System.Linq;

namespace FXnews.FXParser
{
    class ForexPFNews : ForexPFWorld
    {
        public ForexPFNews()
        {
            this.copyRight = "ForexPF.RU :: ЭКОНОМИЧЕСКИЕ НОВОСТИ И СОБЫТИЯ";
            this.name = "ForexPF Новости";
        }

        public override NewsColletions ParseNewsHead(string res, bool withBody)
        {
            NewsColletions ret = new NewsColletions();
            if (res != null)
            {
                try
                {
                    // The inherited res field ends up holding what SubStringAfter returns past the
                    // news block, while the local res is narrowed to the block itself.
                    this.res = res;
                    res = Form1.SubStringBetween(res, "<!-- ОДИНАРНЫЙ БЛОК НОВОСТЕЙ НАЧАЛО -->", "<!-- ОДИНАРНЫЙ БЛОК НОВОСТЕЙ КОНЕЦ -->");
                    this.res = Form1.SubStringAfter(this.res, "<!-- ОДИНАРНЫЙ БЛОК НОВОСТЕЙ НАЧАЛО -->", "<!-- ОДИНАРНЫЙ БЛОК НОВОСТЕЙ КОНЕЦ -->");
                    String news;
                    String url;
                    String head;
                    String date;
                    String temp;
                    String tag;
                    News tmpNews = null;


                    news = Form1.SubStringBetween(res, "<TD class=news1 vAlign=top width=\"100%\">", @"</TD>");
                    // Each pass cuts the consumed tag off news, so the loop ends once no newstime
                    // marker remains.
                    while (news.IndexOf("<B class=newstime>") > -1)
                    {
                        tag = Form1.SubStringBetween(news, "<B class=newstime", "</a>");
                        news = Form1.SubStringAfter(news, "<B class=newstime", "</a>");
                        try
                        {
                            // For a tag such as >10:30</B> <a href=/n.html>Title, the date is
                            // 10:30 and the url is baseURl followed by /n.html.
                            date = Form1.SubStringBetween(tag, ">", "</B>");

                            url = baseURl + Form1.SubStringBetween(tag, @"<a href=", ">");
                            head = Form1.SubStringAfter(tag, @"<a href=", ">");
                            // When bold text is present, it replaces the raw anchor content as the
                            // title.
                            if (head.IndexOf(@"<b>") > -1)
                                head = Form1.SubStringBetween(tag, "<b>", @"</b>");
                            if (head.IndexOf(@"<font") > -1)
                            {
                                head = head.Replace(@"<font" + Form1.SubStringBetween(tag, "<font", ">") + ">", "");
                                head = head.Replace("</font>", "");
                            }
                            temp = @"<a href=""http://www.forexpf.ru"">Forexpf.Ru - Forex News / Новости Форекс";
                            if (head.IndexOf(temp) > -1)
                                head = head.Replace(temp, "");
                            tmpNews = new News(date, url, head, this.copyRight);
                            ret.Add(tmpNews);
                        }
                        catch (Exception)
                        {
                            Console.WriteLine("Error on download news " + this.startURl);
                        }

                    }

                }
                catch (Exception)
                {
                    Console.WriteLine("Error on download news " + this.startURl);
                }
            }
            // This runs even when the page is null, and then it reverses an empty list.
            ret.Reverse();
            return ret;
        }

    }
}
