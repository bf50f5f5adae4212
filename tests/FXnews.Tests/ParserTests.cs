/*
 * Tests each news parser against a saved copy of its start page. Sites finds the stubs folder,
 * Page turns a parser's start URL into a file under it, and the theory checks the parsed item
 * count and one item's date.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using FXnews;
using FXnews.FXParser;
using Xunit;

public class ParserTests
{
    /// <summary>
    /// stubs/sites, the sites' stand-in pages
    /// </summary>
    public static String Sites()
    {
        String dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs", "sites")))
        {
            // BaseDirectory ends with a separator, and without trimming it GetDirectoryName would
            // return the same directory instead of its parent.
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        return Path.Combine(dir, "stubs", "sites");
    }

    public static String Page(String url, String encoding)
    {
        String path = url.Substring("http://".Length);
        return File.ReadAllText(Path.Combine(Sites(), path.EndsWith("/") ? path + "index.html" : path), Encoding.GetEncoding(encoding));
    }

    [Theory]
    [InlineData(typeof(BankbbNews), 2, "ЕЦБ оставил ставку без изменений", "13.12.2026 10:05")]
    [InlineData(typeof(ForexiteNews), 2, "Фунт под давлением", "13.12.2026 09:30")]
    [InlineData(typeof(ForexPFNews), 2, "Золото у максимума месяца", "10:45")]
    [InlineData(typeof(FiboComment), 3, "GBP/USD: боковик", "12.12.2026 18:00")]
    [InlineData(typeof(AlpatiAnalitObzor), 2, "Обзор рынка на 13 декабря", "13 декабря 2026 09:10")]
    [InlineData(typeof(ECapitalTAnal), 1, "e-Capital технический анализ", "13.12.2026")]
    [InlineData(typeof(ECapitalFAnal), 1, "e-Capital фундаментальный анализ", "13.12.2026")]
    [InlineData(typeof(ECapitalSaxoAnal), 1, "e-Capital аналитика от SaxoBank", "13декабря2026")]
    public void ParsesItsSamplePage(Type type, int count, String name, String date)
    {
        // Each listed type needs a public parameterless constructor and must derive from
        // BaseParser, or the cast throws.
        BaseParser parser = (BaseParser)Activator.CreateInstance(type);
        NewsColletions news = parser.ParseNewsHead(Page(parser.startURl, parser.encoding));
        Assert.Equal(count, news.Count);
        // Single fails the test if no item, or more than one item, has this name.
        Assert.Equal(date, news.Single(n => n.Name == name).Date);
    }
}
