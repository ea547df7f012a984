/*
 * Choices for handling an exception: error page, rethrow or ignore.
 */
namespace ArmSADIS.Classes
{
    public enum ExceptionAction
    {
        eaErrorPage,
        eaThrowException,
        eaIgnore
    }
}
