/*
 * Builds a single analysis item from the fundamental-analysis page. It uses the same cutting steps
 * as ECapitalTAnal but starts from a different section heading. ParseNewsBody is not overridden,
 * so bodies fetched later go through the inherited one.
 */
using System;

namespace FXnews.FXParser
{
    class ECapitalFAnal : ECapitalTAnal
    {
        public ECapitalFAnal()
        {
            // The ECapitalTAnal constructor runs first, and these assignments then replace its
            // values. encoding is set in neither constructor, so it keeps whatever BaseParser
            // gives it.
            copyRight = "e-Capital";
            baseURl = "http://www.e-capital.ru/";
            startURl = "http://www.e-capital.ru/mini-forex-trade/5_fa.asp";
            name = "e-Capital фундаментальный анализ";
        }

        public override NewsColletions ParseNewsHead(String res, bool withBody)
        {
            NewsColletions newsColl = new NewsColletions();

            if (res != null)
            {
                try
                {
                    //вырезаем основную часть тег возле надписи фундаментальный анализ
                    res = Form1.SubStringBetween(res, "<b>фундаментальный анализ</b>", "<noindex>");

                    //отрезаем таблицы
                    for (int i = 0; i < 5; i++)
                    {
                        res = Form1.SubStringAfter("!!@@!!" + res, "!!@@!!", "</table>");
                    }

                    //теперь вырезает комментарии эксперта
                    if (res.IndexOf("5_note_TA.asp") > 0)
                    {
                        // The marker tested is the same one the technical-analysis parser looks
                        // for.
                        res = Form1.SubStringAfter(res, "<a href=", "</a></p>");
                    }
                    String date="", tmpName="", tmpBody="", url ="";

                    News tmp = null;
                    url = "";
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
                        // The item keeps the start page as its URL and the parser's own name as
                        // its title. IsNew is false from the start.
                        tmp.Url = startURl;
                        tmp.IsNew = false;
                        newsColl.Add(tmp);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Error on download news " + startURl);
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
