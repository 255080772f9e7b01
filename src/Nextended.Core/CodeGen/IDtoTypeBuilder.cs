/*
 * Name-based per-type builder that adds named views.
 */
using System;

namespace Nextended.Core.CodeGen
{
    public interface IDtoTypeBuilder : IDtoSettings<IDtoTypeBuilder>
    {
        /// <summary>
        /// Views here receive the same name-based builder type.
        /// </summary>
        IDtoTypeBuilder View(string name, Action<IDtoTypeBuilder>? configure = null);
    }
}
