/// <summary>
/// Kinds of item. The order matters: BaseEating casts 0-1, BaseMakeUp 2-3 and BaseDressUp 4-8, whose
/// pages 0-4 are the Reg.SceneDressEquidment slots dress, head, hand, neck and bag.
/// </summary>
public enum ItemType
{
    Food,
    Drink,
    Softlens,
    Bluss,
    dress,
    accHead,
    Handacc,
    Neckacc,
    bag,
}
