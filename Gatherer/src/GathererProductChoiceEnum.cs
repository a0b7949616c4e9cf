/*
 * Numbers the products the gatherer can collect support data for.
 */
namespace Gatherer
{
    public enum GathererProductChoiceEnum
    {
        None = 0,
        MailEssentials = 1,
        ZENVIVIO_Business = 2
    }
}
