/*
 * Value kinds of a document property: boolean, number, float, date or string.
 */
namespace metalib.Parsers
{
    using System;

    internal enum MsoDocProperties
    {
        Boolean,
        Number,
        Float,
        Date,
        String
    }
}
