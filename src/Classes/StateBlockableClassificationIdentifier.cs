/*
 * Classifications a state can block; Unset is 0, so it is this enum's default value.
 */
namespace CalriTra.Classes
{
    public enum StateBlockableClassificationIdentifier
    {
        Unset = 0,
        CBD,
        CBD_THC
    }
}
