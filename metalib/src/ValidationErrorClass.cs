/*
 * Classes of validation result. Complied, 0, marks no problem, and each other value names one kind
 * of problem with a metadata element's presence or content.
 */
namespace metalib
{
    using System.Reflection;

    [Obfuscation(Exclude=true)]
    public enum ValidationErrorClass
    {
        Complied = 0,
        MissingMandatoryElement = 1,
        MissingRecommendedElement = 2,
        DuplicatedElement = 3,
        EmptyMandatoryElement = 4,
        EmptyRecommendedElement = 5,
        ContentTooLarge = 6,
        ContentTooSmall = 7,
        DepricatedElement = 8,
        UnknownElement = 9,
        InvalidValue = 10,
        InvalidFormat = 11
    }
}
