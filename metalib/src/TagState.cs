/*
 * State of a single tag; New is 0 and Unchanged is 3.
 */
namespace metalib
{
    public enum TagState
    {
        New = 0,
        Deleted = 1,
        Changed = 2,
        Unchanged = 3
    }
}
