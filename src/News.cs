using System;
using System.Data.Common;

namespace FXnews
{
    /// <summary>
    /// Одна новость или аналитика, как ее отдал парсер или как она лежит в базе
    /// </summary>
    public class News
    {
        public String Date;
        public String Url;
        public String Name;
        public String CopyRight;
        public String Body;
        /// <summary>
        /// true для только что найденной новости
        /// </summary>
        public bool IsNew = true;
        /// <summary>
        /// ключ в базе, 0 - еще не сохранена
        /// </summary>
        public int NewsID = 0;

        public News(String date, String url, String name, String copyRight)
        {
            Date = date;
            Url = url;
            Name = name;
            CopyRight = copyRight;
        }

        public void deleteFromBase(DbConnection connection)
        {
            Command(connection, "DELETE FROM News WHERE NewsID = ?", NewsID).ExecuteNonQuery();
        }

        public void deleteFromBaseAnalit(DbConnection connection)
        {
            Command(connection, "DELETE FROM Analit WHERE NewsID = ?", NewsID).ExecuteNonQuery();
        }

        /// <summary>
        /// Команда к базе, значения идут параметрами "?" по порядку
        /// </summary>
        internal static DbCommand Command(DbConnection connection, String sql, params Object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            foreach (Object value in values)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
