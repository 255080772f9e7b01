/*
 * Settings for generating classes from a structured source file. They cover output naming and
 * headers, the root class name, names to ignore, and whether arrays become lists or arrays.
 */
using Nextended.Core.Enums;

namespace Nextended.Core.CodeGen
{
    public interface IStructureGeneration
    {
        IStructureGeneration DisableGeneration(bool value = true);
        IStructureGeneration ModelType(GeneratedModelType value);
        IStructureGeneration Namespace(string value);
        IStructureGeneration Suffix(string value);
        IStructureGeneration Prefix(string value);
        IStructureGeneration OutputPath(string value);
        IStructureGeneration CreateFileHeaders(bool value = true);
        IStructureGeneration GeneratedCodeAttribute(bool value = true);
        IStructureGeneration GeneratedCodeVersion(bool value = true);
        IStructureGeneration RootClassName(string value);
        IStructureGeneration SourceFile(string value);
        IStructureGeneration Ignore(params string[] value);
        /// <summary>
        /// Picks between the JsonArrayGeneration values List and Array.
        /// </summary>
        IStructureGeneration ArrayGeneration(JsonArrayGeneration value);
    }
}
