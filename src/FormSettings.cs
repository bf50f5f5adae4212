/*
 * Empty settings class with only a parameterless constructor and no members.
 */
using System.Windows.Forms;

namespace FXnews
{
    class FormSettings
    {
        public FormSettings()
        {
        }
    }
}
