/*
 * Declares an internal, memberless marker attribute visible only within this assembly.
 */
namespace System.Security {
    using System;
    
    internal class SuppressUnmanagedCodeSecurityAttribute : Attribute {
        
        public SuppressUnmanagedCodeSecurityAttribute() {
        }
    }
}
