/*
 * Default mapping settings, reached through IDtoDefaults.DefaultMappingSettings. Each setter
 * returns IMappingDefaults.
 */
using Nextended.Core.Enums;

namespace Nextended.Core.CodeGen
{
    public interface IMappingDefaults
    {
        IMappingDefaults MapWithClassMapper(bool value = true);
        IMappingDefaults ToSourceMethodName(string value);
        IMappingDefaults ToDtoMethodName(string value);
        IMappingDefaults Strategy(DtoMappingStrategy value);
        IMappingDefaults SkipReverseMapping(bool value = true);
        IMappingDefaults MapDerivedTypes(bool value = true);
    }
}
