namespace FXnews.FXParser
{
    /// <summary>
    /// Общее для парсеров сайта ForexPF
    /// </summary>
    abstract class ForexPFWorld : BaseParser
    {
        public ForexPFWorld()
        {
            baseURl = "http://www.forexpf.ru";
            startURl = baseURl + "/news/";
        }
    }
}
