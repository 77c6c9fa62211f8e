////////////////////////////////////////
// THERE IS NO NEED TO LOOK AT THIS CODE
////////////////////////////////////////
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Marker attribute with no members and no usage restriction.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute
    { }
};
namespace System.Runtime.CompilerServices
{
    [System.AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : System.Attribute
    {
        /// <summary>
        /// Holds the number passed to the constructor. The attribute can appear once per module and
        /// is not inherited.
        /// </summary>
        public readonly int Version;
        public RefSafetyRulesAttribute(int version) => Version = version;
    }
}
