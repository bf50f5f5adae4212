using System;
using System.Text.RegularExpressions;

namespace FXnews.FXParser
{
    /// <summary>
    /// Основа парсеров: один класс на сайт
    /// </summary>
    public abstract class BaseParser
    {
        /// <summary>
        /// страница со списком новостей
        /// </summary>
        public String startURl;
        public String encoding = "utf-8";
        /// <summary>
        /// имя в списках источников
        /// </summary>
        public String name;
        protected String copyRight;
        protected String baseURl;
        protected String res;

        public String CopyRight
        {
            get { return copyRight; }
        }

        public NewsColletions ParseNewsHead(String res)
        {
            return ParseNewsHead(res, true);
        }

        public abstract NewsColletions ParseNewsHead(String res, bool withBody);

        /// <summary>
        /// По умолчанию телом новости становится вся страница
        /// </summary>
        public virtual News ParseNewsBody(String res, News news)
        {
            if (res != null)
            {
                news.Body = res;
            }
            return news;
        }

        /// <summary>
        /// Обрезает пробелы по краям, табуляции и переводы строк внутри заменяет пробелом
        /// </summary>
        public String parseString(String text)
        {
            return Regex.Replace(text.Trim(), "[\t\r\n]+", " ");
        }
    }
}
