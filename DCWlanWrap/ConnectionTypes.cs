/*
 * Names connection types; Unknown is zero, so default values read as Unknown, and 1 has no name.
 */
namespace DCWlanWrap
{
    public enum ConnectionTypes
    {
        UseMyPin = 2,
        UseTheirPin = 3,
        QuickConnect = 4,
        LegacyDevice = 5,
        Unknown = 0
    }
}
