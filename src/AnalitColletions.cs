/*
 * Keeps news items under the Analit table name and selects the ones flagged as new.
 */
namespace FXnews
{
    class AnalitColletions : NewsColletions
    {
        public AnalitColletions()
        {
            this.tablename = "Analit";
        }


        public AnalitColletions GetNewAnalit()
        {
            AnalitColletions ret = new AnalitColletions();
            for (int i = 0; i < this.Count; i++)
            {
                // The source collection is left unchanged, and an empty result means no item was
                // new.
                if (this[i].IsNew==true)
                {
                    ret.Add(this[i]);
                }
            }
            return ret;
        }


    }
}
