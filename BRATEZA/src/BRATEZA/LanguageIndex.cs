/*
 * Lists languages numbered consecutively from zero, from English through Turkish.
 */
namespace BRATEZA
{
    public enum LanguageIndex
    {
        English = 0,
        Spanish,
        Swedish,
        French,
        German,
        Italian,
        Greek,
        Russian,
        Polish,
        Portuguese,
        Czech,
        Danish ,
        Hungarian,
        Dutch,
        /// <summary>
        /// Turkish takes the value 14, giving fifteen entries in all.
        /// </summary>
        Turkish
    }
}
