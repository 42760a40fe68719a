// The nType5 of a finished build: te_type_building (1 build, 2 upgrade)
public enum BuildType
{
    PART = 1,
    FULL = 2,
}
