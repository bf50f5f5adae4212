/*
 * Turns a downloaded e-Capital SaxoBank analytics page into a collection that holds at most one
 * news item. The page is narrowed to the marked Saxo section, a date is taken from its first
 * paragraph, and the whole section becomes the item's body. Parse errors are written to the
 * console and give an empty collection instead of an exception.
 */
using System;
using System.Linq;

namespace FXnews.FXParser
{
    class ECapitalSaxoAnal : ECapitalTAnal
    {
        public ECapitalSaxoAnal()
        {
            this.copyRight = "e-Capital";
            this.baseURl = "http://www.e-capital.ru/";
            this.startURl = "http://www.e-capital.ru/mini-forex-trade/5_anal_saxo.asp";
            this.name = "e-Capital аналитика от SaxoBank";
        }

        public override NewsColletions ParseNewsHead(string res, bool withBody)
        {
            NewsColletions ret = new NewsColletions();
            // A null page returns an empty collection.
            if (res != null)
            {
                try
                {
                    res = Form1.SubStringBetween(res, "<!--saxo_text_begin-->", "<!--saxo_text_end-->");

                    String news = "";
                    String url = "";
                    String head = "";
                    String date = "";
                    News tmpNews = null;
                    String item;

                    date = "";
                    url = "";
                    head = "";
                    news = "";
                    item = res;
                    try
                    {

                        // Spaces are stripped before the span tags are removed, so the next line
                        // matches <spanlang="ru"> with no space; for example <span lang="ru">A
                        // B</span> ends up as AB.
                        date = Form1.SubStringBetween(item, "<p>", "</p>").Replace("\n", "").Replace(" ", "");
                        date = date.Replace("</span>", "").Replace("<spanlang=\"ru\">", "");

                        url = "";
                        head = this.name;
                        news = item;
                        tmpNews = new News(date, url, head, this.copyRight);
                        tmpNews.Body = news;
                        // The item links to the start page because the section has no link of its
                        // own.
                        tmpNews.Url = this.startURl;
                        tmpNews.IsNew = false;
                        ret.Add(tmpNews);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Error on download news " + this.startURl);
                    }

                    ret.Reverse();

                }
                catch (Exception)
                {
                    Console.WriteLine("Error on download news " + this.startURl);
                }
            }
            return ret;
        }

    }
}
