/*
 * Builds one analysis item from a technical-analysis page. The section after the heading, up to
 * "<noindex>", is taken, five tables are cut from its front, and an expert-note link is skipped if
 * present. Whatever remains becomes the whole body. The date is the text between "<br><p>" and the
 * next "<br>". The item's URL is the start page and its title is the parser name.
 */
using System;

namespace FXnews.FXParser
{
    class ECapitalTAnal : BaseParser
    {
        public ECapitalTAnal()
        {
            copyRight = "e-Capital";
            baseURl = "http://www.e-capital.ru/";
            startURl = "http://www.e-capital.ru/mini-forex-trade/5_ta.asp";
            name = "e-Capital технический анализ";
        }

        

        public override NewsColletions ParseNewsHead(String res, bool withBody)
        {
            NewsColletions newsColl = new NewsColletions();

            if (res != null)
            {
                try
                {
                    //вырезаем основную часть тег возле надписи техничекий анализ
                    res = Form1.SubStringBetween(res, "<b>технический анализ</b>", "<noindex>");

                    //отрезаем таблицы
                    for (int i = 0; i < 5; i++)
                    {
                        // The prefix puts a start marker at the very front each time, so every
                        // pass keeps only what follows the next "</table>". Five passes drop five
                        // tables.
                        res = Form1.SubStringAfter("!!@@!!" + res, "!!@@!!", "</table>");
                    }

                    //теперь вырезает комментарии эксперта
                    if (res.IndexOf("5_note_TA.asp") > 0)
                    {
                        // This runs only when the note link appears past index 0; the text up to
                        // the first link ending in "</a></p>" is dropped.
                        res = Form1.SubStringAfter(res, "<a href=", "</a></p>");
                    }
                    String date="", tmpName="", tmpBody="", url="" ;

                    News tmp = null;

                    //сейчас у нас осталась только одна запись эксперта
                    url= "";
                    tmpName = "";
                    tmpBody = "";
                    date = "";
                    String body = res;

                    try
                    {
                        date = Form1.SubStringBetween(body, "<br><p>", "<br>");
                        tmpName = name;
                        tmpBody = body;
                        tmp = new News(date, url, tmpName, copyRight);
                        tmp.Body = tmpBody;
                        // The empty url given to the constructor is replaced here by the start
                        // page.
                        tmp.Url = startURl;
                        tmp.IsNew = false;
                        newsColl.Add(tmp);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Error on download news " + startURl);
                    }
                    // The collection holds at most one item, so reversing it changes nothing.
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
