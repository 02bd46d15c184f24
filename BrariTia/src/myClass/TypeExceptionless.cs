/*
 * Lists five log categories: log, feature, exception, warning and debug.
 */
namespace BrariTia.myClass
{
    public enum TypeExceptionless { 
        LOG,
        FEATURE,
        EXCEPTION,
        WARNING,
        DEBUG
    }
}
