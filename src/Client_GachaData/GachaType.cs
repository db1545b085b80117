/*
 * Gacha kinds; None is -1 so that Gold can take the value zero.
 */
namespace Client_GachaData
{
    public enum GachaType
    {
        None = -1,
        Gold = 0,
        Dia = 1,  // Cash
        StarCard = 2,
        Character = 3,
        Dice = 4,
        Item = 5,
    }
}
