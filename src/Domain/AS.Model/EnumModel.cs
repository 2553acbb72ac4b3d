/*
 * Enumerates the supported languages, Chinese as 0 and English as 1.
 */
namespace AS
{
    public enum LanguageType
    {
        Chinese = 0,
        English = 1,
    }
}
