/*
 * Declares an empty public class named Dialogs in the dialogs namespace; it has no members.
 */
namespace CustomLibrary.Controls.Dialogs
{
    public class Dialogs
    {
    }
}
