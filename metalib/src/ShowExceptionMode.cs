/*
 * Where an exception is shown: in its own window or in a general one.
 */
namespace metalib
{
    public enum ShowExceptionMode
    {
        InExceptionWindow,
        InGeneralWindow
    }
}
