/*
 * Declares a marker attribute that can be placed on nearly any type or member and holds only two
 * flags; Refit.Implementation.Generated and its nested class carry it.
 */
namespace RefitInternalGenerated
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage (
        global::System.AttributeTargets.Class    | global::System.AttributeTargets.Struct     | 
        global::System.AttributeTargets.Interface| global::System.AttributeTargets.Enum       | 
        global::System.AttributeTargets.Method   | global::System.AttributeTargets.Property   | 
        global::System.AttributeTargets.Field    | global::System.AttributeTargets.Event      | 
        global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Constructor)]
    sealed class PreserveAttribute : global::System.Attribute
    {
        // Fields
        public bool AllMembers;
        /// <summary>
        /// Both flags default to false, and the shown usages set neither of them.
        /// </summary>
        public bool Conditional;
    }
}
