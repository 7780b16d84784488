/*
 * Defines an empty internal attribute type; it carries no data or behavior.
 */
namespace System.Security
{
    internal class SuppressUnmanagedCodeSecurityAttribute : Attribute
    {
    }
}
