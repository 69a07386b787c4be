/*
 * Severity of a validation result; Success, 0, means no error.
 */
namespace metalib
{
    using System.Reflection;

    [Obfuscation(Exclude=true)]
    public enum ValidationErrorSeverity
    {
        Success = 0,
        Warning = 1,
        Error = 2
    }
}
