using System.Drawing;

namespace DiversityWorkbench
{
    public static class Language
    {
        /// <summary>
        /// The image shown beside a language code; the flags are missing art, so every code gets
        /// the blank placeholder of the language resource
        /// </summary>
        public static Image Image(string Code)
        {
            return Properties.Resources.Language;
        }
    }
}
