/*
 * Defines a sealed attribute that carries two boolean flags, can be applied to types and members,
 * and is excluded from code coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace BRALEVO.TextResources.RefitInternalGenerated
{

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct), ExcludeFromCodeCoverage]
	sealed class PreserveAttribute : Attribute
	{
		/// <summary>
		/// Both flags can be set as named arguments, e.g. [Preserve(AllMembers = true)]; any flag
		/// left unset stays false.
		/// </summary>
		public bool AllMembers;
		public bool Conditional;
	}
}
