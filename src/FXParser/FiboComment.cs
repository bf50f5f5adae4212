/*
 * Turns a commentary page into a collection of News items, one per entry. The constructor sets the
 * source fields that ParseNewsHead later reads, such as startURl. The method narrows the page to
 * the marked text block, then cuts it at each "<b>" marker and splits each piece into date, title
 * and body.
 */
using System;

namespace FXnews.FXParser
{
    class FiboComment : BaseParser
    {
        public FiboComment()
        {
            copyRight = "FIBO Group Ltd";
            baseURl = "http://www.fibo-forex.ru/";
            startURl = "http://www.fibo-forex.ru/pages.php?page=495";
            encoding = "windows-1251";
            name = "Fibo-Forex Комментарии к рынку";
        }




        /// <summary>
        /// A null page yields an empty collection. The withBody flag is not read. An outer failure
        /// keeps the entries that were already added.
        /// </summary>
        public override NewsColletions ParseNewsHead(string res, bool withBody)
        {
            NewsColletions collection = new NewsColletions();
            if (res != null)
            {
                try
                {
                    this.res = res;
                    res = Form1.SubStringBetween(res, "<!--Текст-->", "<!--Текст конец-->");
                    // Appending "<b>" gives the last entry a closing marker, so it is cut the same
                    // way as the others.
                    res = Form1.SubStringBetween(res, "<td class=\"lefttext\"", "</td>") + "<b>";

                    string body = "";
                    string title = "";
                    string date = "";
                    string url = "";

                    News objNews = null;
                    string text;

                    string st = "<b>", e = "<b>";

                    // Each pass removes one entry from res, and the loop ends when no "<b>"
                    // remains.
                    while (res.IndexOf(st) > -1)
                    {
                        body = "";
                        title = "";
                        date = "";
                        url = "";
                        text = Form1.SubStringBetween(res, st, e);
                        res = Form1.SubStringAfter(res, st, e);
                        // The end marker opens the next entry, so it is put back.
                        if (res.Length > 0) res = e + res;
                        // A failure here logs the error and skips only this entry.
                        try
                        {
                            title = Form1.SubStringBetween(text, "</a>", "</b>");
                            // Prefixing "!" lets the first space-delimited word be taken as the
                            // date, even at the start of the text.
                            date = Form1.SubStringBetween("!" + title, "!", " ");
                            title = Form1.SubStringAfter("!" + title, "!", " ");
                            // A colon means a bare time such as "14:30", so today's day.month.year
                            // (without zero padding) is put in front of it.
                            if (date.IndexOf(":") > -1)
                                date = DateTime.Now.Day + "." + DateTime.Now.Month + "." + DateTime.Now.Year + " " + date;
                            else
                            {
                                if (title.IndexOf(":") > -1)
                                {
                                    date = date + " " + Form1.SubStringBetween("!" + title, "!", " ");
                                    title = Form1.SubStringAfter("!" + title, "!", " ");
                                }
                            }
                            title = Form1.SubStringAfter("!" + title, "!", " ");
                            body = Form1.SubStringAfter(text, "</a>", "</b>");
                            objNews = new News(date, url, title, copyRight);
                            objNews.Body = body;
                            // This replaces the empty url passed to the constructor, so every
                            // entry links to the listing page.
                            objNews.Url = startURl;
                            objNews.IsNew = false;
                            collection.Add(objNews);
                        }
                        catch (Exception)
                        {
                            Console.WriteLine("Error on download news " + startURl);
                        }
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("Error on download news " + startURl);
                }
            }
            return collection;
        }



    }
}
