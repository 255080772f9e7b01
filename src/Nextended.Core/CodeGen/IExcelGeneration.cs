/*
 * Fluent settings for generating models from a spreadsheet source. It covers output naming and
 * headers, which sheet and rows to read, a key column, and optional model, static-table and
 * all-items classes. It also allows explicit header-to-property mappings and property type
 * overrides.
 */
using System;
using Nextended.Core.Enums;

namespace Nextended.Core.CodeGen
{
    public interface IExcelGeneration
    {
        IExcelGeneration DisableGeneration(bool value = true);
        IExcelGeneration ModelType(GeneratedModelType value);
        IExcelGeneration Namespace(string value);
        IExcelGeneration Suffix(string value);
        IExcelGeneration Prefix(string value);
        IExcelGeneration OutputPath(string value);
        IExcelGeneration CreateFileHeaders(bool value = true);
        IExcelGeneration GeneratedCodeAttribute(bool value = true);
        IExcelGeneration GeneratedCodeVersion(bool value = true);
        IExcelGeneration SourceFile(string value);
        IExcelGeneration SheetName(string value);
        /// <summary>
        /// Header and data start rows are set separately, so the data does not have to begin right
        /// after the header.
        /// </summary>
        IExcelGeneration HeaderRowIndex(int value);
        IExcelGeneration DataStartRowIndex(int value);
        IExcelGeneration KeyColumn(string value);
        IExcelGeneration GenerateModelClass(bool value = true);
        IExcelGeneration RootClassName(string value);
        IExcelGeneration ModelClassPrefix(string value);
        IExcelGeneration GenerateStaticTable(bool value = true);
        IExcelGeneration StaticClassName(string value);
        IExcelGeneration StaticPropertyPrefix(string value);
        IExcelGeneration GenerateAllCollection(bool value = true);
        /// <summary>
        /// Maps one column header text to a chosen property name.
        /// </summary>
        IExcelGeneration ColumnMapping(string header, string propertyName);
        /// <summary>
        /// Three ways to give a property's type: as a string, a generic argument or a Type.
        /// </summary>
        IExcelGeneration PropertyTypeOverride(string propertyName, string type);
        IExcelGeneration PropertyTypeOverride<TProperty>(string propertyName);
        IExcelGeneration PropertyTypeOverride(string propertyName, Type type);
    }
}
