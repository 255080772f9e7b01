/*
 * Per-property TypeScript overrides, chained on the property.
 */
using System;

namespace Nextended.Core.CodeGen
{
    public interface ITypescriptProperty
    {
        ITypescriptProperty Name(string value);
        ITypescriptProperty Type(string value);
        ITypescriptProperty Optional(bool value = true);
        ITypescriptProperty Ignore();
        ITypescriptProperty Include();
    }
}
