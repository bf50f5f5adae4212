using System;
using System.Collections.Generic;
using System.Data.Common;

namespace FXnews
{
    /// <summary>
    /// Список новостей одной таблицы базы
    /// </summary>
    public class NewsColletions : List<News>
    {
        public String tablename = "News";

        public void Add(NewsColletions news)
        {
            AddRange(news);
        }

        /// <summary>
        /// Новый список только из новостей с IsNew, в том же порядке
        /// </summary>
        public NewsColletions GetNewNews()
        {
            NewsColletions ret = new NewsColletions();
            foreach (News news in this)
            {
                if (news.IsNew)
                {
                    ret.Add(news);
                }
            }
            return ret;
        }

        /// <summary>
        /// Сохраненная (NewsID не 0) обновляет в базе IsNew и Body; остальные ищутся по Date и Name:
        /// найденная берет из базы NewsID и IsNew, ненайденная заносится целиком и берет новый NewsID
        /// </summary>
        public void saveBase(DbConnection connection)
        {
            foreach (News news in this)
            {
                if (news.NewsID != 0)
                {
                    News.Command(connection, "UPDATE " + tablename + " SET IsNew = ?, Body = ? WHERE NewsID = ?",
                        news.IsNew, news.Body, news.NewsID).ExecuteNonQuery();
                }
                else if (!loadBase(connection, news))
                {
                    News.Command(connection, "INSERT INTO " + tablename + " (Date, Url, Name, CopyRight, Body, IsNew) VALUES (?, ?, ?, ?, ?, ?)",
                        news.Date, news.Url, news.Name, news.CopyRight, news.Body, news.IsNew).ExecuteNonQuery();
                    loadBase(connection, news);
                }
            }
        }

        private bool loadBase(DbConnection connection, News news)
        {
            using (DbDataReader reader = News.Command(connection, "SELECT NewsID, IsNew FROM " + tablename + " WHERE Date = ? AND Name = ?",
                news.Date, news.Name).ExecuteReader())
            {
                if (!reader.Read())
                {
                    return false;
                }
                news.NewsID = Convert.ToInt32(reader[0]);
                news.IsNew = Convert.ToBoolean(reader[1]);
                return true;
            }
        }
    }
}
